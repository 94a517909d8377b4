using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdbAdapter;
using Com.prinenor.BririLin;
using Communication;
using Entity;
using TianyiBLL;
using Xunit;

namespace BririLin.Tests
{
    [Collection("phone")]
    public class ConnectionTests
    {
        readonly PhoneStandIn phone;

        public ConnectionTests(PhoneStandIn phone)
        {
            this.phone = phone;
        }

        /// <summary>Runs the UI thread's messages until the condition holds.</summary>
        internal static bool Pump(Func<bool> done, int timeoutMs = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < timeoutMs)
            {
                // DoEvents pumps only the calling thread's messages, so this must run on the UI
                // thread.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more, so a condition met during the last sleep still counts.
            return done();
        }

        [Fact]
        public void CheckStartPhoneAPK_InstallsMissingApp_ThenReadsPhoneInfo_AndLongConnectionReportsPhoneClosing()
        {
            // With the package removed, the first check has to install it.
            File.Delete(Path.Combine(phone.Folder, "packages", "com.wyq"));
            using (Frm_Main main = new Frm_Main())
            {
                string info;
                // The first call installs the app and still returns false; only the second, with
                // the app present, reads the phone info.
                Assert.False(main.CheckStartPhoneAPK(PhoneStandIn.Serial, m => { }, out info));
                Assert.True(File.Exists(Path.Combine(phone.Folder, "packages", "com.wyq")));

                Assert.True(main.CheckStartPhoneAPK(PhoneStandIn.Serial, m => { }, out info));
                Assert.Equal("Stub Phone", CurrentDeviceDetailInfo.PhoneDetailInfo.Brand);
                Assert.Equal("2.6.0", CurrentDeviceDetailInfo.PhoneDetailInfo.appVersionName);
            }

            // The pipe is opened before the long connection connects.
            Assert.True(BLLAdb.GetInstance().OpenPipe(PhoneStandIn.Serial, "10329", "5022", out string pipe));
            LongConnectPhone longConnect = new LongConnectPhone();
            ManualResetEvent lost = new ManualResetEvent(false);
            longConnect.DisconectEvent += (s, e) => lost.Set();
            Assert.True(longConnect.ConnectPhone());
            // No disconnect while the app runs.
            Assert.False(lost.WaitOne(1500));
            // Killing the app must raise the disconnect, after which connecting again fails.
            AdbHelper.GetInstance().KillApp(PhoneStandIn.Serial, "com.wyq");
            Assert.True(lost.WaitOne(5000));
            Assert.False(longConnect.ConnectPhone());
        }

