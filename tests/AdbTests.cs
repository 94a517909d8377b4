using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using AdbAdapter;
using Xunit;

namespace BririLin.Tests
{
    /// <summary>Starts the phone stand-in's adb server on a fresh phone folder, and stops it at the end.</summary>
    public class PhoneStandIn : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "phone-" + Path.GetRandomFileName());
        public const string Serial = "STUB0123456789";

        public PhoneStandIn()
        {
            StartupFiles.Ensure();
            // Set before the server is restarted below; a process already running keeps the
            // environment it started with.
            Environment.SetEnvironmentVariable("ADB_STUB_PHONE", Folder);
            // Closing first makes sure the server started next is a new one that sees this folder.
            AdbHelper.GetInstance().Close();
            Thread.Sleep(500);
            AdbHelper.GetInstance().AdbServerStart();
        }

        public void Dispose()
        {
            AdbHelper.GetInstance().Close();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Ignores all progress and never reports a cancel, so every transfer it watches runs to the
    /// end.
    /// </summary>
    class Monitor : ISyncProgressMonitor
    {
        public void start(long totalWork) { }
        public void stop() { }
        public bool isCanceled() { return false; }
        public void startSubTask(string name) { }
        public void advance(long work) { }
        public void Paused() { }
    }

    /// <summary>Starts the web stand-in (web-stub.exe) on a fresh site folder, and stops it at the end.</summary>
    public class WebStandIn : IDisposable
    {
        public readonly string Site = Path.Combine(Path.GetTempPath(), "site-" + Path.GetRandomFileName());
        readonly System.Diagnostics.Process process;

        public WebStandIn()
        {
            StartupFiles.Ensure();
            // UseShellExecute must be false for standard output to be redirected.
            var start = new System.Diagnostics.ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "web-stub.exe")) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["WEB_STUB_SITE"] = Site;
            process = System.Diagnostics.Process.Start(start);
            // Blocks until the process writes its first line, so the tests wait until it is ready;
            // if it exits first, ReadLine returns null and the constructor goes on.
            process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// Empty until a report file has been written.
        /// </summary>
        public string Reports { get { string f = Path.Combine(Site, "reports.log"); return File.Exists(f) ? File.ReadAllText(f) : ""; } }

        public void Dispose()
        {
            process.Kill();
            Directory.Delete(Site, true);
        }
    }

    /// <summary>
    /// Both fixtures are made once and shared by every class in the "phone" collection, which xUnit
    /// runs one class at a time.
    /// </summary>
    [CollectionDefinition("phone")]
    public class PhoneCollection : ICollectionFixture<PhoneStandIn>, ICollectionFixture<WebStandIn> { }

    [Collection("phone")]
    public class AdbTests
    {
        readonly PhoneStandIn phone;
        readonly AdbHelper adb = AdbHelper.GetInstance();

        public AdbTests(PhoneStandIn phone)
        {
            this.phone = phone;
        }

        [Fact]
        public void GetDevices_ListsSerialAndState()
        {
            // Exactly one device, given as serial and state joined by a bar.
            Assert.Equal(new[] { PhoneStandIn.Serial + "|device" }, adb.GetDevices());
        }

        [Fact]
        public void AppIsExist_FindsInstalledPackageOnly()
        {
            Assert.True(adb.AppIsExist(PhoneStandIn.Serial, "com.android.settings"));
            Assert.False(adb.AppIsExist(PhoneStandIn.Serial, "com.example.none"));

            // a phone with many apps: the list is longer than a pipe holds
            string[] many = Enumerable.Range(0, 2500).Select(i => Path.Combine(phone.Folder, "packages", "com.example.many" + i)).ToArray();
            foreach (string file in many) File.WriteAllText(file, "");
            try
            {
                // Every installed name here is this text followed by a number; the check must
                // still come back true with the whole long list to read.
                Assert.True(adb.AppIsExist(PhoneStandIn.Serial, "com.example.many"));
            }
            finally
            {
                // The folder is shared by every test in the collection, so the extra packages go
                // even when the assert fails.
                foreach (string file in many) File.Delete(file);
            }
        }

        [Fact]
        public void InstallThenUninstall()
        {
            string apk = Path.Combine(phone.Folder, "test.apk");
            // The installed package name comes from the package= line.
            File.WriteAllText(apk, "package=com.example.test\nversionName=1.0\n");
            Assert.True(adb.InstallDemon(PhoneStandIn.Serial, apk));
            Assert.True(adb.AppIsExist(PhoneStandIn.Serial, "com.example.test"));
            // A second install of the same package fails, and the reason is read from the last
            // error code straight after.
            Assert.False(adb.InstallDemon(PhoneStandIn.Serial, apk));
            Assert.Contains("INSTALL_FAILED_ALREADY_EXISTS", adb.GetErrorDesc(adb.GetLastErrorCode()));
            Assert.True(adb.Uninstall(PhoneStandIn.Serial, "com.example.test"));
            Assert.False(adb.AppIsExist(PhoneStandIn.Serial, "com.example.test"));
        }

        [Fact]
        public void OpenPipe_FailsForUnknownDevice()
        {
            Assert.True(adb.OpenPipe(PhoneStandIn.Serial, "tcp:10399", "tcp:5021"));
            Assert.False(adb.OpenPipe("NOSUCHPHONE", "tcp:10399", "tcp:5021"));
        }

        [Fact]
        public void PushThenPull_GivesSameBytes()
        {
            // A repeat length of 251 divides no power of two, so bytes landing at a wrong offset
            // change what is compared.
            byte[] data = Enumerable.Range(0, 200000).Select(i => (byte)(i % 251)).ToArray();
            string local = Path.Combine(phone.Folder, "song.mp3");
            File.WriteAllBytes(local, data);
            var sync = new SyncService(PhoneStandIn.Serial);
            Assert.True(sync.openSync());
            Assert.True(sync.doPushFile(local, "/mnt/sdcard/Music/song.mp3", new Monitor()));
            sync.close();

            string back = Path.Combine(phone.Folder, "back.mp3");
            sync = new SyncService(PhoneStandIn.Serial);
            Assert.True(sync.openSync());
            Assert.True(sync.doPullFile("/mnt/sdcard/Music/song.mp3", back, new Monitor()));
            sync.close();
            Assert.Equal(data, File.ReadAllBytes(back));
        }

        [Fact]
        public void PullOfMissingFile_Fails()
        {
            string local = Path.Combine(phone.Folder, "none.mp3");
            var sync = new SyncService(PhoneStandIn.Serial);
            Assert.True(sync.openSync());
            Assert.False(sync.doPullFile("/mnt/sdcard/Music/none.mp3", local, new Monitor()));
            sync.close();
            // A failed pull leaves no partial file behind.
            Assert.False(File.Exists(local));
        }

        [Fact]
        public void GetScreen_ReadsThePhonesPicture()
        {
            var screen = new ScreenSync();
            Assert.True(screen.SetDevice(PhoneStandIn.Serial));
            using (var expected = new Bitmap(Path.Combine(phone.Folder, "screen.png")))
            {
                // Three frames in a row check that one ScreenSync can read again after the first
                // picture.
                for (int frame = 0; frame < 3; frame++)
                {
                    var image = (Bitmap)screen.GetScreen();
                    Assert.NotNull(image);
                    Assert.Equal(expected.Size, image.Size);
                    // Masking with 0xFFFFFF compares colour only: 0xFF336699 becomes 0x336699.
                    Assert.Equal(expected.GetPixel(100, 100).ToArgb() & 0xFFFFFF, image.GetPixel(100, 100).ToArgb() & 0xFFFFFF);
                }
            }
        }

        [Fact]
        public void HomePreview_RefreshDrawsTheNewScreen()
        {
            string file = Path.Combine(phone.Folder, "screen.png");
            byte[] saved = File.ReadAllBytes(file);
            using (var form = new System.Windows.Forms.Form())
            {
                var panel = new Com.prinenor.WinForms.UserControls.PhoneShowPanel();
                form.Controls.Add(panel);
                form.Show();
                var preview = (Com.prinenor.WinForms.UserControls.PhoneShowControl)panel.Controls.Find("pscPhone", true)[0];
                int drawn = 0;
                // Records the colour at (5, 5) of the painted image; 0 means no image, so a black
                // pixel there reads the same as none.
                preview.Paint += (s, e) => drawn = preview.PhoneScreenImg == null ? 0 : ((Bitmap)preview.PhoneScreenImg).GetPixel(5, 5).ToArgb() & 0xFFFFFF;
                panel.SerialNUM = PhoneStandIn.Serial;
                Assert.True(ConnectionTests.Pump(() => drawn != 0), "first frame drawn");
                try
                {
                    // Built from the saved bytes, not the file, so the file is not held open while
                    // it is overwritten; after Clear the pixel reads 0xFF0000.
                    using (var red = new Bitmap(Image.FromStream(new MemoryStream(saved))))
                    {
                        using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
                        red.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    ControlsTests.Click(panel.Controls.Find("BtRefesh", true)[0]);
                    Assert.True(ConnectionTests.Pump(() => drawn == 0xFF0000, 10000), "new frame drawn");
                }
                finally
                {
                    // Puts the original picture back for the other tests on this phone folder.
                    File.WriteAllBytes(file, saved);
                }
            }
        }
    }
}

