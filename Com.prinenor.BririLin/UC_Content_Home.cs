/*
 * Serves as the home page for a connected phone: it fills the model and OS labels, per-type item
 * counts and two storage bars from the current device's PhoneInfo, and places its child panels on
 * every resize. SetMobileInfo(true) fills the page from the cached PhoneInfo, asks the main form
 * to run the user-info script and starts the exclusive-app worker. That worker downloads a JSON
 * package for the phone brand and loads each app image; its completion handler shows the exclusive
 * panel only when a package id was stored. SetMobileInfo(false) re-reads PhoneInfo on a background
 * worker, with bDoWork blocking overlapping refreshes, and Disconnect cancels that worker, closes
 * the phone display, hides the page and clears the package id. Many members cast ParentForm to
 * Frm_Main, so the control must be hosted on that form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using Com.prinenor.WinForms.UserControls;

using Communication;
using TianyiBLL;
using Entity;
using Common;
using Common.Enmu;
using Newtonsoft.Json;
using System.Globalization;



namespace Com.prinenor.BririLin
{
    public partial class UC_Content_Home : UCMainContentPanel
    {
        /// <summary>
        /// Built by the exclusive-app worker from the downloaded package and passed to
        /// ucme_MobileExclusive.Init.
        /// </summary>
        private MobileExclusive m_CurrentMobileExclusive = null;
        /// <summary>
        /// Created once in the constructor and started by SetMobileInfo(true); its completion
        /// handler decides whether the exclusive panel is shown.
        /// </summary>
        private BackWorker m_thMobileExclusive;
        /// <summary>
        /// Package id from the last exclusive download that finished. When null or empty, the
        /// completion handler shows nothing and ViewDetails does nothing; Disconnect clears it.
        /// </summary>
        private string m_packageId;
        /// <summary>
        /// Phone-info refresh worker. A new one is made for each refresh; Disconnect cancels it and
        /// sets it to null.
        /// </summary>
        private BackWorker m_GetPhoneInfo;
        /// <summary>
        /// True while a phone-info refresh runs, so SetMobileInfo(false) will not start a second
        /// worker; CompleteWork sets it back to false.
        /// </summary>
        private bool bDoWork;
        /// <summary>
        /// Blacklist entries given to SetAppBlackList; SetVisible scans them to decide whether to
        /// show the blacklist prompt. Null until that call.
        /// </summary>
        private List<AppBlackListInfo> m_AppBlackInfoList;
        /// <summary>
        /// Raised by SetVisibleNum. SetVisible shows the blacklist prompt only while this is zero,
        /// and Disconnect resets it so the prompt can appear again on the next connection.
        /// </summary>
        public int VisibleCount;

        /// <summary>
        /// Never raised here. UC_Content_Home_Load adds this event's current handlers to the
        /// disconnect button, so subscribers must be attached before Load runs.
        /// </summary>
        public event EventHandler<EventArgs> Button_Disconnect_Clicked;


        /// <summary>
        /// These four events, like the disconnect event, are only forwarded to uC_LeftPhoneStatus1
        /// with the handlers they hold when Load runs.
        /// </summary>
        public event EventHandler Toolbar_Statistics_App_Clicked;
        public event EventHandler Toolbar_Statistics_Video_Clicked;
        public event EventHandler Toolbar_Statistics_Book_Clicked;
        public event EventHandler Toolbar_Statistics_Photo_Clicked;
        /// <summary>
        /// 断开连接
        /// </summary>
        public override void Disconnect()
        {
            VisibleCount = 0;
            base.Disconnect();
            this.phoneShowPanel1.DisConntionDo();
            // The worker exists only after a non-first SetMobileInfo call, hence the null check.
            if (m_GetPhoneInfo != null)
            {
                this.m_GetPhoneInfo.Cancel();
                m_GetPhoneInfo = null;
            }
            this.CloseFullScreeDialog();
            this.HideHomeWindow();
            // With the id cleared, a later ViewDetails click does nothing until a new package has
            // loaded.
            m_packageId = string.Empty;
            ShowExclusive(false);
        }
        public UC_Content_Home()
        {
            InitializeComponent();
            // Seeds the four status rows with a count of "0"; SetHomeInfo later replaces the
            // counts through SetPhoneCount.
            UC_LeftPhoneStatus.PhoneStatusData PhoneAPP = new UC_LeftPhoneStatus.PhoneStatusData();
            PhoneAPP.TypeIco = Properties.Resources.icon_app;
            PhoneAPP.Count = "0";
            PhoneAPP.Name = "个应用";
            PhoneAPP.OperationIco = Properties.Resources.icon_link_rightArrow;

            UC_LeftPhoneStatus.PhoneStatusData PhoneVideo = new UC_LeftPhoneStatus.PhoneStatusData();
            PhoneVideo.TypeIco = Properties.Resources.icon_video;
            PhoneVideo.Count = "0";
            PhoneVideo.Name = "个视频";
            PhoneVideo.OperationIco = Properties.Resources.icon_link_rightArrow;

            UC_LeftPhoneStatus.PhoneStatusData PhoneBook = new UC_LeftPhoneStatus.PhoneStatusData();
            PhoneBook.TypeIco = Properties.Resources.icon_book;
            PhoneBook.Count = "0";
            PhoneBook.Name = "电子书";
            PhoneBook.OperationIco = Properties.Resources.icon_link_rightArrow;

            UC_LeftPhoneStatus.PhoneStatusData PhonePhoto = new UC_LeftPhoneStatus.PhoneStatusData();
            PhonePhoto.TypeIco = Properties.Resources.icon_photo;
            PhonePhoto.Count = "0";
            PhonePhoto.Name = "张图片";
            PhonePhoto.OperationIco = Properties.Resources.icon_link_rightArrow;
            this.uC_LeftPhoneStatus1.SetPhoneData(
                PhoneAPP,
                PhoneVideo,
                PhoneBook,
                PhonePhoto);

            this.m_AppBlackInfoList = null;

            // The worker is created but not started here; SetMobileInfo(true) starts it.
            m_thMobileExclusive = new BackWorker(("MobileExclusive"), new BackWorker.DoWorkHandler(DoWorkHandler_DoWork), null, new BackWorker.RunWorkerCompletedEventHandler(RunWorkerCompletedEventHandler));

            ucme_MobileExclusive.Download += new EventHandler(ucme_MobileExclusive_Download);
            ucme_MobileExclusive.ViewDetails += new EventHandler(ucme_MobileExclusive_ViewDetails);
        }

        private delegate void DelegateShowExclusive(bool bShow);
        /// <summary>
        /// Called from the worker thread in DoWorkHandler_DoWork, so it posts itself to the
        /// control's UI thread with BeginInvoke, which does not wait for the change.
        /// </summary>
        private void ShowExclusive(bool bShow)
        {
            if (this.ucme_MobileExclusive.InvokeRequired)
            {
                this.ucme_MobileExclusive.BeginInvoke(new DelegateShowExclusive(ShowExclusive), bShow);
            }
            else
            {
                this.ucme_MobileExclusive.Visible = bShow;
            }
        }
        private void DoWorkHandler_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The request URL is the configured base with the phone brand appended directly,
                // with no separator added.
                MemoryStream ms = HttpHelper.Download(string.Format("{0}{1}", Config.GetObj.MobileExclusiveUrl, TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo.Brand));
                // An empty download returns early and leaves m_packageId as it was, so the
                // completion handler acts on whatever value it already held.
                if (ms == null || ms.Length <= 0)
                {
                    return;
                }
                string str = Encoding.UTF8.GetString(ms.ToArray());
                if (string.IsNullOrEmpty(str))
                {
                    ShowExclusive(false);
                    m_packageId = null;
                }
                // The Apps list of the parsed package drives the loop below; any exception in
                // parsing or in the loop goes to the catch, which clears the id.
                MeEdiPackage me = JsonConvert.DeserializeObject<MeEdiPackage>(str);
                m_CurrentMobileExclusive = new MobileExclusive();
                m_CurrentMobileExclusive.m_package = new List<ExclusiveDetails>();
                m_CurrentMobileExclusive.m_logoPath = global::Com.prinenor.BririLin.Properties.Resources.exclusiveapp;
                m_CurrentMobileExclusive.m_mobileName = TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo.Brand;
                // i holds the app count and j is the index.
                for (int i = me.Apps.Count, j = 0; j < i; j++)
                {
                    // Each app image is downloaded on this worker thread, one after another,
                    // before the next app is processed.
                    ms = HttpHelper.Download(me.Apps[j].ImageUrl);

                    ExclusiveDetails details = new ExclusiveDetails();

                    details.m_appImage = Image.FromStream(ms);
                    details.m_ediApp = new MeEdiApp();
                    details.m_ediApp.AppName = me.Apps[j].AppName;
                    details.m_ediApp.AppSize = me.Apps[j].AppSize;
                    details.m_ediApp.AppUrl = me.Apps[j].AppUrl;
                    details.m_ediApp.ImageUrl = me.Apps[j].ImageUrl;
                    m_CurrentMobileExclusive.m_package.Add(details);
                }
                ucme_MobileExclusive.Init(m_CurrentMobileExclusive);
                // The id is stored last, so a non-empty value means every app in the package was
                // built and passed to Init.
                m_packageId = me.PackageId;
            }
            catch (Exception)
            {
                // Any download, parse or image failure hides the panel and clears the id, so the
                // completion handler shows nothing.
                ShowExclusive(false);
                m_packageId = null;
            }
        }
        public void RunWorkerCompletedEventHandler(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs after the exclusive worker; the panel is shown only when that run left a
                // package id.
                if (string.IsNullOrEmpty(m_packageId))
                {
                    return;
                }
                ShowExclusive(true);
            }
            catch
            {
            }
        }
        private void ucme_MobileExclusive_ViewDetails(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_packageId))
            {
                return;
            }
            // The flag and package id go into the shared Config before the main form's
            // ViewMobileExclusive is called.
            Config.GetObj.bMoblieExclusive = true;
            Config.GetObj.MobileExclusiveDetailUrl = m_packageId;
            (this.ParentForm as Frm_Main).ViewMobileExclusive();
        }
        private void ucme_MobileExclusive_Download(object sender, EventArgs e)
        {
            try
            {
                // Tasks are queued only when a device number is set and a user id is present;
                // otherwise the click does nothing.
                if (String.IsNullOrEmpty(TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber))
                {
                    return;
                }
                string userId = SystemInfo.GetUserId();
                if (string.IsNullOrEmpty(userId))
                {
                    return;
                }
                List<AppDownLoadDetail> detaild = ucme_MobileExclusive.GetDownloadList();
                if (detaild != null)
                {
                    foreach (AppDownLoadDetail iter in detaild)
                    {
                        // The user id is appended before the parameters are read, e.g.
                        // "...?AppId=7&appName=a" becomes "...?AppId=7&appName=a&userid=U", and
                        // AppId, appName and packageName are then parsed from that URL.
                        iter.callBackUrl = string.Format("{0}&userid={1}", iter.callBackUrl, userId);
                        string AppId = CommonFun.GetParamByUrl(iter.callBackUrl, "AppId");
                        string appName = CommonFun.GetParamByUrl(iter.callBackUrl, "appName");
                        string packageName = CommonFun.GetParamByUrl(iter.callBackUrl, "packageName");
                        // Each task gets DownErrorDo as its error callback and the extended
                        // callback URL.
                        UC_DownloadTask<AppDownLoadDetail> downtask = new UC_DownloadTask<AppDownLoadDetail>(iter, AppId, userId, packageName, appName, 0, DownLoadNote.InstallSource.New_Product, DownErrorDo, iter.callBackUrl);
                        (this.ParentForm as Frm_Main).CreateTranserTask(downtask);
                    }
                    // The task list is refreshed once, after all tasks are queued, and only when
                    // at least one was added.
                    if (detaild.Count > 0)
                    {
                        (this.ParentForm as Frm_Main).ReFreshTaskList();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Off the UI thread, Invoke runs AddTask on the UI thread and waits for it to finish; on
        /// the UI thread the call runs directly.
        /// </summary>
        private void DownErrorDo(string path)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(delegate
                {
                    (this.ParentForm as Frm_Main).AddTask(path);
                }));
            }
            else
            {
                (this.ParentForm as Frm_Main).AddTask(path);
            }
        }
        public override void Reset()
        {
        }

        public void ShowHomeWindow()
        {

        }
        public void HideHomeWindow()
        {
            // Hiding the page also closes the phone display panel.
            this.Hide();
            this.phoneShowPanel1.ClosePhowShowPanle();
        }
        public void RequestPlan(object obj)
        {
            (this.ParentForm as Frm_Main).InvokeScript("getUserinfo");
        }
        public void SetAppBlackList(List<AppBlackListInfo> inList)
        {
            // The same list is kept for SetVisible and passed to the blacklist control.
            m_AppBlackInfoList = inList;
            this.uC_BlackList1.SetBlackListApps(m_AppBlackInfoList);
        }
        /// <summary>
        /// With first true, the page shows the PhoneDetailInfo already held by
        /// CurrentDeviceDetailInfo. With first false, PhoneDetailInfo is re-read from the device in
        /// the background and shown on completion.
        /// </summary>
        public void SetMobileInfo(bool first)
        {
            if (first)
            {
                this.SetHomeInfo(TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo);
                (this.ParentForm as Frm_Main).InvokeScript("getUserinfo");
                m_thMobileExclusive.Start();
            }
            else
            {
                if (!bDoWork)
                {
                    bDoWork = true;
                    // bDoWork is set before the worker starts, so a repeated call made right after
                    // this one skips starting another.
                    m_GetPhoneInfo = new BackWorker(null, new BackWorker.DoWorkHandler(this.StrtGetPhoneInfo), null, new BackWorker.RunWorkerCompletedEventHandler(this.CompleteWork));
                    m_GetPhoneInfo.Start();
                }
            }
        }
        private void SetHomeInfo(PhoneInfo inInfo)
        {
            // Free space is total minus used, e.g. rom 16000 and use_rom 6000 give 10000, in the
            // unit PhoneInfo uses.
            TianyiBLL.CurrentDeviceDetailInfo.FreePhone = inInfo.rom - inInfo.use_rom;
            TianyiBLL.CurrentDeviceDetailInfo.FreeSDCard = inInfo.sd_rom - inInfo.use_sd_rom;
            (this.ParentForm as Frm_Main).SetMobileTitle(inInfo.Brand);
            string Manufacture = inInfo.manifacture;
            if (!string.IsNullOrEmpty(Manufacture))
            {
                // ToTitleCase capitalises the first letter of each word, e.g. "acme corp" becomes
                // "Acme Corp".
                Manufacture = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Manufacture);
            }
            this.lb_mobile_type.Text = string.Format("{0} {1}", Manufacture, inInfo.Brand);
            this.lb_mobile_type_detail.Text = "Android " + inInfo.Version;

            this.uC_LeftPhoneStatus1.SetPhoneCount(
                inInfo.system_app_num + inInfo.user_app_num,
                inInfo.total_video_num,
                inInfo.total_txt_num,
                inInfo.total_photo_num);

            Dictionary<EnumMobileContentType, float> dic = new Dictionary<EnumMobileContentType, float>();
            dic.Add(EnumMobileContentType.Music, inInfo.music_size);
            dic.Add(EnumMobileContentType.Video, inInfo.video_size);
            dic.Add(EnumMobileContentType.Eook, inInfo.txt_size);
            dic.Add(EnumMobileContentType.Picture, inInfo.img_size);
            // OtherType is the used SD space left after the four known types, e.g. use_sd_rom 10
            // with music 2, video 3, txt 1 and img 1 gives 3; sd_rom is passed as the bar's total.
            dic.Add(EnumMobileContentType.OtherType, inInfo.use_sd_rom - (inInfo.music_size + inInfo.img_size + inInfo.txt_size + inInfo.video_size));
            this.uC_StorageInfo_Progress_Panel.SetSDProgress(dic, inInfo.sd_rom);
            // The phone storage bar has one segment: all used ROM, counted as OtherType.
            dic = new Dictionary<EnumMobileContentType, float>();
            dic.Add(EnumMobileContentType.OtherType, inInfo.use_rom);
            this.uC_StorageInfo_Progress_Panel.SetMobileProgress(dic, inInfo.rom);
            // The SD management button is disabled when the phone reports no SD capacity.
            this.uc_pbxManagerSD.Enabled = inInfo.sd_rom > 0;
            // Both blacklist panels are hidden first, and SetVisible then decides whether to show
            // one.
            uC_BlackList1.Visible = false;
            uC_BlackListOk1.Visible = false;
            this.SetVisible();
        }
        public void SetVisible()
        {
            // With no user id, it asks the main form to show login and hides both panels.
            // Otherwise it shows the prompt when any entry has windowOnoff 1 while VisibleCount is
            // 0, and leaves visibility as it was when none match.
            string userId = SystemInfo.GetUserId();
            if (string.IsNullOrEmpty(userId))
            {
                (this.ParentForm as Frm_Main).LoginShow();
                uC_BlackList1.Visible = false;
                uC_BlackListOk1.Visible = false;
            }
            else if (m_AppBlackInfoList != null)
            {
                foreach (var iter in m_AppBlackInfoList)
                {
                    if (iter != null && (int)iter.windowOnoff == 1
                        && VisibleCount == 0)
                    {
                        uC_BlackList1.Visible = true;
                        uC_BlackListOk1.Visible = false;
                        break;
                    }
                }
            }
        }
        public void SetVisibleNum()
        {
            VisibleCount++;
        }
        public void ShowBlackList()
        {
            uC_BlackList1.Visible = true;
            uC_BlackListOk1.Visible = false;
        }
        public void ShowBlackListOk()
        {
            uC_BlackList1.Visible = false;
            uC_BlackListOk1.Visible = true;
        }

        //手机信息
        private void StrtGetPhoneInfo(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            bDoWork = true;
            // Runs on the worker thread; a null result keeps the previous PhoneDetailInfo, which
            // CompleteWork then displays again.
            PhoneInfo inPhone = TianyiBLL.CurrentDeviceDetailInfo.ShortConect.GetPhoneDetailInfo();
            if (null != inPhone)
            {
                TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo = inPhone;
            }
        }
        private void CompleteWork(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A cancelled run skips the update, but the flag is still cleared so a later refresh
            // can start.
            if (!e.Cancelled)
            {
                this.SetHomeInfo(TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo);
            }
            bDoWork = false;
        }
        private void UC_Content_Home_Load(object sender, EventArgs e)
        {
            // Each += adds the event's handlers as they stand now; handlers subscribed to this
            // control's events after Load are not forwarded.
            this.uc_pbxDisConnect.OnButtonClicked += Button_Disconnect_Clicked;
            this.uC_LeftPhoneStatus1.Toolbar_Statistics_App_Clicked += Toolbar_Statistics_App_Clicked;
            this.uC_LeftPhoneStatus1.Toolbar_Statistics_Video_Clicked += Toolbar_Statistics_Video_Clicked;
            this.uC_LeftPhoneStatus1.Toolbar_Statistics_Book_Clicked += Toolbar_Statistics_Book_Clicked;
            this.uC_LeftPhoneStatus1.Toolbar_Statistics_Photo_Clicked += Toolbar_Statistics_Photo_Clicked;

        }


        #region 手机截图实现
        public void SetScreen()
        {
            // The phone display gets the serial and PID/VID, then timer1 is enabled; its first
            // tick, after the 500 ms interval, shows the panel once.
            this.phoneShowPanel1.SerialNUM = TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber;
            this.phoneShowPanel1.SetPIDVID(TianyiBLL.CurrentDeviceDetailInfo.Pid, TianyiBLL.CurrentDeviceDetailInfo.Vid);
            this.timer1.Enabled = true;
        }
        public void CloseFullScreeDialog()
        {
            this.phoneShowPanel1.CloseFullScreeDialog();
        }
        #endregion
        #region 手机截图控界面盘尺寸实现
        private void UC_Content_Home_Resize(object sender, EventArgs e)
        {
            // With this control 949 wide and the status panel 205 wide, the status panel's left
            // becomes 731 and the storage panel's width becomes 949 - 252 - 205 - 26 = 466.
            this.uC_LeftPhoneStatus1.Left = this.Width - this.uC_LeftPhoneStatus1.Width - 13;

            this.panel_storageInfo.Width = this.Width - panel_storageInfo.Left - this.uC_LeftPhoneStatus1.Width - 26;

            // The progress width is the progress panel width minus the button column and 8,
            // rounded down to a multiple of 5, e.g. 101 gives 100.
            int width = this.panel_storage_Progress.Width - this.panel_btn_doc_management.Width - 8;

            int mod = width % 5;

            width = width - mod;

            this.uC_StorageInfo_Progress_Panel.Width = width;

            ////任务的宽度
            this.uC_AppMessage1.Left = this.uC_LeftPhoneStatus1.Left - 62;

            // Both blacklist panels are centred, then moved down by 35 and 10 pixels.
            this.uC_BlackList1.Location = new Point(this.Width / 2 - this.uC_BlackList1.Width / 2, this.Height / 2 - this.uC_BlackList1.Height / 2 + 35);
            this.uC_BlackListOk1.Location = new Point(this.Width / 2 - this.uC_BlackListOk1.Width / 2, this.Height / 2 - this.uC_BlackListOk1.Height / 2 + 10);
            // The exclusive panel sits 10 pixels below the storage panel, with the same left edge
            // and width, and a fixed height of 300.
            ucme_MobileExclusive.Left = this.panel_storageInfo.Left;
            ucme_MobileExclusive.Top = this.panel_storageInfo.Bottom + 10;
            ucme_MobileExclusive.Width = this.panel_storageInfo.Width;
            ucme_MobileExclusive.Height = 300;
            this.Invalidate(true);
        }
        private void lb_mobile_type_Resize(object sender, EventArgs e)
        {
            // When this label is wider than the detail label, the panel takes its width, which can
            // make the panel wider or narrower.
            if (((Label)sender).Width > this.lb_mobile_type_detail.Width)
            {
                this.panel_mobile_type.Width = ((Label)sender).Width;
            }
        }

        private void lb_mobile_type_detail_Resize(object sender, EventArgs e)
        {
            if (((Label)sender).Width > this.lb_mobile_type.Width)
            {
                this.panel_mobile_type.Width = ((Label)sender).Width;
            }
        }
        #endregion
        #region 底部屏幕按钮
        private void uc_pbxManagerSD_OnButtonClicked(object sender, EventArgs e)
        {
            //打开Ftp
            this.OpenFtp();
        }
        #endregion
        #region 文件管理
        public void SetValue(int total, int completed)
        {
            // The totals are passed on to the app message control.
            this.uC_AppMessage1.SetMsg(total, completed);
        }
        private void OpenFtp()
        {
            // The worker has no completion handler, so the "1"/"0" result it sets is not read.
            BackWorker work = new BackWorker(null, new BackWorker.DoWorkHandler(DoWorkHandler_OpenFtp), null, null);
            work.Start();
        }
        private void DoWorkHandler_OpenFtp(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            TianyiBLL.BLLAdb tempadb = TianyiBLL.BLLAdb.GetInstance();
            string strEXEId;
            // AppOper(1) is called on the device connection before OpenFtp; OpenFtp's out
            // parameter overwrites strEXEId.
            TianyiBLL.CurrentDeviceDetailInfo.ShortConect.AppOper(1, out strEXEId);
            if (tempadb.OpenFtp(TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber, "5000", "2121", "5001", "10069", out strEXEId, "wdj", "1234"))
            {
                e.Result = "1";
            }
            else
            {
                e.Result = "0";
                // On failure the message box is opened from the worker thread, with the parent
                // form as its owner.
                UserControls.UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "打开FTP服务器失败，请重试。 ", HorizontalAlignment.Left, "FTP提示", MessageBoxButtons.OK, "确定", "");
            }
        }
        public void RunWorkerCompletedEventHandler_OpenFtpp(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer in its own tick makes it fire once per SetScreen call.
            this.timer1.Enabled = false;
            this.phoneShowPanel1.Show();
        }

        private void uC_BlackList1_Load(object sender, EventArgs e)
        {
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void uc_pbxDisConnect_Load(object sender, EventArgs e)
        {

        }
    }
}
