/*
 * Runs one app download-and-install as a task. The constructor builds an AppDownLoadManager and
 * hands it two callbacks that report progress and completion back to the task. Progress reports
 * update Progress, TaskMsg and whether the task can be cleared. On completion the task sets its
 * final status, notifies each upAppEvent listener of the outcome, then calls Complate. Pause,
 * Continue and Stop reach the manager's worker only when one exists.
 */
using System;
using System.ComponentModel;
using Common;
using Common.Enmu;

using Entity;
using TianyiBLL;
using Communication;

namespace Com.prinenor.BririLin
{
    public class UC_DownloadTask<T>:TaskWork
    {
        /// <summary>
        /// Created in the constructor; every control method checks its DownLoadWorker for null
        /// before using it.
        /// </summary>
        AppDownLoadManager<T> appManager;
        DownErrorDo ErrorDo;
        private T m_appDownDetail;
        private string m_PackageName;
        private DownLoadNote.InstallSource m_DownSource;
        /// <summary>
        /// A field-like event: its add and remove are lock-free, so concurrent subscriptions are
        /// not lost.
        /// </summary>
        public event EventHandler<IntallAppEventArgs> upAppEvent;
        string downloadKey = Guid.NewGuid().ToString();

        public UC_DownloadTask(T downloadDetail, string appId, string UserId, string packageName, string taskTitle, int isForce, DownLoadNote.InstallSource inSource, DownErrorDo errorDo, params string[] callbackUrls)
        {

            m_appDownDetail = downloadDetail;
            TaskType = 0;
            UserData = appId;
            // The app id is concatenated with the tick count, e.g. app id "42" and tick count 9000
            // give "429000".
            TaskKey = UserData + Environment.TickCount;
            m_PackageName = packageName;
            m_DownSource = inSource;
            TaskTitle = taskTitle;
            // A forced download from the app market hides the clear option from the start.
            if (m_DownSource == DownLoadNote.InstallSource.应用市场 && isForce == 1)
            {
                ClearVisible = false;
            }
            ErrorDo = errorDo;
            // x_DataReceive and x_FinishDataReceive are passed to the manager here, so they run
            // whenever it reports progress or completion.
            appManager = new AppDownLoadManager<T>(m_appDownDetail, callbackUrls, m_DownSource, CurrentDeviceDetailInfo.PhoneDetailInfo.Brand, CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI, CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI, CurrentDeviceDetailInfo.DeviceNumber, UserId, new BackWorker.ProgressChangedHandler(x_DataReceive), new BackWorker.RunWorkerCompletedEventHandler(x_FinishDataReceive), ErrorDo);
        }

        void x_DataReceive(object sender, ProgressChangedEventArgs e)
        {
            Progress = e.ProgressPercentage;
            TaskMsg = e.UserState == null ? "" : e.UserState.ToString();
            // While the installing message shows, the task cannot be cleared. Market-source tasks
            // otherwise keep their current setting, and tasks from any other source become
            // clearable.
            if (TaskMsg.Equals("正在安装"))
            {
                ClearVisible = false;
            }
            else if (m_DownSource == DownLoadNote.InstallSource.应用市场)
            {
                this.ClearVisible = this.ClearVisible;
            }
            else
            {
                this.ClearVisible = true;
            }
        }
        void x_FinishDataReceive(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isScuess = false;
            // If the worker was cancelled, the status is left as it is and isScuess stays false.
            // Listeners are still notified and Complate still runs.
            if (appManager.DownLoadWorker == null || !appManager.DownLoadWorker.IsCanceled)
            {
                // Failure arrives as an ApplicationException in Result. Its message goes through
                // x_DataReceive at the current progress, so TaskMsg shows it.
                if (e.Result != null && (e.Result is ApplicationException))
                {
                    TaskStatus = EnumTransferTaskStatus.任务失败;
                    x_DataReceive(null, new ProgressChangedEventArgs(this.Progress, ((ApplicationException)e.Result).Message));
                    this.ClearVisible = true;
                }
                else
                {
                    TaskStatus = EnumTransferTaskStatus.任务完成;
                    // Reusing x_DataReceive sets Progress to 100 and the completion message in one
                    // step.
                    x_DataReceive(null, new ProgressChangedEventArgs(100, "安装完成"));
                    isScuess = true;
                    this.ClearVisible = true;
                    this.Progress = e.Cancelled ? this.Progress : 100;
                }
            }
            // BeginInvoke runs listeners on a thread-pool thread, so handlers that touch controls
            // must marshal to the UI thread. It takes one listener at a time.
            if (upAppEvent != null)
                foreach (EventHandler<IntallAppEventArgs> listener in upAppEvent.GetInvocationList())
                    listener.BeginInvoke(this, new IntallAppEventArgs(UserData, m_PackageName, isScuess, m_DownSource), null, null);
            // Runs right after the listeners are dispatched; BeginInvoke does not wait, so
            // handlers may still be running.
            Complate();
        }
        public override void Start()
        {
            base.Start();
            appManager.BeginDownLoad();
            // The status becomes 显示中 only if BeginDownLoad produced a worker.
            if (appManager.DownLoadWorker != null)
            {
                TaskStatus = EnumTransferTaskStatus.显示中;
            }
        }
        public override void Continue()
        {
            base.Continue();
            if (appManager.DownLoadWorker != null)
            {
                appManager.DownLoadWorker.Pause();
            }
            TaskStatus = EnumTransferTaskStatus.显示中;
        }
        public override void Pause()
        {
            base.Pause();
            if (appManager.DownLoadWorker != null)
            {
                appManager.DownLoadWorker.Pause();
            }
            TaskStatus = EnumTransferTaskStatus.暂停;
        }
        public override void Stop()
        {
            base.Stop();
            if (appManager.DownLoadWorker != null)
            {
                // Both the worker and the HTTP transfer are cancelled. The status becomes 任务完成
                // even when there was no worker.
                appManager.DownLoadWorker.Cancel();
                appManager.CancelHttp();
            }
            TaskStatus = EnumTransferTaskStatus.任务完成;
        }
        public override void Open()
        {
            base.Open();
            // Exceptions from launching Explorer on the AppLib folder are swallowed, so a failed
            // launch does not propagate.
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", Config.GetObj.AppLib);
            }
            catch { }
        }
    }
}
