using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;
using Common;
using Entity;
using Newtonsoft.Json;
using TianyiBLL;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 应用页：网页应用市场（WebBrowserEx，页面通过 WebGetObjectForScripting 调用 ExectueDownTask 下载应用），
    /// 以及登录并连接后强制推送的应用的下载安装
    /// </summary>
    public class UC_Content_App : UCMainContentPanel
    {
        private WebBrowserEx webApp;
        private List<TaskWork> m_ForceTasks = new List<TaskWork>();
        private int m_ForceRunning;
        private Timer m_CacheTimer;

        /// <summary>打开天翼应用（短信推荐）</summary>
        public bool GoToTianyi { get; set; }
        /// <summary>打开手机已装应用</summary>
        public bool GoToApp { get; set; }

        public UC_Content_App()
        {
            webApp = new WebBrowserEx();
            webApp.Dock = DockStyle.Fill;
            webApp.ScriptErrorsSuppressed = true;
            webApp.IsWebBrowserContextMenuEnabled = false;
            webApp.ObjectForScripting = new WebGetObjectForScripting(this);
            Controls.Add(webApp);
        }

        /// <summary>
        /// 切换到本页时按要打开的内容打开网页
        /// </summary>
        public override void JumpDo()
        {
            base.JumpDo();
            // A pending installed-apps or Tianyi request picks the view, and the market view is
            // the default. If both flags are set, Tianyi wins.
            string view = GoToTianyi ? "tianyi" : GoToApp ? "installed" : "app";
            string url = string.Format("{0}?view={1}&userid={2}", Config.GetObj.AsstUrl, view, SystemInfo.GetUserId());
            // The exclusive request replaces whichever view was chosen above. It is cleared here,
            // so it applies to one visit only.
            if (Config.GetObj.bMoblieExclusive)
            {
                url = string.Format("{0}?view=exclusive&package={1}&userid={2}", Config.GetObj.AsstUrl, Config.GetObj.MobileExclusiveDetailUrl, SystemInfo.GetUserId());
                Config.GetObj.bMoblieExclusive = false;
            }
            // Both requests are cleared so they apply only to this visit. The next JumpDo falls
            // back to the market view.
            GoToTianyi = false;
            GoToApp = false;
            webApp.Navigate(url);
        }

        public override void Disconnect()
        {
            base.Disconnect();
            // Only the installed-apps request is dropped on disconnect. A pending Tianyi request
            // survives until the next JumpDo.
            GoToApp = false;
        }

        /// <summary>
        /// 重新打开当前网页（登录、注销后）
        /// </summary>
        public void RefreshWeb()
        {
            // Url stays null until JumpDo has navigated once, so there is nothing to reload before
            // that.
            if (webApp.Url != null)
            {
                webApp.Navigate(webApp.Url);
            }
        }

        /// <summary>
        /// 调用网页中的脚本函数
        /// </summary>
        public void FountionJS(string functionName)
        {
            // The script runs on the UI thread. Invoke waits until the call has finished.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(FountionJS), functionName);
                return;
            }
            if (webApp.Document != null)
            {
                webApp.Document.InvokeScript(functionName);
            }
        }

        /// <summary>
        /// 登录后每小时刷新一次应用网页
        /// </summary>
        public void GetBeginGetCacheApp()
        {
            if (InvokeRequired)
            {
                // Unlike FountionJS, this queues the call and returns without waiting.
                BeginInvoke(new MethodInvoker(GetBeginGetCacheApp));
                return;
            }
            // The timer is created once and reused, so repeated calls never add a second Tick
            // handler.
            if (m_CacheTimer == null)
            {
                // 1000 * 60 * 60 = 3,600,000 ms, which is one hour.
                m_CacheTimer = new Timer { Interval = 1000 * 60 * 60 };
                m_CacheTimer.Tick += (sender, e) => RefreshWeb();
            }
            m_CacheTimer.Start();
        }

        public void CloseCacheApp()
        {
            // Stopping keeps the timer, so a later GetBeginGetCacheApp restarts the same one.
            if (m_CacheTimer != null)
            {
                m_CacheTimer.Stop();
            }
        }

        /// <summary>
        /// 网页请求下载一个应用：参数为 AppDownLoadDetail 的 JSON（回调地址带 AppId、appName、packageName）
        /// </summary>
        public void ExectueDownTask(string downParam)
        {
            AppDownLoadDetail detail = JsonConvert.DeserializeObject<AppDownLoadDetail>(downParam);
            // A request is ignored while no device number is set.
            if (detail == null || string.IsNullOrEmpty(CurrentDeviceDetailInfo.DeviceNumber))
            {
                return;
            }
            // isForce 0 marks a user download. It is not added to m_ForceTasks, so it never counts
            // toward the scan-page hand-off.
            AddDownTask(detail, SystemInfo.GetUserId(), 0, DownLoadNote.InstallSource.应用市场);
            (ParentForm as Frm_Main).ReFreshTaskList();
        }

        private UC_DownloadTask<AppDownLoadDetail> AddDownTask(AppDownLoadDetail detail, string userId, int isForce, DownLoadNote.InstallSource source)
        {
            // The ids are read from the callback URL's query string, not from other fields of the
            // JSON.
            string appId = CommonFun.GetParamByUrl(detail.callBackUrl, "AppId");
            string appName = CommonFun.GetParamByUrl(detail.callBackUrl, "appName");
            string packageName = CommonFun.GetParamByUrl(detail.callBackUrl, "packageName");
            UC_DownloadTask<AppDownLoadDetail> task = new UC_DownloadTask<AppDownLoadDetail>(detail, appId, userId, packageName, appName, isForce, source, DownErrorDo, detail.callBackUrl);
            (ParentForm as Frm_Main).CreateTranserTask(task);
            return task;
        }

        /// <summary>
        /// 强制推送的天翼应用：逐个下载安装，全部结束后进入体检
        /// </summary>
        public void InstallTianYiForcePushApps(string userId, List<AppDownLoadDetail> apps)
        {
            foreach (AppDownLoadDetail app in apps)
            {
                AddForceTask(AddDownTask(app, userId, 1, Utilitier.GetInstallSource(app.callBackUrl)));
            }
            (ParentForm as Frm_Main).ReFreshTaskList();
        }

        /// <summary>
        /// 运管推送的应用（按应用号从应用市场下载）
        /// </summary>
        public void InstallYunGuanForcePushApps(string userId, List<ForcePushOrSilenceApp> apps)
        {
            foreach (ForcePushOrSilenceApp app in apps)
            {
                // packageName fills both appName and packageName. For example, appId 7 and package
                // a.b give "?AppId=7&appName=a.b&packageName=a.b". The same URL is used as the
                // callback, so AddDownTask reads these values back.
                string url = string.Format("{0}?AppId={1}&appName={2}&packageName={2}", Config.GetObj.AsstUrl, app.appId, app.packageName);
                AppDownLoadDetail detail = new AppDownLoadDetail { downloadUrl = url, callBackUrl = url };
                AddForceTask(AddDownTask(detail, userId, 1, DownLoadNote.InstallSource.YUNGUANGUNJATUIDONG));
            }
            (ParentForm as Frm_Main).ReFreshTaskList();
        }

        private void AddForceTask(UC_DownloadTask<AppDownLoadDetail> task)
        {
            lock (m_ForceTasks)
            {
                m_ForceTasks.Add(task);
                // The count is raised under the same lock that ForceTask_upAppEvent takes to lower
                // it.
                m_ForceRunning++;
            }
            task.upAppEvent += new EventHandler<IntallAppEventArgs>(ForceTask_upAppEvent);
        }

        // 在线程池线程上调用
        private void ForceTask_upAppEvent(object sender, IntallAppEventArgs e)
        {
            lock (m_ForceTasks)
            {
                m_ForceTasks.Remove((TaskWork)sender);
                // Only the task that brings the count to zero goes on to open the scan page. Every
                // earlier one returns here.
                if (--m_ForceRunning > 0)
                {
                    return;
                }
            }
            // If the phone was disconnected meanwhile, the scan page is not opened.
            if (!string.IsNullOrEmpty(CurrentDeviceDetailInfo.DeviceNumber))
            {
                Frm_Main main = null;
                // ParentForm is read on the UI thread. Invoke blocks until main has been assigned.
                Invoke(new MethodInvoker(() => main = ParentForm as Frm_Main));
                main.GoToScanPage();
            }
        }

        /// <summary>
        /// 断开时停止未完成的强制安装
        /// </summary>
        public void CancelSilenceInstallApp()
        {
            lock (m_ForceTasks)
            {
                foreach (TaskWork task in m_ForceTasks)
                {
                    task.Stop();
                }
                // The list and count are reset together so the next push batch counts from zero.
                m_ForceTasks.Clear();
                m_ForceRunning = 0;
            }
        }

        /// <summary>
        /// 下载的不是安装包时交给主窗体按类型传到手机
        /// </summary>
        private void DownErrorDo(string path)
        {
            // This hands the file to the main form on the UI thread.
            Invoke(new MethodInvoker(() => (ParentForm as Frm_Main).AddTask(path)));
        }
    }
}
