/*
 * Lists attached phone devices and starts the connection flow for the one the user picks. A
 * refresh is queued onto the UI thread by GetNewdevice, scanned on a BackWorker, and finished in
 * RunWorkerCompletedEventHandler_GetDevice, which fills the list, shows the count and may
 * auto-connect the returned device. Connecting hands the device straight to the main form, asks
 * through the shared ConnTipForm dialog when it is offline, or starts findDebugThread to poll adb
 * before choosing a page. _boolConnect, cleared by ColoseNowConnect, cancels that poll. The list
 * and refresh picture are disabled while a scan or poll is running and re-enabled when it ends.
 */
using Common;
using Common.Enmu;
using Communication;
using Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using TianyiBLL;

using UserControls.UC_MessageBox;
using Com.prinenor.WinForms.UserControls;
using DeviceConnectInfo = Com.prinenor.WinForms.UserControls.DeviceConnectInfo;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 初始化界面
    /// </summary>
    public partial class UC_Content_Welcome : UCMainContentPanel
    {
        /// <summary>
        /// Worker for the current scan; replaced by a new one on each refresh.
        /// </summary>
        BackWorker bkWorkerGetDevice;
        /// <summary>
        /// Set by deviceList1_ConnectDevict when a poll starts; ColoseNowConnect aborts it and sets
        /// it back to null.
        /// </summary>
        Thread findDebugThread = null;
        /// <summary>
        /// Set to true just before a poll thread starts and to false by ColoseNowConnect; the poll
        /// loop and its page switching only continue while it stays true.
        /// </summary>
        bool _boolConnect;
        /// <summary>
        /// Area of playout that the title image is scaled into on each paint.
        /// </summary>
        Rectangle m_LogRect;
       

        public UC_Content_Welcome()
        {
            InitializeComponent();
            // Paints this control double buffered, all in WM_PAINT, to avoid flicker.
            base.SetStyle(
   ControlStyles.UserPaint |
   ControlStyles.AllPaintingInWmPaint |
   ControlStyles.OptimizedDoubleBuffer, true);

            ucCustomService1.SetSinaQQ = 1;
            // A device picked in the list enters the same connect path that a scan's auto-connect
            // uses.
            this.deviceList1.ConnectDevict += new DeviceList.ConnectionDevice(deviceList1_ConnectDevict);
            // Left 40, top 14, right 461, bottom 151 gives a 421 × 137 box inside the 492-wide
            // playout panel.
            m_LogRect = Rectangle.FromLTRB(40, 14, 461, 151);
            // ConnTipForm is a single shared instance; its set-debug action closes the dialog and
            // opens the USB debug page for the sender device.
            ConnTipForm.Instance.OnClickSetDebug += new EventHandler(Instance_OnClickSetDebug);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The handle is read here on the UI thread, so the pool thread only needs the handle
            // to post back.
            ThreadPool.QueueUserWorkItem(new WaitCallback(PostMsg), this.Handle);
        }

        /// <summary>
        /// 0.8秒后发送消息
        /// </summary>
        /// <param name="obj"></param>
        private void PostMsg(object obj)
        {
            Thread.Sleep(800);
            // Message 0x0414 goes into this control's queue, so WndProc handles the navigation on
            // the UI thread rather than on the pool thread.
            MessageManager.PostMessage((IntPtr)obj, 0x0414, 0, 0);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Every message is first handled by the base; only the private 0x0414 from PostMsg
            // triggers navigation.
            if (m.Msg == 0x0414)
            {
                try
                {
                    // Any exception while reading or navigating to the configured notice address
                    // is reported as a damaged configuration file.
                    webNode.Navigate(Config.GetObj.NoticeInfo);
                }
                catch (Exception)
                {
                    MessageBoxEx.Show(this.ParentForm, new Size(300, 150), "你的系统配置文件已受损坏，请重新到官网下载客户端修复！", HorizontalAlignment.Left, "错误提示", MessageBoxButtons.OK, "确定", "");
                }
            }
        }

        private void playout_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            e.Graphics.DrawImage(Com.prinenor.BririLin.Properties.Resources.calrobex_title, m_LogRect);
        }

        void Instance_OnClickSetDebug(object sender, EventArgs e)
        {
            // The dialog is closed before switching pages; a sender that is not a DeviceEx is
            // passed on as null.
            ConnTipForm.Instance.CloseFrom();
            ((Frm_Main)this.ParentForm).GoToUsbDebugTip(sender as DeviceEx);            
        }

        /// <summary>
        /// Runs on findDebugThread with object[] { bool restartAdb, DeviceEx }; input of any other
        /// shape returns at once, but the finally block still re-enables the controls.
        /// </summary>
        private void FindDebugIsOn(object obj)
        {                        
            try
            {
                object[] objs = obj as object[];
                if (objs == null || objs.Length < 2)
                {
                    return;
                }
                DeviceEx device = (DeviceEx)objs[1];
                var adb = BLLAdb.GetInstance();
                // The adb restart is only requested on the Retry path.
                if ((bool)objs[0])
                    adb.ReStartAdb();
                bool isFind = false;
                bool isoffline = false;
                // Counts attempts: no wait before the first and 1 s before each later one, with at
                // most 5 attempts, so about 4 s of waiting before giving up.
                int i = 0;
                do
                {
                    if (i != 0)
                        Thread.Sleep(1000);

                    // Each entry is split as serial|state; entries with fewer than two fields are
                    // skipped.
                    string[] devices = adb.GetDevices();
                    if (devices != null)
                    {
                        foreach (var d in devices)
                        {
                            var info = d.Split('|');
                            if (info != null && info.Length >= 2)
                            {
                                // Serials are compared after trimming; a match marks the device
                                // available and stores the serial exactly as adb reported it.
                                if (info[0].Trim() == device.SerialNumber.Trim())
                                {
                                    isFind = true;
                                    device.Available = true;
                                    device.SerialNumber = info[0];
                                    if (info[1].Trim().ToLower().Equals("offline"))
                                    {
                                        isoffline = true;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // The loop ends on a match, after the fifth attempt, or once ColoseNowConnect
                    // clears _boolConnect.
                    i++;
                } while (!isFind && i < 5 && _boolConnect);

                // After a cancelled poll, no page is opened.
                if (_boolConnect)
                {
                    // Available stays false only when nothing matched and the device was
                    // unavailable beforehand, which leads to the install page.
                    if (!device.Available)
                    {
                        if (this.InvokeRequired)
                            this.Invoke(new EventHandler(delegate
                            {
                                ((Frm_Main)this.ParentForm).GoToInstallDevices(device);
                            }));
                        else
                            ((Frm_Main)this.ParentForm).GoToInstallDevices(device);
                    }
                    else
                        if (!isFind)
                        {
                            // The device was already available but its serial was not listed, so
                            // the user is sent to the USB debug tip.
                            if (this.InvokeRequired)
                                this.Invoke(new EventHandler(delegate
                                {
                                    ((Frm_Main)this.ParentForm).GoToUsbDebugTip(device);
                                }));
                            else
                                ((Frm_Main)this.ParentForm).GoToUsbDebugTip(device);
                        }
                        else if (isoffline)
                        {
                            // Offline: OK connects; Retry runs the whole search again on this same
                            // thread, restarting adb first; any other result does nothing.
                            var result = ConnTipForm.Instance.Show(ParentForm, device);
                            if (result == System.Windows.Forms.DialogResult.OK)
                            {
                                this.Invoke(new EventHandler(delegate { ((Frm_Main)ParentForm).ConnectDevict(device); }));
                            }
                            else if (result == System.Windows.Forms.DialogResult.Retry)
                            {
                                FindDebugIsOn(new object[] { true, device });
                            }
                        }
                        else if (this.InvokeRequired)
                            this.Invoke(new EventHandler(delegate { ((Frm_Main)ParentForm).ConnectDevict(device); }));
                        else
                            ((Frm_Main)this.ParentForm).ConnectDevict(device);
                }
            }
            catch
            {
            }
            finally
            {
                // Runs whether the poll matched, failed, was cancelled or threw, and is marshalled
                // to the UI thread when needed.
                if (this.InvokeRequired)
                    this.Invoke(new EventHandler(delegate { deviceList1.Enabled = true; pictureBox1.Enabled = true; }));
                else
                {
                    deviceList1.Enabled = true;
                    pictureBox1.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Cancels a pending connection: the flag stops the loop and any page switch, the thread is
        /// aborted and the dialog is closed.
        /// </summary>
        public void ColoseNowConnect()
        {
            _boolConnect = false;
            if (findDebugThread != null)
            {
                findDebugThread.Abort();
                findDebugThread = null;
            }
            ConnTipForm.Instance.CloseFrom();
        }
        /// <summary>
        /// A null argument is ignored.
        /// </summary>
        private void deviceList1_ConnectDevict(DeviceConnectInfo deviceInfo)
        {

            if (deviceInfo != null)
            {
                bool isReAdb = false;
                // If debugging is off or the device is unavailable, adb is polled without a
                // restart on a foreground thread, with the controls disabled until it finishes.
                if (!deviceInfo.DebugOn || !deviceInfo.PhoneDevice.Available)
                {
                    _boolConnect = true;
                    findDebugThread = new Thread(FindDebugIsOn);
                    findDebugThread.IsBackground = false;
                    deviceList1.Enabled = false;
                    pictureBox1.Enabled = false;
                    findDebugThread.Start(new object[] { isReAdb, deviceInfo.PhoneDevice });                                       
                    
                }
                else
                {
                    // Debugging is on and the device is available but offline: OK connects
                    // directly, while Retry polls again after restarting adb.
                    if (!deviceInfo.OnLine)
                    {
                        var result = ConnTipForm.Instance.Show(ParentForm, deviceInfo.PhoneDevice);
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            ((Frm_Main)this.ParentForm).ConnectDevict(deviceInfo.PhoneDevice);
                        }
                        else if (result == System.Windows.Forms.DialogResult.Retry)
                        {
                            isReAdb = true;
                            _boolConnect = true;
                            findDebugThread = new Thread(FindDebugIsOn);
                            findDebugThread.IsBackground = false;
                            deviceList1.Enabled = false;
                            pictureBox1.Enabled = false;
                            findDebugThread.Start(new object[] { isReAdb, deviceInfo.PhoneDevice }); 
                        }
                    }
                    else
                        ((Frm_Main)this.ParentForm).ConnectDevict(deviceInfo.PhoneDevice);
                }
            }
        }

        /// <summary>
        /// BeginInvoke queues the scan onto the UI thread and returns at once, so this can be
        /// called from any thread once the handle exists.
        /// </summary>
        public void GetNewdevice(bool ConnectPhone)
        {
            BeginInvoke(new DelgetGetNewdevice(GetNewdevicelist), new object[] { ConnectPhone });
        }

        public void GetNewdevice()
        {
            GetNewdevice(true);
        }

        private delegate void DelgetGetNewdevice(bool ConnectPhone);
        private delegate void ShowDeBugState(bool isshow, string Serinub);
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Centres playout, e.g. a 955 × 555 control puts it at (477 − 454, 277 − 251) = (23,
            // 26).
            if (playout != null)
                playout.Location = new System.Drawing.Point(this.Width / 2 - 454, this.Height / 2 - 251);
        }
        private void GetNewdevicelist(bool ConnectPhone)
        {
            // A Status of 1 from before this scan sets ConnectSucess; Status is then set to -1 for
            // the new scan.
            if (SystemInfo.Status == 1)
                SystemInfo.ConnectSucess = true;

            SystemInfo.Status = -1;
            // ConnectPhone becomes the worker argument, which DoWorkHandler_GetDevice reads back
            // as args.Args.
            bkWorkerGetDevice = new BackWorker(ConnectPhone,
                                                DoWorkHandler_GetDevice, null,
                                               RunWorkerCompletedEventHandler_GetDevice);
            deviceList1.Enabled = false;
            pictureBox1.Enabled = false;
            // Shows the busy image until the completion handler restores the normal one.
            pictureBox1.Image = Com.prinenor.BririLin.Properties.Resources.mainrefreshing;
            bkWorkerGetDevice.Start();
        }

        /// <summary>
        /// Runs on the worker thread; if it throws, e.Result stays unset and the completion handler
        /// clears the list.
        /// </summary>
        private void DoWorkHandler_GetDevice(object sender, DoWorkEventArgs e)
        {

            try
            {
                BackWorkerArguments args = e.Argument as BackWorkerArguments;
                int deviceCount = 0;
                List<DeviceConnectInfo> devices = null;
                DeviceConnectInfo connInfo = deviceList1.GetNewDevice(ref deviceCount, out devices);
                GetDevicesResultData result = new GetDevicesResultData();
                result.DeviceCount = deviceCount;
                // The auto-connect candidate is only kept when ConnectPhone is true; the refresh
                // picture passes false, so its scan never connects.
                result.ConnectInfo = ((bool)args.Args) ? connInfo : null;
                result.DeviceList = devices;
                e.Result = result;
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Carries the scan result from the worker to the completion handler.
        /// </summary>
        public class GetDevicesResultData
        {
            public int DeviceCount;
            public DeviceConnectInfo ConnectInfo;
            public List<DeviceConnectInfo> DeviceList;
        }

        public void RunWorkerCompletedEventHandler_GetDevice(object sender, RunWorkerCompletedEventArgs e)
        {
            // Controls are re-enabled before the result is read, so a failure below cannot leave
            // them disabled.
            deviceList1.Enabled = true;
            pictureBox1.Image = Com.prinenor.BririLin.Properties.Resources.mainrefresh;
            pictureBox1.Enabled = true;
            try
            {
                GetDevicesResultData result = e.Result as GetDevicesResultData;
                if (result!= null)
                {
                    int deviceCount = result.DeviceCount;
                    // For example, 3 devices shows "共检测到3台设备", while 0 hides the label.
                    if (deviceCount > 0)
                    {
                        lbCheckDeviceInfo.Text = string.Format("共检测到{0}台设备", deviceCount);
                        lbCheckDeviceInfo.Visible = true;
                    }
                    else
                    {
                        lbCheckDeviceInfo.Visible = false;
                    }
                    deviceList1.RefreshData(result.DeviceList);
                    if (result.ConnectInfo != null)
                    {
                        // Auto-connects through the same path as a click in the list.
                        deviceList1_ConnectDevict(result.ConnectInfo);
                    }
                }
                else
                {
                    // A missing result, such as from a failed scan, empties the list.
                    deviceList1.RefreshData(null);
                }
            }
            catch
            {
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.GetNewdevice(false);
        }     
    }
}
