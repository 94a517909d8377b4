/*
 * Shows a phone's screen image inside a shell picture and lets the user capture, copy, save,
 * refresh, mirror continuously or enlarge it. Setting SerialNUM, or pressing refresh, starts a
 * one-shot background thread that polls adbi.GetScreen until it gets an image and passes it to
 * pscPhone on the UI thread. PlayStop toggles bkGetImage, whose loop fetches a screen about every
 * 300 ms and reports it through ProgressChangedHandler_GetImage; that handler also feeds childF
 * while the enlarged view is open. SetPIDVID picks the shell image and screen rectangle, and
 * BTCutPic_Click reuses that rectangle when it composes captures.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


namespace Com.prinenor.WinForms.UserControls
{
    public partial class PhoneShowPanel : UserControl
    {
        /// <summary>
        /// Read by the one-shot fetch thread only when it starts, in adbi.SetDevice, so a serial
        /// set while a fetch is still running takes effect on the next fetch.
        /// </summary>
        private string _SerialNUM = "";
        /// <summary>
        /// True while continuous mirroring through bkGetImage is on; only PlayStop sets it, and
        /// PlayStop or ClosePhowShowPanle clear it. While it is true, the refresh button does
        /// nothing.
        /// </summary>
        private bool _SysnPaly = false;
        /// <summary>
        /// _clipboad and _savefile follow the check marks of MItemCopyToClip and MItemSaveasFiles;
        /// their click handlers never let both become false, and the initial values match the
        /// designer's check states.
        /// </summary>
        private bool _clipboad = false;
        private bool _savefile = true;
        /// <summary>
        /// Set only while the modal full-screen dialog is open, so mirrored frames reach childF
        /// only during that time.
        /// </summary>
        private bool _fullScreenFlag = false;   //全屏刷新标记

        /// <summary>
        /// Created once and reused: CloseFullScreeDialog only hides it, and BtfullScree_Click
        /// builds a new one only if this is null.
        /// </summary>
        private FormFullScreen childF = new FormFullScreen();
        public PhoneShowPanel()
        {
           
            InitializeComponent();
            // These styles make the control paint through a buffer, which limits flicker when the
            // screen image is replaced often.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            adbi = new AdbAdapter.ScreenSync();  

            //初始化后台获取屏幕图像进程
            bllphone = new TianyiBLL.DownLoad.BLLPhone();
            // DoWorkHandler_GetImage casts e.Argument to Communication.BackWorkerArguments and
            // waits on its ManualReset, so the worker must supply such an argument when PlayStop
            // starts it.
            bkGetImage = new Communication.BackWorker(null, DoWorkHandler_GetImage, ProgressChangedHandler_GetImage, null);
        }
        /// <summary>
        /// 更新手机的截屏外壳
        /// </summary>
        /// <param name="strPID"></param>
        /// <param name="strVID"></param>
        public void SetPIDVID(string strPID, string strVID)
        {
            //设置图片和屏幕位置
            this.pscPhone.PhoneShellImg = null;
            // Stays null when either ID is empty, which sends the method to the default shell
            // branch.
            Entity.WelCome.OuterSkinOfPhoneScreen outerSkinP = null;
            if (!string.IsNullOrEmpty(strPID) && !string.IsNullOrEmpty(strVID))
            {
                outerSkinP = bllphone.GetOuterSkinByID(strVID,strPID);
            }
            // A database skin is used only if its ImgPath ends in a file name rather than a
            // directory separator; a path such as "...\OuterSkin\" falls back to the default
            // shell.
            if (outerSkinP != null && outerSkinP.ImgPath[outerSkinP.ImgPath.Length - 1] != Path.DirectorySeparatorChar)
            {
                this.pscPhone.PhoneScreenLocation = new Point(outerSkinP.X, outerSkinP.Y);
                // ScreenWidth and ScreenHeight are cast to int, so any fractional part is dropped.
                this.pscPhone.PhoneScreenSize = new Size((int)outerSkinP.ScreenWidth, (int)outerSkinP.ScreenHeight);

                UpdatePhoneBackimg(outerSkinP.ImgPath);
            }
            else//说明不在数据库里
            {
                // The fallback shell sits under the startup folder, and its screen area is placed
                // at 20,27 with a size of 174 by 274.
                string strOuterPhoneBack = Application.StartupPath + @"\DownLoadFile\OuterSkin\phoneback.png";
                this.pscPhone.PhoneScreenLocation = new Point(20, 27);
                this.pscPhone.PhoneScreenSize = new Size(174, 274);
                UpdatePhoneBackimg(strOuterPhoneBack);
            }
        }
        /// <summary>
        /// 更新手机的截屏外壳
        /// </summary>
        /// <param name="imgPath"></param>
        private void UpdatePhoneBackimg(string imgPath)
        {
            // If the file is missing or fails to load, PhoneShellImg stays null as SetPIDVID left
            // it, and captures then contain the bare screen.
            if (System.IO.File.Exists(imgPath))
            {
                Image img = null;
                try
                {
                    img = Image.FromFile(imgPath);
                }
                catch { }
                if (img != null)
                {
                    this.pscPhone.PhoneShellImg = img;
                }
            }
        }
        /// <summary>
        /// 手机序列号
        /// </summary>
        public string SerialNUM
        {
            get { return _SerialNUM; }
            set
            {
                // An empty serial is stored but starts no fetch and leaves the current image on
                // screen.
                _SerialNUM = value;
                if (string.IsNullOrEmpty(value))
                    return;
                // The old image is cleared before the fetch so the previous device's screen is not
                // shown for the new one.
                piimg = null;
                pscPhone.PhoneScreenImg = null;
                // Only one fetch thread runs at a time; if one is still alive, no new thread is
                // started.
                if (m_GetScreenImage != null && m_GetScreenImage.IsAlive)
                {
                    return;
                }
                m_GetScreenImage = new Thread(new ParameterizedThreadStart(GetAndSetScreenImage));
                m_GetScreenImage.IsBackground = true;
                m_GetScreenImage.Start();
            }
        }
        /// <summary>
        /// 获得屏幕图像并下载给显示控件
        /// </summary>
        private void GetAndSetScreenImage(object obj)
        {
            try
            {
                if (adbi != null)
                {
                    adbi.SetDevice(_SerialNUM);
                    // The first attempt runs at once, and every later one waits 500 ms. The loop
                    // ends only when GetScreen returns an image, so a device that never answers
                    // keeps the thread running until DisConntionDo stops it.
                    bool blflag = true;
                    do
                    {
                        if (!blflag)
                        {
                            Thread.Sleep(500);
                        }
                        blflag = false;
                        piimg = adbi.GetScreen();
                    } while (piimg == null);
                    //显示锁
                    if (pscPhone.InvokeRequired)
                    {
                        // pscPhone must be changed on its own thread, so the assignment is passed
                        // through Invoke, which blocks this thread until the UI thread has run it.
                        pscPhone.Invoke(new EventHandler((x, xe) =>
                        {
                            pscPhone.PhoneScreenImg = piimg;
                        }));
                    }
                    else
                    {
                        pscPhone.PhoneScreenImg = piimg;
                    }
                }
            }
            catch { }
        }
        //获得图片
        private AdbAdapter.ScreenSync adbi;
        private Image piimg = null;

        TianyiBLL.DownLoad.BLLPhone bllphone;

        /// <summary>
        /// 设备断开连接时调用此接口关闭截屏线程
        /// </summary>
        public void DisConntionDo()
        {
            // Stops only the one-shot fetch thread and puts the play button back to its idle
            // images; bkGetImage and _SysnPaly are handled by ClosePhowShowPanle.
            if (m_GetScreenImage != null && m_GetScreenImage.IsAlive)
            {
                m_GetScreenImage.Abort();
                m_GetScreenImage = null;
            }
            BtPlay.ImDisabled = Properties.Resources.thesame;
            BtPlay.ImDown = Properties.Resources.thesameclick;
            BtPlay.ImEnabled = Properties.Resources.thesame;
            BtPlay.ImHover = Properties.Resources.thesamehover;
        }
        Thread m_GetScreenImage = null;    //获得截屏线程
   
        //后台获得手机图像
        private Communication.BackWorker bkGetImage = null;
        /// <summary>
        /// Each pass checks for cancellation, blocks on ManualReset, fetches one screen, reports it
        /// if it is not null, then sleeps 300 ms, so frames arrive at most about three times a
        /// second. Exceptions are swallowed so that one failed fetch does not end the loop.
        /// </summary>
        private void DoWorkHandler_GetImage(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            while (true)
            {
                try
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    ((Communication.BackWorkerArguments)e.Argument).ManualReset.WaitOne();
                    //以下为 工作过程

                    if (adbi != null)
                    {
                        // When adbi is null, piimg keeps its previous value, and the next step
                        // reports that old image again.
                        piimg = adbi.GetScreen();
                    }
                    if (piimg != null)
                    {
                        worker.ReportProgress(0, piimg);
                    }
                    Thread.Sleep(300);

                }
                catch (Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// 显示后台获得的手机图像
        /// </summary>
        private void ProgressChangedHandler_GetImage(object sender, ProgressChangedEventArgs e)
        {

            try
            {
                Image img = e.UserState as Image;
                if (img == null)
                    return;
                // Frames go to the enlarged view only while BtfullScree_Click is blocked in
                // ShowDialog.
                if (_fullScreenFlag && childF != null)
                {
                    childF.SetImage(img);
                }

                //显示锁
                if (pscPhone.InvokeRequired)
                {
                    pscPhone.Invoke(new EventHandler((x, xe) =>
                                        {
                                            pscPhone.PhoneScreenImg = img;
                                        }));
                }
                else
                {
                    pscPhone.PhoneScreenImg = img;
                }

            }
            catch { }
        }
        /// <summary>
        /// 截图按钮
        /// </summary>
        private void BTCutPic_Click(object sender, EventArgs e)
        {
            try
            {
                // With neither output chosen there is nothing to do; the menu handlers normally
                // keep at least one of them on.
                if (!_clipboad && !_savefile)
                {
                    return;
                }
                Image imgprint = null;
                Image phoneimg = this.pscPhone.PhoneScreenImg;
                // No capture happens, and no message appears, before a screen image has arrived.
                if (phoneimg != null)
                {
                    if (MItemAllShell.Checked)
                    {
                        Image backImg = this.pscPhone.PhoneShellImg;
                        if (backImg != null)
                        {
                            // The screen is drawn into a copy of the shell, so the shell pscPhone
                            // shows stays as it is.
                            backImg = (Image)backImg.Clone();
                            // The whole screen image is scaled into the shell's screen rectangle;
                            // for example, a 720 by 1280 frame on the default shell is drawn into
                            // 174 by 274 pixels at 20,27.
                            using (Graphics g = Graphics.FromImage(backImg))
                            {
                                if (g != null)
                                {
                                    // The screen goes where pscPhone shows it, as set in SetPIDVID.
                                    g.DrawImage(phoneimg, new Rectangle(this.pscPhone.PhoneScreenLocation, this.pscPhone.PhoneScreenSize)
                                   , new Rectangle(0, 0, phoneimg.Width, phoneimg.Height), GraphicsUnit.Pixel);
                                    g.Save();
                                }
                            }
                        }
                        // Without a shell image the capture is the screen alone, even when the
                        // shell option is checked.
                        if (backImg != null)
                            imgprint = backImg;
                        else
                            imgprint = phoneimg;
                    }
                    else
                    {
                        imgprint = phoneimg;
                    }
                    string strTips = "";
                    bool blTips = false;
                    //添加到粘贴板
                    if (_clipboad)
                    {
                        // This runs from the button click on the UI thread, which the clipboard
                        // call requires.
                        Clipboard.SetImage(imgprint);
                        strTips = "截屏图片已经复制到粘贴版";
                        blTips = true;
                    }
                    //另存为default
                    if (_savefile)
                    {
                        SaveFileDialog sdialog = new SaveFileDialog();
                        sdialog.Title = "另存为";
                        sdialog.CheckPathExists = true;
                        sdialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                        sdialog.RestoreDirectory = true;
                        // The suggested name ends in a 14-digit timestamp from year to seconds, so
                        // captures taken in different seconds get different names.
                        sdialog.FileName = "手机助手截屏" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        sdialog.Filter = "PNG files(*.png)|*.png|JPEG files(*.jpg)|*.jpg|BMP files(*.bmp)|*.bmp";
                        if (sdialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(sdialog.FileName))
                        {
                            string fileName = sdialog.FileName;
                            FileStream stream = new FileStream(sdialog.FileName, FileMode.Create);
                            if (imgprint != null)
                            {
                                ImageFormat format;
                                // The extension is matched exactly as written; any other
                                // extension, including upper-case ones, gets PNG data.
                                switch (Path.GetExtension(fileName))
                                {
                                    case ".png":
                                        format = ImageFormat.Png;
                                        break;
                                    case ".jpg":
                                        format = ImageFormat.Jpeg;
                                        break;
                                    case ".bmp":
                                        format = ImageFormat.Bmp;
                                        break;
                                    default:
                                        format = ImageFormat.Png;
                                        break;
                                }
                                imgprint.Save(stream, format);
                                //关闭流
                                stream.Flush();
                                stream.Close();
                                blTips = true;
                                // The tip text covers three cases: copied only, saved only, or
                                // both, in which case the save phrase is added to the copy phrase.
                                if (!string.IsNullOrEmpty(strTips))
                                {
                                    strTips += "和保存到指定目录";
                                }
                                else
                                {
                                    strTips = "已保存到指定目录";
                                }

                            }
                        }

                    }

                    // No message appears if the clipboard is off and the save dialog was
                    // cancelled.
                    if (blTips)
                    {
                        global::UserControls.UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "截屏成功，" + strTips + "。",
                            HorizontalAlignment.Left, "截屏提示", MessageBoxButtons.OK, "确定", "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during capture, copy or save ends in this single generic message.
                global::UserControls.UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "截屏时发生了错误，请重新截屏。",
                    HorizontalAlignment.Left, "截屏提示", MessageBoxButtons.OK, "确定", "");

            }
        }

        /// <summary>
        /// 截图设置按钮，弹出设置菜单
        /// </summary>
        private void BTSeting_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the settings menu just below the settings button's bottom edge.
                Point p = new Point(0, BTSeting.Height);
                ContextSetMenu.Show(BTSeting, p);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 同屏播放
        /// </summary>
        private void BtPlay_Click(object sender, EventArgs e)
        {
            PlayStop();
        }
        //播放停止
        public bool PlayStop()
        {
           
            // Flips the mirroring state, swaps the play button's images to show the new mode, and
            // starts or cancels bkGetImage; it returns the new state, so true means mirroring is
            // now on.
            if (!_SysnPaly)
            {
                _SysnPaly = true;   //启动同屏播放
                BtPlay.ImDisabled = Properties.Resources.spead;
                BtPlay.ImDown = Properties.Resources.speadclick;
                BtPlay.ImEnabled = Properties.Resources.spead;
                BtPlay.ImHover = Properties.Resources.speadhover;
                bkGetImage.Start();
            }
            else
            {
                _SysnPaly = false;
                BtPlay.ImDisabled = Properties.Resources.thesame;
                BtPlay.ImDown = Properties.Resources.thesameclick;
                BtPlay.ImEnabled = Properties.Resources.thesame;
                BtPlay.ImHover = Properties.Resources.thesamehover;
                bkGetImage.Cancel();
            }
            return _SysnPaly;
        }
        /// <summary>
        /// 不同屏刷新
        /// </summary>
        private void BtRefesh_Click(object sender, EventArgs e)
        {
            // Refresh works only while mirroring is off and no fetch thread is running. Unlike the
            // SerialNUM setter, it keeps the current image on screen until the new one arrives.
            if (_SysnPaly)
                return;
            if (m_GetScreenImage != null && m_GetScreenImage.IsAlive)
            {
                return;
            }
            m_GetScreenImage = new Thread(new ParameterizedThreadStart(GetAndSetScreenImage));
            m_GetScreenImage.IsBackground = true;
            m_GetScreenImage.Start();
        }
        /// <summary>
        /// 关闭全屏按钮
        /// </summary>
        public void CloseFullScreeDialog()
        {
            // Hiding the modal dialog makes ShowDialog in BtfullScree_Click return; mirroring is
            // then stopped as well.
            if (childF != null)
            {
                childF.Hide();
            }
            ClosePhowShowPanle();
        }
        /// <summary>
        /// 检查放大按钮
        /// </summary>
        private void BtfullScree_Click(object sender, EventArgs e)
        {
            try
            {
                // The enlarged view opens only when there is an image. Init gets this panel, the
                // mirroring state and the current image, and ShowDialog blocks until the view is
                // closed, after which the flag is cleared.
                if (pscPhone.PhoneScreenImg != null)
                {
                    _fullScreenFlag = true;
                    if (childF == null)
                    {
                        childF = new FormFullScreen();
                    }
                    childF.Init(this, _SysnPaly, pscPhone.PhoneScreenImg);
                    childF.ShowDialog();
                     
                    _fullScreenFlag = false;
                }
            }
            catch(Exception ex)
            {
                global::UserControls.UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "全屏同屏错误，请重新尝试。",
                    HorizontalAlignment.Left, "同屏提示", MessageBoxButtons.OK, "确定", "");
            }
        }

        //截图配置-》复制到粘贴版
        private void MItemCopyToClip_Click(object sender, EventArgs e)
        {
            // With saving off, copying cannot be unchecked: a click only turns it on, so at least
            // one output stays chosen. Otherwise the click toggles both the check mark and
            // _clipboad.
            if (!_savefile)
            {
                if (!MItemCopyToClip.Checked)
                {
                    this.MItemCopyToClip.Checked = true;
                    _clipboad = true;
                }
                return;
            }
            bool blSel = MItemCopyToClip.Checked;
            this.MItemCopyToClip.Checked = !blSel;
            _clipboad = !blSel;
        }
        //截图配置-》含手机外壳
        private void MItemAllShell_Click(object sender, EventArgs e)
        {
            // Only the check mark changes; BTCutPic_Click reads MItemAllShell.Checked directly at
            // capture time.
            bool blSel = MItemAllShell.Checked;
            this.MItemAllShell.Checked = !blSel;
        }
        //关闭助手中手机控制面板关闭后台任务
        public void ClosePhowShowPanle()
        {
            try
            {
                // Stops mirroring and resets the play button, as PlayStop's off branch does, but
                // it works whatever the current state is.
                _SysnPaly = false;
                bkGetImage.Cancel();
                BtPlay.ImDisabled = Properties.Resources.thesame;
                BtPlay.ImDown = Properties.Resources.thesameclick;
                BtPlay.ImEnabled = Properties.Resources.thesame;
                BtPlay.ImHover = Properties.Resources.thesamehover;
            }
            catch { }
        }
        //截图配置-》保存为文件
        private void MItemSaveasFiles_Click(object sender, EventArgs e)
        {
            // Mirrors MItemCopyToClip_Click: saving cannot be unchecked while copying is off, so
            // one output always stays chosen.
            if (!_clipboad)
            {
                if (!MItemSaveasFiles.Checked)
                {
                    this.MItemSaveasFiles.Checked = true;
                    _savefile = true;
                }
                return;
            }
            bool blSel = MItemSaveasFiles.Checked;
            this.MItemSaveasFiles.Checked = !blSel;
            _savefile = !blSel;
        }
    }
}
