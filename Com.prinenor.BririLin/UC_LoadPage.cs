/*
 * Connects a phone on a background worker and reports the outcome to the main form. ConnectDevict
 * resets the stop flag, shows the loading panel and starts a BackWorker. The worker
 * (DoWorkHandler_ConnectDevice) retries CheckStartPhoneAPK and reduces the outcome to a
 * ConnectPhoneReturnInfo code. The completion handler hides the panel and acts on that code.
 * ColoseNowConnect sets a volatile flag that the retry loop reads between attempts. On success,
 * the phone details are uploaded separately on the thread pool.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;
using Entity;
using Common;
using Communication;
using TianyiBLL;
namespace Com.prinenor.BririLin
{
    public partial class UC_LoadPage : UCMainContentPanel
    {
        /// <summary>
        /// Result handed from the worker to the completion handler. Besides the codes listed below,
        /// "0" means success and "3" means the attempt was stopped by ColoseNowConnect.
        /// </summary>
        public class ConnectPhoneReturnInfo
        {
            /// <summary>
            /// 1: 驱动未安装
            /// 4：检测不到Adapter
            /// 5: 异常
            /// 6: 安装错误
            /// </summary>
            public string ResultMsg;

            /// <summary>
            /// Filled only together with ResultMsg "6", from Utilitier.GetAdbErrorInfo.
            /// </summary>
            public Common.Enum.IntallErrorCode ErrorCode;

            public string ErrorMsg;
        }


        #region [连接手机]
        /// <summary>
        /// Holds the worker of the latest ConnectDevict call, so ColoseNowConnect can cancel only
        /// that one.
        /// </summary>
        BackWorker bkWorkerconnectDevice;
        /// <summary>
        /// 关闭变量
        /// </summary>
        volatile bool _boolCloseConnect = false;


        #endregion



        public UC_LoadPage()
        {
            InitializeComponent();
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The null checks let OnResize run before InitializeComponent has assigned the
            // controls.
            if (panel_loading != null)
            {
                // Puts the panel's left edge 100 pixels left of centre; a width of 1000 gives x =
                // 400, y = 150.
                panel_loading.Location = new Point(this.Width / 2 - 100, 150);
            }

            if (ucLoadService1 != null)
            {
                // Centres horizontally: with width 1000 and the designer width 677, x = 500 - 338
                // = 162, and y = 300 + 48 = 348.
                ucLoadService1.Location = new Point(this.Width / 2 - ucLoadService1.Width / 2, 300 + panel_loading.Height);
            }
        }



        /// <summary>
        /// 关闭当前连接动作，如果可以的话
        /// </summary>
        public void ColoseNowConnect()
        {
            // The flag is set before Cancel so the retry loop stops at its next check even if
            // cancelling the worker does not end the work.
            _boolCloseConnect = true;
            if (bkWorkerconnectDevice != null)
            {
                bkWorkerconnectDevice.Cancel();
            }
        }

        #region [连接手机]

        /// <summary>
        /// Description:连接手机
        /// </summary>
        /// <param name="e"></param>
        public void ConnectDevict(DeviceEx e)
        {
            // Clears any earlier stop request so it cannot abort this new attempt.
            _boolCloseConnect = false;
            // The device is the worker argument; DoWork receives it wrapped in
            // BackWorkerArguments.
            bkWorkerconnectDevice = new BackWorker(e, new BackWorker.DoWorkHandler(DoWorkHandler_ConnectDevice), null, RunWorkerCompletedEventHandler_ConnectDevice);
            SetMsg("正在连接手机...");
            panel_loading.Show();
            bkWorkerconnectDevice.Start();
        }

        public void SetMsg(string msg)
        {
            // CheckStartPhoneAPK calls SetMsg from the worker thread, so the label update is
            // marshalled to the UI thread with a blocking Invoke.
            if (this.InvokeRequired)
            {
                UpDateMsg act = delegate
                {
                    lb_loadingMsg.Text = msg;
                };
                this.Invoke(act);
                return;
            }
            lb_loadingMsg.Text = msg;
        }
        private delegate void UpDateMsg();

        /// <summary>
        /// Description:连接手机完成事件，
        /// </summary>
        public void RunWorkerCompletedEventHandler_ConnectDevice(object sender, RunWorkerCompletedEventArgs e)
        {
            panel_loading.Hide();
            // If Result is null or not a ConnectPhoneReturnInfo, only the panel is hidden.
            ConnectPhoneReturnInfo CPRI = e.Result as ConnectPhoneReturnInfo;
            if (CPRI != null)
            {
                string Info = e.Result.ToString();
                if (CPRI.ResultMsg == "0")
                {
                    ((Frm_Main)(this.ParentForm)).ConnectToMobile();
                }
                else
                {
                    ((Frm_Main)(this.ParentForm)).AsynDisConnectDevice(false);
                    // Reached after the disconnect call, so every non-zero code first disconnects
                    // and then shows its own message or status.
                    switch (CPRI.ResultMsg)
                    {
                        case "1":
                            UserControls.UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "该设备未安装驱动，请到官网下载并安装驱动后再连接设备使用。", HorizontalAlignment.Left, "连接提示", MessageBoxButtons.OK, "确定", "");
                            break;
                        case "2":
                            ((Frm_Main)(this.ParentForm)).GoToWelcomePage();
                            break;
                        case "4":
                            // Codes "4" and "5" both set status 10000; only "4" shows a message.
                            Common.SystemInfo.Status = 10000;
                            UserControls.UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "设备连接失败，建议重新插拔USB数据线，再尝试。", HorizontalAlignment.Left, "连接提示", MessageBoxButtons.OK, "确定", "");

                            break;
                        case "5":
                            Common.SystemInfo.Status = 10000;
                            break;
                        case "6":
                            // Install errors show ErrorMsg and store the code as status, except
                            // PINGMIG_10008, which is handled silently.
                            if (CPRI.ErrorCode != Common.Enum.IntallErrorCode.PINGMIG_10008)
                            {
                                UserControls.UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(360, 180), string.Format("手机精灵{0}", CPRI.ErrorMsg), HorizontalAlignment.Left, "连接提示", MessageBoxButtons.OK, "确定", "");
                                Common.SystemInfo.Status = (int)CPRI.ErrorCode;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Description:连接手机处理方法
        /// </summary>
        private void DoWorkHandler_ConnectDevice(object sender, DoWorkEventArgs e)
        {
            ConnectPhoneReturnInfo CPRI = new ConnectPhoneReturnInfo();
            try
            {
                BackWorkerArguments bkwa = (BackWorkerArguments)e.Argument;
                DeviceEx Ddx = bkwa.Args as DeviceEx;

                // A valid device that is not available returns "1" before any install attempt.
                if (Ddx.IsValid && !Ddx.Available)
                {
                    CPRI.ResultMsg = "1";
                    e.Result = CPRI;
                    return;
                }

                // Stored before the loop because each attempt reads DeviceNumber from
                // CurrentDeviceDetailInfo.
                CurrentDeviceDetailInfo.DeviceNumber = Ddx.SerialNumber.ToString();
                CurrentDeviceDetailInfo.Pid = Ddx.Pid;
                CurrentDeviceDetailInfo.Vid = Ddx.Vid;

                bool blInstalled = false;
                int count = 0;    //重连次数
                // Failures decoded as PINGMIG_10000 or PINGMIG_10009 are retried, and any other
                // error code ends the work with "6". The count grows after each failed attempt and
                // the loop stops once it passes 10, so up to 11 attempts run.
                while (true)
                {
                    string str_LessRetryLog;
                    blInstalled = ((Frm_Main)this.ParentForm).CheckStartPhoneAPK(CurrentDeviceDetailInfo.DeviceNumber, SetMsg, out str_LessRetryLog);
                    if (!blInstalled)
                    {
                        string ErrorMsg = string.Empty;
                        Common.Enum.IntallErrorCode AdbCode = Utilitier.GetAdbErrorInfo(str_LessRetryLog, ref ErrorMsg);
                        switch (AdbCode)
                        {
                            case Common.Enum.IntallErrorCode.PINGMIG_10000:
                            case Common.Enum.IntallErrorCode.PINGMIG_10009:
                                break;
                            default:
                                CPRI.ErrorCode = AdbCode;
                                CPRI.ErrorMsg = ErrorMsg;
                                CPRI.ResultMsg = "6";
                                e.Result = CPRI;
                                return;

                        }
                    }
                    if (blInstalled)
                    {
                        break;
                    }
                    count++;
                    if (count > 10 || this._boolCloseConnect)
                    {
                        break;
                    }
                }

                // Cancellation is checked first, so if the flag is set when the loop ends the
                // result is "3" even when the last attempt succeeded.
                if (_boolCloseConnect)
                {
                    CPRI.ResultMsg = "3";
                    e.Result = CPRI;
                    return;
                }
                if (!blInstalled)
                {
                    CPRI.ResultMsg = "4";
                    e.Result = CPRI;
                    return;
                }

                CPRI.ResultMsg = "0";
                e.Result = CPRI;
                // The upload is queued after Result is set, so the completion handler never waits
                // for it.
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(DoUpLoadInfo), Ddx);
            }
            catch
            {
                // Any exception, including a missing or mistyped argument, becomes code "5".
                CPRI.ResultMsg = "5";
                e.Result = CPRI;
            }
        }

        /// <summary>
        ///上传手机数据
        /// </summary>
        /// <param name="obj"></param>
        public void DoUpLoadInfo(object obj)
        {
            DeviceEx Ddx = obj as DeviceEx;
            if (Ddx == null)
                return;

            // Overwrites the shared status with 1 before passing it to the upload.
            SystemInfo.Status = 1;
            MsgUpLoad.UploadPhoneDetailOfAdaptedPhone(SystemInfo.GetUserId(), Ddx.Vid, Ddx.Pid, CurrentDeviceDetailInfo.PhoneDetailInfo.manifacture, CurrentDeviceDetailInfo.PhoneDetailInfo.Brand, SystemInfo.Status);

        }
        #endregion

    }
}
