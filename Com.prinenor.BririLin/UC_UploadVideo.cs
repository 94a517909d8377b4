/*
 * Wraps the upload of one local video file to the connected device as a transfer task. The
 * constructor stores the path and builds a task key, then SetData sets the title and creates the
 * BackWorker with DoWork and OnRunWorkerCompleted. Start runs DoWork, which subscribes to the
 * device connection's upload progress, rejects empty files and stores a TaskResult.
 * OnRunWorkerCompleted turns that result into the task status and message, raises upvideoEvent on
 * success, and then calls Complate.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Communication;
using Common;
using System.ComponentModel;
using Common.Enmu;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 视频上传（将本地硬盘上的视频文件上传到设备）
    /// </summary>
    public class UC_UploadVideo : TaskWork
    {
        /// <summary>
        /// 上载完成事件
        /// </summary>
        public event EventHandler upvideoEvent;

        /// <summary>
        /// Created in SetData and passed by ref into the upload call, together with the running
        /// BackgroundWorker.
        /// </summary>
        BackWorker bkWorker;

        string downloadKey = Guid.NewGuid().ToString();

        public UC_UploadVideo(string fileName)
        {
            this.UserData = fileName;
            // Appending Environment.TickCount gives tasks for the same file different keys when
            // they are created at different ticks, e.g. "C:\v.mp4" plus "123456".
            this.TaskKey = UserData + Environment.TickCount.ToString();
            this.TaskType = 1;

            // SetData has to run here, because it creates bkWorker and Start, Pause and Stop all
            // use it.
            SetData();
        }

        public override void SetData()
        {
            //整理UserData信息，如：显示Title，filename等等。。。
            this.TaskTitle = System.IO.Path.GetFileName(UserData);
            bkWorker = new BackWorker(UserData, DoWork, null, OnRunWorkerCompleted);

        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker wk = (BackgroundWorker)sender;
            BackWorkerArguments arg = (BackWorkerArguments)e.Argument;

            
            //真正的事件拷贝在这边实现
            string fileName = arg.Args.ToString();
            this.UserData = fileName;
            string mst = "";

            //实际执行命令
            SortConnectPhone ph = TianyiBLL.CurrentDeviceDetailInfo.ShortConect.Clone();
            // The handler is attached before the upload call, so progress reported while the
            // upload runs reaches this task.
            ph.UpFileEvent += ph_UpFileEvent;//监听文件上载过程
            TaskResult var = new TaskResult();
            FileInfo inf = new FileInfo(fileName);
            // A zero-length file never reaches the device call and fails with the empty-content
            // message.
            if (inf.Length > 0)
            {
                if (ph.AddNewVideoToPhone(new System.IO.FileInfo(fileName).Name, fileName, out mst, ref wk,ref this.bkWorker))
                {
                    var.error = false;
                    var.msg = "视频添加成功。";
                }
                else
                {
                    var.error = true;
                    var.msg = mst;

                }
            }
            else
            {
                var.error = true;
                var.msg = "添加失败，视频内容为空。";
            }
            // OnRunWorkerCompleted reads this object back from e.Result.
            e.Result = var;
        }

        void ph_UpFileEvent(object sender, UpFileEventArgs e)
        {
            this.Progress = e.Percent;
            // UpTotal is formatted as a size string by GetStorageSize and trimmed before it is
            // appended.
            this.TaskMsg = "正在上载..." + Common.Utilitier.GetStorageSize((float)e.UpTotal).Trim();
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error, and e.Result is not read in
            // that case.
            if (e.Error != null)
            {
                TaskStatus = EnumTransferTaskStatus.Error;
                TaskMsg = e.Error.Message;

            }
            else
            {
                TaskResult var = (TaskResult)e.Result;
                if (var.error)
                {
                    TaskStatus = EnumTransferTaskStatus.Error;
                }
                else
                {
                    TaskStatus = EnumTransferTaskStatus.Successed;
                    // On success Progress is set to 100, whatever percent the last progress event
                    // reported.
                    Progress = 100;
                }
                TaskMsg = var.msg;
                if (!var.error && upvideoEvent != null)
                {
                    // BeginInvoke runs the handlers asynchronously, so this method does not wait
                    // for them; the event is raised only on success.
                    upvideoEvent.BeginInvoke(this, null, null, null);
                }
            }
            // Complate runs on both the error path and the result path.
            Complate();
        }

        public override void Start()
        {
            base.Start();
            TaskStatus = EnumTransferTaskStatus.Transfing;
            bkWorker.Start();
        }

        public override void Pause()
        {
            base.Pause();
            TaskStatus = EnumTransferTaskStatus.Pause;
            bkWorker.Pause();
        }

        public override void Continue()
        {
            base.Continue();
            TaskStatus = EnumTransferTaskStatus.Transfing;
            bkWorker.Pause();
        }

        public override void Stop()
        {
            base.Stop();
            TaskStatus = EnumTransferTaskStatus.Successed;
            bkWorker.Cancel();
        }

        public override void Open()
        {
            base.Open();
            // Opens Explorer on the folder that holds the source file, not on the file itself.
            System.Diagnostics.Process.Start("explorer.exe", System.IO.Path.GetDirectoryName(UserData.ToString()));
        }
    }
}
