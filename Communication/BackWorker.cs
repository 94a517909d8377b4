using System.ComponentModel;
using System.Threading;

namespace Communication
{
    /// <summary>
    /// 后台任务参数：Args为调用者传入的数据，ManualReset在暂停时复位、继续时置位
    /// </summary>
    public class BackWorkerArguments
    {
        public object Args;
        /// <summary>
        /// The event starts signaled, so a worker waiting on it runs straight through until Pause
        /// is called.
        /// </summary>
        public ManualResetEvent ManualReset = new ManualResetEvent(true);
    }

    /// <summary>
    /// 后台任务（BackgroundWorker），可暂停、继续、取消
    /// </summary>
    public class BackWorker
    {
        public delegate void DoWorkHandler(object sender, DoWorkEventArgs e);
        public delegate void ProgressChangedHandler(object sender, ProgressChangedEventArgs e);
        public delegate void RunWorkerCompletedEventHandler(object sender, RunWorkerCompletedEventArgs e);

        private BackgroundWorker m_Worker = new BackgroundWorker();
        private BackWorkerArguments m_Arguments = new BackWorkerArguments();

        public BackWorker()
        {
            m_Worker.WorkerReportsProgress = true;
            m_Worker.WorkerSupportsCancellation = true;
        }

        public BackWorker(object args, DoWorkHandler doWork, ProgressChangedHandler progressChanged, RunWorkerCompletedEventHandler completed)
            : this()
        {
            m_Arguments.Args = args;
            // A null handler is simply not attached.
            if (doWork != null) m_Worker.DoWork += new DoWorkEventHandler(doWork);
            if (progressChanged != null) m_Worker.ProgressChanged += new ProgressChangedEventHandler(progressChanged);
            if (completed != null) m_Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(completed);
        }

        /// <summary>
        /// 是否已请求取消
        /// </summary>
        public bool IsCanceled
        {
            get { return m_Worker.CancellationPending; }
        }

        /// <summary>
        /// 是否已暂停
        /// </summary>
        public bool IsPaused { get; private set; }

        /// <summary>
        /// 暂停时复位、继续时置位；工作中在此等待
        /// </summary>
        public ManualResetEvent ManualReset
        {
            get { return m_Arguments.ManualReset; }
        }

        public void Start()
        {
            if (!m_Worker.IsBusy)
            {
                // Start is ignored while the worker is busy. DoWork receives the
                // BackWorkerArguments object, not Args itself.
                m_Worker.RunWorkerAsync(m_Arguments);
            }
        }

        /// <summary>
        /// 暂停与继续交替
        /// </summary>
        public void Pause()
        {
            // This toggles, so a second call resumes. Pausing does not stop work by itself; only
            // code that waits on ManualReset blocks.
            IsPaused = !IsPaused;
            if (IsPaused) m_Arguments.ManualReset.Reset();
            else m_Arguments.ManualReset.Set();
        }

        /// <summary>
        /// 取消，暂停中的任务同时放行以便结束
        /// </summary>
        public void Cancel()
        {
            // The event is set after CancelAsync, so a worker blocked in WaitOne wakes with
            // CancellationPending already true. In the opposite order it could resume and carry on
            // before seeing the cancel.
            m_Worker.CancelAsync();
            IsPaused = false;
            m_Arguments.ManualReset.Set();
        }
    }
}
