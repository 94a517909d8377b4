/*
 * Hosts the main window of a desktop phone assistant. It tracks one Android phone connected
 * through adb, swaps full-size content pages inside panel2, and handles login, update checks and
 * tray behaviour. USB insert and extract notices arrive through WndProc and BLLUSB events, and the
 * long connection reports drops; each of these paths ends in AsynDisConnectDevice, which moves
 * DisConnectDevice onto the UI thread. m_ConnectState and current_content_panel are the shared
 * state: the GoTo methods set the state, and SwitchContentPanel reads it to pick a page when a
 * menu button has no name. Once a phone is connected and a user is logged in, in either order,
 * LoginAndConnectDoWork queues push installs or falls back to GoToScanPage, which chooses the old
 * or new home page.
 */
namespace Com.prinenor.BririLin
{
    #region 包引用
    using AdbAdapter;
    using Com.prinenor.Windows;
    using Com.prinenor.WinForms.UserControls;
    using Common;
    using Common.Enum;
    using Common.Log.Logger;
    using Communication;
    using Entity;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.ServiceProcess;
    using System.Threading;
    using System.Windows.Forms;
    using TianyiBLL;
    using UserControls.UC_MessageBox;
    #endregion 包引用

    public class Frm_Main : Form
    {
        #region 变量声明
        /// <summary>
        /// Ored into the window style both in the constructor and in CreateParams, so the
        /// borderless form keeps the minimise style.
        /// </summary>
        const  int WS_MINIMIZEBOX = 131072;   //启用最小化按钮将此常量加上窗体样式  
        private int org_width;                //初始化前窗体宽度
        private int org_height;               //初始化前窗体高度
        /// <summary>
        /// The page currently shown in panel2. The constructor sets it to the welcome page before
        /// the first switch, so it is never null when SwitchContentPanel compares against it.
        /// </summary>
        private Control current_content_panel;
        /// <summary>
        /// Drives page routing for unnamed menu buttons and decides how a USB insert is handled. It
        /// is set by the GoTo methods, ConnectDevict, ConnectToMobile, Disconnect and
        /// GoToWelcomePage.
        /// </summary>
        ConnectState m_ConnectState = ConnectState.NONE;         //系统状态
        /// <summary>
        /// SC_MOVE + HTCAPTION is the value sent in Frm_Main_MouseDown to drag the window from any
        /// surface wired to that handler.
        /// </summary>
        const int SC_MOVE = 0xF010;           //拖动窗体相关
        const int HTCAPTION = 0x0002;
        const int WS_SYSMENU = 0x80000;       //有最小化按钮的窗体的样式常量
        const int CS_DropSHADOW = 0x20000;
        const int GCL_STYLE = (-26);

        /// <summary>
        /// True while the scan-style home page is in use. Only DoChangeFace sets it, and
        /// SwitchContentPanel reads it when routing the HASCONNECTED state.
        /// </summary>
        private bool m_bNewFace;             //是否为新版本
        /// <summary>
        /// Forwards window messages to BLLUSB through an asynchronous BeginInvoke. FormClosed sets
        /// it to null, which makes WndProc stop forwarding.
        /// </summary>
        DeleateUSBWndProc usbpro=null;
        /// <summary>
        /// Shown before InitializeComponent runs, then closed and disposed in Frm_Main_Shown.
        /// </summary>
        private frm_splash splash = null;
        /// <summary>
        /// Refreshes the cached app list every hour. It is created stopped in the constructor and
        /// started only from GetProvinceID after a login lookup.
        /// </summary>
        private System.Windows.Forms.Timer m_UpdateCacheApp;
        /// <summary>
        /// GetOpenAppInfo sets this on a pool thread once a phone is fully connected, and
        /// DisConnectDevice clears it. GetProvinceID reads it to decide whether to start push work
        /// after a login.
        /// </summary>
        private bool   m_ConnectedPhone=false;//是否已经连接上
        /// <summary>
        /// Signature used with BeginInvoke to run DisConnectDevice(bool) on the UI thread.
        /// </summary>
        private delegate void DelDelateDevices(bool refreshDevice);

        #endregion 变量声明

        #region 托盘最小化（委托定义）
        /// <summary>
        /// The cached close action, either "min" or "close". InitCloseChoiceMenu loads it from
        /// SystemInfo.Operate, and RememberCloseChoice updates both together.
        /// </summary>
        private string m_ColoseMotion;
        #endregion 托盘最小化结束

        /// <summary>
        /// Matches USBWndProc so WndProc can start it with BeginInvoke.
        /// </summary>
        private delegate void DeleateUSBWndProc(ref Message m);
        /// <summary>
        /// Kept so only one update prompt exists at a time. A new prompt is created only when this
        /// is null or already disposed.
        /// </summary>
        private UpdateMessageBox m_UpdateMessageBox;
        /// <summary>
        /// True while CheckUpdateRun is working. CheckUpdate does not queue another check while it
        /// is set.
        /// </summary>
        private bool m_CheckUpdate;

        #region Frm_Main（窗体初始化）
        /// <summary>
        /// Order matters here. The splash comes first, then the controls, then the window style.
        /// The welcome page is assigned to current_content_panel before SwitchContentPanel
        /// dereferences it, and the event subscriptions come last.
        /// </summary>
        public Frm_Main()
        {
            //第一个出现的窗体
            splash = new frm_splash();
            // Shown before InitializeComponent builds the pages. Frm_Main_Shown closes it once
            // this form is displayed.
            splash.Show();

            // Must run before any control field is touched, because every uC_* page and panel2 are
            // created here.
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);//双缓冲，防止界面变化屏幕闪烁
            // Cancelling the driver-install wait sends the user to the TianYi apps page.
            WaitForWindowsInstallDriver.Instance.OnCancelClicked += Instance_OnCancelClicked;

            //增加最小化按钮
            int style = Common.MessageManager.GetWindowLong(new HandleRef(this, this.Handle), -16);
            // Ors WS_SYSMENU and WS_MINIMIZEBOX into the style just read back, adding the minimise
            // and system-menu styles that this borderless form (FormBorderStyle.None in the
            // designer) lacks. Reading Handle creates the window handle if it does not exist yet.
            Common.MessageManager.SetWindowLong(new HandleRef(this, this.Handle), -16, style | WS_SYSMENU | WS_MINIMIZEBOX);

            //界面变动关联数据
            org_width = this.Width;
            org_height = this.Height;
            // Limits the maximised size to the primary screen's working area, so maximising this
            // borderless form leaves the taskbar visible.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;

            //默认选中的界面
            current_content_panel = uC_Content_Welcome;
            // current_content_panel already points at the welcome page, so this call shows that
            // page and checks the menu without hiding anything.
            SwitchContentPanel(uC_Content_Welcome);

            //事件订阅
            BLLUSB.Usb.USBInset += new BLLUSB.DeviceInsetOrExtract(_bllusb_USBInset);
            // Insert and extract notices for every device land here. Disconnects go through
            // AsynDisConnectDevice, which moves the work onto the UI thread.
            BLLUSB.Usb.USBExtract += new BLLUSB.DeviceInsetOrExtract(_bllusb_USBExtract);
            // A dropped long connection follows the same disconnect path as unplugging the current
            // phone.
            CurrentDeviceDetailInfo.LongConect.DisconectEvent += new EventHandler<LongConEventArg>(longconect_DisconectEvent);

            //托盘--关闭方式
            InitCloseChoiceMenu();

            //USB
            usbpro = new DeleateUSBWndProc(USBWndProc); 

            m_UpdateCacheApp = new System.Windows.Forms.Timer();
            // 1000 * 60 * 60 = 3,600,000 ms, which is one hour. The timer is not started here.
            m_UpdateCacheApp.Interval = 1000*60 * 60;//1小时后执行
            m_UpdateCacheApp.Tick += new EventHandler(m_UpdateCacheApp_Tick);

            // The long connection calls this handler to rebuild the adb pipe when it reconnects.
            CurrentDeviceDetailInfo.LongConect.ReConnEvent += new ReConnSucessHandler(LongConect_ReConnEvent);

        }
        #endregion 

