using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.prinenor.BririLin;
using Com.prinenor.WinForms.UserControls;
using Communication;
using TianyiBLL;
using Xunit;

namespace BririLin.Tests
{
    [Collection("phone")]
    public class ContentTests
    {
        readonly PhoneStandIn phone;

        public ContentTests(PhoneStandIn phone)
        {
            this.phone = phone;
            // the companion app installed and started, as the connect flow leaves it
            string info;
            // xUnit builds a new instance for each test, so this setup runs before every one of
            // them.
            BLLAdb adb = BLLAdb.GetInstance();
            adb.InstallToPhoneRAM(PhoneStandIn.Serial, Path.Combine(System.Windows.Forms.Application.StartupPath, "mobileAssistant.apk"), out info);
            adb.StartApp(PhoneStandIn.Serial, "com.wyq/com.ui.MobileAssistant", out info);
            adb.OpenPipe(PhoneStandIn.Serial, "10328", "5021", out info);
            CurrentDeviceDetailInfo.DeviceNumber = PhoneStandIn.Serial;
            // Each test starts with the device number and phone info set.
            CurrentDeviceDetailInfo.PhoneDetailInfo = CurrentDeviceDetailInfo.ShortConect.GetPhoneDetailInfo();
        }

        [Fact]
        public void Contacts_BothListsLoad_AndExportHoldsThemEvenWithoutPhoneOrEmail()
        {
            ContactDataHelper helper = new ContactDataHelper();
            List<Contact> book = helper.GetContactData(0);
            // List 0 holds all three contacts; list 1 holds only 王五.
            Assert.Equal(3, book.Count);
            Assert.Equal("王五", Assert.Single(helper.GetContactData(1)).name);

            string csv = Path.GetTempFileName();
            HColumnHeader[] headers = { new HColumnHeader { CHText = "" }, new HColumnHeader { CHText = "姓名" }, new HColumnHeader { CHText = "电话" }, new HColumnHeader { CHText = "邮件" } };
            // Columns 0 to 2 come out under the three named headers, and every line ends in a
            // comma.
            helper.ExportCSV(new[] { 0, 1, 2 }, headers, book, csv);
            // The export is written in GB2312, so it is read back the same way.
            string[] lines = File.ReadAllLines(csv, System.Text.Encoding.GetEncoding("gb2312"));
            Assert.Equal("姓名,电话,邮件,", lines[0]);
            Assert.Equal("张三,13800000001,zhangsan@example.com,", lines[1]);
            Assert.Equal("李四,13800000002,,", lines[2]);
            // A contact with no name still gets its line, starting with an empty field.
            Assert.Equal(",13800000003,,", lines[3]);
            File.Delete(csv);
        }

