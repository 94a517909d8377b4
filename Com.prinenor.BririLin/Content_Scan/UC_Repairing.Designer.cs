namespace Com.prinenor.BririLin.Content_Scan
{
    partial class UC_Repairing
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Repairing));
            this.lblScoreMessage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbtRepair = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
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
            this.lblScoreMessage.Location = new System.Drawing.Point(150, 55);
            this.lblScoreMessage.Name = "lblScoreMessage";
            this.lblScoreMessage.Size = new System.Drawing.Size(200, 17);
            this.lblScoreMessage.TabIndex = 18;
            this.lblScoreMessage.Text = "您的手机存在风险，建议立级修复！";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(243, 65, 5);
            this.label1.Location = new System.Drawing.Point(150, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 22);
            this.label1.TabIndex = 18;
            this.label1.Text = "点击一键修复全面提升手机性能";
            // 
            // pbtRepair
            // 
            this.pbtRepair.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbtRepair.BackColor = System.Drawing.Color.Transparent;
            this.pbtRepair.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbtRepair.ImDisabled = ((System.Drawing.Image)(resources.GetObject("pbtRepair.ImDisabled")));
            this.pbtRepair.ImDown = ((System.Drawing.Image)(resources.GetObject("pbtRepair.ImDown")));
            this.pbtRepair.ImEnabled = ((System.Drawing.Image)(resources.GetObject("pbtRepair.ImEnabled")));
            this.pbtRepair.ImHover = ((System.Drawing.Image)(resources.GetObject("pbtRepair.ImHover")));
            this.pbtRepair.Location = new System.Drawing.Point(533, 29);
            this.pbtRepair.Margin = new System.Windows.Forms.Padding(9, 8, 9, 8);
            this.pbtRepair.Name = "pbtRepair";
            this.pbtRepair.Size = new System.Drawing.Size(96, 41);
            this.pbtRepair.TabIndex = 16;
            // 
            // pictureIcon
            // 
            this.pictureIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureIcon.Image")));
            this.pictureIcon.Location = new System.Drawing.Point(30, 14);
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.Size = new System.Drawing.Size(80, 69);
            this.pictureIcon.TabIndex = 17;
            this.pictureIcon.TabStop = false;
            // 
            // UC_Repairing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbtRepair);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblScoreMessage);
            this.Controls.Add(this.pictureIcon);
            this.Name = "UC_Repairing";
            this.Size = new System.Drawing.Size(662, 93);
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Com.prinenor.WinForms.UserControls.UC_PictureButton pbtRepair;
        private System.Windows.Forms.Label lblScoreMessage;
        private System.Windows.Forms.PictureBox pictureIcon;
        private System.Windows.Forms.Label label1;
    }
}
