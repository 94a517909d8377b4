namespace Com.prinenor.BririLin
{
    partial class UC_LoadPage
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
            this.panel_loading = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lb_loadingMsg = new System.Windows.Forms.Label();
            this.ucLoadService1 = new Com.prinenor.WinForms.UserControls.UCLoadService();
            this.panel_loading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_loading
            // 
            this.panel_loading.Controls.Add(this.pictureBox2);
            this.panel_loading.Controls.Add(this.lb_loadingMsg);
            this.panel_loading.Location = new System.Drawing.Point(54, 152);
            this.panel_loading.Margin = new System.Windows.Forms.Padding(0);
            this.panel_loading.Name = "panel_loading";
            this.panel_loading.Size = new System.Drawing.Size(270, 48);
            this.panel_loading.TabIndex = 7;
            this.panel_loading.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Com.prinenor.BririLin.Properties.Resources.loading;
            this.pictureBox2.Location = new System.Drawing.Point(1, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(50, 48);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // lb_loadingMsg
            // 
            this.lb_loadingMsg.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lb_loadingMsg.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lb_loadingMsg.Location = new System.Drawing.Point(51, 10);
            this.lb_loadingMsg.Margin = new System.Windows.Forms.Padding(0);
            this.lb_loadingMsg.Name = "lb_loadingMsg";
            this.lb_loadingMsg.Size = new System.Drawing.Size(149, 32);
            this.lb_loadingMsg.TabIndex = 3;
            this.lb_loadingMsg.Text = "正在检测手机......";
            this.lb_loadingMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucLoadService1
            // 
            this.ucLoadService1.Location = new System.Drawing.Point(23, 318);
            this.ucLoadService1.Name = "ucLoadService1";
            this.ucLoadService1.Size = new System.Drawing.Size(677, 118);
            this.ucLoadService1.TabIndex = 8;
            // 
            // UC_LoadPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucLoadService1);
            this.Controls.Add(this.panel_loading);
            this.Name = "UC_LoadPage";
            this.Size = new System.Drawing.Size(1000, 555);
            this.panel_loading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        private Com.prinenor.WinForms.UserControls.PanelEx panel_loading;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lb_loadingMsg;
        private Com.prinenor.WinForms.UserControls.UCLoadService ucLoadService1;
    }
}
