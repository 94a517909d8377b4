namespace Com.prinenor.WinForms.UserControls
{
    partial class WaitForWindowsInstallDriver
    {
        private System.ComponentModel.IContainer components = null;
        private UCWin7Loading ucWin7Loading1;
        private UCWinXpLoading ucWinXpLoading1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitForWindowsInstallDriver));
            this.ucWin7Loading1 = new Com.prinenor.WinForms.UserControls.UCWin7Loading();
            this.ucWinXpLoading1 = new Com.prinenor.WinForms.UserControls.UCWinXpLoading();
            this.SuspendLayout();
            // 
            // ucWin7Loading1
            // 
            this.ucWin7Loading1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucWin7Loading1.BackgroundImage")));
            this.ucWin7Loading1.Location = new System.Drawing.Point(0, 0);
            this.ucWin7Loading1.Name = "ucWin7Loading1";
            this.ucWin7Loading1.Size = new System.Drawing.Size(362, 243);
            this.ucWin7Loading1.TabIndex = 0;
            this.ucWin7Loading1.OnCancelClicked += new System.EventHandler<System.EventArgs>(this.ucWinLoading_OnCancelClicked);
            // 
            // ucWinXpLoading1
            // 
            this.ucWinXpLoading1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucWinXpLoading1.BackgroundImage")));
            this.ucWinXpLoading1.Location = new System.Drawing.Point(0, 0);
            this.ucWinXpLoading1.Name = "ucWinXpLoading1";
            this.ucWinXpLoading1.Size = new System.Drawing.Size(586, 420);
            this.ucWinXpLoading1.TabIndex = 1;
            this.ucWinXpLoading1.OnCancelClicked += new System.EventHandler<System.EventArgs>(this.ucWinLoading_OnCancelClicked);
            // 
            // WaitForWindowsInstallDriver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WaitForWindowsInstallDriver";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WaitForWindowsInstallDriver";
            this.ResumeLayout(false);

        }
    }
}