        /// <summary>
        /// Returns true only when the adb server starts, a device number is known, and the pipe on
        /// the same "10329"/"5022" pair used by ConnectToMobile opens. The first failing step
        /// returns false without trying the rest.
        /// </summary>
        private bool LongConect_ReConnEvent()
        {
            if (!BLLAdb.GetInstance().StartServier())
            {
                return false;
            }
            // With no serial number there is no device to open the pipe to.
            if (string.IsNullOrEmpty(CurrentDeviceDetailInfo.DeviceNumber))
            {
                return false;
            }
            string returnInfo;
            if (!BLLAdb.GetInstance().OpenPipe(CurrentDeviceDetailInfo.DeviceNumber, "10329", "5022",out returnInfo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets SystemInfo.Status to 3 and opens the TianYi apps page, which shows the login popup
        /// if nobody is logged in.
        /// </summary>
        void Instance_OnCancelClicked(object sender, EventArgs e)
        {
            Common.SystemInfo.Status = 3;
            GoToTianYiApps();
        }

        /// <summary>
        /// 进程运行（服务运行）
        /// </summary>
        /// <param name="obj">null</param>
        private void RunServer(object obj)
        {
            // Runs on a pool thread queued by Frm_Main_Load. Any exception from the process check
            // is logged under code 2008 and reported in a message box.
            try
            {
                AppIsExistedAndRun("TYMobileDevice");
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(2008, Entity.ErrorNoteStruct.ErrorSource.BririLin, "tianyizhushou+MainFrame+Frm_Main.cs", ex.Message);
                MessageBoxEx.Show(this, new Size(300, 100), "天翼手机助手启动后台进程出错，可能是系统文件已被破坏，请重新安装。", HorizontalAlignment.Left, "错误提示", MessageBoxButtons.OK, "确定", "");
            }
        }

        #region 服务端
        /// <summary>
        /// Window服务存在且运行则检查其是否是运行状态
        /// </summary>
        private void ServiceIsExistedAndRun(string serviceName)
        {
            // ServiceIsExisted returns null when the service is not installed. The user can then
            // choose to open AsstUrl to download the program again.
            ServiceController thisService = Utilitier.ServiceIsExisted(serviceName);
            if (thisService == null)
            {
                DialogResult form = MessageBoxEx.Show(this, new Size(300, 100), "天翼手机助手系统服务不存在，请立即重新安装程序已获得更好的使用体验。", HorizontalAlignment.Left, "错误提示", MessageBoxButtons.OKCancel, "立即下载", "稍后再说");
                if (form == DialogResult.OK)
                {
                    System.Diagnostics.Process.Start(Common.Config.GetObj.AsstUrl);
                }
                return;
            }

            // Refresh makes Status current before the switch picks how to bring the service to
            // Running.
            thisService.Refresh();
            // Each wait allows ten minutes (TimeSpan(0, 10, 0)), and WaitForStatus throws a
            // TimeoutException when that runs out. Two-step cases such as PausePending or
            // StopPending can wait up to twenty minutes before Running is reached.
            switch (thisService.Status)
            {
                case ServiceControllerStatus.ContinuePending:
                    thisService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 0));
                    break;

                case ServiceControllerStatus.Paused:
                    thisService.Continue();
                    thisService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 0));
                    break;

                case ServiceControllerStatus.PausePending:
                    thisService.WaitForStatus(ServiceControllerStatus.Paused, new TimeSpan(0, 10, 0));
                    thisService.Continue();
                    thisService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 0));
                    break;

                // Already running, so the final check and its message are skipped.
                case ServiceControllerStatus.Running:
                    return;

                case ServiceControllerStatus.StartPending:
                    thisService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 0));
                    break;

                case ServiceControllerStatus.Stopped:
                    thisService.Start();
                    thisService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 0));
                    break;

                case ServiceControllerStatus.StopPending:
                    thisService.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 10, 0));
                    thisService.Start();
                    thisService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 0));
                    break;
            }
            // Status is read again after the transitions. Any state other than Running still shows
            // the damaged-files message.
            thisService.Refresh();
            if (thisService.Status != ServiceControllerStatus.Running)
            {
                MessageBoxEx.Show(this, new Size(300, 100), "天翼手机助手系统服务没有运行，可能系统文件已经破坏。", HorizontalAlignment.Left, "错误提示", MessageBoxButtons.OK, "确定", "");
            }
        }

        private void AppIsExistedAndRun(string appName)
        {
            // Full path of the expected executable. For example, with StartupPath C:\App and
            // appName TYMobileDevice it is C:\App\TYMobileDevice.exe.
            string datapath = System.Windows.Forms.Application.StartupPath + "\\" + appName + ".exe";
            // A process counts as running only if its executable path matches datapath, ignoring
            // case. A same-named program from another folder does not prevent a new start.
            System.Diagnostics.Process[] all = System.Diagnostics.Process.GetProcessesByName(appName);
            bool IsExit = false;
            if (all != null && all.Length > 0)
            {
                foreach (System.Diagnostics.Process tmpp in all)
                {
                    // Reading MainModule can throw for processes this one may not inspect; that
                    // exception reaches RunServer's catch.
                    if(tmpp.MainModule.FileName.Equals(datapath,StringComparison.CurrentCultureIgnoreCase))
                    {
                        IsExit = true;
                        break;
                    }
                }
            }

            // With no matching process, the executable is started if the file exists. Otherwise
            // the damaged-files message is shown.
            if (!IsExit)
            {
                if (System.IO.File.Exists(datapath))
                {
                    System.Diagnostics.Process.Start(datapath);
                    return;
                }
                else
                {
                    MessageBoxEx.Show(this, new Size(300, 100), "天翼手机助手启动后台进程出错，可能是系统文件已被破坏，请重新安装。", HorizontalAlignment.Left, "错误提示", MessageBoxButtons.OK, "确定", "");
                }
            }
        }
        #endregion 服务端

        #region 断开连接
        /// <summary>
        /// 断开连接（USB拔出）
        /// </summary>
        /// <param name="device"></param>
        private void _bllusb_USBExtract(Entity.DeviceEx device)
        {
            // Exceptions anywhere in this handler are swallowed, so a failed extract check leaves
            // the UI as it was.
            try
            {
                bool isConnection = false;
                // Only unplugging the phone whose serial is in
                // CurrentDeviceDetailInfo.DeviceNumber triggers a disconnect.
                if (device.SerialNumber.Equals(CurrentDeviceDetailInfo.DeviceNumber))
                {
                    isConnection = true;
                }
                if (isConnection)
                {
                    AsynDisConnectDevice();
                }
                else
                {
                    // When some other device is removed while the welcome page shows, that page
                    // drops its pending connection and scans again.
                    if (current_content_panel.Equals(uC_Content_Welcome))
                    {
                        uC_Content_Welcome.ColoseNowConnect();
                        uC_Content_Welcome.GetNewdevice();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 长连接异常关闭后，调用断开连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void longconect_DisconectEvent(object sender, LongConEventArg e)
        {
            // Runs on whatever thread raises the event. AsynDisConnectDevice hands the work to the
            // UI thread.
            AsynDisConnectDevice();
        }

        public void AsynDisConnectDevice()
        {
            // This overload refreshes the device list after disconnecting.
            AsynDisConnectDevice(true);
        }

        public void AsynDisConnectDevice(bool refreshDevices)
        {
            // BeginInvoke queues DisConnectDevice on the UI thread and returns at once, so USB and
            // connection callbacks can call this from any thread. It needs the window handle to
            // exist.
            this.BeginInvoke(new DelDelateDevices(DisConnectDevice), new object[] { refreshDevices });
        }

        private void DisConnectDevice(bool refreshDevice)
        {
            // Device info is cleared first, so the steps after it see no current serial.
            // m_ConnectedPhone is reset before Disconnect runs, so a login that finishes now does
            // not start push work.
            CurrentDeviceDetailInfo.ClearDeviceInfo();
            uC_Content_Welcome.ColoseNowConnect();
            uC_LoadPage.ColoseNowConnect();
            m_ConnectedPhone = false;
            Disconnect(refreshDevice);
        }

        private void DisConnectDevice()
        {
            DisConnectDevice(true);
        }
        #endregion 断开连接结束

        #region 驱动监听相关
        /// <summary>
        /// USB监听窗口消息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base class handles every message first. Message 0x40A only brings the window
            // forward; every other message is also passed to the USB handler.
            base.WndProc(ref m);
            int msgvalue = m.Msg;
            if (msgvalue == 0x40A)
            {
                // ShowWindow restores a hidden or minimised window, so this message can reopen a
                // window left in the tray.
                ShowWindow();
                return;
            }
            try
            {
                // BeginInvoke on the delegate runs USBWndProc on a pool thread, and errors from
                // starting it are ignored. usbpro is null after FormClosed, which stops the
                // forwarding.
                if(usbpro!=null)
                    usbpro.BeginInvoke(ref m, null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// USB消息相关
        /// </summary>
        /// <param name="m"></param>
        private void USBWndProc(ref Message m)
        {
            TianyiBLL.BLLUSB.Usb.WndProc(ref m);
        }

        /// <summary>
        /// USB插入
        /// </summary>
        /// <param name="device"></param>
        private void _bllusb_USBInset(Entity.DeviceEx device)
        {
            // Exceptions are swallowed, so a bad insert notice does not interrupt message
            // handling.
            try
            {
                // In NONE, a showing welcome page scans again, and any other page is left through
                // a disconnect that returns to welcome. During USB-debug help, connecting or
                // connected, a valid new device forces a disconnect. INSTALLDRIVER and
                // UPLOADUNKNOWNDEVICE have no case, so inserts are ignored in those states.
                switch (m_ConnectState)
                {
                    case ConnectState.NONE:
                        if (current_content_panel.Equals(uC_Content_Welcome))
                        {
                            uC_Content_Welcome.GetNewdevice();
                        }
                        else
                        {
                            AsynDisConnectDevice();
                        }
                        break;

                    case ConnectState.USBDEBUGING:
                    case ConnectState.CONNECTING:
                    case ConnectState.HASCONNECTED:
                        if (device.IsValid)
                        {
                            AsynDisConnectDevice();
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion 驱动监听相关

        /// <summary>
        /// 设置Home界面（推送手机已有应用前提）
        /// </summary>
        public void ConnectToMobile()
        {
            string resultinfo;
            bool isforwardsucess = false;
            int i = 0;
            // Makes up to 5 attempts, with a 100 ms pause before each retry, so at most 400 ms is
            // spent sleeping. Each attempt starts the adb server and opens the "10329"/"5022"
            // pipe; if the pipe opens, it reopens the long connection. Success needs both steps.
            while (!isforwardsucess && i < 5)
            {
                if (i != 0)
                {
                    Thread.Sleep(100);
                }
                BLLAdb.GetInstance().StartServier();
                isforwardsucess = BLLAdb.GetInstance().OpenPipe(CurrentDeviceDetailInfo.DeviceNumber, "10329", "5022",out resultinfo);
                if (isforwardsucess)
                {
                    // The old long connection is closed before ConnectPhone builds a new one.
                    CurrentDeviceDetailInfo.LongConect.CloseConect();
                    isforwardsucess = CurrentDeviceDetailInfo.LongConect.ConnectPhone();
                }
                i++;
            }

            // After five failures, the connection is torn down without refreshing the device list,
            // and the user is asked to replug the cable.
            if (!isforwardsucess)
            {
                DisConnectDevice(false);
                MessageBoxEx.Show(this, new Size(200, 100), "连接手机失败，请重新插拔USB数据线，再重试。", HorizontalAlignment.Left, "连接提示", MessageBoxButtons.OK, "确定", "");
                return;
            }
            // From here on the phone counts as connected, both for page routing and for USB insert
            // handling.
            m_ConnectState = ConnectState.HASCONNECTED;
            uC_Content_Home.SetScreen();
            uC_Content_Home.SetMobileInfo(true);
            // Every content page in panel2 is told about the connection before the home page is
            // shown.
            foreach (Control control in panel2.Controls)
            {
                if (control is UCMainContentPanel)
                {
                   UCMainContentPanel workControl= (UCMainContentPanel)control;
                   workControl.Connect();
                }
            }
            SwitchContentPanel( uC_Content_Home);
            // Fetching open-app info and any push work involve adb and network calls, so they run
            // on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(GetOpenAppInfo));           
        }

        private void GetOpenAppInfo(object obj)
        {
            // Runs on a pool thread. m_ConnectedPhone is set only after OpenAppInfo is known. If a
            // user is already logged in, push work starts here; otherwise GetProvinceID starts it
            // after login.
            Common.SystemInfo.OpenAppInfo =  BLLAdb.GetInstance().IsOpenApp(CurrentDeviceDetailInfo.PhoneDetailInfo.manifacture, CurrentDeviceDetailInfo.PhoneDetailInfo.Brand);
            string userId=Common.SystemInfo.GetUserId();
            m_ConnectedPhone = true;
            if (!string.IsNullOrEmpty(userId))
            {
                LoginAndConnectDoWork(userId);
            }
        }

        /// <summary>
        /// 检查是否已经安装精灵，安装后启动，检查通讯，插入手机信
        /// </summary>
        /// <returns></returns>
        public bool CheckStartPhoneAPK(string SerialNumber, SetMsg setmsg,out string resultinfo)
        {
            // Returns true only when the helper app is installed, it starts, its pipe opens, phone
            // info arrives, and the bundled APK version matches or is empty. Every other path
            // except a failed pipe installs mobileAssistant.apk once and returns false. setmsg
            // receives each progress text.
            BLLAdb bllAdb=BLLAdb.GetInstance();
            resultinfo = "";
            //查找安装点检
            if (bllAdb.CheckPhoneAPKExist("com.wyq", SerialNumber,out resultinfo))
            {
                bool isconnect = false;
                int i = 0;
                setmsg("正在启动精灵...");
                //循环尝试启动精灵
                do
                {
                    // This is a do-while with i++ < 5. The body runs once, then again while i is 0
                    // through 4, giving up to 6 start attempts with no pause between them.
                    isconnect = bllAdb.StartApp(SerialNumber, "com.wyq/com.ui.MobileAssistant", out resultinfo);
                    if (isconnect)
                    {
                        break;
                    }
                }
                while (i++ < 5);
                //启动成功后连接
                if (isconnect)
                {
                    // A failed pipe returns false without reinstalling, and resultinfo carries the
                    // output of OpenPipe.
                    if (!bllAdb.OpenPipe(SerialNumber, "10328", "5021", out resultinfo))
                    {
                        return false;
                    }
                    setmsg("正在获取数据...");
                    //创建短连接并获取手机信息注册
                    PhoneInfo info  = null;
                    i=0;
                    // Makes up to 5 reads with 500 ms between them, so at most about 2 s of
                    // waiting, and stops at the first non-null info.
                    do
                    {
                        if (i != 0)
                        {
                            Thread.Sleep(500);
                        }
                        info = CurrentDeviceDetailInfo.ShortConect.GetPhoneDetailInfo();
                        i++;
                    } 
                    while (info == null&&i<5);
                    if (info != null)
                    {
                        // Stored before the version check, so the phone info is kept even when a
                        // reinstall follows.
                        CurrentDeviceDetailInfo.PhoneDetailInfo = info;

                        string locationpath;
                        string callBackUrl;
                        string apkversion;
                        // Reads the version of the APK shipped beside the program. An empty
                        // version skips the comparison and accepts the copy already on the phone.
                        BLLAdb.GetAPKInfor(Application.StartupPath + "\\mobileAssistant.apk", out locationpath, out callBackUrl, out apkversion);
                        if (string.IsNullOrEmpty(apkversion))
                        {
                            return true;
                        }
                        else
                        {
                            // Any difference counts, newer or older. For example, bundled "2.1"
                            // against phone "2.0" gives a non-zero CompareTo, so the bundled APK
                            // is installed and false is returned.
                            if (apkversion.CompareTo(info.appVersionName) != 0)
                            {
                                setmsg("正在重装精灵...");
                                bllAdb.InstallToPhoneRAM(SerialNumber, Application.StartupPath + "\\mobileAssistant.apk", out resultinfo); //执行一次安装
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        setmsg("正在重装精灵...");
                        bllAdb.InstallToPhoneRAM(SerialNumber, Application.StartupPath + "\\mobileAssistant.apk", out resultinfo); //执行一次安装
                        return false;
                    }
                }
                else
                {
                    setmsg("正在重装精灵...");
                    bllAdb.InstallToPhoneRAM(SerialNumber, Application.StartupPath + "\\mobileAssistant.apk", out resultinfo); //执行一次安装
                    return false;
                }
            }
            else
            {
                //检测失败后安装
                setmsg("正在安装精灵...");
                bllAdb.InstallToPhoneRAM(SerialNumber, Application.StartupPath + "\\mobileAssistant.apk", out resultinfo); //执行一次安装
                return false;
            }
        }


        public void ConnectDevict(Entity.DeviceEx e)
        {
            // Closes the driver-wait dialog, marks the state CONNECTING, and hands device e to the
            // load page.
            WaitForWindowsInstallDriver.Instance.CloseMe(this);
            m_ConnectState = ConnectState.CONNECTING;
            SwitchContentPanel(uC_LoadPage);
            uC_LoadPage.ConnectDevict(e);
        }

        public void GoToUsbDebugTip(Entity.DeviceEx device)
        {
            // The state set in each GoTo method lets a click on an unnamed menu button return to
            // the same page. It also decides how a later USB insert is handled.
            m_ConnectState = ConnectState.USBDEBUGING;
            SwitchContentPanel(uC_UsbDubugPage);
            uC_UsbDubugPage.SetContionDevices(device);                               
        }

        public void GoToInstallDevices(Entity.DeviceEx device)
        {
            // In INSTALLDRIVER and UPLOADUNKNOWNDEVICE, _bllusb_USBInset ignores new devices.
            m_ConnectState = ConnectState.INSTALLDRIVER;
            SwitchContentPanel(uC_InstallPage);
            uC_InstallPage.SetNowConectionDevice(device);
        }

        public void GoToUpLadUnKnownDevices(Entity.DeviceEx device)
        {
            m_ConnectState = ConnectState.UPLOADUNKNOWNDEVICE;
            SwitchContentPanel(uC_UpLoadDevice);
            uC_UpLoadDevice.SetNowConectionDevice(device);
        }

        #region 用户界面鼠标事件相关处理
        /// <summary>
        /// 最大化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// 未知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1(object sender, EventArgs e)
        {
            label1.Text = "";
        }
        /// <summary>
        /// 最小化按钮鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_min_MouseEnter(object sender, EventArgs e)
        {
            // The title buttons are PictureBoxes, so their hover, pressed and released looks are
            // made by swapping images by hand.
            this.btn_title_min.Image = Properties.Resources.min_hover;
        }

        /// <summary>
        /// 最小化按钮鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_min_MouseDown(object sender, MouseEventArgs e)
        {
            this.btn_title_min.Image = Properties.Resources.min_down;
        }

        /// <summary>
        /// 最小化按钮鼠标放开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_min_MouseUp(object sender, MouseEventArgs e)
        {
            this.btn_title_min.Image = Properties.Resources.min;
        }

        /// <summary>
        /// 点击最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_min_MouseClick(object sender, MouseEventArgs e)
        {
            // Minimising also hides the login popup. ReLogin or the login button shows it again.
            WindowState = FormWindowState.Minimized;
            if (uC_Login1.Visible)
            {
                uC_Login1.Hide();
            }
        }

        /// <summary>
        /// 最小化按钮鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_min_MouseLeave(object sender, EventArgs e)
        {
            this.btn_title_min.Image = Properties.Resources.min;
        }

        /// <summary>
        /// 最大化鼠标停放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_max_MouseHover(object sender, EventArgs e)
        {
            // The max button shows max images while Normal and normal_* images while Maximized. A
            // Minimized state changes nothing.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                this.btn_title_max.Image = Properties.Resources.max_hover;
            }
            else if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                this.btn_title_max.Image = Properties.Resources.normal_hover;
            }
        }

        /// <summary>
        /// 最大化按钮鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_max_MouseLeave(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                this.btn_title_max.Image = Properties.Resources.max;
            }
            else if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                this.btn_title_max.Image = Properties.Resources.normal;
            }
        }

        /// <summary>
        /// 最大化按钮鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_max_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.WindowState.Equals(System.Windows.Forms.FormWindowState.Normal))
            {
                this.btn_title_max.Image = Properties.Resources.max;
            }
            else if (this.WindowState.Equals(System.Windows.Forms.FormWindowState.Maximized))
            {
                this.btn_title_max.Image = Properties.Resources.normal;
            }
        }

        /// <summary>
        /// 最大化按钮鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_max_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState.Equals(System.Windows.Forms.FormWindowState.Normal))
            {
                this.btn_title_max.Image = Properties.Resources.max_down;
            }
            else if (this.WindowState.Equals(System.Windows.Forms.FormWindowState.Maximized))
            {
                this.btn_title_max.Image = Properties.Resources.normal_down;
            }
        }

        /// <summary>
        /// 最大化按钮鼠标放开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_max_MouseEnter(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                this.btn_title_max.Image = Properties.Resources.max_hover;
            }
            else if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                this.btn_title_max.Image = Properties.Resources.normal_hover;
            }
        }
        /// <summary>
        /// 最大化按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_max_MouseClick(object sender, MouseEventArgs e)
        {
            // Toggles between Maximized and Normal, sets the image for the new state, then centres
            // the children again. Frm_Main_MouseDoubleClick also calls this with null event args,
            // which this handler never reads.
            if (this.WindowState.Equals(System.Windows.Forms.FormWindowState.Maximized))
            {
                this.btn_title_max.Image = Properties.Resources.max;
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
            else
            {
                this.btn_title_max.Image = Properties.Resources.normal;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            ResizeChildren();
        }

        /// <summary>
        /// 导航栏关闭鼠标进入重画主面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_close_MouseEnter(object sender, EventArgs e)
        {
            this.btn_title_close.Image = Properties.Resources.close_hover;
        }

        /// <summary>
        /// 导航栏关闭鼠标按下重画主面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_close_MouseDown(object sender, MouseEventArgs e)
        {
            this.btn_title_close.Image = Properties.Resources.close_down;
        }

        /// <summary>
        /// 导航栏标题关闭按钮--鼠标移走
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_close_MouseLeave(object sender, EventArgs e)
        {
            this.btn_title_close.Image = Properties.Resources.close;
        }

        /// <summary>
        /// 关闭鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_close_MouseUp(object sender, MouseEventArgs e)
        {
            // The pointer is still over the button on release, so the hover image is restored
            // rather than the plain one.
            this.btn_title_close.Image = Properties.Resources.close_hover;
        }

        /// <summary>
        /// 菜单按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uC_Main_Menu1_MenuClicked(object sender, EventArgs e)
        {
            // sender is the clicked UC_MenuButton, and its MenuName selects the page.
            SwitchContentPanel((UC_MenuButton)sender);
        }

        /// <summary>
        /// 窗体动态大小调整(包含导航栏按钮)
        /// </summary>
        private void ResizeChildren()
        {
            // Centres the footer text block with x = plSysInfo.Width / 2 - 130; for example, 986 /
            // 2 - 130 = 363. y is fixed at 8.
            if (plSysInfo != null)
            {
                plDisSysInfo.Location = new Point((plSysInfo.Width / 2) - 130, 8);
            }
          
            uC_TransferTaskView.SetControlSize();

            // Centres the login popup on the form using integer division. For a 990 x 703 form and
            // a 286 x 192 popup, x = 495 - 143 = 352 and y = 351 - 96 = 255.
            uC_Login1.Location = new Point(this.Width / 2 - uC_Login1.Width / 2, this.Height / 2 - uC_Login1.Height / 2);
             
        }

        public void ViewMobileExclusive()
        {
            // Opens whichever page the menu's app button maps to.
            SwitchContentPanel(uC_Main_Menu1.GetAppButton());
        }

        #endregion

        #region 界面切换
        /// <summary>
        /// 左侧按钮切换界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwitchContentPanel(UC_MenuButton menuButton)
        {
            // A button whose MenuName is NONE means the page that matches the connection state,
            // and the switch below picks it. A named button shows the first page in panel2 with
            // the same MenuName; if none matches, the current page stays.
            if (menuButton.MenuName.Equals(EnumMenuName.NONE))
            {
                switch (m_ConnectState)
                {
                    case ConnectState.USBDEBUGING:
                        SwitchContentPanel(uC_UsbDubugPage);
                        break;

                    case ConnectState.CONNECTING:
                        SwitchContentPanel(uC_LoadPage);
                        break;

                    case ConnectState.HASCONNECTED:
                        // In HASCONNECTED the old home page is shown and then refreshed. The
                        // new-face scan home goes through SwitchContentScanPanel instead.
                        if (!m_bNewFace)
                        {
                            SwitchContentPanel(uC_Content_Home);
                            uC_Content_Home.SetMobileInfo(false);
                            uC_Content_Home.SetScreen();
                        }
                        else
                        {
                            SwitchContentScanPanel(uC_Content_SacnHome);
                        }
                        break;

                    case ConnectState.INSTALLDRIVER:
                        SwitchContentPanel(uC_InstallPage);
                        break;

                    case ConnectState.UPLOADUNKNOWNDEVICE:
                        SwitchContentPanel(uC_UpLoadDevice);
                        break;

                    default:
                        SwitchContentPanel(uC_Content_Welcome);
                        break;
                }
            }
            else
            {
                // In the designer, only the Photo, App, Book, Video, Contact and Music pages carry
                // a menu name. Every other page is NONE and is reached only through the state
                // switch above.
                foreach (Control control in panel2.Controls)
                {
                    if (control is UCMainContentPanel)
                    {
                        UCMainContentPanel workControl = (UCMainContentPanel)control;
                        if (workControl.MenuName.Equals(menuButton.MenuName))
                        {
                            SwitchContentPanel(workControl);
                            return;
                        }
                    }
                }
            }
        }

        private void SwitchContentPanel(UCMainContentPanel contentPanel)
        {
            // The new page is shown and JumpDo runs even when this page is already current. The
            // old page is hidden only when a different page was current.
            contentPanel.Show();
            contentPanel.JumpDo();
            if (!contentPanel.Equals(current_content_panel))
            {
                // The home page is left with HideHomeWindow instead of Hide; every other page is
                // hidden plainly.
                if (current_content_panel.Equals(uC_Content_Home))
                {
                    uC_Content_Home.HideHomeWindow();
                    current_content_panel = contentPanel;
                }
                else
                {
                    current_content_panel.Hide();
                    current_content_panel = contentPanel;
                }
            }

            // Checks the menu entry for this page's name; pages named NONE pass NONE.
            uC_Main_Menu1.SetCheckState(contentPanel.MenuName, true);
        }

        /// <summary>
        /// Same as SwitchContentPanel(UCMainContentPanel), except that the scan home, not the home
        /// page, is the one left through HideHomeWindow.
        /// </summary>
        private void SwitchContentScanPanel(UCMainContentPanel contentPanel)
        {
            contentPanel.Show();
            contentPanel.JumpDo();
            if (!contentPanel.Equals(current_content_panel))
            {
                if (current_content_panel.Equals(uC_Content_SacnHome))
                {
                    uC_Content_SacnHome.HideHomeWindow();
                    current_content_panel = contentPanel;
                }
                else
                {
                    current_content_panel.Hide();
                    current_content_panel = contentPanel;
                }
            }

            uC_Main_Menu1.SetCheckState(contentPanel.MenuName, true);
        }
        #endregion    



        #region 事件处理
        /// <summary>
        /// 断开连接时，调用主界面设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uC_Content_Home_Button_Disconnect_Clicked(object sender, EventArgs e)
        {
            // Clicking disconnect on either home page skips the device-list refresh that an unplug
            // would do.
            DisConnectDevice(false);
        }

        /// <summary>
        /// 断开连接时，调用主界面设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uC_Content_ScanHome_Button_Disconnect_Clicked(object sender, EventArgs e)
        {
            DisConnectDevice(false);
        }

        /// <summary>
        /// 断开手机设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Disconnect(bool refreshDevice)
        {
            // The state and both connections are closed first, then the UI is reset, and then task
            // cleanup runs off the UI thread.
            m_ConnectState = ConnectState.NONE;
            CurrentDeviceDetailInfo.LongConect.CloseConect();
            string returninfo;
            // AppOper(2) is sent over the short connection during teardown, and its result text is
            // discarded.
            CurrentDeviceDetailInfo.ShortConect.AppOper(2,out returninfo);
            uC_Main_Menu1.SetCheckState(EnumMenuName.NONE, true);
            SetMobileTitle("请连接手机");
            foreach (Control control in panel2.Controls)
            {
                if (control is UCMainContentPanel)
                {
                    UCMainContentPanel workControl = (UCMainContentPanel)control;
                    // Each content page resets its own data.
                    workControl.Disconnect();
                }
            }
            SwitchContentPanel(uC_Content_Welcome);
            // refreshDevice is used only here. This is the one difference between
            // DisConnectDevice(false) and DisConnectDevice(true).
            uC_Content_Welcome.GetNewdevice(refreshDevice);
            SystemInfo.OpenAppInfo = "";
            // Transfer tasks are removed and silent installs cancelled in the background. The list
            // display is reset in the completion handler.
            BackWorker worker = new BackWorker(null, CancelDoWorkHandler, null, CancelCompletedEventHandler);
            worker.Start();
        }
        /// <summary>
        /// 取消之前动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelDoWorkHandler(object sender, DoWorkEventArgs e)
        {
            // Errors are ignored. If RemoveAllTasks throws, CancelSilenceInstallApp is skipped as
            // well.
            try
            {
                uC_TransferTaskView.RemoveAllTasks();
                uC_Content_App.CancelSilenceInstallApp();
            }
            catch
            { }
        }
        private void CancelCompletedEventHandler(object sender, RunWorkerCompletedEventArgs e)
        { 
            try
            {
                uC_TransferTaskView.RestListDisplay();
            }
            catch
            { }          
        }

        /// <summary>
        /// 重启adb（添加到线程池中执行改方法）
        /// </summary>
        /// <param name="obj"></param>
        private void ReStartAdb(object obj)
        {
            // Passes null to Utilitier.ReStartAdb; obj exists only to match WaitCallback.
            Utilitier.ReStartAdb(null);
        }


        #region 界面之间调转
        public void GoToWelcomePage()
        {
            // Resets the state to NONE without closing any connection, then scans again with a
            // device-list refresh.
            m_ConnectState = ConnectState.NONE;
            SwitchContentPanel(uC_Content_Welcome);
            uC_Content_Welcome.GetNewdevice(true);
        }

        public void GoToTianYiApps()
        {
            uC_Content_App.GoToTianyi = true;
            SwitchContentPanel(uC_Content_App);

            // A login string with no '&' counts as not logged in. For example, "a&b" gives index 1
            // and nothing happens, while "" gives -1 and opens the login popup.
            int index = SystemInfo.LoginInfo.LastIndexOf('&');
            //未登录则重新登录
            if (index < 0)
            {
                ReLogin();
            }
        }

        void uC_Content_Home_Button_ManagementDoc_Clicked(object sender, EventArgs e)
        {
        }

        void uC_Content_Home_Toolbar_Statistics_App_Clicked(object sender, EventArgs e)
        {
            // The flag is set before the switch, in the same way GoTo TianYi sets GoToTianyi.
            uC_Content_App.GoToApp = true;
            SwitchContentPanel(uC_Content_App);
        }

        void uC_Content_Home_Toolbar_Statistics_Book_Clicked(object sender, EventArgs e)
        {
            SwitchContentPanel(uC_Content_Book);
        }

        void uC_Content_Home_Toolbar_Statistics_Photo_Clicked(object sender, EventArgs e)
        {
            SwitchContentPanel(uC_Content_Photo);
        }

        void uC_Content_Home_Toolbar_Statistics_Video_Clicked(object sender, EventArgs e)
        {
            SwitchContentPanel(uC_Content_Video);
        }
        #endregion 界面之间调转



        /// <summary>
        /// 设置主界面标题
        /// </summary>
        /// <param name="m"></param>
        public void SetMobileTitle(string m)
        {
            label1.Text = m;
        }

        /// <summary>
        /// 加事件订阅，弹出提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_Main_Load(object sender, EventArgs e)
        {                     
            // The helper-process check runs on a pool thread. Then the two-hour timer is enabled,
            // saved login names are bound, operator logging starts, and an update check is queued.
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunServer));

            timer_updateDVsDriver.Enabled = true;
            uC_Login1.LoginNameDataBind();
            TianyiBLL.OperatorLogManager.Instance.StartTime();
            CheckUpdate();
        }
        #endregion 事件处理结束

        private void Frm_Main_Resize(object sender, EventArgs e)
        {
            // Keeps the footer block and the login popup centred on every resize.
            ResizeChildren();
        }
        #region 登录注销
        public void LoginShow()
        {
            uC_Login1.Visible = true;
        }

        void m_UpdateCacheApp_Tick(object sender, EventArgs e)
        {
            // Hourly tick from m_UpdateCacheApp, which reloads the app page's cache.
            uC_Content_App.GetBeginGetCacheApp();
        }

        private void uC_Login1_OnLoginLogout(object sender, Com.prinenor.WinForms.UserControls.LoginEventArgs e)
        {
            // Raised after login. An empty name still swaps the login panel for the logout panel;
            // only the SetVisible call on home depends on having a name.
            CheckUpdate();
            RefreshWeb();

            lb_userInfo.Text = e.UserName;
            if (!string.IsNullOrEmpty(e.UserName))
            {
                uC_Content_Home.SetVisible();
            }
            panelLogin.Hide();
            panelcancel.Show();
            
            // The province lookup and the remaining login work run on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(GetProvinceID));
        }
        private void GetProvinceID(object obj)
        {
            // Without a user id nothing follows, so the cache timer never starts when nobody is
            // logged in.
            string userId = SystemInfo.GetUserId();
            if (string.IsNullOrEmpty(userId))
            {
                return;
            }
            // Starts scan info retrieval for this user, then stores the province info whose
            // presence picks the branch in LoginAndConnectDoWork.
            ScanManager.Instance.BeginScanInfoGet(userId);
            SystemInfo.LoginAttributeInfo =  LoginHelper.GetUserProvince(userId);
            uC_Content_App.GetBeginGetCacheApp();
            // The hourly cache refresh starts only after a successful login lookup. The
            // constructor creates the timer but never starts it; it is started on the UI thread,
            // whose message loop runs its ticks.
            this.BeginInvoke(new MethodInvoker(m_UpdateCacheApp.Start));
            //设置黑名单（显示内容）
            List<AppBlackListInfo> blacklistnames =  BLLPhoneScanHelper.GetBlackList(userId);
            // The home page receives the user's app blacklist; LogOutCompleted clears it by
            // passing null.
            uC_Content_Home.SetAppBlackList(blacklistnames);

            // If a phone is already connected, push work starts here. Otherwise GetOpenAppInfo
            // starts it when the connection completes.
            if (m_ConnectedPhone)
            {   //界面没有加载，登陆会引发异常
                LoginAndConnectDoWork(userId);
            }

        }

        public void ReLogin()
        {
            // Reuses the login button handler with a null sender and null args, neither of which
            // it reads.
            llb_login_LinkClicked(null, null);
        }

        private void llb_login_LinkClicked(object sender, EventArgs e)
        {
            if (!uC_Login1.Visible)
            {
                uC_Login1.Show();
            }
        }

        private void llb_logout_LinkClicked(object sender, EventArgs e)
        {
            // The logout request runs on a background worker, and LogOutCompleted handles the
            // reply.
            BackWorker worker = new BackWorker(null, LogOutDoWork, null, LogOutCompleted);
            worker.Start();
        }

        private void LogOutDoWork(object sender, DoWorkEventArgs e)
        {
            // e.Result holds the server reply; LogOutCompleted treats "2" as success.
            e.Result = LoginHelper.LoginOut(Common.Config.GetObj.UrlLogOff);
        }

        private void LogOutCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On "2", the session, blacklist, web page, user label and scan retrieval are all
            // reset, the login panel returns, and DoChangeFace(null, null) forces the old home
            // face. Any other reply is shown to the user and the session stays as it was.
            if (e.Result.Equals("2"))
            {
                SystemInfo.LoginInfo = "";
                SystemInfo.LoginAttributeInfo = null;
                uC_Content_Home.SetAppBlackList(null);
                RefreshWeb();
                lb_userInfo.Text = "";
                panelLogin.Show();
                panelcancel.Hide();
                ScanManager.Instance.StopScanInfoGet();

                this.DoChangeFace(null, null);
            }
            else
            {
                MessageBoxEx.Show(this, new Size(200, 100), "注销登陆失败，失败原因：" + e.Result.ToString(), HorizontalAlignment.Left, "注销提示", MessageBoxButtons.OK, "确定", "");
            }
        }

        #endregion 登录注销

        #region 按钮点击处理
        public void ReFreshTaskList()
        {
            uC_TransferTaskView.RestListDisplay();
        }

        public void CreateTranserTask(TaskWork task)
        {
            uC_TransferTaskView.AddTask(task);
        }

        public void AddTask(string path)
        {
            // Lower-casing makes "Song.MP3" match ".mp3". A path with no extension gives "", and
            // like any unlisted type it adds no task.
            string houzhui = Path.GetExtension(path).ToLower();
            switch (houzhui)
            {
                case ".mp3":
                case ".wma":
                case ".wav":
                    UC_UploadMusic uc_music = new UC_UploadMusic(path);
                    // Each upload control gets a completion handler that refreshes the matching
                    // page; music uses its upPicEvent for this. The task is then queued and the
                    // list redrawn.
                    uc_music.upPicEvent += new EventHandler(uc_MusicAddComplentEvent);
                    CreateTranserTask(uc_music);
                    ReFreshTaskList();
                    break;

                case ".umd":
                case ".jar":
                case ".txt":
                    UC_UploadBook uc_Book = new UC_UploadBook(path);
                    uc_Book.upbookEvent += new EventHandler(uc_BookAddComplentEvent);
                    CreateTranserTask(uc_Book);
                    ReFreshTaskList();
                    break;

                case ".jpeg":
                case ".bmp":
                case ".png":
                case ".jpg":
                    UC_UploadPhoto uc_Pic = new UC_UploadPhoto(path);
                    uc_Pic.upPicEvent += new EventHandler(uc_PhotoAddComplentEvent);
                    CreateTranserTask(uc_Pic);
                    ReFreshTaskList();
                    break;

                case ".mp4":
                case ".3gp":
                case ".rm":
                case ".rmvb":
                case ".wmv":
                case ".mpeg":
                case ".avi":
                    UC_UploadVideo uc_Video = new UC_UploadVideo(path);
                    uc_Video.upvideoEvent += new EventHandler(uc_VideoAddComplentEvent);
                    CreateTranserTask(uc_Video);
                    ReFreshTaskList();
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// 音乐上传成功后拉取接口刷新列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uc_MusicAddComplentEvent(object sender, EventArgs e)
        {
            uC_Content_Music.SetRefreshMusic();
        }
        /// <summary>
        /// 图书上传成功后拉取接口刷新列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uc_BookAddComplentEvent(object sender, EventArgs e)
        {
            uC_Content_Book.AddSucessBookRefash();
        }

        private void uc_PhotoAddComplentEvent(object sender, EventArgs e)
        {
            uC_Content_Photo.AddSucessPhotoRefash();
        }

        private void uc_VideoAddComplentEvent(object sender, EventArgs e)
        {
            uC_Content_Video.AddSucessVideoRefash();
        }
        #endregion 按钮点击处理结束

        /// <summary>
        /// 主界面关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs in this order: hide the window, remove the tray icon, stop USB forwarding,
                // disconnect the pages, notify the phone app and close connections, stop the cache
                // and task views, then close adb. An exception at any step silently skips every
                // step after it.
                Hide();
                if (nIcon != null)
                {
                    nIcon.Visible = false;
                    // Hiding and disposing the tray icon removes it from the notification area
                    // when the window closes.
                    nIcon.Dispose();
                }

                // WndProc checks usbpro for null, so clearing it stops USB messages from being
                // forwarded during shutdown.
                usbpro = null;
                //主窗体关闭后断开连接
                foreach (Control control in panel2.Controls)
                {
                    if (control is UCMainContentPanel)
                    {
                        UCMainContentPanel workControl = (UCMainContentPanel)control;
                        workControl.Disconnect();
                    }
                }
                string returninfo;
                CurrentDeviceDetailInfo.ShortConect.AppOper(2, out returninfo);
                CurrentDeviceDetailInfo.LongConect.CloseConect();
                uC_Content_App.CloseCacheApp();
                uC_TransferTaskView.Close();
                //关闭adb
                AdbHelper.GetInstance().Close();
            }
            catch 
            {
            }
        }

        private void Frm_Main_Shown(object sender, EventArgs e)
        {
            // The splash created in the constructor is closed when this form is first shown.
            if (splash != null)
            {
                splash.Close();
                splash.Dispose();
            }
        }

        private void uC_Content_Welcome_Load(object sender, EventArgs e)
        {
            // The welcome page scans for devices as soon as it loads.
            uC_Content_Welcome.GetNewdevice();
        }

        private void uC_TransferTaskView_OnTasksInfoChanged(object sender, EventArgs e)
        {
            // The dropdown gets all three counts, while home gets the total and the finished
            // count. For example, 10 tasks with 6 done and 2 failed give SetValue(10, 8).
            int sum = uC_TransferTaskView.TotalTasks;
            int successed = uC_TransferTaskView.CompletedTasks;
            int fail = uC_TransferTaskView.ErrorTasks;
            uC_SummeryDropdown.SetMsg(sum, successed, fail);
            uC_Content_Home.SetValue(sum, successed + fail);
        }

        private void uC_SummeryDropdown_MouseUp(object sender, MouseEventArgs e)
        {
            // Toggles the task view. e.X and e.Y are relative to the dropdown, and a release with
            // a negative coordinate, or one beyond the form's width or height, hides the view
            // instead.
            uC_TransferTaskView.Visible = !uC_TransferTaskView.Visible;
            if (e.X < 0 || e.Y < 0 || e.X > this.Width || e.Y > this.Height)
            {
                uC_TransferTaskView.Hide();
            }
        }

        private void ToolStripMenuItem_ExitDirectly_Click(object sender, EventArgs e)
        {
            // Closes outright whatever the saved close action is; FormClosed then runs the full
            // cleanup.
            this.Close();
        }
        private void nIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click on the tray icon restores the window; the right button opens
            // contextMenuStrip1.
            if (e.Button.Equals(MouseButtons.Left))
            {
                ShowWindow();
            }
        }
        /// <summary>
        /// A hidden window is shown, a minimised one is restored to Normal, and in either case
        /// Activate brings the window to the front.
        /// </summary>
        private void ShowWindow()
        {
            //判断窗体是否是最小化状态
            if (!this.Visible)
            {
                this.Show();
            }
            else if (this.WindowState.Equals(FormWindowState.Minimized))
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        #region 托盘最小化
        /// <summary>
        /// 最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_Minimize_Click(object sender, EventArgs e)
        {
            // The two tray options act as a pair: checking one unchecks the other, and then the
            // choice is saved.
            CloseChoice_CheckMinimize();
        }

        /// <summary>
        /// 最小化选项被选中
        /// </summary>
        private void CloseChoice_CheckMinimize()
        {
            this.toolStripMenuItem_Minimize.Checked = true;
            this.toolStripMenuItem_Exit.Checked = false;
            RememberCloseChoice();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            CloseChoice_CheckExit();
        }

        /// <summary>
        /// 退出选项被选中
        /// </summary>
        private void CloseChoice_CheckExit()
        {
            this.toolStripMenuItem_Exit.Checked = true;
            this.toolStripMenuItem_Minimize.Checked = false;
            RememberCloseChoice();
        }

        /// <summary>
        /// 保存关闭方式选择
        /// </summary>
        private void RememberCloseChoice()
        {
            try
            {
                string closeOperator="";
                // Only the minimise item decides the value: checked gives "min" and unchecked
                // gives "close". The value goes to SystemInfo.Operate and to m_ColoseMotion, which
                // the close button reads.
                if (this.toolStripMenuItem_Minimize.Checked == true)
                {
                    closeOperator = "min";
                }
                else
                {
                    closeOperator = "close";
                }
                Common.SystemInfo.Operate = closeOperator;
                this.m_ColoseMotion = closeOperator;
            }
            catch (Exception exp)
            {
                // Failures are logged under code 2501.
                LogManager.WriteLog(2501, ErrorNoteStruct.ErrorSource.BririLin, "tianyizhushou+MainFrame+Frm_Main.cs", exp.Message);
            }
        }

        private void InitCloseChoiceMenu()
        {
            // Called once, from the constructor. The saved value is compared after Trim and
            // ToLower, so " MIN " counts as minimise; any other value checks the exit item.
            m_ColoseMotion = Common.SystemInfo.Operate;
            // 1.检查当前关闭窗体选项
            if (this.m_ColoseMotion.Trim().ToLower() == "min")
            {
                this.toolStripMenuItem_Minimize.Checked = true;
                this.toolStripMenuItem_Exit.Checked = false;
            }
            else // 彻底退出
            {
                this.toolStripMenuItem_Minimize.Checked = false;
                this.toolStripMenuItem_Exit.Checked = true;
            }

            // The footer version label is filled from SystemInfo.Edition.
            this.SetVersion(SystemInfo.Edition);
        }

        /// <summary>
        /// 最小化不关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_title_close_MouseClick(object sender, MouseEventArgs e)
        {
            // The close button closes the program only when the saved action is "close". "min"
            // just hides the form, leaving the tray icon to bring it back, and an empty or unknown
            // value does nothing.
            if (!string.IsNullOrEmpty(m_ColoseMotion.Trim()))
            {
                switch (m_ColoseMotion.ToLower().Trim())
                {
                    case "close": //彻底关闭应用程序
                        this.Close();
                        break;
                    case "min"://不关闭应用程序、系统进程
                        Hide();
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion 托盘最小化结束

        #region 拖动窗体
        private void Frm_Main_MouseDown(object sender, MouseEventArgs e)
        {
            // The second click of a double-click returns early, so MouseDoubleClick can toggle
            // maximise instead of starting a drag.
            if (e.Clicks > 1)
            {
                return;
            }
            // Mouse capture is released before SendMessage starts the window move.
            Common.MessageManager.ReleaseCapture();
            Common.MessageManager.SendMessage(this.Handle, 274, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        public void RefreshWeb()
        {
            uC_Content_App.RefreshWeb();
        }

        /// <summary>
        /// 2小时监测一次下载按钮
        /// </summary>
        private void timer_updateDVsDriver_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the tick and restarted afterwards. An update check runs
            // only when the tick falls at hour 0 or 1, so a tick at 01:30 checks and one at 02:10
            // does not. With the two-hour interval set in the designer, about one tick a day lands
            // in that window.
            timer_updateDVsDriver.Enabled = false;
            int currTime = DateTime.Now.Hour;
            if (currTime >= 0 && currTime < 2)
            {
                CheckUpdate();
            }
            timer_updateDVsDriver.Enabled = true;
        }

        public void CheckUpdate()
        {
            // Returns at once while a check is running; otherwise the check runs on a pool thread.
            if (m_CheckUpdate) return;
            ThreadPool.QueueUserWorkItem(CheckUpdateRun);
        }
        public void CheckUpdateRun(object obj)
        {
            // The flag stays set for the whole check and is cleared after both success and
            // failure.
            m_CheckUpdate = true;
            try
            {
                // SetLinkClickText invokes onto the UI thread when needed, so it can be called
                // from this pool thread.
                SetLinkClickText("正在检查...");
                if (Common.DownLoadManager.UpdateManager.CheckExsitUpdate())
                {
                    SetLinkClickText("有更新版本");
                    // The box is created and shown on the UI thread, not on this pool thread.
                    this.Invoke(new MethodInvoker(delegate
                    {
                    if (m_UpdateMessageBox == null || m_UpdateMessageBox.IsDisposed)
                    {
                        m_UpdateMessageBox = new UpdateMessageBox();
                        // Removing the handler before adding it leaves exactly one subscription on
                        // the new box.
                        m_UpdateMessageBox.OnBeginUpdate -= messBox_OnBeginUpdate;
                        m_UpdateMessageBox.OnBeginUpdate += messBox_OnBeginUpdate;
                        m_UpdateMessageBox.Show(this);
                    }
                    }));
                }
                else
                {
                    SetLinkClickText("已是最新版");
                }
            }
            catch
            {
                // Any exception, including one from Invoke, is reported as a failed check.
                SetLinkClickText("检查更新失败");
            }
            m_CheckUpdate = false;
        }
        private void messBox_OnBeginUpdate(object sender, EventArgs e)
        {
            try
            {
                // Launches the updater, then closes this form, invoking onto the UI thread when
                // called from another thread. A failure to start the updater or to close is
                // ignored.
                Process.Start("AutoUpdate.exe");
                if (InvokeRequired)
                {
                    EventHandler method = delegate { this.Close(); };
                    this.Invoke(method);
                }
                else
                {
                    this.Close();
                }
            }
            catch { }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Applied every time the handle is created, so the minimise style is present from
                // creation, in addition to the SetWindowLong call in the constructor.
                CreateParams result = base.CreateParams;
                result.Style |= WS_MINIMIZEBOX;   //设置窗体的样式，增加最小化功能
                return result;
            }
        }
        //双击标题栏最大化或还原
        private void Frm_Main_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click toggles maximise. The max button is passed as sender, and
            // the event args are not passed.
            if (e.Button == MouseButtons.Left)
            {
                btn_title_max_MouseClick(btn_title_max, null);
            }
        }

        #region JSi交互

        /// <summary>
        /// 执行JS函数
        /// </summary>
        /// <param name="funtionName"></param>
        public void InvokeScript(string funtionName)
        {
            uC_Content_App.FountionJS(funtionName);
        }
        #endregion

        private void llbCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CheckUpdate();
        }
        public void SetVersion(string version)
        {
            if (this.InvokeRequired)
            {
                // The text ends with " (" because llbCheck and lbInfo, docked left after this
                // label, add the update status and the closing ")". The footer reads as version,
                // then status, then the lbInfo text.
                EventHandler method = delegate { lbVersionInfo.Text = "版本" + version + " ("; };
                this.Invoke(method);
            }
            else
            {
                lbVersionInfo.Text = "版本" + version + " (";
            }
        }
        public void SetLinkClickText(string text)
        {
            if (this.InvokeRequired)
            {
                EventHandler method = delegate { llbCheck.Text = text; };
                this.Invoke(method);
            }
            else
            {
                llbCheck.Text = text;
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a user id, the logout flow runs and the user is told to log in. With
                // one, UpdateUserInfo is opened with the id as a query; for example, userId 42
                // gives "<UpdateUserInfo>?userId=42". Errors are logged under code 2300.
                string userId = SystemInfo.GetUserId();
                if (string.IsNullOrEmpty(userId))
                {
                    llb_logout_LinkClicked(null, null);
                    MessageBoxEx.Show(this, new Size(300, 100), "你没有登陆，请登陆后再修改用户信息。", HorizontalAlignment.Left, "登陆提示", MessageBoxButtons.OK, "确定", "");
                }
                else
                {
                    string url = string.Format("{0}?userId={1}", Config.GetObj.UpdateUserInfo, userId);
                    Process.Start(url);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(2300, ErrorNoteStruct.ErrorSource.BririLin, "tianyizhushou+Frm_Main.cs", ex.Message); 
            }
        }

        /// <summary>
        /// 检查更改面貌
        /// </summary>
        private void DoChangeFace(ScanPhoneInfo inPhoneInfo, ScanInfo inScanInfo)
        {
            if (this.InvokeRequired)
            {
                EventHandler method = delegate
                {
                    // The old face is chosen when there is no scan info, or when the stored phone
                    // info is younger than the scan interval in minutes. For example, with an
                    // interval of 30, an InstallTime 10 minutes ago keeps the old home. Otherwise
                    // the scan home is used.
                    if (inScanInfo == null || (inPhoneInfo != null && (DateTime.Now - inPhoneInfo.InstallTime).TotalMinutes < ScanManager.Instance.GetScanInterval()))
                    {//旧面貌
                        this.m_bNewFace = false;
                        // Leaving the new face stops the scan home's work and, if the scan home is
                        // showing, moves to the refreshed old home. If home is already showing,
                        // only its info is refreshed.
                        this.uC_Content_SacnHome.PurgeThread();
                        if (current_content_panel.Equals(uC_Content_SacnHome))
                        {
                            this.uC_Content_Home.SetScreen();
                            this.uC_Content_Home.SetMobileInfo(false);
                            this.SwitchContentPanel(uC_Content_Home);
                        }
                        else if (current_content_panel.Equals(uC_Content_Home))
                        {
                            this.uC_Content_Home.SetMobileInfo(false);
                        }
                    }
                    else
                    {
                        // The new face loads the scan info first and switches only when the old
                        // home is the current page. Other pages stay until the user returns home.
                        this.m_bNewFace = true;

                        this.uC_Content_SacnHome.SetScanInfo(inScanInfo);
                        if (current_content_panel.Equals(uC_Content_Home))
                        {
                            this.uC_Content_SacnHome.SetScreen();
                            this.uC_Content_SacnHome.SetMobileInfo(true);
                            this.SwitchContentPanel(uC_Content_SacnHome);
                        }
                    }
                };
                this.Invoke(method);
            }
            else
            {
                // Same decision as the invoked branch above, run directly when already on the UI
                // thread.
                if (inScanInfo == null || (inPhoneInfo != null && (DateTime.Now - inPhoneInfo.InstallTime).TotalMinutes < ScanManager.Instance.GetScanInterval()))
                {//旧面貌
                    this.m_bNewFace = false;
                    this.uC_Content_SacnHome.PurgeThread();
                    if (current_content_panel.Equals(uC_Content_SacnHome))
                    {
                        this.uC_Content_Home.SetScreen();
                        this.uC_Content_Home.SetMobileInfo(false);
                        this.SwitchContentPanel(uC_Content_Home);
                    }
                    else if (current_content_panel.Equals(uC_Content_Home))
                    {
                        this.uC_Content_Home.SetMobileInfo(false);
                    }
                }
                else
                {
                    this.m_bNewFace = true;

                    this.uC_Content_SacnHome.SetScanInfo(inScanInfo);

                    if (current_content_panel.Equals(uC_Content_Home))
                    {
                        this.uC_Content_SacnHome.SetScreen();
                        this.uC_Content_SacnHome.SetMobileInfo(true);
                        this.SwitchContentPanel(uC_Content_SacnHome);
                    }
                }
            }
        }

        public void GoToScanPage()
        {
            // Refreshes stored blacklist matches and deletes stale scan records, then looks this
            // phone up by serial, brand and IMEI. Scan info is looked up by brand, and both
            // results go to DoChangeFace.
            BLLUpAppManager tmpManager = new BLLUpAppManager();
            tmpManager.ScanExistenceBlackList();//重新查找当前存在的黑名单
            tmpManager.DeletePhoneScanInfo();//删掉不存在数据
            ScanPhoneInfo tmpPhoneInfo = tmpManager.GetScanPhoneInfoByCondition(CurrentDeviceDetailInfo.DeviceNumber, CurrentDeviceDetailInfo.PhoneDetailInfo.Brand, CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI);//直接在存储中查找

            ScanInfo tmpinfo = ScanManager.Instance.GetScanIsValid(CurrentDeviceDetailInfo.PhoneDetailInfo.Brand);//当前是否存在可以查找信息

            DoChangeFace(tmpPhoneInfo, tmpinfo);
        }

        private void LoginAndConnectDoWork(string inUserId)
        {
            // There are three branches. With province info but no YunGuan app set, or with no
            // province info at all, TianYi force-push apps are installed. With a YunGuan app set,
            // those apps are installed and a package list is recorded. Each branch calls
            // GoToScanPage only when nothing qualifying was queued, and installs are invoked onto
            // the app page's thread.
            if (SystemInfo.LoginAttributeInfo != null)
            {
                YunGuanApps tmpYunGuanApps = YunGuanAppsHelper.GetYunGuanApps(SystemInfo.LoginAttributeInfo);
                bool hasDown = false;
                if (tmpYunGuanApps == null)
                {
                    // hasDown becomes true only if some app's callBackUrl maps to
                    // InstallSource.YUNGUANGUNJATUIDONG. A null list leaves it false and leads to
                    // the scan page.
                    List<AppDownLoadDetail> downParam = YunGuanAppsHelper.GetTianYiForcePushApps(inUserId);
                    hasDown = false;
                    if (downParam != null)
                    {

                        foreach (AppDownLoadDetail app in downParam)
                        {
                            DownLoadNote.InstallSource nInstallSource = Utilitier.GetInstallSource(app.callBackUrl);
                            if (nInstallSource == DownLoadNote.InstallSource.YUNGUANGUNJATUIDONG)
                            {
                                hasDown = true;
                                break;
                            }
                        }
                        if (this.uC_Content_App.InvokeRequired)
                        {
                            EventHandler method = delegate { this.uC_Content_App.InstallTianYiForcePushApps(inUserId, downParam); };
                            this.uC_Content_App.Invoke(method);
                        }
                        else
                        {
                            this.uC_Content_App.InstallTianYiForcePushApps(inUserId, downParam);
                        }
                    }
                    if (!hasDown)
                    {
                        GoToScanPage();
                        return;
                    }
                }
                else
                {//运管静默
                    bool hasDownLoad = false;//是否有下载内容
                    if (tmpYunGuanApps.Apps != null)
                    {
                        //匹配发送类
                        long userid;
                        // Parses the user id into the long stored in user_id.
                        Utilitier.isNumberic(inUserId, out userid);
                        // The phone's physical id is its IMEI, or wifiAddress when the IMEI is
                        // empty. It stays null when there is no phone info.
                        string physicalID = null;
                        if (CurrentDeviceDetailInfo.PhoneDetailInfo != null)
                        {
                            if (string.IsNullOrEmpty(CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI))
                            {
                                physicalID = CurrentDeviceDetailInfo.PhoneDetailInfo.wifiAddress;
                            }
                            else
                            {
                                physicalID = CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI;
                            }
                        }
                        // Replaces any earlier package list with a fresh one for this user and
                        // channel; box_id is fixed at "0".
                        CurrentDeviceDetailInfo.CoundaemomApps = new SendToCoundaemomApps()
                        {
                            box_id = "0",
                            imei = physicalID,
                            channel_id = tmpYunGuanApps.channelId,
                            user_id = userid,
                            packages = new List<CoundaemomPackage>()
                        };
                        foreach (ForcePushOrSilenceApp app in tmpYunGuanApps.Apps)
                        {
                            // Every app except the one package name compared here is added to the
                            // package list.
                            if (app.packageName != "com.prinenor.coundaemom")
                            {
                                CurrentDeviceDetailInfo.CoundaemomApps.packages.Add(new CoundaemomPackage()
                                {
                                    packageId = app.appId.ToString(),
                                    packageName = app.packageName
                                });
                            }
                            // Any app with isSilence == 0 counts as a download and keeps the scan
                            // page from opening. For example, apps with isSilence 1 and 0 give
                            // true.
                            if (app.isSilence == 0)//网管静默
                            {
                                hasDownLoad = true;
                            }
                        }

                        if (this.uC_Content_App.InvokeRequired)
                        {
                            EventHandler method = delegate { this.uC_Content_App.InstallYunGuanForcePushApps(inUserId, tmpYunGuanApps.Apps); };
                            this.uC_Content_App.Invoke(method);
                        }
                        else
                        {
                            this.uC_Content_App.InstallYunGuanForcePushApps(inUserId, tmpYunGuanApps.Apps);
                        }
                    }
                    if (!hasDownLoad)
                    {
                        this.GoToScanPage();
                        return;
                    }
                }
            }
            else
            {//天翼静默
                // With no province info, only TianYi force-push apps are considered, using the
                // same rule as the first branch.
                bool hasDownLoad = false;
                List<AppDownLoadDetail> downParam = YunGuanAppsHelper.GetTianYiForcePushApps(inUserId);
                if (downParam != null)
                {
                    foreach (AppDownLoadDetail app in downParam)
                    {
                        DownLoadNote.InstallSource nInstallSource = Utilitier.GetInstallSource(app.callBackUrl);
                        if (nInstallSource == DownLoadNote.InstallSource.YUNGUANGUNJATUIDONG)
                        {
                            hasDownLoad = true;
                            break;
                        }
                    }
                    if (this.uC_Content_App.InvokeRequired)
                    {
                        EventHandler method = delegate { this.uC_Content_App.InstallTianYiForcePushApps(inUserId, downParam); };
                        this.uC_Content_App.Invoke(method);
                    }
                    else
                    {
                        this.uC_Content_App.InstallTianYiForcePushApps(inUserId, downParam);
                    }
                }
                if (!hasDownLoad)
                {
                    GoToScanPage();
                    return;
                }
            }
        }

        private void pl_title_MouseDown(object sender, MouseEventArgs e)
        {
            // The title picture and panel3 forward their mouse events, so the window can be
            // dragged or maximised from them too.
            Frm_Main_MouseDown(sender, e);
        }

        private void pl_title_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Frm_Main_MouseDoubleClick(sender, e);
        }

        private void panel3_MouseDown(object sender, MouseEventArgs e)
        {
            Frm_Main_MouseDown(sender, e);
        }

        private void panel3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Frm_Main_MouseDoubleClick(sender, e);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tray icon, its context menu and timer_updateDVsDriver, which
            // were created with it, so they are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. Every content page is docked to fill panel2 at the same
        /// position, and only the welcome page starts visible; SwitchContentPanel keeps it that way
        /// by showing one page and hiding the current one. This method also wires the button, menu,
        /// tray and timer events, sets the two-hour timer, and checks the minimise tray option by
        /// default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Main));
            this.nIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Minimize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_ExitDirectly = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_updateDVsDriver = new System.Windows.Forms.Timer(this.components);
            this.uC_TransferTaskView = new UC_TransferTaskView();
            this.uC_Login1 = new Com.prinenor.WinForms.UserControls.UC_Login();
            this.panel2 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.uC_Content_Welcome = new UC_Content_Welcome();
            this.uC_LoadPage = new UC_LoadPage();
            this.uC_UsbDubugPage = new UC_USBDubugPage();
            this.uC_InstallPage = new InstallDeviceDriver();
            this.uC_UpLoadDevice = new UpLoadUnKnownDevice();
            this.uC_Content_Photo = new UC_Content_Photo();
            this.uC_Content_App = new UC_Content_App();
            this.uC_Content_Book = new UC_Content_Book();
            this.uC_Content_SacnHome = new UC_Content_SacnHome();
            this.uC_Content_Home = new UC_Content_Home();
            this.uC_Content_Video = new UC_Content_Video();
            this.uC_Content_Contact = new UC_Content_Contact();
            this.uC_Content_Music = new UC_Content_Music();
            this.panel5 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel4 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.plSysInfo = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.plDisSysInfo = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.lbInfo = new System.Windows.Forms.Label();
            this.llbCheck = new System.Windows.Forms.LinkLabel();
            this.lbVersionInfo = new System.Windows.Forms.Label();
            this.pb_title = new System.Windows.Forms.PictureBox();
            this.uC_Main_Menu1 = new UC_Main_Menu();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.uC_SummeryDropdown = new UC_SummeryDropdown();
            this.panel_title_btn = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel3 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.lb_userInfo = new System.Windows.Forms.Label();
            this.panel1 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelLogin = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.llb_login = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.panelcancel = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.llb_logout = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.btn_title_min = new System.Windows.Forms.PictureBox();
            this.btn_title_max = new System.Windows.Forms.PictureBox();
            this.btn_title_close = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.plSysInfo.SuspendLayout();
            this.plDisSysInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_title)).BeginInit();
            this.pb_title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_title_btn.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelLogin.SuspendLayout();
            this.panelcancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_title_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_title_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_title_close)).BeginInit();
            this.SuspendLayout();
            // 
            // nIcon
            // 
            this.nIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.nIcon.BalloonTipText = "天翼手机助手";
            this.nIcon.BalloonTipTitle = "天翼手机助手";
            this.nIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.nIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("nIcon.Icon")));
            this.nIcon.Text = "天翼手机助手";
            this.nIcon.Visible = true;
            this.nIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nIcon_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Minimize,
            this.toolStripMenuItem_Exit,
            this.toolStripSeparator1,
            this.ToolStripMenuItem_ExitDirectly});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(209, 76);
            this.contextMenuStrip1.Text = "退出";
            // 
            // toolStripMenuItem_Minimize
            // 
            this.toolStripMenuItem_Minimize.Checked = true;
            this.toolStripMenuItem_Minimize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem_Minimize.Name = "toolStripMenuItem_Minimize";
            this.toolStripMenuItem_Minimize.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem_Minimize.Text = "关闭窗口时最小化到托盘";
            this.toolStripMenuItem_Minimize.Click += new System.EventHandler(this.toolStripMenuItem_Minimize_Click);
            // 
            // toolStripMenuItem_Exit
            // 
            this.toolStripMenuItem_Exit.Name = "toolStripMenuItem_Exit";
            this.toolStripMenuItem_Exit.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem_Exit.Text = "关闭窗口时直接退出";
            this.toolStripMenuItem_Exit.Click += new System.EventHandler(this.toolStripMenuItem_Exit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // ToolStripMenuItem_ExitDirectly
            // 
            this.ToolStripMenuItem_ExitDirectly.Image = Properties.Resources.btn_cancel_task_focus;
            this.ToolStripMenuItem_ExitDirectly.Name = "ToolStripMenuItem_ExitDirectly";
            this.ToolStripMenuItem_ExitDirectly.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItem_ExitDirectly.Text = "退出";
            this.ToolStripMenuItem_ExitDirectly.Click += new System.EventHandler(this.ToolStripMenuItem_ExitDirectly_Click);
            // 
            // timer_updateDVsDriver
            // 
            this.timer_updateDVsDriver.Interval = 7200000;
            this.timer_updateDVsDriver.Tick += new System.EventHandler(this.timer_updateDVsDriver_Tick);
            // 
            // uC_TransferTaskView
            // 
            this.uC_TransferTaskView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_TransferTaskView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_TransferTaskView.Location = new System.Drawing.Point(685, 82);
            this.uC_TransferTaskView.Margin = new System.Windows.Forms.Padding(0);
            this.uC_TransferTaskView.Name = "uC_TransferTaskView";
            this.uC_TransferTaskView.Size = new System.Drawing.Size(298, 32);
            this.uC_TransferTaskView.TabIndex = 100;
            this.uC_TransferTaskView.Visible = false;
            this.uC_TransferTaskView.OnTasksInfoChanged += new System.EventHandler<System.EventArgs>(this.uC_TransferTaskView_OnTasksInfoChanged);
            // 
            // uC_Login1
            // 
            this.uC_Login1.BackColor = System.Drawing.Color.Transparent;
            this.uC_Login1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_Login1.BackgroundImage")));
            this.uC_Login1.Location = new System.Drawing.Point(296, 194);
            this.uC_Login1.Name = "uC_Login1";
            this.uC_Login1.Size = new System.Drawing.Size(286, 192);
            this.uC_Login1.TabIndex = 14;
            this.uC_Login1.Visible = false;
            this.uC_Login1.OnLoginLogout += new System.EventHandler<Com.prinenor.WinForms.UserControls.LoginEventArgs>(this.uC_Login1_OnLoginLogout);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(180)))), ((int)(((byte)(34)))));
            this.panel2.Controls.Add(this.uC_Content_Welcome);
            this.panel2.Controls.Add(this.uC_LoadPage);
            this.panel2.Controls.Add(this.uC_UsbDubugPage);
            this.panel2.Controls.Add(this.uC_InstallPage);
            this.panel2.Controls.Add(this.uC_UpLoadDevice);
            this.panel2.Controls.Add(this.uC_Content_Photo);
            this.panel2.Controls.Add(this.uC_Content_App);
            this.panel2.Controls.Add(this.uC_Content_Book);
            this.panel2.Controls.Add(this.uC_Content_SacnHome);
            this.panel2.Controls.Add(this.uC_Content_Home);
            this.panel2.Controls.Add(this.uC_Content_Video);
            this.panel2.Controls.Add(this.uC_Content_Contact);
            this.panel2.Controls.Add(this.uC_Content_Music);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.plSysInfo);
            this.panel2.Controls.Add(this.pb_title);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.panel2.Size = new System.Drawing.Size(988, 702);
            this.panel2.TabIndex = 101;
            // 
            // uC_Content_Welcome
            // 
            this.uC_Content_Welcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(241)))), ((int)(((byte)(227)))));
            this.uC_Content_Welcome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Content_Welcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Content_Welcome.Location = new System.Drawing.Point(6, 104);
            this.uC_Content_Welcome.Margin = new System.Windows.Forms.Padding(0);
            this.uC_Content_Welcome.MenuName = EnumMenuName.NONE;
            this.uC_Content_Welcome.Name = "uC_Content_Welcome";
            this.uC_Content_Welcome.Padding = new System.Windows.Forms.Padding(1);
            this.uC_Content_Welcome.Size = new System.Drawing.Size(976, 569);
            this.uC_Content_Welcome.TabIndex = 3;
            this.uC_Content_Welcome.Load += new System.EventHandler(this.uC_Content_Welcome_Load);
            // 
            // uC_LoadPage
            // 
            this.uC_LoadPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(246)))), ((int)(((byte)(240)))));
            this.uC_LoadPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_LoadPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_LoadPage.Location = new System.Drawing.Point(6, 104);
            this.uC_LoadPage.Margin = new System.Windows.Forms.Padding(0);
            this.uC_LoadPage.MenuName = EnumMenuName.NONE;
            this.uC_LoadPage.Name = "uC_LoadPage";
            this.uC_LoadPage.Padding = new System.Windows.Forms.Padding(1);
            this.uC_LoadPage.Size = new System.Drawing.Size(976, 569);
            this.uC_LoadPage.TabIndex = 3;
            this.uC_LoadPage.Visible = false;
            // 
            // uC_UsbDubugPage
            // 
            this.uC_UsbDubugPage.BackColor = System.Drawing.Color.White;
            this.uC_UsbDubugPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_UsbDubugPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_UsbDubugPage.Location = new System.Drawing.Point(6, 104);
            this.uC_UsbDubugPage.Margin = new System.Windows.Forms.Padding(0);
            this.uC_UsbDubugPage.MenuName = EnumMenuName.NONE;
            this.uC_UsbDubugPage.Name = "uC_UsbDubugPage";
            this.uC_UsbDubugPage.Padding = new System.Windows.Forms.Padding(1);
            this.uC_UsbDubugPage.Size = new System.Drawing.Size(976, 569);
            this.uC_UsbDubugPage.TabIndex = 3;
            this.uC_UsbDubugPage.Visible = false;
            // 
            // uC_InstallPage
            // 
            this.uC_InstallPage.BackColor = System.Drawing.Color.White;
            this.uC_InstallPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_InstallPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_InstallPage.Location = new System.Drawing.Point(6, 104);
            this.uC_InstallPage.Margin = new System.Windows.Forms.Padding(0);
            this.uC_InstallPage.MenuName = EnumMenuName.NONE;
            this.uC_InstallPage.Name = "uC_InstallPage";
            this.uC_InstallPage.Padding = new System.Windows.Forms.Padding(1);
            this.uC_InstallPage.Size = new System.Drawing.Size(976, 569);
            this.uC_InstallPage.TabIndex = 3;
            this.uC_InstallPage.Visible = false;
            // 
            // uC_UpLoadDevice
            // 
            this.uC_UpLoadDevice.BackColor = System.Drawing.Color.White;
            this.uC_UpLoadDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_UpLoadDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_UpLoadDevice.Location = new System.Drawing.Point(6, 104);
            this.uC_UpLoadDevice.Margin = new System.Windows.Forms.Padding(0);
            this.uC_UpLoadDevice.MenuName = EnumMenuName.NONE;
            this.uC_UpLoadDevice.Name = "uC_UpLoadDevice";
            this.uC_UpLoadDevice.Padding = new System.Windows.Forms.Padding(1);
            this.uC_UpLoadDevice.Size = new System.Drawing.Size(976, 569);
            this.uC_UpLoadDevice.TabIndex = 3;
            this.uC_UpLoadDevice.Visible = false;
            // 
            // uC_Content_Photo
            // 
            this.uC_Content_Photo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_Content_Photo.BackgroundImage")));
            this.uC_Content_Photo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Content_Photo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Content_Photo.Location = new System.Drawing.Point(6, 104);
            this.uC_Content_Photo.MenuName = EnumMenuName.Photo;
            this.uC_Content_Photo.Name = "uC_Content_Photo";
            this.uC_Content_Photo.Size = new System.Drawing.Size(976, 569);
            this.uC_Content_Photo.TabIndex = 11;
            this.uC_Content_Photo.Visible = false;
            // 
            // uC_Content_App
            // 
            this.uC_Content_App.BackColor = System.Drawing.Color.White;
            this.uC_Content_App.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_Content_App.BackgroundImage")));
            this.uC_Content_App.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Content_App.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Content_App.GoToApp = false;
            this.uC_Content_App.GoToTianyi = false;
            this.uC_Content_App.Location = new System.Drawing.Point(6, 104);
            this.uC_Content_App.MenuName = EnumMenuName.App;
            this.uC_Content_App.Name = "uC_Content_App";
            this.uC_Content_App.Size = new System.Drawing.Size(976, 569);
            this.uC_Content_App.TabIndex = 7;
            this.uC_Content_App.Visible = false;
            // 
            // uC_Content_Book
            // 
            this.uC_Content_Book.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_Content_Book.BackgroundImage")));
            this.uC_Content_Book.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Content_Book.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Content_Book.Location = new System.Drawing.Point(6, 104);
            this.uC_Content_Book.MenuName = EnumMenuName.Book;
            this.uC_Content_Book.Name = "uC_Content_Book";
            this.uC_Content_Book.Size = new System.Drawing.Size(976, 569);
            this.uC_Content_Book.TabIndex = 9;
            this.uC_Content_Book.Visible = false;
            // 
            // uC_Content_SacnHome
            // 
            this.uC_Content_SacnHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(246)))), ((int)(((byte)(240)))));
            this.uC_Content_SacnHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Content_SacnHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Content_SacnHome.Location = new System.Drawing.Point(6, 104);
            this.uC_Content_SacnHome.MenuName = EnumMenuName.NONE;
            this.uC_Content_SacnHome.Name = "uC_Content_SacnHome";
            this.uC_Content_SacnHome.Size = new System.Drawing.Size(976, 569);
            this.uC_Content_SacnHome.TabIndex = 10;
            this.uC_Content_SacnHome.Visible = false;
            this.uC_Content_SacnHome.Button_Disconnect_Clicked += new System.EventHandler<System.EventArgs>(this.uC_Content_ScanHome_Button_Disconnect_Clicked);
            // 
            // uC_Content_Home
            // 
            this.uC_Content_Home.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(246)))), ((int)(((byte)(240)))));
            this.uC_Content_Home.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Content_Home.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Content_Home.Location = new System.Drawing.Point(6, 104);
            this.uC_Content_Home.MenuName = EnumMenuName.NONE;
            this.uC_Content_Home.Name = "uC_Content_Home";
            this.uC_Content_Home.Size = new System.Drawing.Size(976, 569);
            this.uC_Content_Home.TabIndex = 6;
            this.uC_Content_Home.Visible = false;
            this.uC_Content_Home.Button_Disconnect_Clicked += new System.EventHandler<System.EventArgs>(this.uC_Content_Home_Button_Disconnect_Clicked);
            this.uC_Content_Home.Toolbar_Statistics_App_Clicked += new System.EventHandler(this.uC_Content_Home_Toolbar_Statistics_App_Clicked);
            this.uC_Content_Home.Toolbar_Statistics_Video_Clicked += new System.EventHandler(this.uC_Content_Home_Toolbar_Statistics_Video_Clicked);
            this.uC_Content_Home.Toolbar_Statistics_Book_Clicked += new System.EventHandler(this.uC_Content_Home_Toolbar_Statistics_Book_Clicked);
            this.uC_Content_Home.Toolbar_Statistics_Photo_Clicked += new System.EventHandler(this.uC_Content_Home_Toolbar_Statistics_Photo_Clicked);
            // 
            // uC_Content_Video
            // 
            this.uC_Content_Video.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_Content_Video.BackgroundImage")));
            this.uC_Content_Video.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Content_Video.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Content_Video.Location = new System.Drawing.Point(6, 104);
            this.uC_Content_Video.MenuName = EnumMenuName.Video;
            this.uC_Content_Video.Name = "uC_Content_Video";
            this.uC_Content_Video.Size = new System.Drawing.Size(976, 569);
            this.uC_Content_Video.TabIndex = 10;
            this.uC_Content_Video.Visible = false;
            // 
            // uC_Content_Contact
            // 
            this.uC_Content_Contact.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_Content_Contact.BackgroundImage")));
            this.uC_Content_Contact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Content_Contact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Content_Contact.Location = new System.Drawing.Point(6, 104);
            this.uC_Content_Contact.MenuName = EnumMenuName.Contact;
            this.uC_Content_Contact.Name = "uC_Content_Contact";
            this.uC_Content_Contact.Size = new System.Drawing.Size(976, 569);
            this.uC_Content_Contact.TabIndex = 11;
            this.uC_Content_Contact.Visible = false;
            // 
            // uC_Content_Music
            // 
            this.uC_Content_Music.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_Content_Music.BackgroundImage")));
            this.uC_Content_Music.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Content_Music.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Content_Music.Location = new System.Drawing.Point(6, 104);
            this.uC_Content_Music.MenuName = EnumMenuName.Music;
            this.uC_Content_Music.Name = "uC_Content_Music";
            this.uC_Content_Music.Size = new System.Drawing.Size(976, 569);
            this.uC_Content_Music.TabIndex = 12;
            this.uC_Content_Music.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(180)))), ((int)(((byte)(34)))));
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(982, 104);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(5, 569);
            this.panel5.TabIndex = 19;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(180)))), ((int)(((byte)(34)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(1, 104);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 569);
            this.panel4.TabIndex = 18;
            // 
            // plSysInfo
            // 
            this.plSysInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(180)))), ((int)(((byte)(34)))));
            this.plSysInfo.Controls.Add(this.plDisSysInfo);
            this.plSysInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plSysInfo.Location = new System.Drawing.Point(1, 673);
            this.plSysInfo.Name = "plSysInfo";
            this.plSysInfo.Size = new System.Drawing.Size(986, 29);
            this.plSysInfo.TabIndex = 16;
            // 
            // plDisSysInfo
            // 
            this.plDisSysInfo.BackColor = System.Drawing.Color.Transparent;
            this.plDisSysInfo.Controls.Add(this.lbInfo);
            this.plDisSysInfo.Controls.Add(this.llbCheck);
            this.plDisSysInfo.Controls.Add(this.lbVersionInfo);
            this.plDisSysInfo.Location = new System.Drawing.Point(306, 5);
            this.plDisSysInfo.Name = "plDisSysInfo";
            this.plDisSysInfo.Size = new System.Drawing.Size(304, 20);
            this.plDisSysInfo.TabIndex = 0;
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInfo.ForeColor = System.Drawing.Color.White;
            this.lbInfo.Location = new System.Drawing.Point(96, 0);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(117, 17);
            this.lbInfo.TabIndex = 2;
            this.lbInfo.Text = ") - ©2014 天翼空间";
            // 
            // llbCheck
            // 
            this.llbCheck.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.llbCheck.AutoSize = true;
            this.llbCheck.Dock = System.Windows.Forms.DockStyle.Left;
            this.llbCheck.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbCheck.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbCheck.LinkColor = System.Drawing.Color.White;
            this.llbCheck.Location = new System.Drawing.Point(43, 0);
            this.llbCheck.Name = "llbCheck";
            this.llbCheck.Size = new System.Drawing.Size(53, 17);
            this.llbCheck.TabIndex = 1;
            this.llbCheck.TabStop = true;
            this.llbCheck.Text = "检查中...";
            this.llbCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbCheck_LinkClicked);
            // 
            // lbVersionInfo
            // 
            this.lbVersionInfo.AutoSize = true;
            this.lbVersionInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbVersionInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbVersionInfo.ForeColor = System.Drawing.Color.White;
            this.lbVersionInfo.Location = new System.Drawing.Point(0, 0);
            this.lbVersionInfo.Name = "lbVersionInfo";
            this.lbVersionInfo.Size = new System.Drawing.Size(43, 17);
            this.lbVersionInfo.TabIndex = 0;
            this.lbVersionInfo.Text = "label1";
            // 
            // pb_title
            // 
            this.pb_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(180)))), ((int)(((byte)(34)))));
            this.pb_title.BackgroundImage = Properties.Resources.title_blackground;
            this.pb_title.Controls.Add(this.uC_Main_Menu1);
            this.pb_title.Controls.Add(this.label1);
            this.pb_title.Controls.Add(this.pictureBox2);
            this.pb_title.Controls.Add(this.uC_SummeryDropdown);
            this.pb_title.Controls.Add(this.panel_title_btn);
            this.pb_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pb_title.Image = Properties.Resources.title_image;
            this.pb_title.Location = new System.Drawing.Point(1, 1);
            this.pb_title.Name = "pb_title";
            this.pb_title.Size = new System.Drawing.Size(986, 103);
            this.pb_title.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_title.TabIndex = 17;
            this.pb_title.TabStop = false;
            this.pb_title.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseDoubleClick);
            this.pb_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseDown);
            // 
            // uC_Main_Menu1
            // 
            this.uC_Main_Menu1.BackColor = System.Drawing.Color.Transparent;
            this.uC_Main_Menu1.Location = new System.Drawing.Point(20, 30);
            this.uC_Main_Menu1.Name = "uC_Main_Menu1";
            this.uC_Main_Menu1.Size = new System.Drawing.Size(490, 66);
            this.uC_Main_Menu1.TabIndex = 4;
            this.uC_Main_Menu1.MenuClicked += new System.EventHandler(this.uC_Main_Menu1_MenuClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(206)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(35, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 102;
            this.label1.Text = "请连接设备";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = Properties.Resources.tianyi_logo;
            this.pictureBox2.Location = new System.Drawing.Point(6, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 17);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 101;
            this.pictureBox2.TabStop = false;
            // 
            // uC_SummeryDropdown
            // 
            this.uC_SummeryDropdown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_SummeryDropdown.BackColor = System.Drawing.Color.Transparent;
            this.uC_SummeryDropdown.BackgroundImage = Properties.Resources.summery_dropdown;
            this.uC_SummeryDropdown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(167)))), ((int)(((byte)(68)))));
            this.uC_SummeryDropdown.Location = new System.Drawing.Point(690, 43);
            this.uC_SummeryDropdown.Name = "uC_SummeryDropdown";
            this.uC_SummeryDropdown.Size = new System.Drawing.Size(286, 47);
            this.uC_SummeryDropdown.TabIndex = 5;
            this.uC_SummeryDropdown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uC_SummeryDropdown_MouseUp);
            // 
            // panel_title_btn
            // 
            this.panel_title_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_title_btn.BackColor = System.Drawing.Color.Transparent;
            this.panel_title_btn.Controls.Add(this.panel3);
            this.panel_title_btn.Controls.Add(this.panelLogin);
            this.panel_title_btn.Controls.Add(this.panelcancel);
            this.panel_title_btn.Controls.Add(this.btn_title_min);
            this.panel_title_btn.Controls.Add(this.btn_title_max);
            this.panel_title_btn.Controls.Add(this.btn_title_close);
            this.panel_title_btn.Location = new System.Drawing.Point(644, 0);
            this.panel_title_btn.Name = "panel_title_btn";
            this.panel_title_btn.Size = new System.Drawing.Size(341, 25);
            this.panel_title_btn.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lb_userInfo);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(59, 25);
            this.panel3.TabIndex = 15;
            this.panel3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDoubleClick);
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
            // 
            // lb_userInfo
            // 
            this.lb_userInfo.AutoSize = true;
            this.lb_userInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lb_userInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_userInfo.ForeColor = System.Drawing.Color.Orange;
            this.lb_userInfo.Location = new System.Drawing.Point(59, 2);
            this.lb_userInfo.Name = "lb_userInfo";
            this.lb_userInfo.Size = new System.Drawing.Size(0, 17);
            this.lb_userInfo.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(59, 2);
            this.panel1.TabIndex = 4;
            // 
            // panelLogin
            // 
            this.panelLogin.Controls.Add(this.llb_login);
            this.panelLogin.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelLogin.Location = new System.Drawing.Point(59, 0);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(88, 25);
            this.panelLogin.TabIndex = 15;
            // 
            // llb_login
            // 
            this.llb_login.BackColor = System.Drawing.Color.Transparent;
            this.llb_login.Cursor = System.Windows.Forms.Cursors.Default;
            this.llb_login.ImDisabled = Properties.Resources.login;
            this.llb_login.ImDown = Properties.Resources.loginclick;
            this.llb_login.ImEnabled = Properties.Resources.login;
            this.llb_login.ImHover = Properties.Resources.loginhover;
            this.llb_login.Location = new System.Drawing.Point(0, 0);
            this.llb_login.Name = "llb_login";
            this.llb_login.Size = new System.Drawing.Size(86, 19);
            this.llb_login.TabIndex = 1;
            this.llb_login.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.llb_login_LinkClicked);
            // 
            // panelcancel
            // 
            this.panelcancel.Controls.Add(this.pictureBox1);
            this.panelcancel.Controls.Add(this.llb_logout);
            this.panelcancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelcancel.Location = new System.Drawing.Point(147, 0);
            this.panelcancel.Name = "panelcancel";
            this.panelcancel.Size = new System.Drawing.Size(95, 25);
            this.panelcancel.TabIndex = 15;
            this.panelcancel.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = Properties.Resources.upddate_info;
            this.pictureBox1.Location = new System.Drawing.Point(38, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(55, 19);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // llb_logout
            // 
            this.llb_logout.BackColor = System.Drawing.Color.Transparent;
            this.llb_logout.Cursor = System.Windows.Forms.Cursors.Default;
            this.llb_logout.ImDisabled = Properties.Resources.loginout;
            this.llb_logout.ImDown = Properties.Resources.loginout;
            this.llb_logout.ImEnabled = Properties.Resources.loginout;
            this.llb_logout.ImHover = Properties.Resources.loginout;
            this.llb_logout.Location = new System.Drawing.Point(0, 0);
            this.llb_logout.Name = "llb_logout";
            this.llb_logout.Size = new System.Drawing.Size(38, 19);
            this.llb_logout.TabIndex = 2;
            this.llb_logout.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.llb_logout_LinkClicked);
            // 
            // btn_title_min
            // 
            this.btn_title_min.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_title_min.Image = Properties.Resources.min;
            this.btn_title_min.Location = new System.Drawing.Point(242, 0);
            this.btn_title_min.Name = "btn_title_min";
            this.btn_title_min.Size = new System.Drawing.Size(33, 25);
            this.btn_title_min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_title_min.TabIndex = 0;
            this.btn_title_min.TabStop = false;
            this.btn_title_min.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_title_min_MouseClick);
            this.btn_title_min.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_title_min_MouseDown);
            this.btn_title_min.MouseEnter += new System.EventHandler(this.btn_title_min_MouseEnter);
            this.btn_title_min.MouseLeave += new System.EventHandler(this.btn_title_min_MouseLeave);
            this.btn_title_min.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_title_min_MouseUp);
            // 
            // btn_title_max
            // 
            this.btn_title_max.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_title_max.Image = Properties.Resources.max;
            this.btn_title_max.Location = new System.Drawing.Point(275, 0);
            this.btn_title_max.Name = "btn_title_max";
            this.btn_title_max.Size = new System.Drawing.Size(33, 25);
            this.btn_title_max.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_title_max.TabIndex = 0;
            this.btn_title_max.TabStop = false;
            this.btn_title_max.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_title_max_MouseClick);
            this.btn_title_max.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_title_max_MouseDown);
            this.btn_title_max.MouseEnter += new System.EventHandler(this.btn_title_max_MouseEnter);
            this.btn_title_max.MouseLeave += new System.EventHandler(this.btn_title_max_MouseLeave);
            this.btn_title_max.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_title_max_MouseUp);
            // 
            // btn_title_close
            // 
            this.btn_title_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_title_close.Image = Properties.Resources.close;
            this.btn_title_close.Location = new System.Drawing.Point(308, 0);
            this.btn_title_close.Name = "btn_title_close";
            this.btn_title_close.Size = new System.Drawing.Size(33, 25);
            this.btn_title_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_title_close.TabIndex = 0;
            this.btn_title_close.TabStop = false;
            this.btn_title_close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_title_close_MouseClick);
            this.btn_title_close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_title_close_MouseDown);
            this.btn_title_close.MouseEnter += new System.EventHandler(this.btn_title_close_MouseEnter);
            this.btn_title_close.MouseLeave += new System.EventHandler(this.btn_title_close_MouseLeave);
            this.btn_title_close.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_title_close_MouseUp);
            // 
            // Frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(180)))), ((int)(((byte)(34)))));
            this.ClientSize = new System.Drawing.Size(990, 703);
            this.Controls.Add(this.uC_Login1);
            this.Controls.Add(this.uC_TransferTaskView);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Main";
            this.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "天翼手机助手";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Main_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Main_Load);
            this.Shown += new System.EventHandler(this.Frm_Main_Shown);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Frm_Main_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_Main_MouseDown);
            this.Resize += new System.EventHandler(this.Frm_Main_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.plSysInfo.ResumeLayout(false);
            this.plDisSysInfo.ResumeLayout(false);
            this.plDisSysInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_title)).EndInit();
            this.pb_title.ResumeLayout(false);
            this.pb_title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_title_btn.ResumeLayout(false);
            this.panel_title_btn.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelLogin.ResumeLayout(false);
            this.panelcancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_title_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_title_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_title_close)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region 控件声明
        private System.ComponentModel.IContainer components = null;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_title_btn;
        private System.Windows.Forms.PictureBox btn_title_min;
        private System.Windows.Forms.PictureBox btn_title_close;
        private System.Windows.Forms.PictureBox btn_title_max;
        /// <summary>
        /// The starting page, and where every disconnect lands.
        /// </summary>
        private UC_Content_Welcome uC_Content_Welcome;
        private UpLoadUnKnownDevice uC_UpLoadDevice;
        private InstallDeviceDriver uC_InstallPage;
        private UC_USBDubugPage uC_UsbDubugPage;
        private UC_LoadPage uC_LoadPage;
        private UC_Main_Menu uC_Main_Menu1;
        private UC_SummeryDropdown uC_SummeryDropdown;
        /// <summary>
        /// The old-face home page, which is left through HideHomeWindow.
        /// </summary>
        private UC_Content_Home uC_Content_Home;
        private UC_Content_App uC_Content_App;
        private System.Windows.Forms.NotifyIcon nIcon;
        private UC_Content_Book uC_Content_Book;
        private UC_Content_Video uC_Content_Video;
        private UC_Content_Photo uC_Content_Photo;
        private UC_Content_Contact uC_Content_Contact;
        private UC_Content_Music uC_Content_Music;
        /// <summary>
        /// Hidden at start and toggled by the summary dropdown.
        /// </summary>
        private UC_TransferTaskView uC_TransferTaskView;
        /// <summary>
        /// The new-face home page, used while m_bNewFace is true.
        /// </summary>
        private UC_Content_SacnHome uC_Content_SacnHome;
        /// <summary>
        /// Added to the form itself rather than panel2, and centred by ResizeChildren.
        /// </summary>
        private Com.prinenor.WinForms.UserControls.UC_Login uC_Login1;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton llb_login;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton llb_logout;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ExitDirectly;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Minimize;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Exit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Interval 7,200,000 ms, which is two hours; enabled in Frm_Main_Load.
        /// </summary>
        private System.Windows.Forms.Timer timer_updateDVsDriver;
        private Com.prinenor.WinForms.UserControls.PanelEx panelcancel;
        private Com.prinenor.WinForms.UserControls.PanelEx panelLogin;
        private Com.prinenor.WinForms.UserControls.PanelEx plSysInfo;
        private Com.prinenor.WinForms.UserControls.PanelEx plDisSysInfo;
        private System.Windows.Forms.Label lbInfo;
        /// <summary>
        /// Shows the update status text between the version label and lbInfo; clicking it starts a
        /// check.
        /// </summary>
        private System.Windows.Forms.LinkLabel llbCheck;
        private System.Windows.Forms.Label lbVersionInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pb_title;
        private Com.prinenor.WinForms.UserControls.PanelEx panel3;
        private System.Windows.Forms.Label lb_userInfo;
        private Com.prinenor.WinForms.UserControls.PanelEx panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds every content page. SwitchContentPanel, ConnectToMobile, Disconnect and FormClosed
        /// loop over its Controls looking for UCMainContentPanel instances.
        /// </summary>
        private Com.prinenor.WinForms.UserControls.PanelEx panel2;
        private Com.prinenor.WinForms.UserControls.PanelEx panel4;
        private Com.prinenor.WinForms.UserControls.PanelEx panel5;
        #endregion 控件声明
    }
}
