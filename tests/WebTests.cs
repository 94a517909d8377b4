using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AutoUpdate;
using Com.prinenor.WinForms.UserControls;
using Entity;
using TianyiBLL;
using TianyiBLL.WelCome;
using Xunit;

namespace BririLin.Tests
{
    /// <summary>
    /// Shares the phone fixture with DeviceListTests and never runs alongside it.
    /// </summary>
    [Collection("phone")]
    public class WebTests
    {
        readonly WebStandIn web;
        readonly PhoneStandIn phone;

        public WebTests(PhoneStandIn phone, WebStandIn web)
        {
            this.phone = phone;
            this.web = web;
        }

        /// <summary>
        /// Throws NullReferenceException for an unknown field name and InvalidCastException for a
        /// wrong T.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The message is cleared first so the wait ends only on a new message or on the login
        /// hiding. A successful login therefore returns "".
        /// </summary>
        static string TryLogin(UC_Login login, string name, string password)
        {
            Field<ComboBox>(login, "lb_username").Text = name;
            Field<TextBox>(login, "lb_pass").Text = password;
            Label message = Field<Label>(login, "lb_msg");
            message.Text = "";
            typeof(UC_Login).GetMethod("Login", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null);
            ConnectionTests.Pump(() => message.Text != "" || !login.Visible);
            return message.Text;
        }

        [Fact]
        public void Login_RightAccountIsSavedAndReported_WrongOrEmptyRefused()
        {
            StartupFiles.Ensure();
            // No saved logins from an earlier run, so the password and auto sign-in checks start
            // from nothing.
            File.Delete(Path.Combine(TianyiDAL.LocalStore.DataFolder, "LoginInfo.xml"));
            using (Form form = new Form())
            {
                UC_Login login = new UC_Login();
                form.Controls.Add(login);
                form.Show();
                LoginEventArgs loggedIn = null;
                login.OnLoginLogout += (s, e) => loggedIn = e;

                // A name of only whitespace counts as empty.
                Assert.Equal("请输入用户名。", TryLogin(login, " ", "x"));
                Assert.Equal("登录失败，用户名或密码错误。", TryLogin(login, "test", "wrong"));
                // Refused attempts must not raise OnLoginLogout.
                Assert.Null(loggedIn);

                // signed in without saving the password: none is kept
                TryLogin(login, "test", "123456");
                Assert.Equal("", new BLLLoginInfo().GetLoginInfoByName("test").PassWord);
                // A successful login hides the control. It is shown again and the test waits for
                // the saved names to reload into the combo box.
                login.Show();
                ConnectionTests.Pump(() => Field<ComboBox>(login, "lb_username").Items.Count > 0);

                // With checkBox1 checked, the password and AutoLogin are kept, as asserted after
                // the form closes.
                Field<CheckBox>(login, "checkBox1").Checked = true;
                TryLogin(login, "test", "123456");
                Assert.Equal("10001", loggedIn.UserID);
                Assert.Equal("test", loggedIn.UserName);
                Assert.False(login.Visible);
            }
            Entity.WelCome.LoginInfo saved = new BLLLoginInfo().GetLoginInfoByName("test");
            Assert.Equal("10001", saved.UserID);
            Assert.True(saved.AutoLogin);
            Assert.Equal("123456", saved.PassWord);
            Assert.Equal("test", new BLLLoginInfo().GetLoginInfo().Tables[0].Rows[0]["LoginName"]);
            // logout as the main window does it: "2" for the user who is signed in
            Assert.Equal("2", Common.LoginHelper.LoginOut(Common.Config.GetObj.UrlLogOff));
            // Cleared so that later tests start signed out.
            Common.SystemInfo.LoginInfo = "";
            // no auto sign-in left behind: the next main window would sign in and may show the scan face on connect
            File.Delete(Path.Combine(TianyiDAL.LocalStore.DataFolder, "LoginInfo.xml"));
        }

