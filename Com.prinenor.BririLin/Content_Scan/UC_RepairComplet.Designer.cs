namespace Com.prinenor.BririLin.Content_Scan
{
    partial class UC_RepairComplet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_RepairComplet));
            this.lblScoreMessage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblScoreMessage
            // 
            this.lblScoreMessage.AutoSize = true;
            this.lblScoreMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblScoreMessage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScoreMessage.ForeColor = System.Drawing.Color.FromArgb(223, 134, 40);
            this.lblScoreMessage.Location = new System.Drawing.Point(140, 56);
            this.lblScoreMessage.Name = "lblScoreMessage";
            this.lblScoreMessage.Size = new System.Drawing.Size(224, 17);
            this.lblScoreMessage.TabIndex = 18;
            this.lblScoreMessage.Text = "建议定期进行修复，保存手机最佳状态。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(243, 65, 5);
            this.label1.Location = new System.Drawing.Point(140, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 22);
            this.label1.TabIndex = 18;
            this.label1.Text = "修复已完成";
            // 
            // pictureIcon
            // 
            this.pictureIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureIcon.Image")));
            this.pictureIcon.Location = new System.Drawing.Point(21, 14);
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.Size = new System.Drawing.Size(87, 68);
            this.pictureIcon.TabIndex = 17;
            this.pictureIcon.TabStop = false;
            // 
            // UC_RepairComplet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblScoreMessage);
            this.Controls.Add(this.pictureIcon);
            this.Name = "UC_RepairComplet";
            this.Size = new System.Drawing.Size(595, 93);
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblScoreMessage;
        private System.Windows.Forms.PictureBox pictureIcon;
        private System.Windows.Forms.Label label1;
    }
}
