using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Common;
using Common.DownloadClasses;
using TianyiBLL;
using TianyiDAL;
using ProgressODoom;
using Communication;
using Entity;
using Com.prinenor.WinForms.UserControls;
using Com.prinenor.BririLin.Properties;

namespace Com.prinenor.BririLin
{
    public partial class UC_ContentScanMain : UserControl
    {


        BLLUpAppManager bllAppManager = new BLLUpAppManager();
        public static PhoneInfo phoneinfo = null;
        public static string strDeviceNumber = "";
        private string uid = "";
        private string strPhoneInfo = "";
        private string strVersion = "";
        private static PhoneScanInfo phoneScanInfo = null;


        public UC_ContentScanMain()
        {
            InitializeComponent();
        }

        public void SetScanNum()
        {
            this.Scan_Num++;
        }

        private int ScanNum = 0;
        private int ScanTime = 0;
        private int ScanStep = 0;
        private int score = 0;

        public void SetContentValue(string DeviceNumber, PhoneInfo info, PhoneScanInfo scanInfo)
        {

            if (scanInfo != null)
            {
                try
                {
                    foreach (operateStep step in scanInfo.operateStep)
                    {
                        if (step != null && !string.IsNullOrEmpty(step.stepTime))
                        {
                            ScanTime = Convert.ToInt32(step.stepTime);
                            ScanStep++;
                        }
                    }
                }
                catch { }
            }
            UC_ContentScanMain.phoneinfo = info;
            UC_ContentScanMain.strDeviceNumber = DeviceNumber;
            UC_ContentScanMain.phoneScanInfo = scanInfo;

            if (info != null)
            {
                this.strPhoneInfo = string.Format("{0} {1}", info.manifacture, info.Brand);
                this.strVersion = string.Format("Android {0}", info.Version);
            }

            this.uid = this.bllAppManager.GetUserID();

            if (RunScanCompleteNum > 1)
            {
                ScanComplete();
            }

            if (ScanCompleteNum > 1)
            {
                if (closeScan == 0)
                {
                    BtnRestorekComplete();
                }
                else
                {
                    ScanNum = 0;
                    closeScan = 0;
                    this.LoadContent();
                }
            }
            else
            {
                if (Scan_Num == 0)
                {
                    ScanNum = 0;
                    closeScan = 0;
                    this.LoadContent();
                }
            }
        }

        public int ScanCompleteNum = 0;
        public int RunScanCompleteNum = 0;
        public int Scan_Num = 0;

        public void LoadContent()
        {
            this.threadDownload = new Thread(new ThreadStart(() =>
            {
                ScanExectueDownTask();
            }));
            this.threadDownload.IsBackground = true;
            this.threadDownload.Start();

            ThreadPool.QueueUserWorkItem(new WaitCallback(this.DeleteScanBackList));

            this.scanThread = new Thread(new ThreadStart(() =>
            {
                this.SleepScan();
            }));
            this.scanThread.IsBackground = true;
            this.scanThread.Start();
            if (UC_ContentScanMain.phoneScanInfo != null)
            {
                if (UC_ContentScanMain.phoneScanInfo.physicalSwitch != "0")
                {
                    btnCancel.Visible = false;
                }
                else
                {
                    btnCancel.Visible = true;

                }

                if (UC_ContentScanMain.phoneScanInfo.clearSwitch == "0")
                {
                    btnRestore.Visible = true;
                }
                else
                {
                    btnRestore.Visible = false;
                }
            }

            lblType.Text = "";
            lblVesion.Text = "";
            this.progressSacn.Visible = true;
            this.lblScanMessage.Visible = true;
            this.panelC.Visible = false;
            this.btnRestore.Visible = false;
            this.btnRScan.Visible = false;
            this.panelEx_c.Visible = false;
            GetAllAppInfos();

            if (this.InvokeRequired == true)
            {
                this.Invoke(new EventHandler(delegate
                {
                    lblScanMessage.Text = "正在扫描检测中，请稍等 . . .";
                }));
            }
            else
            {
                this.lblScanMessage.Text = "正在扫描检测中，请稍等 . . .";
            }
        }
     