        [Fact]
        public void ScanSettings_FaceChoice_RepairRecord_AndBlacklistRemoval()
        {
            ScanManager.Instance.BeginScanInfoGet("10001");
            // 60 * 24 * 7 = 10080 minutes, one week.
            Assert.Equal(60 * 24 * 7, ScanManager.Instance.GetScanInterval());
            Assert.Equal("2", ScanManager.Instance.GetScanIsValid("Stub Phone").operateStep[1].stepNum);

            // a phone repaired within the interval keeps the old face; an older record gives the scan face
            using (Com.prinenor.BririLin.Frm_Main main = new Com.prinenor.BririLin.Frm_Main())
            {
                MethodInfo choose = typeof(Com.prinenor.BririLin.Frm_Main).GetMethod("DoChangeFace", BindingFlags.NonPublic | BindingFlags.Instance);
                ScanInfo scan = ScanManager.Instance.GetScanIsValid("Stub Phone");
                // 2 hours is inside the week, so the old face stays. 8 days is outside it, so the
                // scan face is chosen. Null info and scan give no new face.
                choose.Invoke(main, new object[] { new ScanPhoneInfo { InstallTime = DateTime.Now.AddHours(-2) }, scan });
                Assert.False(Field<bool>(main, "m_bNewFace"));
                choose.Invoke(main, new object[] { new ScanPhoneInfo { InstallTime = DateTime.Now.AddDays(-8) }, scan });
                Assert.True(Field<bool>(main, "m_bNewFace"));
                choose.Invoke(main, new object[] { null, null });
                Assert.False(Field<bool>(main, "m_bNewFace"));
            }

            BLLUpAppManager manager = new BLLUpAppManager();
            // S1 is 1 day old and S2 is 30 days old. DeletePhoneScanInfo must drop S2 and keep S1.
            manager.SaveScanPhoneInfo(new ScanPhoneInfo { SerialNum = "S1", Brand = "B", Imei = "I", Imis = "M", InstallTime = DateTime.Now.AddDays(-1) });
            manager.SaveScanPhoneInfo(new ScanPhoneInfo { SerialNum = "S2", Brand = "B", Imei = "I", Imis = "M", InstallTime = DateTime.Now.AddDays(-30) });
            manager.DeletePhoneScanInfo();
            // Only dates are compared, so the precision of the stored time of day does not matter.
            Assert.Equal(DateTime.Now.AddDays(-1).Date, manager.GetScanPhoneInfoByCondition("S1", "B", "I").InstallTime.Date);
            Assert.Null(manager.GetScanPhoneInfoByCondition("S2", "B", "I"));

            // the blacklisted app on the phone is found, removed and reported
            File.WriteAllText(Path.Combine(phone.Folder, "packages", "com.example.adware"), "package=com.example.adware\n");
            Common.SystemInfo.LoginInfo = "isValidLogin=1&userid=10001";
            CurrentDeviceDetailInfo.DeviceNumber = PhoneStandIn.Serial;
            manager.ScanExistenceBlackList();
            CacheAppBlackList found = Assert.Single(manager.GetCleanAppInfos());
            AppBlackUpList removed = BLLPhoneScanHelper.DeleteApp(found.packageName, "10001");
            Assert.False(File.Exists(Path.Combine(phone.Folder, "packages", "com.example.adware")));
            BLLPhoneScanHelper.BlackUpInfo(new System.Collections.Generic.List<AppBlackUpList> { removed });
            Assert.Contains("/blackup?userid=10001&packageName=com.example.adware", web.Reports);
            // The package is already gone, so a second delete yields null.
            Assert.Null(BLLPhoneScanHelper.DeleteApp(found.packageName, "10001"));

            // a repair that ends while the phone's details are unknown
            Com.prinenor.BririLin.UC_ContentScanMain repair = new Com.prinenor.BririLin.UC_ContentScanMain();
            repair.SetContentValue(PhoneStandIn.Serial, null, null);
            // Must complete with null phone details without throwing.
            repair.BtnRestorekComplete();
            Common.SystemInfo.LoginInfo = "";
        }

