/*
 * Uploads one music file as a background task and reports its progress and outcome through
 * TaskWork properties. The file-name constructor stores the path in UserData before calling
 * SetData, because SetData builds the BackWorker from UserData. Start runs DoWork, which hands the
 * path to MusicDataHelper.PushMusic together with callbacks for progress, cancellation and
 * pausing. OnRunWorkerCompleted then turns the TaskResult, or a reported error, into the final
 * status and message.
 */
using System;
using Com.prinenor.BririLin;
using Communication;
using Common.Enmu;
using System.IO;
using Common;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.prinenor.BririLin
{
    public class UC_UploadMusic : TaskWork
    {
        BackWorker bkWorker;
        public event EventHandler upPicEvent;
        MusicDataHelper dataHelper;
        private string downloadKey = Guid.NewGuid().ToString();
        public UC_UploadMusic()            
        {
            dataHelper = new MusicDataHelper();            
        }
        public UC_UploadMusic(string fileName):this()
        {
            this.TaskType = TaskWorkType.MusicUpload;
            
            // The tick count separates keys when the same path is queued again; for example,
            // "a.mp3" at tick 5000 gives "a.mp35000".
            this.TaskKey = fileName+Environment.TickCount;
            this.dataHelper = new MusicDataHelper();                       
            this.UserData = fileName;            
            this.SetData();
        }

        public override void SetData()
        {
            this.TaskTitle = Path.GetFileName(this.UserData.ToString());
            // UserData is the worker argument, which DoWork reads back as
            // BackWorkerArguments.Args.
            this.bkWorker = new BackWorker(
                UserData,
                new BackWorker.DoWorkHandler(DoWork),
                null,
                new BackWorker.RunWorkerCompletedEventHandler(OnRunWorkerCompleted)
                );            
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;           
            BackWorkerArguments arg = (BackWorkerArguments)e.Argument;
            String mtSongsPath = arg.Args.ToString();
            TaskResult result = new TaskResult();  
            // FileInfo.Length throws if the file does not exist, and an empty file fails without
            // calling PushMusic.
            FileInfo filed = new FileInfo(mtSongsPath);                       
            if (filed.Length > 0)
            {
                // PushMusic receives callbacks for progress, cancellation and pausing, and its
                // boolean result chooses the error flag and message.
                if (this.dataHelper.PushMusic(mtSongsPath, new SetProgress(this.SetNewProgress), new WorkCancel(this.GetCancel), new WorkPause(this.WorkPause)))
                {
                    result.error = false;
                    result.msg = "照片音乐成功。";
                }
                else
                {
                    result.error = true;
                    result.msg = "添加音乐失败，请重试！";
                }
            }
            else
            {                
                result.error = true;
                result.msg = "添加失败，音乐内容为空。";
            }
            e.Result = result;
        }  
        /// <summary>
        /// 暂停功能
        /// </summary>
        public void WorkPause()
        {
            // This runs inside the upload through the WorkPause delegate, so while the worker is
            // paused it blocks the uploading thread on ManualReset.
            if (this.bkWorker.IsPaused)
            {
                this.bkWorker.ManualReset.WaitOne();               
            }
        }
        private bool GetCancel()
        {
            // Reports not cancelled until SetData has created the worker.
            return (this.bkWorker != null && this.bkWorker.IsCanceled);
        }
        private void SetNewProgress(ProgressInfo data)
        {
            // A zero denominator would divide by zero, so progress stays at 0.
            if (data.denominator == 0)
                this.Progress = 0;
            else
            {
                // For example, 512 of 2048 gives 512 / 2048 * 100 = 25, and the int cast truncates
                // any fraction.
                this.Progress = (int)((float)data.numerator / (float)data.denominator * 100);

            }
            this.TaskMsg = "正在上载..." + Utilitier.GetStorageSize((float)data.numerator);
        }
        
        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error reported by the worker marks the task as failed with the exception message
            // and skips upPicEvent.
            if (e.Error != null)
            {                
                this.TaskStatus = EnumTransferTaskStatus.Failure;                
                this.TaskMsg = e.Error.Message;
            }            
            else
            {                
                TaskResult result = (TaskResult)e.Result;
                if (result.error)
                {
                    this.TaskStatus = EnumTransferTaskStatus.Failure;                    
                }
                else
                {
                    this.TaskStatus = EnumTransferTaskStatus.Completed;                    
                    // On success, progress is set to 100 no matter what SetNewProgress last
                    // reported.
                    this.Progress = 100;
                }
                this.TaskMsg = result.msg;
                if (!result.error&&this.upPicEvent != null)
                {
                    // BeginInvoke raises upPicEvent without waiting for its handlers, and only
                    // after a successful upload.
                    this.upPicEvent.BeginInvoke(this, null, null, null);
                }
            }
            // Complate runs on every path, whether the task failed or succeeded.
            this.Complate();
        }
        public override void Start()
        {
            base.Start();
            this.TaskStatus = EnumTransferTaskStatus.Running;
            this.bkWorker.Start();            
        }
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
            this.TaskStatus = EnumTransferTaskStatus.Completed;
            this.bkWorker.Cancel();
        }
        public override void Open()
        {
            base.Open();
            // Opens Windows Explorer on the folder that holds the uploaded file.
            Process.Start("explorer.exe",Path.GetDirectoryName(this.UserData.ToString()));
        }
        
    }
}
