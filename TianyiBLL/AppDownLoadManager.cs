using System;
using System.ComponentModel;
using System.IO;
using Common;
using Common.DownloadClasses;
using Communication;
using Entity;

namespace TianyiBLL
{
    /// <summary>
    /// 下载一个应用并安装到手机：下载到 Config.AppLib，经 adb 安装，按阶段调用回调地址。
    /// 进度的 UserState 为状态文字；失败时结果为 ApplicationException。
    /// </summary>
    public class AppDownLoadManager<T>
    {
        private readonly T m_Detail;
        private readonly string[] m_CallbackUrls;
        private readonly DownLoadNote.InstallSource m_Source;
        private readonly string m_Brand, m_Imsi, m_Imei, m_DeviceNumber, m_UserId;
        private readonly BackWorker.ProgressChangedHandler m_Progress;
        private readonly BackWorker.RunWorkerCompletedEventHandler m_Completed;
        private readonly DownErrorDo m_ErrorDo;
        private HttpDownLoad m_Http;

        public BackWorker DownLoadWorker { get; private set; }

        public AppDownLoadManager(T detail, string[] callbackUrls, DownLoadNote.InstallSource source, string brand, string imsi, string imei,
            string deviceNumber, string userId, BackWorker.ProgressChangedHandler progress, BackWorker.RunWorkerCompletedEventHandler completed, DownErrorDo errorDo)
        {
            m_Detail = detail;
            m_CallbackUrls = callbackUrls ?? new string[0];
            m_Source = source;
            m_Brand = brand;
            m_Imsi = imsi;
            m_Imei = imei;
            m_DeviceNumber = deviceNumber;
            m_UserId = userId;
            m_Progress = progress;
            m_Completed = completed;
            m_ErrorDo = errorDo;
        }

        public void BeginDownLoad()
        {
            DownLoadWorker = new BackWorker(m_Detail, new BackWorker.DoWorkHandler(DoWork), m_Progress, m_Completed);
            DownLoadWorker.Start();
        }

        public void CancelHttp()
        {
            if (m_Http != null)
            {
                m_Http.CancelHttp();
            }
        }

        private void CallBack(int status)
        {
            foreach (string url in m_CallbackUrls)
            {
                if (!string.IsNullOrEmpty(url))
                {
                    MsgUpLoad.DownLoadCallBack(url, status, m_DeviceNumber, m_Imsi, m_Imei);
                }
            }
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            BackWorkerArguments arguments = (BackWorkerArguments)e.Argument;
            string url = (string)typeof(T).GetProperty("downloadUrl").GetValue(m_Detail, null);
            string filePath;
            try
            {
                CallBack(1);
                worker.ReportProgress(0, "正在下载");
                // the file is named after the address when it names a file, else after the server's answer
                string name = Path.GetFileName(new Uri(url).AbsolutePath);
                m_Http = new HttpDownLoad(url, Config.GetObj.AppLib, Path.HasExtension(name) ? Utilitier.Replace(name) : "");
                m_Http.ProgressChangedWork = delegate(int percent)
                {
                    arguments.ManualReset.WaitOne();
                    worker.ReportProgress(percent, "正在下载");
                };
                m_Http.DownloadFile();
                filePath = Path.Combine(m_Http.SavePath, m_Http.FileName);
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                CallBack(2);
                // 下载的不是安装包（如音乐、电子书）时交给 DownErrorDo，由它按类型传到手机
                if (!filePath.EndsWith(".apk", StringComparison.OrdinalIgnoreCase))
                {
                    if (m_ErrorDo != null)
                    {
                        m_ErrorDo(filePath);
                    }
                    return;
                }
                worker.ReportProgress(80, "正在安装");
                string info;
                if (!BLLAdb.GetInstance().InstallToPhoneRAM(m_DeviceNumber, filePath, out info))
                {
                    CallBack(1);
                    e.Result = new ApplicationException("安装失败" + (string.IsNullOrEmpty(info) ? "" : "：" + info));
                    return;
                }
                CallBack(0);
            }
            catch (Exception ex)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                e.Result = new ApplicationException("下载失败：" + ex.Message);
            }
        }
    }
}
