/*
 * Shows up to five phone devices as rows 34 pixels high, each with a name area and a connect
 * button drawn at its right end, and raises ConnectDevict when a button is clicked. GetNewDevice
 * lists USB devices under a lock and hands them to RefreshDevices. RefreshDevices builds the rows
 * through AddMessToControl, which merges the USB list with the adb device strings, and it blocks
 * behind a wait dialog while a driver install is pending. A list reaches the screen only through
 * RefreshData, which stores it for OnPaint and the mouse handlers. Hover state lives in the
 * SelectItem and SelectClickItem flags of each entry; OnMouseMove and OnMouseLeave write them and
 * OnPaint reads them to pick colors and button images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Entity;
using TianyiBLL;

namespace Com.prinenor.WinForms.UserControls
{
    using AdbAdapter;

    //设备列表
    public partial class DeviceList : UserControl
    {
        #region 结构体变量
        /// <summary>
        /// Height in pixels of every device row: row n starts at y = n * 34, and OnPaint uses the
        /// same value for the height of the outer border.
        /// </summary>
        private const Int32 DEVICEHEIGTH = 34;
        /// <summary>
        /// Width of the connect-button area at the right end of each row; the title rectangle is
        /// narrowed by this same amount.
        /// </summary>
        private const Int32 DEVICECONNECTIONWIDTH = 73;
        /// <summary>
        /// ConnectDevict is raised by OnMouseClick with the row whose button was clicked, and
        /// GetNewDevice returns a device only when a handler is attached.
        /// </summary>
        public delegate void ConnectionDevice(DeviceConnectInfo deviceInfo);
        public event ConnectionDevice ConnectDevict;
        #endregion

        #region 私有变量
        /// <summary>
        /// Fill color of the hovered row; all other rows are filled white.
        /// </summary>
        private static Color m_SelectBlackColor = Color.FromArgb(244, 244, 244);
        /// <summary>
        /// Rows last handed to RefreshData; when null or empty, OnPaint shows the placeholder image
        /// and the mouse handlers do nothing.
        /// </summary>
        private List<DeviceConnectInfo> m_DeviceInfoList = null;
        /// <summary>
        /// Locked only in GetNewDevice, so that two scans cannot interleave the USB listing with
        /// the refresh and driver wait.
        /// </summary>
        private object m_LockObject;//刷新锁
        #endregion

        #region 构造方法
        public DeviceList()
        {
            InitializeComponent();
            //优化界面
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);//禁止擦除背景.
            this.SetStyle(ControlStyles.UserPaint, true);//自绘
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//双缓冲
            this.UpdateStyles();

            //初始化线程锁对象
            m_LockObject = new object();
        }
        #endregion

        #region 公有方法
        /// <summary>
        /// 本方法供Adb设备监控线程回调使用，来刷新界面
        /// </summary>
        /// <param name="inDeviceList"></param>
        public void RefreshData(List<DeviceConnectInfo> inDeviceList)
        {
            // Keeps the caller's list itself, so the hover flags that the mouse handlers set are
            // written into that same list.
            m_DeviceInfoList = inDeviceList;
            this.Refresh();//使用Refresh，而不是Invialidate防止界面闪烁：解决了鼠标移动到设备信息处出现的闪动问题
        }

        /// <summary>
        /// 刷新设备信息
        /// </summary>
        /// <param name="listdev"></param>
        /// <returns></returns>
        public List<DeviceConnectInfo> AddMessToControl(List<DeviceEx> listdev, IDriverInstall install)
        {
            // Each adb entry is read as fields separated by '|': the first field is matched
            // against a serial number, and the second is the state, where "offline" in any case
            // marks the device as not online.
            string[] connecteddevice = BLLAdb.GetInstance().GetDevices();
            List<string> ListTemp = new List<string>();
            List<DeviceConnectInfo> listReturn = new List<DeviceConnectInfo>();

            DeviceConnectInfo mydevinfo;
            // count is both the row index used for the rectangles and the cap: once five rows
            // exist, the method returns from whichever loop it is in.
            int count = 0;
            if (null != listdev)
            {
                foreach (DeviceEx dev in listdev)
                {
                    // Invalid USB devices get no row and do not count toward the limit of five.
                    if (dev.IsValid == false)
                    {
                        continue;
                    }
                    if (count >= 5)
                    {
                        return listReturn;
                    }
                    mydevinfo = new DeviceConnectInfo();
                    //默认手机设备系统已经安装了相关驱动
                    mydevinfo.IsInstallDriver = false;
                    // A USB device that no adb entry matches keeps DebugOn false and OnLine true,
                    // and only such a device goes through the driver-install check below.
                    mydevinfo.DebugOn = false;
                    mydevinfo.OnLine = true;
                    if (null != connecteddevice)
                    {
                        foreach (string str in connecteddevice)
                        {
                            string[] cutstr = str.Split('|');
                            if (null != cutstr && 2 <= cutstr.Length && cutstr[0] == dev.SerialNumber)
                            {
                                // The matched adb string is remembered so the second loop does not
                                // add this device again; Available is set on the caller's own
                                // DeviceEx object.
                                ListTemp.Add(str);
                                dev.Available = true;
                                mydevinfo.DebugOn = true;
                                if (false == cutstr[1].Trim().Equals("offline", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    mydevinfo.OnLine = true;
                                }
                                else
                                {
                                    mydevinfo.OnLine = false;
                                }
                                break;
                            }
                        }
                    }

                    // Only devices that adb does not report are checked for a pending driver
                    // install. A nonzero result means the install is still running, the same test
                    // RefreshDevices waits on. install must be non-null whenever such a device is
                    // listed.
                    if (false == mydevinfo.DebugOn)
                    {
                        if (0 != install.WaiteWindowsInstallDevice(0))
                        {
                            mydevinfo.IsInstallDriver = true;
                        }
                        else
                        {
                            mydevinfo.IsInstallDriver = false;
                        }
                    }
                    mydevinfo.SelectItem = false;
                    mydevinfo.SelectClickItem = false;
                    mydevinfo.PhoneDevice = dev;
                    // With Width 375 and count 2, RectDrawAll is (0,68,374,34), RectDrawTitle is
                    // (10,68,291,34) and RectDrawClick is (301,68,73,34), so the title ends where
                    // the button begins.
                    mydevinfo.RectDrawAll = new Rectangle(0, count * DEVICEHEIGTH, this.Width - 1, DEVICEHEIGTH);
                    mydevinfo.RectDrawTitle = new Rectangle(10, count * DEVICEHEIGTH, this.Width - DEVICECONNECTIONWIDTH - 11, DEVICEHEIGTH);
                    mydevinfo.RectDrawClick = new Rectangle(this.Width - 1 - DEVICECONNECTIONWIDTH, count * DEVICEHEIGTH, DEVICECONNECTIONWIDTH, DEVICEHEIGTH);
                    listReturn.Add(mydevinfo);
                    count++;
                }
            }

            // Second pass: adb entries that no valid USB device matched get rows of their own,
            // still within the limit of five.
            if (null != connecteddevice)
            {
                foreach (string str in connecteddevice)
                {
                    if (count >= 5)
                    {
                        return listReturn;
                    }
                    bool issame = false;
                    foreach (string list in ListTemp)
                    {
                        // Compares whole entries, so a string is skipped only when it is identical
                        // to one matched in the first loop.
                        if (list.Equals(str))
                        {
                            issame = true;
                        }
                    }
                    if (false == issame)
                    {
                        string[] cutstr = str.Split('|');
                        if (null != cutstr && 2 <= cutstr.Length)
                        {
                            DeviceEx adbDevice = new DeviceEx();
                            adbDevice.Available = true;
                            adbDevice.Manufacturer = cutstr[0];
                            // The serial is used as both Manufacturer and SerialNumber, so OnPaint
                            // draws the serial as the row's name.
                            adbDevice.SerialNumber = adbDevice.Manufacturer;

                            mydevinfo = new DeviceConnectInfo();
                            //默认手机设备系统已经安装了相关驱动
                            mydevinfo.IsInstallDriver = false;
                            mydevinfo.PhoneDevice = adbDevice;
                            mydevinfo.DebugOn = true;
                            mydevinfo.OnLine = true;
                            if (cutstr[1].Trim().Equals("offline", StringComparison.CurrentCultureIgnoreCase))
                            {
                                mydevinfo.OnLine = false;
                            }
                            mydevinfo.SelectItem = false;
                            mydevinfo.SelectClickItem = false;
                            mydevinfo.RectDrawAll = new Rectangle(0, count * DEVICEHEIGTH, this.Width - 1, DEVICEHEIGTH);
                            mydevinfo.RectDrawTitle = new Rectangle(10, count * DEVICEHEIGTH, this.Width - DEVICECONNECTIONWIDTH - 11, DEVICEHEIGTH);
                            mydevinfo.RectDrawClick = new Rectangle(this.Width - 1 - DEVICECONNECTIONWIDTH, count * DEVICEHEIGTH, DEVICECONNECTIONWIDTH, DEVICEHEIGTH);
                            listReturn.Add(mydevinfo);
                            count++;
                        }
                    }
                }
            }
            return listReturn;
        }

        /// <summary>
        /// 获取新添加的设备信息
        /// 本接口供需要插入设备自动调试的地方调用，监测新插入的设备
        /// 如果此设备可用，返回该设备，
        /// 并且deviceList将返回当前有线设备信息；
        /// deviceCount返回当前有线设备个数
        /// </summary>
        /// <param name="deviceCount">有线设备个数</param>
        /// <param name="deviceList">当前有线设备信息</param>
        /// <returns>设备接入可用的设备信息</returns>
        public DeviceConnectInfo GetNewDevice(ref int deviceCount, out List<DeviceConnectInfo> deviceList)
        {
            // Set first so the out parameter is assigned on every path, including an exception
            // thrown before RefreshDevices returns.
            deviceList = null;
            try
            {
                IDriverInstall install = new DriverInstall();
                List<DeviceEx> listdev;
                // The lock also covers any driver wait inside RefreshDevices, so a second caller
                // blocks until the first one has finished.
                lock (m_LockObject)
                {
                    listdev = BLLUSB.Usb.GetDeviceList(true);

                    deviceList = RefreshDevices(ref listdev, install);
                }
                // RefreshDevices returns null when the wait dialog is cancelled; in that case, and
                // when there are no rows, deviceCount keeps its incoming value.
                if (null == deviceList || 0 >= deviceList.Count)
                {
                    return null;
                }
                deviceCount = deviceList.Count;

                int index = -1;
                int devcnt = 0;
                int count = deviceList.Count;
                // Counts the rows whose device is valid and remembers the last of those that is
                // available; for example, two valid rows give devcnt 2 and the method returns null
                // even if one of them is available.
                for (int i = 0; i < count; i++)
                {
                    if (deviceList[i].PhoneDevice.IsValid)
                    {
                        ++devcnt;
                        if (deviceList[i].PhoneDevice.Available)
                        {
                            index = i;
                        }
                    }
                }
                // A device is returned only when exactly one valid device exists, it is available,
                // and ConnectDevict has a handler.
                if (1 == devcnt && -1 < index && null != ConnectDevict)
                {
                    return deviceList[index];
                }
                return null;
            }
            catch (Exception)
            {
            }
            // Any exception from scanning, waiting or counting ends here with null.
            return null;
        }

        /// <summary>
        /// 重新扫描设备。判断当前信息是否是最新的
        /// 如果新插入设备，需要安装驱动，则等待该设备驱动安装；安装完毕重新扫描设备
        /// </summary>
        public List<DeviceConnectInfo> RefreshDevices(ref List<DeviceEx> listdev, IDriverInstall install)
        {
            bool needInstall = false;
            // AddMessToControl marks IsInstallDriver only on rows that adb did not report; one
            // marked row is enough to start the wait.
            List<DeviceConnectInfo> deviceList = AddMessToControl(listdev, install);

            foreach (DeviceConnectInfo de in deviceList)
            {
                if (true == de.IsInstallDriver)
                {
                    needInstall = true;
                    break;
                }
            }
            if (needInstall)
            {
                //调用提示安装驱动界面
                WaitForWindowsInstallDriver.Instance.Show(this.ParentForm);

                // Polls once a second on the calling thread until the install check returns zero.
                // If the dialog is cancelled, it is closed and null is returned, which
                // GetNewDevice treats as no devices.
                while (0 != install.WaiteWindowsInstallDevice(0))
                {
                    if (WaitForWindowsInstallDriver.Instance.BCancel)
                    {
                        WaitForWindowsInstallDriver.Instance.CloseMe(this.ParentForm);
                        return null;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
                // After the install ends, the method waits another 1.5 s, closes the dialog,
                // rescans USB into the caller's listdev through ref, and recurses. It repeats
                // until a pass finds no pending install or the user cancels.
                System.Threading.Thread.Sleep(1500);
                WaitForWindowsInstallDriver.Instance.CloseMe(this.ParentForm);
                listdev = BLLUSB.Usb.GetDeviceList(true);
                return RefreshDevices(ref listdev, install);
            }
            else
            {
                return deviceList;
            }
        }
        #endregion

        #region 覆盖方法
        /// <summary>
        /// Disposes only the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //首先调用父类绘制
            base.OnPaint(e);
            BufferedGraphics currentContext = null;
            Graphics g = null;
            try
            {
                // With no rows, the placeholder image is drawn at its natural size straight onto
                // e.Graphics, and no buffer is allocated.
                if (null == m_DeviceInfoList || 0 >= m_DeviceInfoList.Count)
                {
                    e.Graphics.DrawImage(Com.prinenor.WinForms.UserControls.Properties.Resources.ConnectPhonInfo, 0, 0, Com.prinenor.WinForms.UserControls.Properties.Resources.ConnectPhonInfo.Width, Com.prinenor.WinForms.UserControls.Properties.Resources.ConnectPhonInfo.Height);

                    return;
                }

                // Rows are drawn into a buffer the size of the clip rectangle and rendered in one
                // step, so fills, text and images appear together.
                currentContext = BufferedGraphicsManager.Current.Allocate(e.Graphics, e.ClipRectangle);
                g = currentContext.Graphics;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

                g.Clear(this.BackColor);

                // Border pen, font and text brush are shared by all rows.
                Pen pen = new Pen(System.Drawing.Color.FromArgb(236, 191, 124));
                System.Drawing.Font drawFontContent = new System.Drawing.Font("微软雅黑", 11);
                SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(123, 123, 124));

                StringFormat drawFormat = new System.Drawing.StringFormat();
                drawFormat.Alignment = StringAlignment.Near;
                drawFormat.LineAlignment = StringAlignment.Center;

                foreach (DeviceConnectInfo dev in m_DeviceInfoList)
                {
                    if (dev.SelectItem)
                    {
                        g.FillRectangle(new SolidBrush(m_SelectBlackColor), dev.RectDrawAll);
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(System.Drawing.Color.White), dev.RectDrawAll);
                    }

                    g.DrawString(dev.PhoneDevice.Manufacturer, drawFontContent, drawBrush, dev.RectDrawTitle, drawFormat);

                    // A disabled control shows the disabled button image whatever the hover state.
                    if (false == this.Enabled)
                    {
                        g.DrawImage(Com.prinenor.WinForms.UserControls.Properties.Resources.conectdevice_disable, dev.RectDrawClick);
                    }
                    else if (dev.SelectClickItem)
                    {
                        g.DrawImage(Com.prinenor.WinForms.UserControls.Properties.Resources.conectdevicehover, dev.RectDrawClick);
                    }
                    else
                    {
                        g.DrawImage(Com.prinenor.WinForms.UserControls.Properties.Resources.conectdevice, dev.RectDrawClick);
                    }
                }
                // Border height is rows × 34; for example, 3 rows give 102 px, the bottom of the
                // last row.
                g.DrawRectangle(pen, 0, 0, this.Width - 1, m_DeviceInfoList.Count * DEVICEHEIGTH);

                currentContext.Render(e.Graphics);
            }
            catch
            {
            }
            finally
            {
                // Drawing errors are swallowed above; this still releases the buffer's Graphics
                // and then the buffer.
                if (null != g)
                {
                    g.Dispose();
                    g = null;
                }
                if (null != currentContext)
                {
                    currentContext.Dispose();
                    currentContext = null;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_DeviceInfoList == null || m_DeviceInfoList.Count <= 0)
            {
                return;
            }

            bool needRefresh = false;
            bool isCursorChange = false;
            // A row the pointer newly enters becomes hovered, and the loop goes on. A row that was
            // already hovered only has its button flag updated and the hand cursor chosen, then
            // the loop stops. Rows the pointer is not over are cleared, and a repaint is requested
            // if one of them had been hovered.
            for (int i = 0; i < m_DeviceInfoList.Count; ++i)
            {
                DeviceConnectInfo dev = m_DeviceInfoList[i];
                if (dev.RectDrawAll.Contains(e.Location))
                {
                    if (false == dev.SelectItem)
                    {
                        dev.SelectItem = true;
                        needRefresh = true;
                        // On the move that first enters a row, isCursorChange stays false, so the
                        // hand cursor appears from the next move over the button.
                        if (dev.RectDrawClick.Contains(e.Location))
                        {
                            dev.SelectClickItem = true;
                        }
                    }
                    else
                    {
                        if (dev.RectDrawClick.Contains(e.Location))
                        {
                            isCursorChange = true;
                            if (false == dev.SelectClickItem)
                            {
                                dev.SelectClickItem = true;
                                needRefresh = true;
                            }

                        }
                        else
                        {
                            if (dev.SelectClickItem)
                            {
                                dev.SelectClickItem = false;
                                needRefresh = true;
                            }
                        }
                        // Later rows are skipped; any hover they had was cleared on earlier moves.
                        break;
                    }
                }
                else
                {
                    if (dev.SelectItem)
                    {
                        needRefresh = true;
                    }
                    dev.SelectItem = false;
                    dev.SelectClickItem = false;
                }
                // Writing dev back keeps the flag changes even if DeviceConnectInfo is a value
                // type.
                m_DeviceInfoList[i] = dev;

            }

            //设置鼠标游标
            if (isCursorChange)
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }

            // Repaints only when a flag changed, so moves within the same state do not redraw.
            if (needRefresh)
            {
                this.Refresh();//使用Refresh()而不是Invalidate()
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Otherwise every hover flag is cleared and the control repaints, even if nothing was
            // hovered.
            if (m_DeviceInfoList == null || m_DeviceInfoList.Count <= 0)
            {
                return;
            }

            for (int i = 0; i < m_DeviceInfoList.Count; ++i)
            {
                DeviceConnectInfo dev = m_DeviceInfoList[i];
                dev.SelectItem = false;
                dev.SelectClickItem = false;
                m_DeviceInfoList[i] = dev;
            }

            //设置鼠标游标
            this.Cursor = Cursors.Default;
            this.Refresh();//使用Refresh()而不是Invalidate()
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Clicks are ignored when there are no rows or no handler.
            if (null == m_DeviceInfoList || 0 >= m_DeviceInfoList.Count || null == ConnectDevict)
            {
                return;
            }
            // Only the button area counts. Rows do not overlap, so at most one button contains the
            // point and it is raised once.
            foreach (DeviceConnectInfo dev in m_DeviceInfoList)
            {
                if (dev.RectDrawClick.Contains(e.Location))
                {
                    ConnectDevict(dev);
                    break;
                }
            }
        }
        #endregion
    }
}