namespace BririLin.Tests
{
    public class RawImageTests
    {
        [Fact]
        public void ReadHeader_Version16HasSizeWidthHeight()
        {
            // Three ints as BitConverter lays them out: size 480*800*2 = 768000, width 480, height
            // 800.
            byte[] header = new[] { 480 * 800 * 2, 480, 800 }.SelectMany(BitConverter.GetBytes).ToArray();
            var image = new RawImage();
            Assert.True(image.readHeader(16, header));
            Assert.Equal(16, image.bpp);
            Assert.Equal(480 * 800 * 2, image.size);
            Assert.Equal(480, image.width);
            Assert.Equal(800, image.height);
        }

        [Fact]
        public void ReverseBytes_ReversesTheBytesOfAnyValue()
        {
            // 0x80000001 is beyond int's range, hence unchecked; bytes 80 00 00 01 reversed give
            // 01 00 00 80.
            Assert.Equal(0x01000080, ScreenSyncUtility.ReverseBytes(unchecked((int)0x80000001)));
        }

        [Fact]
        public void Devices_EqualAsEqualsSays_FindEachOtherInASet()
        {
            var set = new System.Collections.Generic.HashSet<Device> { new Device { Vid = "18D1", SerialNumber = "S1", Product = "Phone" } };
            // Differs only in Product and is still found, so Device equality and hash code must
            // leave Product out.
            Assert.Contains(new Device { Vid = "18D1", SerialNumber = "S1", Product = "Phone 2" }, set);
        }
    }
}
