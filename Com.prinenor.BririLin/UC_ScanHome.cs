/*
 * Builds the home view for a connected device. The left column holds the device name, a disconnect
 * button, a phone display panel and the service block, and the scan view fills the rest. Device
 * data is read from and written to the shared TianyiBLL.CurrentDeviceDetailInfo.
 * SetMobileInfo(true) fills the labels at once from the cached details. Otherwise a BackWorker
 * fetches fresh details and CompleteWork applies them. Disconnect cancels that worker and hides
 * the panels.
 */
namespace Com.prinenor.BririLin
{
    using Com.prinenor.BririLin.Properties;
    using Com.prinenor.WinForms.UserControls;
    using Communication;
    using Entity;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UC_ScanHome : UCMainContentPanel
    {
        /// <summary>
        /// Stops a second fetch from starting while one is running. It is set before the worker
        /// starts and cleared in CompleteWork, whether or not the run was cancelled.
        /// </summary>
        private bool bDoWork;
        private IContainer components;
        private Com.prinenor.BririLin.Content_Scan.UC_ScanMain uC_ScanMain1;
        private UC_ScanCustomService uC_ScanCustomService1;
        private PanelEx panelEx2;
        private PanelEx panelEx3;
        private UC_PictureButton btn_DisConnect;
        private System.Windows.Forms.Label lb_Name;
        private PanelEx panelEx1;
        private PanelEx panelEx4;
        private PhoneShowPanelNew phoneShowPanel1;
        private BackWorker m_GetPhoneInfo;
        private UC_ScanCustomService uC_ScanCustomService2;

        public UC_ScanHome()
        {
            this.InitializeComponent();
            // The button only relays its click through Button_Disconnect_Clicked. This handler
            // does no teardown itself.
            this.btn_DisConnect.OnButtonClicked += new EventHandler<EventArgs>(this.btn_DisConnect_OnButtonClicked);
        }

        public event EventHandler<EventArgs> Button_Disconnect_Clicked;

        public void CloseFullScreeDialog()
        {
            this.phoneShowPanel1.CloseFullScreeDialog();
        }

        private void CompleteWork(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run leaves the labels unchanged. Otherwise they are refreshed from
            // PhoneDetailInfo, which keeps its previous value if the fetch returned null.
            if (!e.Cancelled)
            {
                this.SetHomeInfo(TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo);
            }
            this.bDoWork = false;
        }

        public override void Disconnect()
        {
            base.Disconnect();
            this.phoneShowPanel1.DisConntionDo();
            if (this.m_GetPhoneInfo != null)
            {
                this.m_GetPhoneInfo.Cancel();
                // The reference is cleared so that a later SetMobileInfo(false) builds a new
                // worker.
                this.m_GetPhoneInfo = null;
            }
            this.CloseFullScreeDialog();
            this.HideHomeWindow();
        }

        private void btn_DisConnect_OnButtonClicked(object sender, EventArgs e)
        {
            if (this.Button_Disconnect_Clicked != null)
            {
                this.Button_Disconnect_Clicked(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void HideHomeWindow()
        {
            base.Hide();
            this.phoneShowPanel1.ClosePhowShowPanle();
            this.uC_ScanMain1.ClosePhoneScan();
        }

        private void InitializeComponent()
        {
            this.panelEx1 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx4 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.phoneShowPanel1 = new Com.prinenor.WinForms.UserControls.PhoneShowPanelNew();
            this.panelEx3 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.btn_DisConnect = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.lb_Name = new System.Windows.Forms.Label();
            this.panelEx2 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.uC_ScanCustomService2 = new Com.prinenor.BririLin.UC_ScanCustomService();
            this.uC_ScanMain1 = new Com.prinenor.BririLin.Content_Scan.UC_ScanMain();
            this.panelEx1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            base.SuspendLayout();
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(237, 223, 197);
            this.panelEx1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.panelEx1.Size = new System.Drawing.Size(260, 555);
            this.panelEx1.TabIndex = 1;
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(248, 242, 230);
            this.panelEx4.Controls.Add(this.phoneShowPanel1);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 90);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(259, 385);
            this.panelEx4.TabIndex = 2;
            this.phoneShowPanel1.BackColor = System.Drawing.Color.FromArgb(248, 242, 230);
            this.phoneShowPanel1.Location = new System.Drawing.Point(10, 0);
            this.phoneShowPanel1.Name = "phoneShowPanel1";
            this.phoneShowPanel1.SerialNUM = "";
            this.phoneShowPanel1.Size = new System.Drawing.Size(233, 405);
            this.phoneShowPanel1.TabIndex = 0;
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(248, 242, 230);
            this.panelEx3.Controls.Add(this.btn_DisConnect);
            this.panelEx3.Controls.Add(this.lb_Name);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(259, 90);
            this.panelEx3.TabIndex = 1;
            this.btn_DisConnect.BackColor = System.Drawing.Color.Transparent;
            this.btn_DisConnect.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_DisConnect.ImDisabled = Resources.btndis;
            this.btn_DisConnect.ImDown = Resources.btndisclick;
            this.btn_DisConnect.ImEnabled = Resources.btndis;
            this.btn_DisConnect.ImHover = Resources.btndichover;
            this.btn_DisConnect.Location = new System.Drawing.Point(89, 59);
            this.btn_DisConnect.Name = "btn_DisConnect";
            this.btn_DisConnect.Size = new System.Drawing.Size(71, 22);
            this.btn_DisConnect.TabIndex = 16;
            this.lb_Name.AutoEllipsis = true;
            this.lb_Name.Font = new System.Drawing.Font("宋体", 13f, FontStyle.Bold);
            this.lb_Name.ForeColor = System.Drawing.Color.FromArgb(244, 66, 22);
            this.lb_Name.Location = new System.Drawing.Point(3, 28);
            this.lb_Name.Name = "lb_Name";
            this.lb_Name.Size = new System.Drawing.Size(251, 18);
            this.lb_Name.TabIndex = 0;
            this.lb_Name.Text = "label1";
            this.lb_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(248, 242, 230);
            this.panelEx2.Controls.Add(this.uC_ScanCustomService2);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 475);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(259, 80);
            this.panelEx2.TabIndex = 0;
            this.uC_ScanCustomService2.BackColor = System.Drawing.Color.FromArgb(248, 242, 230);
            this.uC_ScanCustomService2.Location = new System.Drawing.Point(15, -3);
            this.uC_ScanCustomService2.Name = "uC_ScanCustomService2";
            this.uC_ScanCustomService2.Size = new System.Drawing.Size(223, 76);
            this.uC_ScanCustomService2.TabIndex = 1;
            this.uC_ScanMain1.BackColor = System.Drawing.Color.FromArgb(251, 246, 240);
            this.uC_ScanMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_ScanMain1.Location = new System.Drawing.Point(260, 0);
            this.uC_ScanMain1.Name = "uC_ScanMain1";
            this.uC_ScanMain1.Size = new System.Drawing.Size(646, 555);
            this.uC_ScanMain1.TabIndex = 2;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.Controls.Add(this.uC_ScanMain1);
            base.Controls.Add(this.panelEx1);
            base.Name = "UC_ScanHome";
            base.Size = new System.Drawing.Size(906, 555);
            this.panelEx1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public void PurgeThread()
        {
            this.HideHomeWindow();
        }

        public void SetMobileInfo(bool first)
        {
            if (first)
            {
                // Uses the cached details on the calling thread, then asks the parent form to run
                // the "getUserinfo" script. The cast throws if the parent is not a Frm_Main.
                this.SetHomeInfo(TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo);
                ((Frm_Main) base.ParentForm).InvokeScript("getUserinfo");
            }
            else if (!this.bDoWork)
            {
                this.bDoWork = true;
                this.m_GetPhoneInfo = new BackWorker(null, new BackWorker.DoWorkHandler(this.StrtGetPhoneInfo), null, new BackWorker.RunWorkerCompletedEventHandler(this.CompleteWork));
                this.m_GetPhoneInfo.Start();
            }
        }

        public void SetScanInfo(ScanInfo info)
        {
            this.uC_ScanMain1.SetCurrentPhoneScanInfo(info);
        }

        public void SetScanNum()
        {
        }

        public void SetScreen()
        {
            // Passes the device number and the PID/VID pair from the shared device details to the
            // display panel.
            this.phoneShowPanel1.SerialNUM = TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber;
            this.phoneShowPanel1.SetPIDVID(TianyiBLL.CurrentDeviceDetailInfo.Pid, TianyiBLL.CurrentDeviceDetailInfo.Vid);
        }

        private void SetHomeInfo(PhoneInfo inInfo)
        {
            // Free space is the total minus the used amount. For example, rom 32000 and use_rom
            // 12000 give FreePhone 20000, in whatever units PhoneInfo reports. The same cast as in
            // SetMobileInfo applies to the title update below.
            TianyiBLL.CurrentDeviceDetailInfo.FreePhone = inInfo.rom - inInfo.use_rom;
            TianyiBLL.CurrentDeviceDetailInfo.FreeSDCard = inInfo.sd_rom - inInfo.use_sd_rom;
            ((Frm_Main) base.ParentForm).SetMobileTitle(inInfo.Brand);
            // The label shows the manufacturer and the brand joined by one space.
            this.lb_Name.Text = string.Format("{0} {1}", inInfo.manifacture, inInfo.Brand);
        }

        private void StrtGetPhoneInfo(object sender, DoWorkEventArgs e)
        {
            this.bDoWork = true;
            // Runs as the worker's body. It does not touch any control, because CompleteWork
            // applies the result to the labels.
            PhoneInfo info = TianyiBLL.CurrentDeviceDetailInfo.ShortConect.GetPhoneDetailInfo();
            // A null result leaves the previously stored details in place.
            if (info != null)
            {
                TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo = info;
            }
        }
    }
}