        [Fact]
        public void ConnectThenDisconnect_ThroughTheMainWindow()
        {
            StartupFiles.Ensure();
            using (Frm_Main main = new Frm_Main())
            {
                main.Show();
                // Private fields are reached by reflection, so renaming them breaks this test only
                // when it runs.
                FieldInfo current = typeof(Frm_Main).GetField("current_content_panel", BindingFlags.NonPublic | BindingFlags.Instance);
                object home = typeof(Frm_Main).GetField("uC_Content_Home", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                object welcome = typeof(Frm_Main).GetField("uC_Content_Welcome", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                // the background process (its stand-in) starts, so no error box
                Assert.False(Pump(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "错误提示"), 3000), "error box at start");

                main.ConnectDevict(new DeviceEx { SerialNumber = PhoneStandIn.Serial, Available = true, IsValid = true });
                // The whole connect flow gets up to 60 seconds.
                Assert.True(Pump(() => current.GetValue(main) == home, 60000), "home page shown");
                Assert.Equal(PhoneStandIn.Serial, CurrentDeviceDetailInfo.DeviceNumber);
                Assert.Equal("Stub", CurrentDeviceDetailInfo.PhoneDetailInfo.manifacture);
                // The companion app is running once connected.
                Assert.True(File.Exists(Path.Combine(phone.Folder, "running", "com.wyq")));

                main.AsynDisConnectDevice();
                Assert.True(Pump(() => current.GetValue(main) == welcome), "welcome page shown");
                Assert.Null(CurrentDeviceDetailInfo.DeviceNumber);
                // the companion app was told to quit
                Assert.False(File.Exists(Path.Combine(phone.Folder, "running", "com.wyq")));
            }
        }

        [Fact]
        public void FindDebugIsOn_ChoosesThePageByWhatAdbLists()
        {
            StartupFiles.Ensure();
            using (Frm_Main main = new Frm_Main())
            {
                main.Show();
                Func<string, object> field = name => typeof(Frm_Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                object welcome = field("uC_Content_Welcome");
                MethodInfo find = welcome.GetType().GetMethod("FindDebugIsOn", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo searching = welcome.GetType().GetField("_boolConnect", BindingFlags.NonPublic | BindingFlags.Instance);
                Func<DeviceEx, Thread> search = device =>
                {
                    searching.SetValue(welcome, true);
                    // FindDebugIsOn takes one argument, an array of false and the device, hence
                    // the nested array; it runs on its own thread so the UI thread stays free to
                    // pump.
                    Thread thread = new Thread(() => find.Invoke(welcome, new object[] { new object[] { false, device } }));
                    thread.Start();
                    return thread;
                };

                // not listed by adb: the driver page, which finds no driver here and goes on to the unknown-device
                // page; or the USB-debugging tip when the phone was seen on USB
                Thread t = search(new DeviceEx { SerialNumber = "NOT-LISTED", Available = false });
                // The search must end before the page is checked.
                Pump(() => !t.IsAlive);
                Assert.True(Pump(() => field("current_content_panel") == field("uC_UpLoadDevice")), "unknown-device page shown");
                t = search(new DeviceEx { SerialNumber = "NOT-LISTED", Available = true });
                Pump(() => !t.IsAlive);
                Assert.Same(field("uC_UsbDubugPage"), field("current_content_panel"));

                // going back from the driver page: its worker ends, and the welcome page stays
                main.GoToInstallDevices(new DeviceEx { SerialNumber = "NOT-LISTED", Available = false });
                object install = field("uC_InstallPage");
                // The handler is called with a null sender.
                install.GetType().GetMethod("uC_Goback_OnButtonClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(install, new object[] { null, EventArgs.Empty });
                // Pump must time out here: any page change within 3 seconds fails, and the message
                // names the page.
                Assert.False(Pump(() => field("current_content_panel") != welcome, 3000), "left the welcome page for " + ((Control)field("current_content_panel")).Name);

                // listed offline: the offline dialog
                string props = Path.Combine(phone.Folder, "device.properties");
                string saved = File.ReadAllText(props);
                try
                {
                    File.WriteAllText(props, saved.Replace("state=device", "state=offline"));
                    // the dialog is modal on the UI thread: a timer inside its loop sees it and closes it
                    bool shown = false;
                    System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 200 };
                    close.Tick += (s, e) => { if (ConnTipForm.Instance.Visible) { shown = true; ConnTipForm.Instance.CloseFrom(); } };
                    close.Start();
                    // The search thread waits on the dialog, so the Pump below keeps the UI thread
                    // and the timer running.
                    t = search(new DeviceEx { SerialNumber = PhoneStandIn.Serial });
                    Pump(() => !t.IsAlive);
                    close.Dispose();
                    Assert.True(shown, "offline dialog shown");
                }
                finally
                {
                    // The device is put back online for the steps below and for other tests.
                    File.WriteAllText(props, saved);
                }

                // listed and online: connecting
                t = search(new DeviceEx { SerialNumber = PhoneStandIn.Serial });
                Pump(() => !t.IsAlive);
                Assert.Same(field("uC_LoadPage"), field("current_content_panel"));
                Assert.True(Pump(() => field("current_content_panel") == field("uC_Content_Home"), 60000), "home page shown");
                // Ends on the welcome page so no device stays connected for the next test.
                main.AsynDisConnectDevice();
                Pump(() => field("current_content_panel") == welcome);
            }
        }

        [Fact]
        public void CloseChoice_IsSavedAndReadByTheNextWindow()
        {
            StartupFiles.Ensure();
            Func<Frm_Main, string> motion = m => (string)typeof(Frm_Main).GetField("m_ColoseMotion", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);
            using (Frm_Main main = new Frm_Main())
            {
                // These handlers take no arguments, hence null.
                typeof(Frm_Main).GetMethod("CloseChoice_CheckExit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Assert.Equal("close", motion(main));
            }
            // The choice must reach the config file, which the next window reads when it is made.
            AutoUpdate.XmlController saved = new AutoUpdate.XmlController();
            Assert.True(saved.Load(StartupFiles.Config("XMLSYSConfig.cfg"), true));
            Assert.Equal("close", saved.GetInnerText("root/RememberCloseChoice", ""));
            using (Frm_Main next = new Frm_Main())
            {
                Assert.Equal("close", motion(next));
                typeof(Frm_Main).GetMethod("CloseChoice_CheckMinimize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(next, null);
                // The minimize choice replaces it.
                Assert.Equal("min", motion(next));
            }
        }
    }
}