        [Fact]
        public void AutoUpdate_ReplacesTheListedFile_AndSavesTheNewList()
        {
            // A fresh folder with its own copy of AutoUpdate.exe and Config, so the update runs
            // away from the test output.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "app-" + Path.GetRandomFileName())).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoUpdate.exe"), Path.Combine(dir, "AutoUpdate.exe"));
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            File.WriteAllText(Path.Combine(dir, "data.txt"), "old");
            // The local list says 1.0 and the served one 2.0; that difference is what triggers the
            // update of data.txt.
            string list = "<AutoUpdater><Url>http://127.0.0.1:8090/update</Url><MainAppExe>AutoUpdate.exe</MainAppExe><Application><Version>{0}</Version><KillApps /><StartApps /></Application>"
                + "<Files><File Ver=\"{0}\" Name=\"data.txt\" DestDir=\"\" /></Files></AutoUpdater>";
            XmlController local = new XmlController();
            local.Load(string.Format(list, "1.0"), false);
            local.SaveDoc(Path.Combine(dir, "Config", "UpdateList.cfg"));
            File.WriteAllText(Path.Combine(web.Site, "update", "UpdateList.xml"), string.Format(list, "2.0"));
            File.WriteAllText(Path.Combine(web.Site, "update", "data.txt"), "new");
            try
            {
                Process update = Process.Start(new ProcessStartInfo(Path.Combine(dir, "AutoUpdate.exe")) { UseShellExecute = false, WorkingDirectory = dir });
                Assert.True(update.WaitForExit(30000));
                Assert.Equal(0, update.ExitCode);
                Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "data.txt")));
                XmlController saved = new XmlController();
                Assert.True(saved.Load(Path.Combine(dir, "Config", "UpdateList.cfg"), true));
                Assert.Equal("2.0", saved.GetInnerText("AutoUpdater/Application/Version", ""));
            }
            finally
            {
                File.WriteAllText(Path.Combine(web.Site, "update", "UpdateList.xml"), string.Format(list, "2.6.0.0"));
            }
        }

        [Fact]
        public void DownloadTask_InstallsTheAppAndCallsBack_OrFailsWithItsError()
        {
            StartupFiles.Ensure();
            CurrentDeviceDetailInfo.DeviceNumber = PhoneStandIn.Serial;
            CurrentDeviceDetailInfo.PhoneDetailInfo = new Communication.PhoneInfo { Brand = "Stub Phone", IMSI = "460030000000001", IMEI = "860000000000001" };
            // Removed first, so that the install can be seen.
            File.Delete(Path.Combine(phone.Folder, "packages", "com.example.weather"));
            Func<string, Com.prinenor.BririLin.TaskWork> task = appId =>
            {
                string query = "AppId=" + appId + "&appName=Weather&packageName=com.example.weather";
                AppDownLoadDetail detail = new AppDownLoadDetail { downloadUrl = "http://127.0.0.1:8090/download?" + query, callBackUrl = "http://127.0.0.1:8090/callback?" + query };
                var download = new Com.prinenor.BririLin.UC_DownloadTask<AppDownLoadDetail>(detail, appId, "10001", "com.example.weather", "Weather", 0,
                    DownLoadNote.InstallSource.应用市场, path => { }, detail.callBackUrl);
                download.Start();
                // The wait ends on either final state.
                ConnectionTests.Pump(() => download.TaskStatus == Common.Enmu.EnumTransferTaskStatus.任务完成 || download.TaskStatus == Common.Enmu.EnumTransferTaskStatus.任务失败);
                return download;
            };

            Com.prinenor.BririLin.TaskWork installed = task("1002");
            Assert.Equal(Common.Enmu.EnumTransferTaskStatus.任务完成, installed.TaskStatus);
            Assert.True(File.Exists(Path.Combine(phone.Folder, "packages", "com.example.weather")));
            // On success the callback gets Status=0 appended to the query.
            Assert.Contains("/callback?AppId=1002&appName=Weather&packageName=com.example.weather&Status=0", web.Reports);

            // every listener hears of the install
            int told = 0;
            var done = (Com.prinenor.BririLin.UC_DownloadTask<AppDownLoadDetail>)installed;
            done.upAppEvent += (s, e) => Interlocked.Increment(ref told);
            done.upAppEvent += (s, e) => Interlocked.Increment(ref told);
            // Raising completion again must reach both handlers, so told ends at 2.
            typeof(Com.prinenor.BririLin.UC_DownloadTask<AppDownLoadDetail>).GetMethod("x_FinishDataReceive", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(done, new object[] { null, new System.ComponentModel.RunWorkerCompletedEventArgs(null, null, false) });
            Assert.True(ConnectionTests.Pump(() => told == 2));

            Com.prinenor.BririLin.TaskWork missing = task("9999");
            Assert.Equal(Common.Enmu.EnumTransferTaskStatus.任务失败, missing.TaskStatus);
            // A failure must set TaskMsg as well as TaskStatus.
            Assert.StartsWith("下载失败", missing.TaskMsg);
        }
    }
}