        [Fact]
        public void Music_PushListExportDelete_AndTheirErrors()
        {
            MusicDataHelper helper = new MusicDataHelper();
            string song = Path.Combine(Path.GetTempPath(), "song" + Path.GetRandomFileName() + ".mp3");
            File.WriteAllBytes(song, Enumerable.Range(0, 100000).Select(i => (byte)(i * 7)).ToArray());
            long total = 0;
            // The largest denominator reported must equal the file size, 100000 bytes.
            Assert.True(helper.PushMusic(song, p => total = System.Math.Max(total, p.denominator), () => false, () => { }));
            Assert.Equal(100000, total);

            // Listed by file name without extension, under /mnt/sdcard/Music/.
            Music pushed = helper.GetContactData().Single(m => m.title == Path.GetFileNameWithoutExtension(song));
            Assert.Equal("/mnt/sdcard/Music/" + Path.GetFileName(song), pushed.path);
            Assert.Equal(100000, pushed.size);

            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Assert.True(helper.ExportMusic(pushed.path, dir, p => { }));
            Assert.Equal(File.ReadAllBytes(song), File.ReadAllBytes(Path.Combine(dir, Path.GetFileName(song))));
            // a push the user cancelled does not cancel the next export
            string other = Path.Combine(dir, "other.mp3");
            File.WriteAllBytes(other, new byte[10]);
            // The cancel check returns true here, so this push fails.
            Assert.False(helper.PushMusic(other, p => { }, () => true, () => { }));
            // The export right after must still succeed.
            Assert.True(helper.ExportMusic(pushed.path, dir, pushed.size, p => { }));

            Assert.True(helper.DeleteMusic(new DeleteMusicInfo { id = pushed.id, path = pushed.path }));
            Assert.DoesNotContain(helper.GetContactData(), m => m.path == pushed.path);
            // a file that is gone: delete and export fail, and the export leaves no file behind
            Assert.False(helper.DeleteMusic(new DeleteMusicInfo { id = pushed.id, path = pushed.path }));
            File.Delete(Path.Combine(dir, Path.GetFileName(song)));
            Assert.False(helper.ExportMusic(pushed.path, dir, p => { }));
            Assert.False(File.Exists(Path.Combine(dir, Path.GetFileName(song))));
            Assert.False(helper.PushMusic(song + ".missing", p => { }, () => false, () => { }));
            // a delete or export that a disconnect cancelled ends quietly
            UC_Content_Music page = new UC_Content_Music();
            // Each handler gets arguments marked cancelled, with no result and no error.
            foreach (string completed in new[] { "DeleteMusicCompleted", "ExportMusicCompleted" })
            {
                typeof(UC_Content_Music).GetMethod(completed, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(page, new object[] { null, new System.ComponentModel.RunWorkerCompletedEventArgs(null, null, true) });
            }

            // no free space on the sdcard: the companion app refuses the upload
            string props = Path.Combine(phone.Folder, "device.properties");
            string saved = File.ReadAllText(props);
            try
            {
                File.AppendAllText(props, "sd_rom=50000\n");
                Assert.False(helper.UpLoadMusic(song, p => { }, () => false, () => { }));
                Assert.False(File.Exists(Path.Combine(phone.Folder, "sdcard", "Music", Path.GetFileName(song))));
            }
            finally
            {
                File.WriteAllText(props, saved);
            }
            // With the original properties back, the same upload succeeds.
            Assert.True(helper.UpLoadMusic(song, p => { }, () => false, () => { }));
            Assert.True(File.Exists(Path.Combine(phone.Folder, "sdcard", "Music", Path.GetFileName(song))));
        }

        static bool Finish(TaskWork task)
        {
            task.Start();
            // Waits for either end state; true only on Completed, false on Failed or on Pump's 30
            // second timeout.
            return ConnectionTests.Pump(() => task.TaskStatus == Common.Enmu.EnumTransferTaskStatus.Completed || task.TaskStatus == Common.Enmu.EnumTransferTaskStatus.Failed)
                && task.TaskStatus == Common.Enmu.EnumTransferTaskStatus.Completed;
        }

        [Fact]
        public void PhotoVideoBookUploads_LandOnTheirPages_AndAnEmptyPhotoFails()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string photo = Path.Combine(dir, "pic.png"), video = Path.Combine(dir, "clip.mp4"), book = Path.Combine(dir, "story.txt");
            new System.Drawing.Bitmap(8, 8).Save(photo);
            File.WriteAllBytes(video, new byte[300000]);
            File.WriteAllText(book, "once upon a time");

            UC_UploadPhoto photoTask = new UC_UploadPhoto(photo);
            Assert.True(Finish(photoTask));
            // the transfer list's "打开" on a finished upload shows its folder (explorer.exe, the stand-in here)
            photoTask.Open();
            Assert.True(Finish(new UC_UploadVideo(video)));
            Assert.True(Finish(new UC_UploadBook(book)));
            SortConnectPhone connect = CurrentDeviceDetailInfo.ShortConect;
            Assert.Contains(connect.GetFileList("photo"), f => f.path == "/mnt/sdcard/DCIM/pic.png");
            Assert.Contains(connect.GetFileList("video"), f => f.name == "clip.mp4" && f.size == 300000);
            Assert.Contains(connect.GetFileList("book"), f => f.path == "/mnt/sdcard/eBook/story.txt");

            // a photo exported back from the phone, as the full-screen view does
            string error = "";
            string back = Directory.CreateDirectory(Path.Combine(dir, "back")).FullName;
            Assert.True(connect.Clone().ExportFile(0, "pic.png", "/mnt/sdcard/DCIM/pic.png", back, ref error));
            Assert.Equal(File.ReadAllBytes(photo), File.ReadAllBytes(Path.Combine(back, "pic.png")));
            // a photo that cannot be fetched: the error shows, the progress goes
            using (Frm_Photo_FullScreen full = new Frm_Photo_FullScreen())
            {
                full.Show();
                full.SetImage("none.png", "/mnt/sdcard/DCIM/none.png");
                // A failed fetch shows the error label and hides the progress panel.
                Assert.True(ConnectionTests.Pump(() => full.Controls.Find("lb_error", true)[0].Visible));
                Assert.False(full.Controls.Find("panel_progress", true)[0].Visible);
            }

            // the photo page: a photo removed and listed again, then the page reloaded
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                UC_PhotoViewContainer photos = new UC_PhotoViewContainer();
                form.Controls.Add(photos);
                form.Show();
                var list = new Dictionary<string, List<pictureItemInfo>> { { "DCIM", new List<pictureItemInfo> { new pictureItemInfo { path = "/mnt/sdcard/DCIM/pic.png", name = "pic.png" } } } };
                photos.AddPhotos(list);
                UC_PhotoView section = (UC_PhotoView)photos.Controls[0];
                photos.RemovePhoto((UC_PhotoPanel)section.layout_main.Controls[0]);
                // Listed again after removal; the new section is taken so Reset is checked on it.
                photos.AddPhotos(list);
                section = (UC_PhotoView)photos.Controls[0];
                photos.Reset();
                // Reset disposes the sections it holds.
                Assert.True(section.IsDisposed);
            }

            // a paused upload holds where it is and ends once continued
            File.WriteAllBytes(book, new byte[64 << 20]);
            UC_UploadBook paused = new UC_UploadBook(book);
            paused.Start();
            paused.Pause();
            System.Threading.Thread.Sleep(300);
            int held = paused.Progress;
            System.Threading.Thread.Sleep(1000);
            // Progress must not move for a second while paused.
            Assert.Equal(held, paused.Progress);
            Assert.True(held < 100, "held at " + held);
            paused.Continue();
            Assert.True(ConnectionTests.Pump(() => paused.TaskStatus == Common.Enmu.EnumTransferTaskStatus.Completed));
            // After Continue the whole file lands on the phone.
            Assert.Equal(64 << 20, new FileInfo(Path.Combine(phone.Folder, "sdcard", "eBook", "story.txt")).Length);

            File.WriteAllBytes(photo, new byte[0]);
            UC_UploadPhoto empty = new UC_UploadPhoto(photo);
            // An empty photo file fails with this message.
            Assert.False(Finish(empty));
            Assert.Equal("添加失败，照片内容为空。", empty.TaskMsg);
        }
    }
}
