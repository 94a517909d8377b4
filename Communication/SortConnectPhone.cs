using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Communication
{
    /// <summary>
    /// 短连接：每次调用连一次手机精灵（本机 10328 → 手机 5021），发一个请求，读一个应答
    /// </summary>
    public class SortConnectPhone : ConnectPhone
    {
        public const int Port = 10328;

        /// <summary>上传文件的进度</summary>
        public event EventHandler<UpFileEventArgs> UpFileEvent;
        /// <summary>导出文件的进度</summary>
        public event EventHandler<ExportFileEventArgs> ExportEvent;

        public SortConnectPhone() : base(Port)
        {
        }

        /// <summary>
        /// 另一个连接对象（各上传任务用自己的事件）
        /// </summary>
        public SortConnectPhone Clone()
        {
            // Only the port is copied. The new object has no event handlers, so each upload
            // attaches its own.
            return new SortConnectPhone { m_Port = m_Port };
        }

        /// <summary>
        /// 手机信息；失败时返回 null
        /// </summary>
        public PhoneInfo GetPhoneDetailInfo()
        {
            string error;
            JObject answer = Request(new JObject { ["cmd"] = "PhoneInfo" }, out error);
            // A reply without "data" throws here, outside Request's catch, so the exception
            // reaches the caller. The error text is discarded.
            return answer == null ? null : answer["data"].ToObject<PhoneInfo>();
        }

        /// <summary>
        /// 精灵操作：1 打开 FTP 服务，2 退出精灵
        /// </summary>
        public bool AppOper(int op, out string info)
        {
            // On failure info holds the error. On success it holds the phone's "info" text.
            JObject answer = Request(new JObject { ["cmd"] = "AppOper", ["op"] = op }, out info);
            if (answer != null)
            {
                info = (string)answer["info"];
            }
            return answer != null;
        }

        private List<T> GetList<T>(JObject request)
        {
            string error;
            JObject answer = Request(request, out error);
            // null means the request failed. An empty list means the phone has none.
            return answer == null ? null : answer["data"].ToObject<List<T>>();
        }

        /// <summary>
        /// 联系人：type 0 手机通讯录，1 UIM 卡通讯录
        /// </summary>
        public List<Contact> GetContactList(int type)
        {
            return GetList<Contact>(new JObject { ["cmd"] = "ContactList", ["type"] = type });
        }

        public List<Music> GetMusicList()
        {
            return GetList<Music>(new JObject { ["cmd"] = "MusicList" });
        }

        /// <summary>
        /// 手机上的文件：kind 为 photo、video 或 book
        /// </summary>
        public List<PhoneFile> GetFileList(string kind)
        {
            return GetList<PhoneFile>(new JObject { ["cmd"] = "FileList", ["kind"] = kind });
        }

        /// <summary>
        /// 把已传到手机上的音乐文件加入音乐库
        /// </summary>
        public bool AddMusic(string phonePath)
        {
            string error;
            return Request(new JObject { ["cmd"] = "AddMusic", ["path"] = phonePath }, out error) != null;
        }

        /// <summary>
        /// 经精灵上传音乐（reader 逐块读出文件，返回 0 表示读完）
        /// </summary>
        public bool AddMusic(string fileName, long length, SetProgress progress, Func<byte[], int> reader, WorkCancel cancel, WorkPause pause)
        {
            string error;
            JObject request = new JObject { ["cmd"] = "UpFile", ["kind"] = "music", ["name"] = fileName };
            // Pause runs before the cancel check, so a cancel during a pause takes effect only
            // once pause returns. A cancel throws inside Request and ends as false. Progress is
            // always 1 of 1, with length as the denominator. With length 0 only the request line
            // is sent and progress is never reported.
            return Request(request, out error, length, reader, done =>
            {
                if (pause != null) pause();
                if (cancel != null && cancel()) throw new OperationCanceledException();
                if (progress != null) progress(new ProgressInfo { numerator = done, denominator = length, index = 1, num = 1 });
            }) != null;
        }

        /// <summary>
        /// 导出音乐：内容逐块交给 writer
        /// </summary>
        public bool ExportMusic(string phonePath, SetProgress progress, Action<byte[]> writer)
        {
            string error;
            // No body is sent. Progress uses the total from the phone's "length".
            return Request(new JObject { ["cmd"] = "GetFile", ["path"] = phonePath }, out error, writer: writer, received: (done, total) =>
            {
                if (progress != null) progress(new ProgressInfo { numerator = done, denominator = total, index = 1, num = 1 });
            }) != null;
        }

        public bool DeleteMusic(DeleteMusicInfo info)
        {
            string error;
            return Request(new JObject { ["cmd"] = "DeleteMusic", ["id"] = info.id, ["path"] = info.path }, out error) != null;
        }

        public bool AddNewPicture(string name, string path, ref string error, ref BackgroundWorker worker, ref BackWorker bkWorker)
        {
            return UpFile("photo", name, path, out error, bkWorker);
        }

        public bool AddNewBookToPhone(string name, string path, ref string error, ref BackgroundWorker worker, ref BackWorker bkWorker)
        {
            return UpFile("book", name, path, out error, bkWorker);
        }

        public bool AddNewVideoToPhone(string name, string path, out string error, ref BackgroundWorker worker, ref BackWorker bkWorker)
        {
            return UpFile("video", name, path, out error, bkWorker);
        }

        /// <summary>
        /// 上传文件到手机上该类文件的文件夹；暂停时等待，取消时中止；进度由 UpFileEvent 报告
        /// </summary>
        private bool UpFile(string kind, string name, string path, out string error, BackWorker bkWorker)
        {
            // The file is opened before connecting. A missing or locked file throws from here to
            // the caller instead of returning false.
            using (FileStream file = File.OpenRead(path))
            {
                long length = file.Length;
                JObject request = new JObject { ["cmd"] = "UpFile", ["kind"] = kind, ["name"] = name };
                // If the file yields fewer bytes than its starting length, the reader returns 0
                // and the upload fails.
                return Request(request, out error, length, buffer => file.Read(buffer, 0, buffer.Length), done =>
                {
                    if (bkWorker != null)
                    {
                        // Pause and cancel are checked after each chunk of up to 64 KB has been
                        // sent, never before the first. Cancel sets the event, so WaitOne returns
                        // and the IsCanceled check throws.
                        bkWorker.ManualReset.WaitOne();
                        if (bkWorker.IsCanceled) throw new OperationCanceledException();
                    }
                    if (UpFileEvent != null)
                    {
                        // Math.Max keeps the divisor at least 1. done * 100 is computed in long,
                        // so 32768 of 131072 bytes gives 25.
                        UpFileEvent(this, new UpFileEventArgs { Percent = (int)(done * 100 / Math.Max(length, 1)), UpTotal = done });
                    }
                }) != null;
            }
        }

        /// <summary>
        /// 把手机上的文件导出到 localDir\fileName；进度由 ExportEvent 报告
        /// </summary>
        public bool ExportFile(int kind, string fileName, string phonePath, string localDir, ref string error)
        {
            string local = string.Format("{0}\\{1}", localDir, fileName);
            bool ok;
            // FileMode.Create truncates any existing file of the same name.
            using (FileStream file = new FileStream(local, FileMode.Create, FileAccess.Write))
            {
                ok = Request(new JObject { ["cmd"] = "GetFile", ["path"] = phonePath }, out error, writer: chunk => file.Write(chunk, 0, chunk.Length),
                    received: (done, total) =>
                    {
                        if (ExportEvent != null)
                        {
                            // Percent is whole numbers from 0 to 100, e.g. 1 MB of 4 MB gives 25.
                            ExportEvent(this, new ExportFileEventArgs { Percent = (int)(done * 100 / Math.Max(total, 1)) });
                        }
                    }) != null;
            }
            // The file is deleted only after the using block has closed it, so the app's own
            // handle does not block the delete. A failed export leaves no partial file.
            if (!ok)
            {
                File.Delete(local);
            }
            return ok;
        }
    }
}