        private void UC_ContentScanMain_Resize(object sender, EventArgs e)
        {
            this.panelMain.Height = this.Height - 21;
            this.panelMain.Width = this.Width - 12;
            this.panelEx22.Width = this.panelEx18.Width;
            this.progressSacn.Width = this.Width - 135;
            this.pictureBox1.Location = new Point(this.Width - 135, 17);
            this.btnCancel.Location = new Point(this.progressSacn.Width + 30, 85);
            this.btnRestore.Location = new Point(this.Width - 183, 85);
            this.panelEx22.Width = this.Width - 60;
            this.panelEx23.Width = this.Width - 60;
            this.panelEx24.Width = this.Width - 60;
            this.btnRScan.Location = new Point(this.Width - 120, 126);
        }


        #region 扫描处理

        private delegate void SetProgress(int value);
        private delegate void SetSProgress(int value);


        private void SleepScan()
        {

            if (ScanTime < 1)
            {
                ScanTime = 60;
            }
            for (int i = 1; i <= 100; i++)
            {
                int iTime = ScanTime * 1000 / 100;
                Thread.Sleep(iTime);
                this.SetSTextMessage(i);
            }
        }


        private void SetSTextMessage(int value)
        {
            if (value == 3)
            {
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        lblType.Text = strPhoneInfo;
                    }));
                }
                else
                {
                    lblType.Text = strPhoneInfo;
                }
            }
            if (value == 15)
            {
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        lblVesion.Text = strVersion;
                    }));
                }
                else
                {
                    lblVesion.Text = strVersion;
                }
            }
            if (value >= 100)
            {
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        ScanComplete();
                    }));
                }
                else
                {
                    ScanComplete();
                }

                return;
            }



            if (this.InvokeRequired == true)
            {
                SetSProgress d = new SetSProgress(this.SetSTextMessage);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressSacn.Value = value;
            }

        }

        public void ScanMesageTitle(int Num)
        {
            switch (Num)
            {
                case 0:
                    if (this.InvokeRequired == true)
                    {
                        this.Invoke(new EventHandler(delegate
                        {
                            lblScanMessage.Text = "正在扫描手机基本信息，请稍等...";
                        }));
                    }
                    else
                    {
                        this.lblScanMessage.Text = "正在扫描手机基本信息，请稍等...";
                    }
                    break;

            }
        }

        /// <summary>
        /// 扫描完成后设置
        /// </summary>
        public void ScanComplete()
        {
            btnCancel.Visible = false;
            if (DisconNum == 1)
            {
                lblType.Text = strPhoneInfo;
                lblVesion.Text = strVersion;
                if (this.blackListNum <= 0)
                {
                    this.cleanMesageVisible(1);
                }
                else
                {
                    cleanMesageVisible(2);
                }

                this.DefragIsVisible(2);
                this.AppVisible(0);
                this.progressSacn.Visible = false;
                this.lblScanMessage.Visible = false;
                this.panelC.Visible = true;
                this.btnRestore.Visible = true;
                if (UC_ContentScanMain.phoneScanInfo != null)
                {
                    this.score = 70;

                    if (!string.IsNullOrEmpty(UC_ContentScanMain.phoneScanInfo.modelReted))
                    {
                        score = Convert.ToInt32(UC_ContentScanMain.phoneScanInfo.modelReted);
                    }
                    IconShow(score);
                    if (UC_ContentScanMain.phoneScanInfo.clearSwitch == "0")
                    {
                        btnRestore.Visible = true;
                    }
                    else
                    {
                        this.Restore();
                    }
                }
            }
            else
            {
                if (ScanNum <= 1)
                {
                    lblType.Text = strPhoneInfo;
                    lblVesion.Text = strVersion;
                    if (this.blackListNum <= 0)
                    {
                        this.cleanMesageVisible(1);
                    }
                    else
                    {
                        cleanMesageVisible(2);
                    }

                    this.DefragIsVisible(2);
                    this.AppVisible(0);
                    this.progressSacn.Visible = false;
                    this.lblScanMessage.Visible = false;
                    this.panelC.Visible = true;
                    this.btnRestore.Visible = true;
                    RunScanCompleteNum++;
                    if (UC_ContentScanMain.phoneScanInfo != null)
                    {
                        this.score = 70;
                        if (!string.IsNullOrEmpty(UC_ContentScanMain.phoneScanInfo.modelReted))
                        {
                            score = Convert.ToInt32(UC_ContentScanMain.phoneScanInfo.modelReted);
                        }
                        IconShow(score);
                        if (UC_ContentScanMain.phoneScanInfo.clearSwitch == "0")
                        {
                            btnRestore.Visible = true;
                        }
                        else
                        {
                            this.Restore();
                        }
                    }
                    ScanNum++;
                }

            }
        }

        public event CloseHttpRequest CloseHttp;

        public void ScanExectueDownTask()
        {
            try
            {
                if (string.IsNullOrEmpty(CurrentDeviceDetailInfo.DeviceNumber))
                {
                    return;
                }
                int nLen = SystemInfo.LoginInfo.LastIndexOf('&');
                if (nLen < 0)
                {
                    return;
                }

                nLen = SystemInfo.LoginInfo.Length;

                int stepCount = 0;
                if (phoneScanInfo != null)
                {
                    foreach (Entity.operateStep step in phoneScanInfo.operateStep)
                    {
                        if (step != null)
                        {
                            List<AppDownLoadDetail> list = this.bllAppManager.GetScanAppInfosByStep(step.stepNum); //得到数据接口返回的数据
                            if (list != null)
                            {
                                System.Console.WriteLine(string.Format("{0}{2}{1}：{3}", step.stepName, stepCount, "                ", list.Count));
                                stepCount += 1;
                                foreach (AppDownLoadDetail detail in list)
                                {
                                    bool bUpdate = false;
                                    string AppId = CommonFun.GetParamByUrl(detail.callBackUrl, "AppId");
                                    string appName = CommonFun.GetParamByUrl(detail.callBackUrl, "appName");
                                    string packageName = CommonFun.GetParamByUrl(detail.callBackUrl, "packageName");
                                    string appContent = CommonFun.GetParamByUrl(detail.callBackUrl, "appContent");
                                    string versionName = CommonFun.GetParamByUrl(detail.callBackUrl, "versionName");
                                    string versionCode = CommonFun.GetParamByUrl(detail.callBackUrl, "versionCode");
                                    string strCallUrl = string.Format("{0}?SectionId={1}&AppId={2}&packageName={3}&appName={4}&versionName={5}&versionCode={6}&userId={7}",
                                           detail.callBackUrl.Split('?')[0], "%E6%99%A8%E6%9B%A6@1", AppId, packageName, appName,
                                           versionName, versionCode, this.uid);
                                    MsgUpLoad.ScanDownLoadCallBack(strCallUrl, 1,
                                        CurrentDeviceDetailInfo.DeviceNumber,
                                        CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI,
                                        CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI);



                                    CacheScanAppMgr.ExistenceAppInstall();
                                    CacheScanAppMgr.DeleteAppInstallInfo();
                                    CacheScanAppInfo tagAppItem = CacheScanAppMgr.GetApp(AppId);
                                    string filePath = string.Format(@"{0}\{1}", Config.GetObj.AppLib, Utilitier.Replace(string.Format("Scan_{0}_{1}.apk", AppId, appName)));
                                    if (tagAppItem == null || !File.Exists(filePath))
                                    {
                                        string fileName = string.Format("Scan_{0}_{1}.apk", AppId, appName);
                                        fileName = Utilitier.Replace(fileName);
                                        HttpDownLoad httpLoad = new HttpDownLoad(detail.downloadUrl, Config.GetObj.AppLib, fileName);
                                        httpLoad.SetClose(ref CloseHttp);
                                        httpLoad.DownloadFile();
                                        bUpdate = true;
                                    }

                                    CacheScanAppInfo appTemp = new CacheScanAppInfo();
                                    appTemp.appName = appName;
                                    appTemp.AppId = AppId;
                                    appTemp.PackageName = packageName;
                                    appTemp.appContent = appContent;
                                    appTemp.versionCode = versionCode;
                                    appTemp.versionName = versionName;
                                    if (!bUpdate)
                                    {
                                        CacheScanAppMgr.UpDateAppInfo(appTemp);
                                    }
                                    else
                                    {
                                        CacheScanAppMgr.SaveAppInfo(appTemp);
                                    }

                                    MsgUpLoad.ScanDownLoadCallBack(strCallUrl, 2,
                                        CurrentDeviceDetailInfo.DeviceNumber,
                                        CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI,
                                        CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI);

                                    if (!String.IsNullOrEmpty(phoneScanInfo.percent) &&
                                        Convert.ToDouble(phoneScanInfo.percent) >= this.bllAppManager.RemainingSpacePercentage())
                                        continue;

                                    string msg = "";
                                    bool bNoError = false;
                                    BLLAdb m_Adb = BLLAdb.GetInstance();
                                    bNoError = m_Adb.InstallToPhoneSD(strDeviceNumber, filePath, out msg);

                                    if (bNoError == true)
                                    {
                                        MsgUpLoad.ScanDownLoadCallBack(strCallUrl, 0,
                                            CurrentDeviceDetailInfo.DeviceNumber,
                                            CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI,
                                            CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI);
                                    }
                                    else
                                    {
                                        MsgUpLoad.ScanDownLoadCallBack(strCallUrl, 1,
                                            CurrentDeviceDetailInfo.DeviceNumber,
                                            CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI,
                                            CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI);
                                    }


                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Log.Logger.LogManager.WriteLog(Common.Log.LogFile.ErrorLog,
                  Entity.ErrorNoteStruct.ErrorSource.Business,
                  "tianyizhushou+Content_Scan+UC_ContentScanMain.cs",
                  ex.Message);
            }
        }

        public void ScanExectueInstallTask()
        {
            if (string.IsNullOrEmpty(CurrentDeviceDetailInfo.DeviceNumber))
            {
                return;
            }
            int nLen = SystemInfo.LoginInfo.LastIndexOf('&');
            if (nLen < 0)
            {
                return;
            }
            try
            {
                if (UC_ContentScanMain.phoneScanInfo != null)
                {
                    foreach (Entity.operateStep step in phoneScanInfo.operateStep)
                    {
                        if (step != null)
                        {
                            List<AppDownLoadDetail> list = this.bllAppManager.GetScanAppInfosByStep(step.stepNum); //得到数据接口返回的数据
                            if (list != null)
                            {
                                foreach (AppDownLoadDetail detail in list)
                                {
                                    string AppId = CommonFun.GetParamByUrl(detail.callBackUrl, "AppId");
                                    string AppName = CommonFun.GetParamByUrl(detail.callBackUrl, "appName");
                                    string packageName = CommonFun.GetParamByUrl(detail.callBackUrl, "packageName");
                                    string appContent = CommonFun.GetParamByUrl(detail.callBackUrl, "appContent");
                                    string versionName = CommonFun.GetParamByUrl(detail.callBackUrl, "versionName");
                                    string versionCode = CommonFun.GetParamByUrl(detail.callBackUrl, "versionCode");
                                    int TempTime = 0; //设置临时时间
                                    if (detail != null)
                                    {
                                        bool bUpdate = false;
                                        CacheScanAppMgr.ExistenceAppInstall();
                                        CacheScanAppInfo tagAppItem = CacheScanAppMgr.GetApp(AppId);
                                        if (tagAppItem == null)
                                        {
                                            string fileName = string.Format("Scan_{0}_{1}.apk", AppId, AppName);
                                            fileName = Utilitier.Replace(fileName);
                                            TempTime = System.Environment.TickCount;
                                            HttpDownLoad httpLoad = new HttpDownLoad(detail.downloadUrl, Config.GetObj.AppLib, fileName);
                                            httpLoad.SetClose(ref CloseHttp);
                                            httpLoad.DownloadFile();
                                            int curTime = (Environment.TickCount - TempTime) / 1000;
                                            string strCallUrl = string.Format("{0}?SectionId={1}&AppId={2}&packageName={3}&appName={4}&versionName={5}&versionCode={6}&userId={7}",
                                               detail.callBackUrl.Split('?')[0], "%E6%99%A8%E6%9B%A6@1", AppId, packageName, AppName,
                                               versionName, versionCode, this.uid);

                                            MsgUpLoad.ScanDownLoadCallBack(strCallUrl, 2,
                                                CurrentDeviceDetailInfo.DeviceNumber,
                                                CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI,
                                                CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI);
                                            bUpdate = true;
                                            CacheScanAppInfo appTemp = new CacheScanAppInfo();
                                            appTemp.appName = AppName;
                                            appTemp.AppId = AppId;
                                            appTemp.PackageName = packageName;
                                            appTemp.appContent = appContent;
                                            appTemp.versionCode = versionCode;
                                            appTemp.versionName = versionName;
                                            if (!bUpdate)
                                            {
                                                CacheScanAppMgr.UpDateAppInfo(appTemp);
                                            }
                                            else
                                            {
                                                CacheScanAppMgr.SaveAppInfo(appTemp);
                                            }
                                        }

                                        if (tagAppItem != null)
                                        {
                                            if (!string.IsNullOrEmpty(phoneScanInfo.percent))
                                            {
                                                if (Convert.ToDouble(phoneScanInfo.percent) >= this.bllAppManager.RemainingSpacePercentage())
                                                {
                                                    return;
                                                }
                                            }
                                            string localFile = string.Format(@"{0}\{1}", Config.GetObj.AppLib, Utilitier.Replace(string.Format("Scan_{0}_{1}.apk", AppId, AppName)));

                                            if (!File.Exists(localFile))
                                            {
                                                continue;
                                            }
                                            string msg = "";
                                            bool bNoError = false;
                                            BLLAdb m_Adb = BLLAdb.GetInstance();
                                            bNoError = m_Adb.InstallToPhoneSD(strDeviceNumber, localFile, out msg);
                                            string strCallUrl = string.Format("{0}?SectionId={1}&AppId={2}&packageName={3}&appName={4}&versionName={5}&versionCode={6}&userId={7}",
                                                       detail.callBackUrl.Split('?')[0], "%E6%99%A8%E6%9B%A6@1", AppId, packageName, AppName,
                                                       versionName, versionCode, this.uid);
                                            MsgUpLoad.ScanDownLoadCallBack(strCallUrl, 2,
                                                CurrentDeviceDetailInfo.DeviceNumber,
                                                CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI,
                                                CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI);

                                            if (bNoError == true)
                                            {
                                                MsgUpLoad.DownLoadCallBack(strCallUrl, 0,
                                                    CurrentDeviceDetailInfo.DeviceNumber,
                                                    CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI,
                                                    CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI);
                                            }
                                            else
                                            {
                                                MsgUpLoad.DownLoadCallBack(strCallUrl, 1,
                                                    CurrentDeviceDetailInfo.DeviceNumber,
                                                    CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI,
                                                    CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        #endregion

        #region app处理

        //加载应用信息
        public void GetAllAppInfos()
        {
            try
            {
                listAllScan = this.bllAppManager.GetScanAppInfos();
                scanInfoNum = listAllScan.Count;
            }
            catch
            {
                return;
            }

            if (listAllScan != null)
            {
                foreach (ScanAppInfo sInfo in listAllScan)
                {
                    if (sInfo != null)
                    {
                        scanInfoSize += Convert.ToInt32(sInfo.AppSize);
                    }
                }
            }

            this.lblAppsNum.Text = scanInfoNum.ToString();
            this.lblAppsSize.Text = Utilitier.GetStorageSize(scanInfoSize);
        }

        List<ScanAppInfo> listAllScan = new List<ScanAppInfo>();

        private void btn_develop_OnButtonClicked(object sender, EventArgs e)
        {
            this.panelApps.Visible = true;
            if (listAllScan == null || listAllScan.Count <= 0)
            {
                this.AppVisible(2);
                return;
            }
            else
            {
                UC_ScanAppInfo appInfo = null;
                foreach (ScanAppInfo sInfo in listAllScan)
                {
                    appInfo = new UC_ScanAppInfo();
                    appInfo.SetValue(sInfo.appName, sInfo.appRemarks);
                    this.AppLists.Controls.Add(appInfo);
                }
            }
            if (scanInfoNum > 0)
            {
                this.AppListVisible(true, scanInfoNum);
            }
            else
            {
                this.AppListVisible(true, 0);
            }
        }

        private void btn_cuttle_OnButtonClicked(object sender, EventArgs e)
        {
            if (scanInfoNum > 0)
            {
                this.AppListVisible(false, scanInfoNum);
            }
            else
            {
                this.AppListVisible(false, 0);
            }
        }

        private void AppListVisible(bool isVisible, int appNum)
        {
            if (isVisible == true)
            {
                if (appNum > 0)
                {
                    this.panelEx19.Height += (23 + 1) * appNum;
                    this.panelApps.Height = (23 + 1) * appNum;
                }
                this.btn_cuttle.Visible = true;
                this.btn_develop.Visible = false;
            }
            else
            {
                this.panelApps.Visible = false;
                this.btn_cuttle.Visible = false;
                this.AppLists.Height = 31;
                this.panelEx19.Height = 78;
                this.btn_develop.Visible = true;
            }
        }

        public void AppVisible(int showNum)
        {
            switch (showNum)
            {
                case 0:
                    this.btn_develop.Visible = true;
                    this.btn_cuttle.Visible = false;
                    this.lblAppBegin.Text = "我们为您精心推荐了";
                    this.label9.Text = "款必装应用，约占";
                    this.lblAppsNum.Text = scanInfoNum.ToString();
                    this.lblAppsSize.Text = Utilitier.GetStorageSize(scanInfoSize);
                    this.lblAppMore.Text = "存储空间";
                    break;
                case 1:
                    this.btn_develop.Visible = true;
                    this.btn_cuttle.Visible = false;
                    this.lblAppBegin.Text = "已成功为您安装";
                    this.label9.Text = "款必装应用，约占";
                    this.lblAppsNum.Text = scanInfoNum.ToString();
                    this.lblAppsSize.Text = Utilitier.GetStorageSize(scanInfoSize);
                    this.lblAppMore.Text = "存储空间";
                    break;
                case 2:
                    this.btn_develop.Visible = false;
                    this.btn_cuttle.Visible = false;
                    this.lblAppBegin.Text = "暂无推荐应用哟！";
                    this.lblAppsNum.Text = "";
                    this.lblAppsSize.Text = "";
                    this.label9.Text = "";
                    this.lblAppMore.Text = "";
                    break;
            }
        }
        #endregion

        #region Clean处理
        private int scanInfoNum = 0;
        private int scanInfoSize = 0;
        private int blackListNum = 0;
        private int blackListSize = 0;
        private int DeleteNum = 0;

        public void DeleteScanBackList(object obj)
        {
            if (DeleteNum >= 1)
            {
                return;
            }
            try
            {
                List<CacheAppBlackList> list = this.bllAppManager.GetCleanAppInfos();
                if (list == null || list.Count <= 0)
                {
                    return;
                }
                string strUId = SystemInfo.GetUserId();
                List<AppBlackUpList> listUpAppBlackup = new List<AppBlackUpList>();
                blackListNum = 0;
                blackListSize = 0;
                foreach (CacheAppBlackList black in list)
                {
                    if (black == null)
                    {
                        continue;
                    }
                    blackListNum++;
                    blackListSize += black.AppUsageSize;

                    if (!String.IsNullOrEmpty(black.packageName))
                    {
                        AppBlackUpList upAppBlackup = BLLPhoneScanHelper.DeleteApp(black.packageName, strUId);
                        if (upAppBlackup != null)
                        {
                            listUpAppBlackup.Add(upAppBlackup);
                        }
                    }
                }
                if (listUpAppBlackup.Count > 0)
                {
                    BLLPhoneScanHelper.BlackUpInfo(listUpAppBlackup);
                }
            }
            catch { }
            DeleteNum++;
        }

        private void cleanMesageVisible(int showNum)
        {
            switch (showNum)
            {
                case 0:
                    this.panelCleanS.Visible = false;
                    this.lblNoMessage.Visible = true;
                    this.lblNoMessage.Text = "清理手机中的危险软件，让您的手机远离手机安全隐患！";
                    break;
                case 1:
                    this.panelCleanS.Visible = false;
                    this.lblNoMessage.Visible = true;
                    this.lblNoMessage.Text = "发现手机中存在部分垃圾软件，请及时清理，释放磁盘空间！";
                    break;
                case 2:
                    this.lblcleanMessageBegin.Text = "发现";
                    this.lblcleanNum.Text = blackListNum.ToString();
                    this.lblcleanSize.Text = Utilitier.GetStorageSize(blackListSize);
                    this.panelCleanS.Visible = true;
                    this.lblNoMessage.Visible = false;
                    break;
                case 3:
                    this.lblcleanMessageBegin.Text = "已为您清除了";
                    this.lblcleanNum.Text = blackListNum.ToString();
                    this.lblcleanSize.Text = Utilitier.GetStorageSize(blackListSize);
                    this.panelCleanS.Visible = true;
                    this.lblNoMessage.Visible = false;
                    break;
                case 4:
                    this.panelCleanS.Visible = false;
                    this.lblNoMessage.Visible = true;
                    this.lblNoMessage.Text = "恭喜您，您的手机非常健康，暂还没有发现危险软件，请继续保持哟！";
                    break;
            }
        }
        #endregion

        #region Defrag处理
        private void DefragIsVisible(int showNum)
        {
            switch (showNum)
            {
                case 0:
                    this.lbl_chip.Text = "整理文件以及系统碎片，释放手机空间，让你的手机运行更顺畅。";
                    break;
                case 1:
                    this.lbl_chip.Text = "已成功为你整理完文件已有系统碎片。";
                    break;
                case 2:
                    this.lbl_chip.Text = "您的手机中可能存在部分文件以及系统碎片，通过整理让您的手机运行更顺畅。";
                    break;
            }
        }
        #endregion


        #region 按钮事件

        private void btnCancel_OnButtonClicked(object sender, EventArgs e)
        {
            CScan();

        }

        public void CScan()
        {
            this.btnRScan.Visible = true;
            this.panelC.Visible = false;
            this.btnRestore.Visible = false;
            this.progressSacn.Visible = false;
            this.lblScanMessage.Visible = false;
            this.btnRestore.Visible = false;
            this.btnCancel.Visible = false;
            this.panelEx_c.Visible = true;
            IconShow(70);
            PurgeThread();
            if (this.blackListNum <= 0)
            {
                this.cleanMesageVisible(1);
            }
            else
            {
                cleanMesageVisible(2);
            }

            this.DefragIsVisible(0);
            lblType.Text = strPhoneInfo;
            lblVesion.Text = strVersion;
            this.AppVisible(0);
        }


        public void CancelScan()
        {
            this.panelC.Visible = true;
            this.btnRestore.Visible = true;
            this.progressSacn.Visible = false;
            this.lblScanMessage.Visible = false;
            this.btnRestore.Visible = false;
            IconShow(70);
            if (this.blackListNum <= 0)
            {
                this.cleanMesageVisible(1);
            }
            else
            {
                cleanMesageVisible(2);
            }
            this.btnRestore.Visible = true;
            this.DefragIsVisible(2);
            this.AppVisible(1);
            lblType.Text = strPhoneInfo;
            lblVesion.Text = strVersion;
            if (CloseHttp != null)
            {
                CloseHttp();
            }
            if (this.scanThread != null)
            {
                this.scanThread.Abort();
                this.scanThread = null;
                this.SetSTextMessage(0);
            }
        }

        public void SetPanel(Boolean IsShow)
        {
            if (IsShow == true)
            {
                this.progressSacn.Visible = false;
                this.lblScanMessage.Visible = false;
                this.panelC.Visible = true;
                this.btnRestore.Visible = true;
            }
            else
            {
                this.progressSacn.Visible = true;
                this.lblScanMessage.Visible = true;
                this.panelC.Visible = false;
                this.btnRestore.Visible = false;
            }
        }

        public void IconShow(int score)
        {
            if (score <= 70)
            {
                this.pictureIcon.Image = Resources.expression70;
                this.lblScore.Text = score + "分";
                this.lblScoreMessage.Text = "您的手机存在风险，建议您立及修复！";
            }
            else if (score > 70 && score <= 90)
            {
                this.pictureIcon.Image = Resources.expression70_99;
                this.lblScore.Text = score + "分";
                this.lblScoreMessage.Text = "您的手机可能存在风险，建议您修复！";
            }
            else if (score >= 91)
            {
                this.pictureIcon.Image = Resources.expression100;
                this.lblScore.Text = score + "分";
                this.lblScoreMessage.Text = "恭喜您，您的手机非常健康，请继续保持哟！";
            }
        }

        private void btnRestore_OnButtonClicked(object sender, EventArgs e)
        {
            this.Restore();
        }

        /// <summary>
        /// 检测修复
        /// </summary>
        public void Restore()
        {
            this.progressSacn.Width += 50;
            this.btnCancel.Visible = false;
            this.progressSacn.Visible = true;
            if (this.scanThread != null)
            {
                this.scanThread.Abort();
                this.SetSTextMessage(0);
                this.scanThread = null;
            }
            this.lblScanMessage.Visible = true;
            this.panelC.Visible = false;
            this.btnRestore.Visible = false;
            this.lblScanMessage.Text = "正在修复中，请稍等...";
            this.restoreThread = new Thread(new ThreadStart(SleepT));
            this.restoreThread.Start();
        }

        private Thread restoreThread = null;
        //修复用的线程
        private void SleepT()
        {
            for (int i = 0; i < 200; i++)
            {
                Thread.Sleep(100);
                SetTextMessage(i);
            }
        }



        /// <summary>
        /// 设置文本，并根据值决定进度条进度，以及文本
        /// </summary>
        /// <param name="value"></param>
        private void SetTextMessage(int value)
        {
            if (value >= 100)
            {
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        BtnRestorekComplete();
                    }));
                }
                else
                {
                    BtnRestorekComplete();
                }
                return;
            }
            if (this.InvokeRequired == true)
            {
                SetProgress d = new SetProgress(this.SetTextMessage);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressSacn.Value = value;
            }

        }
        /// <summary>
        /// 修复完成后的方法
        /// </summary>
        public void BtnRestorekComplete()
        {
            if (ScanCompleteNum > 1)
            {
                return;
            }
            ScanNum = 0;
            this.panelC.Visible = true;
            this.btnRestore.Visible = true;
            this.progressSacn.Visible = false;
            this.lblScanMessage.Visible = false;
            this.btnRestore.Visible = false;
            IconShow(100);
            if (this.blackListNum <= 0)
            {
                this.cleanMesageVisible(4);
            }
            else
            {
                cleanMesageVisible(3);
            }
            this.DefragIsVisible(1);
            this.AppVisible(1);
            lblType.Text = strPhoneInfo;
            lblVesion.Text = strVersion;
            this.ScanCompleteNum++;
            if (this.scanThread != null)
            {
                this.scanThread.Abort();
                this.SetSTextMessage(0);
                this.scanThread = null;
            }
            if (this.restoreThread != null)
            {
                this.restoreThread.Abort();
                this.SetTextMessage(0);
                this.restoreThread = null;
            }

            //更新手机（没有手机信息时只记序列号）
            ScanPhoneInfo phoneInfo = new ScanPhoneInfo();
            if (phoneinfo != null)
            {
                phoneInfo.Brand = phoneinfo.Brand;
                phoneInfo.Imis = phoneinfo.IMSI;
                phoneInfo.Imei = phoneinfo.IMEI;
            }
            phoneInfo.SerialNum = CurrentDeviceDetailInfo.DeviceNumber;
            phoneInfo.InstallTime = DateTime.Now;
            BLLUpAppManager several = new BLLUpAppManager();
            try
            {
                several.ScanExistenceBlackList();
                several.SaveScanPhoneInfo(phoneInfo);
            }
            catch { }
        }


        #endregion

        /// <summary>
        /// 清除原来的生成的方法
        /// </summary>
        public void ClearContent()
        {
            this.closeScan++;
            this.scanInfoSize = 0;
            this.blackListSize = 0;
            this.blackListNum = 0;
            this.DeleteNum = 0;
            this.scanInfoNum = 0;
            if (RunScanCompleteNum == 0)
            {
                this.Scan_Num = 0;
                this.ScanCompleteNum = 0;
                this.RunScanCompleteNum = 0;

                this.panelC.Visible = true;
                this.btnRestore.Visible = true;
                this.progressSacn.Visible = false;
                this.lblScanMessage.Visible = false;
                this.btnRestore.Visible = true;
                lblType.Text = strPhoneInfo;
                lblVesion.Text = strVersion;
                if (this.blackListNum <= 0)
                {
                    this.cleanMesageVisible(1);
                }
                else
                {
                    cleanMesageVisible(2);
                }

                this.DefragIsVisible(2);
                this.AppVisible(0);
                this.PurgeThread();
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        lblScanMessage.Text = "";
                    }));
                }
                else
                {
                    this.lblScanMessage.Text = "";
                }
                BLLAdb m_Adb = BLLAdb.GetInstance();
            }
            else
            {
                this.PurgeThread();
                this.Scan_Num = 0;
                this.ScanNum = 0;
                this.ScanCompleteNum = 0;
                this.RunScanCompleteNum = 0;
                this.progressSacn.Visible = true;
                this.lblScanMessage.Visible = true;
                this.panelC.Visible = false;
                this.btnRestore.Visible = false;
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        lblScanMessage.Text = "正在扫描检测中，请稍等 . . .";
                    }));
                }
                else
                {
                    this.lblScanMessage.Text = "正在扫描检测中，请稍等 . . .";
                }

                //设置对象
                this.DefragIsVisible(0);
                this.cleanMesageVisible(0);
                this.AppVisible(0);
                this.ScanCompleteNum = 0;

                BLLAdb m_Adb = BLLAdb.GetInstance();
            }
        }

        public int closeScan = 0;
        private int DisconNum = 0;

        public void DisconContent()
        {
            this.DisconNum = 1;
        }

        public void PurgeThread()
        {
            if (this.restoreThread != null)
            {
                this.restoreThread.Abort();
                this.SetTextMessage(0);
                this.restoreThread = null;
            }
            if (this.threadDownload != null)
            {
                this.threadDownload.Abort();
                this.threadDownload = null;
            }
            if (this.scanThread != null)
            {
                this.scanThread.Abort();
                this.SetSTextMessage(0);
                this.scanThread = null;
            }
        }

        public Thread scanThread;
        public Thread threadDownload;

        private void btnRScan_OnButtonClicked(object sender, EventArgs e)
        {
            this.SetContentValue(UC_ContentScanMain.strDeviceNumber, phoneinfo, phoneScanInfo);
        }

        private void panelEx18_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
