/*
 * Shows a waiting page while a phone's USB driver is located and installed on a background worker,
 * then moves the main form to the page that fits the outcome. SetNowConectionDevice stores the
 * device in m_NowDevice and starts a BackWorker that runs InstallDriverWorkHandler off the UI
 * thread. That handler first ejects CD drives with content and asks adb whether the device is
 * already there. Otherwise it runs the driver setup recorded for the device, waits for it to
 * finish and asks adb again. Its InstallStatus result reaches InstallCompletedEventHandler, which
 * opens the connected, welcome or unknown-device page on Frm_Main, while the go-back button
 * cancels the worker and clears m_InstallDriver.
 */
namespace Com.prinenor.BririLin
{
    using AdbAdapter;
    using Com.prinenor.BririLin.Properties;
    using Com.prinenor.WinForms.UserControls;
    using Common;
    using Common.DownloadClasses;
    using Common.Log.Logger;
    using Communication;
    using Entity;
    using static Entity.ErrorNoteStruct;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using TianyiBLL;
    using TianyiBLL.DownLoad;

    public class InstallDeviceDriver : UCMainContentPanel
    {
        private UC_PictureButton uC_Goback;
        private IContainer components = null;
        /// <summary>
        /// Device being installed. It is set by SetNowConectionDevice and handed on by the
        /// completed handler when it opens the next page.
        /// </summary>
        private DeviceEx m_NowDevice;
        private IDriverUpdateManager m_DriverManager;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label1;
        /// <summary>
        /// Current install worker, or null when none was started or the user went back;
        /// InstallCompletedEventHandler treats null as cancelled.
        /// </summary>
        private BackWorker m_InstallDriver;
        private PanelEx panel1;
        private PanelEx panel2;

        public InstallDeviceDriver()
        {
            this.InitializeComponent();
            this.m_InstallDriver = null;
            this.m_DriverManager = new DriverUpdateManager();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the unknown-device page. When called from another thread, the call is marshalled
        /// onto the UI thread with Invoke, since navigation changes controls on the parent form.
        /// </summary>
        public void GoToUpLoadUnKnownDevice(DeviceEx device)
        {
            if (base.InvokeRequired)
            {
                EventHandler method = delegate
                {
                    ((Frm_Main)base.ParentForm).GoToUpLadUnKnownDevices(device);
                };
                base.Invoke(method);
            }
            else
            {
                ((Frm_Main)base.ParentForm).GoToUpLadUnKnownDevices(device);
            }
        }

        public void InstallCompletedEventHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            // Going back cancels and drops the worker; one that then ends outside its
            // cancellation checks is treated as cancelled too.
            if (!e.Cancelled && this.m_InstallDriver != null)
            {
                // A null result means the work handler set none, which happens when the argument
                // holds no DeviceEx; that case goes to the unknown-device page, like Fail.
                if (e.Result != null)
                {
                    switch (((InstallStatus) e.Result))
                    {
                        case InstallStatus.Sucess:
                            ((Frm_Main) base.ParentForm).ConnectDevict(this.m_NowDevice);
                            return;

                        case InstallStatus.Offline:
                            ((Frm_Main) base.ParentForm).GoToWelcomePage();
                            return;

                        case InstallStatus.Fail:
                            ((Frm_Main) base.ParentForm).GoToUpLadUnKnownDevices(this.m_NowDevice);
                            return;
                    }
                }
                else
                {
                    ((Frm_Main)base.ParentForm).GoToUpLadUnKnownDevices(this.m_NowDevice);
                }
            }
            else
            {
                ((Frm_Main) base.ParentForm).GoToWelcomePage();
            }
        }

