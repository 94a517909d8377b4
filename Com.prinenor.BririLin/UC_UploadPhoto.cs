/*
 * Uploads one local picture file to the connected device as a queued transfer task. The
 * constructor stores the path and builds a background worker. Start runs DoWork on that worker,
 * which clones the current device connection, routes its upload progress into Progress and
 * TaskMsg, and packs the outcome into a TaskResult. OnRunWorkerCompleted turns that result, or any
 * thrown error, into the final TaskStatus and message, raises upPicEvent only on success, and then
 * calls Complate.
 */
using Common;
using Communication;
using Entity;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using TianyiBLL;
using TianyiDAL;

namespace Com.prinenor.BririLin
{
    public class UC_UploadPhoto : TaskWork
    {
        /// <summary>
        /// Raised only after a successful upload, through BeginInvoke, so subscribers run
        /// asynchronously on a thread-pool thread.
        /// </summary>
        public event EventHandler upPicEvent;

        public UC_UploadPhoto(string fileName)
        {
            this.UserData = fileName;
            // Appending the tick count gives each instance its own key, even when the same file is
            // queued twice.
            this.TaskKey = this.UserData + Environment.TickCount.ToString();
            this.TaskType = 3;
            this.SetData();
        }

        public override void SetData()
        {
            this.TaskTitle = Path.GetFileName(this.UserData);
            // The file path is the worker argument and comes back in DoWork as
            // BackWorkerArguments.Args.
            this.bkWorker = new Communication.BackWorker(this.UserData, new Communication.BackWorker.DoWorkHandler(this.DoWork), null, new Communication.BackWorker.RunWorkerCompletedEventHandler(this.OnRunWorkerCompleted));
        }

        private string downloadKey = Guid.NewGuid().ToString();
        private Communication.BackWorker bkWorker;

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker obj = (BackgroundWorker)sender;
            BackWorkerArguments args = (BackWorkerArguments)e.Argument;
            string str = args.Args + "";
            this.UserData = str;
            string result = "";
            SortConnectPhone sortConnectPhone = TianyiBLL.CurrentDeviceDetailInfo.ShortConect.Clone();
            // The handler is attached to the cloned connection, so progress reported during
            // AddNewPicture reaches ph_UpFileEvent.
            sortConnectPhone.UpFileEvent += new EventHandler<UpFileEventArgs>(this.ph_UpFileEvent);
            TaskResult taskResult = new TaskResult();
            FileInfo fileInfo = new FileInfo(str);
            // Empty files are rejected before any upload. A missing file makes FileInfo.Length
            // throw, so the failure leaves DoWork as an exception instead of a TaskResult.
            if (fileInfo.Length > 0)
            {

                // On a false return, result holds the failure text that becomes the task message.
                if (sortConnectPhone.AddNewPicture(fileInfo.Name, str, ref result,ref obj,ref bkWorker))
                {
                    taskResult.error = false;
                    taskResult.msg = "照片添加成功。";
                }
                else
                {
                    taskResult.error = true;
                    taskResult.msg = result;
                }
            }
            else
            {
                taskResult.error = true;
                taskResult.msg = "添加失败，照片内容为空。";
            }
            e.Result = taskResult;
        }

        private void ph_UpFileEvent(object sender, UpFileEventArgs e)
        {
            this.Progress = e.Percent;
            // The byte count in UpTotal is formatted as a readable size and appended to the status
            // text.
            this.TaskMsg = "正在上载..." + Common.Utilitier.GetStorageSize(e.UpTotal);
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork marks the task failed with its message, and e.Result
            // is not read on this path.
            if (e.Error != null)
            {
                this.TaskStatus = Common.Enmu.EnumTransferTaskStatus.Failed;
                this.TaskMsg = e.Error.Message;
            }
            else
            {
                TaskResult result = (TaskResult)e.Result;
                if (result.error == false)
                {
                    this.TaskStatus = Common.Enmu.EnumTransferTaskStatus.Completed;
                    // Progress is set to 100 on success, whatever percent the last progress event
                    // reported.
                    this.Progress = 100;
                }
                else
                {
                    this.TaskStatus = Common.Enmu.EnumTransferTaskStatus.Failed;
                }
                this.TaskMsg = result.msg;
                if (!result.error)
                {
                    if (upPicEvent != null)
                    {
                        upPicEvent.BeginInvoke(this, null, null, null);
                    }
                }
            }
            // Complate runs on every path: success, failure or exception.
            Complate();
        }

        public override void Start()
        {
            base.Start();
            this.TaskStatus = Common.Enmu.EnumTransferTaskStatus.Running;
            this.bkWorker.Start();
        }

        public override void Pause()
        {
            base.Pause();
            this.TaskStatus = Common.Enmu.EnumTransferTaskStatus.Paused;
            bkWorker.Pause();
        }

        public override void Continue()
        {
            base.Continue();
            this.TaskStatus = Common.Enmu.EnumTransferTaskStatus.Running;
            bkWorker.Pause();
        }

        public override void Stop()
        {
            base.Stop();
            this.TaskStatus = Common.Enmu.EnumTransferTaskStatus.Completed;
            bkWorker.Cancel();
        }

        public override void Open()
        {
            base.Open();
            // Opens Explorer on the folder that contains the source file.
            System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(UserData.ToString()));
        }

    }
}
