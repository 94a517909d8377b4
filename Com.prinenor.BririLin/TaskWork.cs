/*
 * Models a transfer task whose state is pushed to listeners, and implements one such task that
 * uploads an ebook file to the phone. TaskWork holds the message, progress, status and
 * clear-button visibility; each setter stores the value and raises a matching event keyed by
 * TaskKey. UC_UploadBook builds its background worker in its constructor, so Start, Pause,
 * Continue and Stop can drive it. The upload runs in DoWork, reports progress through
 * ph_UpFileEvent and passes a TaskResult to OnRunWorkerCompleted. That handler sets the final
 * status and message and then calls Complate, which raises upCompletEvent with the file path.
 */
using System;
using System.Windows.Forms;
using Common.Enmu;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 传输任务的种类（TaskWork.TaskType，任务列表按它选图标）
    /// </summary>
    public static class TaskWorkType
    {
        /// <summary>
        /// Matched against TaskWork.TaskType; UC_UploadBook sets its own type as the literal 2.
        /// </summary>
        public const int MusicUpload = 4;
    }

    /// <summary>
    /// 传输任务工作接口
    /// </summary>
    public class TaskWork
    {
        //完成传输事件
        public event EventHandler upCompletEvent;
        /// <summary>
        /// Each callback receives the TaskKey so a listener can find the row that belongs to this
        /// task.
        /// </summary>
        public delegate void SetTaskMsg(string key, string msg);
        public delegate void SetTaskProgress(string key, int p);
        public delegate void SetTaskStatus(string key, EnumTransferTaskStatus status);
        public delegate void SetClearTaskVisible(string key, bool visible);
        public event SetTaskMsg SetMsg;
        public event SetTaskProgress SetProgress;
        public event SetTaskStatus SetStatus;
        public event SetClearTaskVisible SetClearTask;
        /// <summary>
        /// Stays -1 until a subclass assigns its type.
        /// </summary>
        public int TaskType = -1;
        public string TaskTitle;
        /// <summary>
        /// 任务数据
        /// </summary>
        public string UserData;
        /// <summary>
        /// 任务键
        /// </summary>
        public string TaskKey;

        private bool m_ClearVisible = true;
        /// <summary>
        /// The setter raises SetClearTask on every assignment, even when the value does not change.
        /// </summary>
        public bool ClearVisible
        {
            get { return m_ClearVisible; }
            set
            {
                m_ClearVisible = value;
                if (SetClearTask != null)
                {
                    SetClearTask(this.TaskKey, m_ClearVisible);
                }
            }
        }

        private string m_TaskMsg;
        public string TaskMsg
        {
            get { return m_TaskMsg; }
            set
            {
                m_TaskMsg = value;
                if (SetMsg != null)
                {
                    SetMsg(this.TaskKey, m_TaskMsg);
                }
            }
        }

        private int m_Progress = 0;
        public int Progress
        {
            get { return m_Progress; }
            set
            {
                // Out-of-range values are clamped before storing and notifying, so 150 becomes 100
                // and -5 becomes 0.
                if (value > 100)
                {
                    value = 100;
                }
                if (value < 0)
                {
                    value = 0;
                }
                m_Progress = value;
                if (SetProgress != null)
                {
                    SetProgress(this.TaskKey, m_Progress);
                }
            }
        }
        private EnumTransferTaskStatus m_TaskStatus;
        public EnumTransferTaskStatus TaskStatus
        {
            get { return m_TaskStatus; }
            set
            {
                m_TaskStatus = value;
                if (SetStatus != null)
                {
                    SetStatus(this.TaskKey, m_TaskStatus);
                }
            }
        }
        public TaskWork()
        {
            sp = "#########++###########/##########++############";
        }
        protected string sp;

        /// <summary>
        /// Raises upCompletEvent with the task as sender and a UserDataEventArg that carries
        /// UserData.
        /// </summary>
        public virtual void Complate()
        {
            if (upCompletEvent != null)
            {
                UserDataEventArg evt = new UserDataEventArg();
                evt.UserDataEvent = this.UserData;
                upCompletEvent(this, evt);
            }
        }
        /// <summary>
        /// 获取传输数据
        /// </summary>
        public virtual void SetData()
        {

        }
        public virtual void Start()
        {
        }
        public virtual void Pause()
        {
        }
        public virtual void Continue()
        {
        }
        public virtual void Stop()
        {
        }
        public virtual void Open()
        {
        }
        /// <summary>
        /// Carries the outcome of DoWork to OnRunWorkerCompleted through e.Result.
        /// </summary>
        protected struct TaskResult
        {
            public bool error;
            public string msg;
        }
    }
    public class UC_UploadBook : TaskWork
    {
        public UC_UploadBook(string fileName)
        {
            this.UserData = fileName;
            // The key is the path followed by the tick count, for example "C:\b.txt" plus "5000"
            // gives "C:\b.txt5000". Two tasks for the same file therefore get different keys
            // unless they are created in the same tick.
            this.TaskKey = this.UserData + Environment.TickCount.ToString();
            TaskType = 2;
            // Must run here because it creates bkWorker, which Start, Pause, Continue and Stop use
            // without a null check.
            SetData();
        }
        private string downloadKey = Guid.NewGuid().ToString();


        private Communication.BackWorker bkWorker;
        public override void SetData()
        {
            TaskTitle = System.IO.Path.GetFileName(UserData);
            // UserData is handed to the worker as its argument, and DoWork reads it back from
            // BackWorkerArguments.Args.
            bkWorker = new Communication.BackWorker(UserData, DoWork, null, OnRunWorkerCompleted);
        }
        /// <summary>
        /// 线程执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;
            Communication.BackWorkerArguments bwargs = (Communication.BackWorkerArguments)e.Argument;
            string path = bwargs.Args.ToString();
            UserData = path;
            string error = "";

            // Subscribes only to the clone's UpFileEvent, so progress comes from the connection
            // this upload uses.
            var ac = TianyiBLL.CurrentDeviceDetailInfo.ShortConect.Clone();
            ac.UpFileEvent += new EventHandler<Communication.UpFileEventArgs>(ph_UpFileEvent);
            TaskResult result = new TaskResult();
            System.IO.FileInfo fi = new System.IO.FileInfo(path);
            // An empty file fails without calling the phone. A missing file makes FileInfo.Length
            // throw, and that exception reaches OnRunWorkerCompleted as e.Error.
            if (fi.Length > 0)
            {
                // On failure the call fills error, and that text becomes the task message.
                if (ac.AddNewBookToPhone(fi.Name, path, ref error, ref worker, ref bkWorker))
                {
                    result.error = false;
                    result.msg = "电子书添加成功。";
                }
                else
                {
                    result.error = true;
                    result.msg = error;
                }
            }
            else
            {
                result.error = true;
                result.msg = "添加失败，电子书内容为空。";
            }
            e.Result = result;
        }

        /// <summary>
        /// 上载进度事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ph_UpFileEvent(object sender, Communication.UpFileEventArgs e)
        {
            // Percent goes through the clamping Progress setter. The message shows the uploaded
            // total formatted by GetStorageSize.
            this.Progress = e.Percent;
            this.TaskMsg = "正在上载..."+Common.Utilitier.GetStorageSize(e.UpTotal);
        }
        /// <summary>
        /// 执行完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // When DoWork threw, e.Result is not read, because reading it while Error is set
            // raises an exception. The task shows the exception message instead.
            if (e.Error != null)
            {
                this.TaskStatus = EnumTransferTaskStatus.Error;
                this.TaskMsg = e.Error.Message;
            }
            else
            {
                TaskResult result = (TaskResult)e.Result;
                if (result.error)
                {
                    this.TaskStatus = EnumTransferTaskStatus.Error;
                }
                else
                {
                    this.TaskStatus = EnumTransferTaskStatus.Complete;
                    // Success forces the bar to 100 whatever the last reported percent was.
                    this.Progress = 100;
                }
                this.TaskMsg = result.msg;

                if (!result.error)
                {
                    if (this.upbookEvent != null)
                    {
                        // BeginInvoke runs the handlers asynchronously on a thread-pool thread
                        // without waiting for them to finish.
                        upbookEvent.BeginInvoke(this, null, null, null);
                    }
                }
            }

            // Runs on success, on failure and after an exception, so upCompletEvent subscribers
            // see every outcome.
            this.Complate();
        }
        public event EventHandler upbookEvent;
        public override void Complate()
        {
            base.Complate();
        }
        /// <summary>
        /// 开始
        /// </summary>
        public override void Start()
        {
            base.Start();
            this.TaskStatus = EnumTransferTaskStatus.Running;
            this.bkWorker.Start();
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public override void Pause()
        {
            base.Pause();
            this.TaskStatus = EnumTransferTaskStatus.Pause;
            this.bkWorker.Pause();
        }

        public override void Continue()
        {
            base.Continue();
            this.TaskStatus = EnumTransferTaskStatus.Running;
            this.bkWorker.Pause();
        }

        public override void Stop()
        {
            base.Stop();
            // Stop reports the Pause status to listeners while cancelling the worker.
            this.TaskStatus = EnumTransferTaskStatus.Pause;
            this.bkWorker.Cancel();
        }
        /// <summary>
        /// 打开所在目录
        /// </summary>
        public override void Open()
        {
            base.Open();
            // Opens Explorer on the folder that holds the file. The folder path is quoted so a
            // path with spaces stays one argument.
            System.Diagnostics.Process.Start("explorer.exe", "\"" + System.IO.Path.GetDirectoryName(this.UserData.ToString()) + "\"");
        }
    }
}