        private void InitializeComponent()
        {
            this.panel1 = new PanelEx();
            this.uC_Goback = new UC_PictureButton();
            this.panel2 = new PanelEx();
            this.pictureBox2 = new PictureBox();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.uC_Goback);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(139, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(575, 468);
            this.panel1.TabIndex = 0;
            this.uC_Goback.BackColor = Color.Transparent;
            this.uC_Goback.BackgroundImageLayout = ImageLayout.None;
            this.uC_Goback.Cursor = Cursors.Default;
            this.uC_Goback.ImDisabled = Resources.goback;
            this.uC_Goback.ImDown = Resources.gobanc_click;
            this.uC_Goback.ImEnabled = Resources.goback;
            this.uC_Goback.ImHover = Resources.goback_hover;
            this.uC_Goback.Location = new Point(213, 346);
            this.uC_Goback.Name = "uC_Goback";
            this.uC_Goback.Size = new Size(141, 40);
            this.uC_Goback.TabIndex = 2;
            this.uC_Goback.OnButtonClicked += new EventHandler<EventArgs>(this.uC_Goback_OnButtonClicked);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(575, 306);
            this.panel2.TabIndex = 0;
            this.pictureBox2.Image = Resources.installphone;
            this.pictureBox2.Location = new Point(72, 38);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(69, 91);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 13f);
            this.label1.ForeColor = Color.FromArgb(123, 123, 124);
            this.label1.Location = new Point(171, 76);
            this.label1.Name = "label1";
            this.label1.Size = new Size(328, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "正在查找安装您手机相关驱动，请稍后...";
            this.pictureBox1.Image = Resources.progressbar;
            this.pictureBox1.Location = new Point(82, 161);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(400, 124);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.panel1);
            base.Name = "InstallDeviceDriver";
            base.Size = new Size(1000, 555);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize) this.pictureBox2).EndInit();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs on the worker thread. Whenever the argument holds a DeviceEx, it ends with either
        /// e.Cancel set or e.Result holding an InstallStatus. Any exception is logged with code
        /// 1501 and turned into Fail, so none leaves the handler.
        /// </summary>
        public void InstallDriverWorkHandler(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The sender must be the BackgroundWorker itself; its CancellationPending is
                // polled in each wait loop below.
                BackgroundWorker worker = (BackgroundWorker) sender;
                DeviceEx args = ((BackWorkerArguments) e.Argument).Args as DeviceEx;
                IDriverInstall install = new DriverInstall();
                if (args != null)
                {
                    // If any CD drive has content, each such drive is ejected, Windows's pending
                    // device install is awaited and adb is checked. The code moves on to the
                    // driver package only if adb lists the device neither as connected nor as
                    // offline. With no such drive it goes straight to the package.
                    List<string> hasContentCDrom = Utilitier.GetHasContentCDrom();
                    if (hasContentCDrom.Count > 0)
                    {
                        foreach (string drive in hasContentCDrom)
                        {
                            Utilitier.EjectCDrom(drive);
                        }
                        // A 2000 ms pause. The loop below repeats until
                        // WaiteWindowsInstallDevice returns 0 and checks for cancellation between
                        // calls.
                        Thread.Sleep(2000);
                        while (install.WaiteWindowsInstallDevice(1000) != 0)
                        {
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        Thread.Sleep(2000);
                        bool isOffline = false;
                        if (this.BeContionnect(args.SerialNumber, ref isOffline))
                        {
                            e.Result = InstallStatus.Sucess;
                            return;
                        }
                        if (isOffline)
                        {
                            e.Result = InstallStatus.Offline;
                            return;
                        }
                    }
                    // Without a serial number the install ends as Fail before the driver record is
                    // looked up.
                    if (string.IsNullOrEmpty(args.SerialNumber))
                    {
                        e.Result = InstallStatus.Fail;
                    }
                    else
                    {
                        PhoneDeviceDriver driver = BLLUSB.Usb.GetPhoneDeviceDriver(args.DeviceDriverID);
                        if (driver == null)
                        {
                            e.Result = InstallStatus.Fail;
                        }
                        else if (string.IsNullOrEmpty(driver.SavePath) || (driver.DownLoadStatus != 1))
                        {
                            e.Result = InstallStatus.Fail;
                        }
                        else
                        {
                            // The file name is the text after the last '/' of DownURL, e.g.
                            // "files/drv/setup.exe" gives "setup.exe". With no '/', the index is
                            // -1 + 1 = 0 and the whole URL is used. The package is expected at
                            // StartupPath\SavePath\fileName.
                            string fileName = driver.DownURL.Substring(driver.DownURL.LastIndexOf('/') + 1);
                            string setupPath = string.Format(@"{0}\{1}\{2}", Application.StartupPath, driver.SavePath, fileName);
                            List<string> drivernames = null;
                            string msg = "";
                            // SetupDevice returns the names of the processes to wait for in
                            // drivernames. On failure, msg carries the reason, which is logged
                            // with code 1501.
                            if (BLLPhoneDeviceUpdateHelper.SetupDevice(setupPath, args.Pid, args.Vid, ref msg, out drivernames))
                            {
                                // Polls every 3 s until none of the setup processes is running. It
                                // then waits 2 s and polls Windows's device install every 1.5 s,
                                // checking for cancellation in both loops.
                                while (Utilitier.GetProcessExist(drivernames))
                                {
                                    if (worker.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    Thread.Sleep(3000);
                                }
                                Thread.Sleep(2000);
                                while (install.WaiteWindowsInstallDevice(0) != 0)
                                {
                                    if (worker.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    Thread.Sleep(1500);
                                }
                                Thread.Sleep(2000);
                                // After setup, adb decides the outcome: listed and not offline
                                // gives Sucess, listed as offline gives Offline, anything else
                                // Fail.
                                bool isOffline = false;
                                if (this.BeContionnect(args.SerialNumber, ref isOffline))
                                {
                                    e.Result = InstallStatus.Sucess;
                                }
                                else if (isOffline)
                                {
                                    e.Result = InstallStatus.Offline;
                                }
                                else
                                {
                                    e.Result = InstallStatus.Fail;
                                }
                            }
                            else
                            {
                                LogManager.WriteLog(1501, ErrorSource.COMMON, "tianyizhushou+InstallDriverPage+InstallDeviceDriver.cs", msg);
                                e.Result = InstallStatus.Fail;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogManager.WriteLog(1501, ErrorSource.COMMON, "tianyizhushou+InstallDriverPage+InstallDeviceDriver.cs", exception.Message);
                e.Result = InstallStatus.Fail;
            }
        }

        public void ProgressChangedHandler(object sender, ProgressChangedEventArgs e)
        {
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps the 575 x 468 panel1 near the centre: at the designed size of 1000 x 555 it
            // lands at (500 - 290, 277 - 240) = (210, 37). panel1 is null until
            // InitializeComponent creates it.
            if (this.panel1 != null)
            {
                this.panel1.Location = new Point((base.Width / 2) - 290, (base.Height / 2) - 240);
            }
        }

        public void SetNowConectionDevice(DeviceEx device)
        {
            // Status 5 moves to 6; every other value becomes 7.
            if (SystemInfo.Status == 5)
            {
                SystemInfo.Status = 6;
            }
            else
            {
                SystemInfo.Status = 7;
            }
            // A null device starts no worker and returns to the welcome page at once.
            if (device != null)
            {
                this.m_NowDevice = device;
                // The device handed to BackWorker is what InstallDriverWorkHandler expects to find
                // in e.Argument's Args.
                this.m_InstallDriver = new BackWorker(device, new BackWorker.DoWorkHandler(this.InstallDriverWorkHandler), new BackWorker.ProgressChangedHandler(this.ProgressChangedHandler), new BackWorker.RunWorkerCompletedEventHandler(this.InstallCompletedEventHandler));
                this.m_InstallDriver.Start();
            }
            else
            {
                ((Frm_Main) base.ParentForm).GoToWelcomePage();
            }
        }

        /// <summary>
        /// Navigation happens at once. The worker stops at its next cancellation check, or ends on
        /// its own, and its completed handler then opens the welcome page again.
        /// </summary>
        private void uC_Goback_OnButtonClicked(object sender, EventArgs e)
        {
            SystemInfo.Status = 3;
            if (this.m_InstallDriver != null)
            {
                this.m_InstallDriver.Cancel();
                this.m_InstallDriver = null;
            }
            ((Frm_Main) base.ParentForm).GoToWelcomePage();
        }

        /// <summary>
        /// Looks up serialNumber in adb's device list, splitting each entry on '|' into serial and
        /// state. The first entry with a matching serial decides. A state of "offline", trimmed and
        /// in any case, sets isOffline and returns false; any other state returns true, e.g.
        /// "ABC|device" for serial "ABC". No match, or a null list, returns false and leaves
        /// isOffline as passed in.
        /// </summary>
        private bool BeContionnect(string serialNumber, ref bool isOffline)
        {
            string[] devices = BLLAdb.GetInstance().GetDevices();
            if (devices != null)
            {
                foreach (string device in devices)
                {
                    string[] fields = device.Split('|');
                    if (fields != null && fields.Length >= 2 && fields[0].Equals(serialNumber))
                    {
                        if (fields[1].Trim().ToLower().Equals("offline"))
                        {
                            isOffline = true;
                            return false;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Outcome of the worker; each value selects one page in InstallCompletedEventHandler.
        /// </summary>
        private enum InstallStatus
        {
            Sucess,
            Offline,
            Fail
        }
    }
}
