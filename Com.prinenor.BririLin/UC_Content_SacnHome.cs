/*
 * Shows a connected phone's scan home screen: a 260-pixel left column with the name label,
 * disconnect button and phone display panel, and a right panel holding the main scan control.
 * Phone details come either from the cached device record or from a background fetch. SetHomeInfo
 * turns them into free-storage figures, the main form's title and the scan control's content.
 * Disconnect cancels any pending fetch, then closes the display and clears content. ParentForm
 * must be a Frm_Main, because several methods cast to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows;
using Com.prinenor.WinForms.UserControls;
using Communication;
using Entity;

namespace Com.prinenor.BririLin
{
    public partial class UC_Content_SacnHome : UCMainContentPanel
    {

        /// <summary>
        /// Scan details kept from SetScanInfo and passed on at every SetHomeInfo; they stay null
        /// until set.
        /// </summary>
        private Entity.PhoneScanInfo scanInfo = null;

        public event EventHandler<EventArgs> Button_Disconnect_Clicked;
        private BackWorker m_GetPhoneInfo;
        /// <summary>
        /// Guards SetMobileInfo so that only one fetch starts at a time; CompleteWork clears it.
        /// </summary>
        private bool bDoWork = false;

        public event EventHandler Toolbar_Statistics_App_Clicked;
        public event EventHandler Toolbar_Statistics_Video_Clicked;
        public event EventHandler Toolbar_Statistics_Book_Clicked;
        public event EventHandler Toolbar_Statistics_Photo_Clicked;

        public UC_Content_SacnHome()
        {
            InitializeComponent();
        }

        public void HideHomeWindow()
        {
            this.Hide();
            this.phoneShowPanel1.ClosePhowShowPanle();
        }

        public override void Disconnect()
        {
            base.Disconnect();
            this.phoneShowPanel1.DisConntionDo();
            if (this.m_GetPhoneInfo != null)
            {
                this.m_GetPhoneInfo.Cancel();
                m_GetPhoneInfo = null;
            }
            CloseFullScreeDialog();
            HideHomeWindow();
            ClearContent();
        }

        public void CloseFullScreeDialog()
        {
            this.phoneShowPanel1.CloseFullScreeDialog();
        }

        public void SetScreen()
        {
            this.phoneShowPanel1.SerialNUM = TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber;
            this.phoneShowPanel1.SetPIDVID(TianyiBLL.CurrentDeviceDetailInfo.Pid, TianyiBLL.CurrentDeviceDetailInfo.Vid);
        }


        public void PurgeThread()
        {
            this.uC_ContentScanMain1.PurgeThread();
        }


        /// <summary>
        /// 设置扫描对象信息
        /// </summary>
        /// <param name="info"></param>
        public void SetScanInfo(PhoneScanInfo info)
        {
            this.scanInfo = info;
        }
        /// <summary>
        /// 设置手机的基本设置
        /// </summary>
        public void SetMobileInfo(bool first)
        {
            // On the first call the cached details are shown at once and the main form's script is
            // asked for user info; later calls refresh the details from the phone instead.
            if (first)
            {

                this.SetHomeInfo(TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo);
                ((Frm_Main)this.ParentForm).InvokeScript("getUserinfo");
            }
            else
            {
                // A second call while a fetch is still running does nothing.
                if (!bDoWork)
                {
                    bDoWork = true;
                    m_GetPhoneInfo = new BackWorker(null, new BackWorker.DoWorkHandler(StrtGetPhoneInfo), null, new BackWorker.RunWorkerCompletedEventHandler(CompleteWork
));
                    m_GetPhoneInfo.Start();

                }
            }
        }

        private void StrtGetPhoneInfo(object sender, DoWorkEventArgs e)
        {
            bDoWork = true;
            Communication.PhoneInfo t_Info = TianyiBLL.CurrentDeviceDetailInfo.ShortConect.GetPhoneDetailInfo();
            // A null result keeps the earlier cached details, and CompleteWork then displays those
            // again.
            if (t_Info != null)
            {
                TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo = t_Info;
            }
        }


        private void CompleteWork(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run, such as one stopped by Disconnect, skips the display update but
            // still clears the busy flag.
            if (!e.Cancelled)
            {
                this.SetHomeInfo(TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo);
            }
            bDoWork = false;
        }

        private void SetHomeInfo(Communication.PhoneInfo inInfo)
        {
            // Free space is total minus used: rom 32000 and use_rom 12000 give FreePhone 20000,
            // and the SD card works the same way.
            TianyiBLL.CurrentDeviceDetailInfo.FreePhone = inInfo.rom - inInfo.use_rom;
            TianyiBLL.CurrentDeviceDetailInfo.FreeSDCard = inInfo.sd_rom - inInfo.use_sd_rom;

            ((Frm_Main)this.ParentForm).SetMobileTitle(inInfo.Brand);
            this.uC_ContentScanMain1.SetContentValue(TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber,
                inInfo, scanInfo);
        }

        private void UC_Content_SacnHome_Load(object sender, EventArgs e)
        {
            // Forwards the button's clicks to whatever handlers Button_Disconnect_Clicked holds at
            // this moment, so handlers added after Load are not attached.
            this.btn_DisConnect.OnButtonClicked += Button_Disconnect_Clicked;
        }

        public void ClearContent()
        {
            this.uC_ContentScanMain1.DisconContent();
            this.uC_ContentScanMain1.ClearContent();
        }

        public void DisconContent()
        {
            this.uC_ContentScanMain1.DisconContent();
        }

        public void SetScanNum()
        {
            this.uC_ContentScanMain1.SetScanNum();
        }

        private void UC_Content_SacnHome_Resize(object sender, EventArgs e)
        {
            // The right panel takes the width left beside the 260-pixel left column, and the scan
            // control gives up 20 for the panel's 10-pixel padding on each side: a width of 1000
            // gives 740 and 720.
            this.panelEx5.Width = this.Width - 260;
            this.uC_ContentScanMain1.Width = this.panelEx5.Width - 20;
            this.uC_ContentScanMain1.Height = this.panelEx5.Height - 30;
        }
    }
}
