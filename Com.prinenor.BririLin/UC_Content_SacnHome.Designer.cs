namespace Com.prinenor.BririLin
{
    partial class UC_Content_SacnHome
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
            this.panelEx5 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.uC_ContentScanMain1 = new UC_ContentScanMain();
            this.panelEx1 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx4 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.phoneShowPanel1 = new Com.prinenor.WinForms.UserControls.PhoneShowPanelNew();
            this.panelEx3 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.btn_DisConnect = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.lb_Name = new System.Windows.Forms.Label();
            this.panelEx2 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.uC_ScanCustomService2 = new UC_ScanCustomService();
            this.panelEx5.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panelEx5.Controls.Add(this.uC_ContentScanMain1);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx5.Location = new System.Drawing.Point(257, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx5.Size = new System.Drawing.Size(743, 555);
            this.panelEx5.TabIndex = 2;
            // 
            // uC_ContentScanMain1
            // 
            this.uC_ContentScanMain1.BackColor = System.Drawing.Color.Transparent;
            this.uC_ContentScanMain1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uC_ContentScanMain1.Location = new System.Drawing.Point(10, 10);
            this.uC_ContentScanMain1.Margin = new System.Windows.Forms.Padding(0);
            this.uC_ContentScanMain1.Name = "uC_ContentScanMain1";
            this.uC_ContentScanMain1.Size = new System.Drawing.Size(723, 525);
            this.uC_ContentScanMain1.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_bg;
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(260, 555);
            this.panelEx1.TabIndex = 1;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.Transparent;
            this.panelEx4.Controls.Add(this.phoneShowPanel1);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 90);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(260, 385);
            this.panelEx4.TabIndex = 2;
            // 
            // phoneShowPanel1
            // 
            this.phoneShowPanel1.Location = new System.Drawing.Point(10, 0);
            this.phoneShowPanel1.Name = "phoneShowPanel1";
            this.phoneShowPanel1.SerialNUM = "";
            this.phoneShowPanel1.Size = new System.Drawing.Size(233, 405);
            this.phoneShowPanel1.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.Transparent;
            this.panelEx3.Controls.Add(this.btn_DisConnect);
            this.panelEx3.Controls.Add(this.lb_Name);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(260, 90);
            this.panelEx3.TabIndex = 1;
            // 
            // btn_DisConnect
            // 
            this.btn_DisConnect.BackColor = System.Drawing.Color.Transparent;
            this.btn_DisConnect.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_DisConnect.ImDisabled = global::Com.prinenor.BririLin.Properties.Resources.btn_Dis;
            this.btn_DisConnect.ImDown = global::Com.prinenor.BririLin.Properties.Resources.btn_disClickr;
            this.btn_DisConnect.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.btn_Dis;
            this.btn_DisConnect.ImHover = global::Com.prinenor.BririLin.Properties.Resources.btn_disHover;
            this.btn_DisConnect.Location = new System.Drawing.Point(95, 59);
            this.btn_DisConnect.Name = "btn_DisConnect";
            this.btn_DisConnect.Size = new System.Drawing.Size(74, 28);
            this.btn_DisConnect.TabIndex = 16;
            // 
            // lb_Name
            // 
            this.lb_Name.AutoEllipsis = true;
            this.lb_Name.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.lb_Name.ForeColor = System.Drawing.Color.FromArgb(61, 134, 202);
            this.lb_Name.Location = new System.Drawing.Point(10, 28);
            this.lb_Name.Name = "lb_Name";
            this.lb_Name.Size = new System.Drawing.Size(246, 18);
            this.lb_Name.TabIndex = 0;
            this.lb_Name.Text = "label1";
            this.lb_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            this.panelEx2.Controls.Add(this.uC_ScanCustomService2);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 475);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(260, 80);
            this.panelEx2.TabIndex = 0;
            // 
            // uC_ScanCustomService2
            // 
            this.uC_ScanCustomService2.BackColor = System.Drawing.Color.Transparent;
            this.uC_ScanCustomService2.Location = new System.Drawing.Point(15, -3);
            this.uC_ScanCustomService2.Name = "uC_ScanCustomService2";
            this.uC_ScanCustomService2.Size = new System.Drawing.Size(223, 76);
            this.uC_ScanCustomService2.TabIndex = 1;
            // 
            // UC_Content_SacnHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelEx5);
            this.Controls.Add(this.panelEx1);
            this.Name = "UC_Content_SacnHome";
            this.Size = new System.Drawing.Size(1000, 555);
            this.Load += new System.EventHandler(this.UC_Content_SacnHome_Load);
            this.Resize += new System.EventHandler(this.UC_Content_SacnHome_Resize);
            this.panelEx5.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private UC_ScanCustomService uC_ScanCustomService1;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx2;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx3;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton btn_DisConnect;
        private System.Windows.Forms.Label lb_Name;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx1;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx4;
        private Com.prinenor.WinForms.UserControls.PhoneShowPanelNew phoneShowPanel1;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx5;
        private UC_ContentScanMain uC_ContentScanMain1;
        private UC_ScanCustomService uC_ScanCustomService2;
    }
}
