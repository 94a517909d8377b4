/*
 * Shows a connected phone's screen inside a picture of its case, and lets the user capture,
 * refresh, mirror continuously or enlarge it. SetPIDVID looks up case geometry by the two IDs and
 * sizes and places the screen box, falling back to built-in dimensions when no usable record is
 * found. Setting SerialNUM or pressing refresh starts a one-shot thread that polls ScreenSync
 * until a frame arrives; the play button instead starts or cancels a background worker whose
 * progress reports push frames to the UI and, while it is open, to the full-screen form. A capture
 * takes the frame currently shown, can composite it onto a copy of the case image, then copies
 * and/or saves it; the two context-menu toggles keep at least one of those outputs on.
 */
using Com.prinenor.WinForms.UserControls.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using System.IO;
using AdbAdapter;
using TianyiBLL.DownLoad;
using Entity.WelCome;
using Communication;
using UserControls.UC_MessageBox;

namespace Com.prinenor.WinForms.UserControls
{
    public partial class PhoneShowPanelNew : UserControl
    {
        /// <summary>
        /// Frame source shared by the one-shot fetch thread and the sync worker; it is bound to a
        /// device serial only in GetAndSetScreenImage.
        /// </summary>
        private ScreenSync adbi;
        /// <summary>
        /// Latest frame. Both the fetch thread and the sync worker write it, so it holds whichever
        /// grabbed last.
        /// </summary>
        private Image piimg;
        /// <summary>
        /// True while continuous mirroring runs; PlayStop flips it, and refresh is ignored while it
        /// is set.
        /// </summary>
        public volatile bool _SysnPaly = false;
        private volatile  bool _clipboad = false; // 控制截屏图片是否复制到粘贴板
        public volatile bool _fullScreenFlag = false;//控制放大的标志
        private volatile bool _savefile = true;//控制截屏图片保存到文件

        /// <summary>
        /// Created once with the control and reused for every enlarge, so it keeps whatever state
        /// it had between openings.
        /// </summary>
        FormFullScreen childF = new FormFullScreen();
        /// <summary>
        /// Drives continuous mirroring through DoWorkHandler_GetImage and
        /// ProgressChangedHandler_GetImage.
        /// </summary>
        private BackWorker bkGetImage;

        private Image _phoneback;
        private Image PhoneBackImage
        {
            get
            {
                return _phoneback;
            }
            set
            {
                // A null value is stored, but the panel keeps its current background rather than
                // being cleared.
                _phoneback = value;
                if (_phoneback != null)
                {
                    this.PanelPhoneBack.BackgroundImage = _phoneback;
                }

            }
        }
        private string _pid;
        private string _vid;
        /// <summary>
        /// Resets the screen geometry and image path, then fills them from the case record for the
        /// given IDs. When either ID is empty, no record is found, or the record's path ends in a
        /// backslash, it uses a 174x274 screen at (29,29) and the bundled phoneback.png. Nothing
        /// beyond the reset happens if bllphone is null.
        /// </summary>
        public void SetPIDVID(string strPID, string strVID)
        {
            PID = strPID;
            VID = strVID;
            ScreenHeight = 0;
            ScreenWidth = 0;
            SkinHeight = 0;
            ImagePath = "";
            Point pointLoc = new Point(0, 0);
            // Cleared now so a failed image load later leaves no stale case from the previous
            // phone.
            this.PanelPhoneBack.BackgroundImage = null;
            if (null != bllphone)
            {
                OuterSkinOfPhoneScreen Phone = null;
                if (!string.IsNullOrEmpty(strPID) && !string.IsNullOrEmpty(strVID))
                {
                    Phone = bllphone.GetOuterSkinByID(strVID, strPID);
                }

                // A path ending in a backslash names a folder rather than an image file, so such a
                // record is treated like a missing one.
                if (null != Phone && Phone.ImgPath[Phone.ImgPath.Length - 1] != '\\')
                {
                    ScreenHeight = Phone.ScreenHeight;
                    ScreenWidth = Phone.ScreenWidth;
                    ImagePath = Phone.ImgPath;
                    SkinHeight = Phone.SkinHeight;
                    SkinWidth = Phone.SkinWidth;
                    pointLoc = new Point(Phone.X, Phone.Y);
                    // Only a found record resizes the case panel; the fallback branch keeps the
                    // panel's current size.
                    this.PanelPhoneBack.Width = (int)SkinWidth;
                    this.PanelPhoneBack.Height = (int)SkinHeight;
                    this.PicShowInfo.Width = (int)ScreenWidth;
                    this.PicShowInfo.Height = (int)ScreenHeight;
                    this.PicShowInfo.Location = pointLoc;
                    // The image load is posted to the UI message queue rather than run inline;
                    // BeginInvoke requires the control's handle to exist already.
                    this.BeginInvoke(new DelUpdateBackImag(UpdatePhoneBackimg));
                }
                else
                {
                    ScreenHeight = 274f;
                    ScreenWidth = 174f;
                    ImagePath = System.Windows.Forms.Application.StartupPath + @"\DownLoadFile\OuterSkin\phoneback.png";
                    SkinHeight = 362f;
                    SkinWidth = 215f;
                    this.PicShowInfo.Width = (int)ScreenWidth;
                    this.PicShowInfo.Height = (int)ScreenHeight;
                    pointLoc = new Point(29, 29);
                    this.PicShowInfo.Location = pointLoc;
                    this.BeginInvoke(new DelUpdateBackImag(UpdatePhoneBackimg));
                }
            }
        }
        /// <summary>
        /// Loads the case picture from ImagePath into the panel background. A missing file or a
        /// load error is swallowed and leaves the background empty.
        /// </summary>
        private void UpdatePhoneBackimg()
        {
            try
            {
                if (!string.IsNullOrEmpty(ImagePath) && System.IO.File.Exists(ImagePath))
                {
                    Image backImg = Image.FromFile(ImagePath);
                    if (null != backImg)
                    {
                        this.PanelPhoneBack.BackgroundImage = backImg;
                    }
                }
            }
            catch
            { }
        }
        private delegate void DelUpdateBackImag();
        private string PID
        {
            get
            {
                return _pid;
            }
            set
            {
                _pid = value;
            }
        }
        private string VID
        {
            get
            {
                return _vid;
            }
            set
            {
                _vid = value;
            }
        }

        private string _SerialNUM = "";
        public string SerialNUM
        {
            get
            {
                return _SerialNUM;
            }
            // An empty value is stored but starts nothing. Otherwise the shown frame is cleared
            // and a background fetch starts, unless one is already running.
            set
            {
                _SerialNUM = value;
                if (string.IsNullOrEmpty(value))
                    return;
                this.PicShowInfo.Image = piimg = null;
                if (m_GetScreenImage != null && m_GetScreenImage.IsAlive)
                    return;
                m_GetScreenImage = new Thread(GetAndSetScreenImage);
                m_GetScreenImage.IsBackground = true;
                m_GetScreenImage.Start();
            }
        }

        private BLLPhone bllphone;
        /// <summary>
        /// Screen and case sizes in pixels, copied from the case record or the fallback, and
        /// applied to PicShowInfo and PanelPhoneBack.
        /// </summary>
        private float ScreenHeight;
        private float ScreenWidth;
        private float SkinHeight;
        private float SkinWidth;
        private Point locpoint;
        public string ImagePath = "";

        /// <summary>
        /// One-shot fetch thread; SerialNUM, BtRefesh_Click and DisConntionDo check it so that at
        /// most one fetch runs at a time.
        /// </summary>
        private Thread m_GetScreenImage;
        /// <summary>
        /// Points ScreenSync at the current serial, then tries GetScreen at once and every 500 ms
        /// after that until a frame comes back. Only an exception or an abort ends the loop early.
        /// The frame is then set on PicShowInfo via Invoke when called off the UI thread.
        /// </summary>
        private void GetAndSetScreenImage(object obj)
        {
            try
            {
                if (null != adbi)
                {
                    adbi.SetDevice(_SerialNUM);
                    bool isFirstLoad = true;
                    do
                    {
                        if (!isFirstLoad)
                            Thread.Sleep(500);
                        isFirstLoad = false;
                        piimg = adbi.GetScreen();
                    }
                    while (piimg == null);

                    if (this.InvokeRequired)
                    {
                        SetImage SetImageHander = () => { this.PicShowInfo.Image = piimg; };
                        this.Invoke(SetImageHander);
                    }
                    else
                        this.PicShowInfo.Image = piimg;
                }
            }
            catch { }
        }

        #region 断线的时候进行线程，和界面按钮的处理
        /// <summary>
        /// Aborts any pending one-shot fetch and returns the play button to its idle icons.
        /// Continuous sync is stopped through PlayStop or ClosePhowShowPanle.
        /// </summary>
        public void DisConntionDo()
        {
            if (m_GetScreenImage != null)
            {
                m_GetScreenImage.Abort();
                m_GetScreenImage = null;
            }

            BtPlay.ImDisabled = Resources.thesame;
            BtPlay.ImDown = Resources.thesameclick;
            BtPlay.ImEnabled = Resources.thesame;
            BtPlay.ImHover = Resources.thesamehover;
        }
        #endregion
        public PhoneShowPanelNew()
        {
            InitializeComponent();
            // Double buffering with all painting done in WM_PAINT cuts flicker as frames replace
            // each other; ResizeRedraw repaints on every resize.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            adbi = new ScreenSync();
            bllphone = new BLLPhone();
            // The worker's DoWork casts e.Argument to BackWorkerArguments, so the arguments
            // BackWorker passes must be of that type.
            bkGetImage = new BackWorker(null, DoWorkHandler_GetImage, ProgressChangedHandler_GetImage, null);
        }
        /// <summary>
        /// Sync loop. On each pass it checks for cancellation, blocks on the ManualReset event,
        /// grabs a frame, reports it if non-null, then sleeps 300 ms. Exceptions are swallowed and
        /// the loop goes on, so only cancellation ends it. A stop request is seen only at the top
        /// of a pass, after any wait, capture and sleep in progress.
        /// </summary>
        private void DoWorkHandler_GetImage(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            while (true)
            {

                try
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    else
                    {


                        ((BackWorkerArguments)e.Argument).ManualReset.WaitOne();
                        {
                            if (adbi != null)
                            {
                                piimg = adbi.GetScreen();
                            }
                            if (piimg != null)
                            {
                                worker.ReportProgress(0, piimg);
                            }
                        }
                        // Caps the rate at roughly three frames a second on top of the capture
                        // time itself.
                        Thread.Sleep(300);
                    }
                }
                catch (Exception)
                {


                }
            }
        }

        /// <summary>
        /// Runs for each reported frame. It forwards the frame to the full-screen form while that
        /// form is open, then shows it in the panel.
        /// </summary>
        private void ProgressChangedHandler_GetImage(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                object result = e.UserState;
                if (result != null)
                {
                    Image img = (Image)result;

                    //放大
                    if (_fullScreenFlag && childF != null)
                    {
                        childF.SetImage(img);
                    }
                    this.PicShowInfo.Image = img;
                }
            }
            catch (Exception)
            { }
        }

        #region 截屏事件
        /// <summary>
        /// The screenshot uses the image PicShowInfo shows now, not a fresh grab from the device.
        /// Nothing happens when no frame is shown or both outputs are off.
        /// </summary>
        private void BTCutPic_Click(object sender, EventArgs e)
        {

            try
            {
                if (!_clipboad && !_savefile)
                    return;//禁止截屏
                Image cutpic = null;
                Image screenPic = this.PicShowInfo.Image;
                if (screenPic != null)
                {
                    // With the case included, the current frame is scaled into the box where
                    // PicShowInfo shows it, over a copy of the case image, whatever the frame's own
                    // size. For example, a 720x1280 frame is shrunk to 174x274.
                    if (MItemAllShell.Checked)
                    {
                        Image backImage = this.PanelPhoneBack.BackgroundImage;
                        if (backImage != null)
                        {
                            // Drawing onto a clone leaves the displayed case background untouched.
                            backImage = (Image)backImage.Clone();
                            Graphics gPhone = Graphics.FromImage(backImage);

                            if (gPhone != null)
                            {
                                gPhone.DrawImage(screenPic,
                                    this.PicShowInfo.Bounds,
                                    new Rectangle(0, 0, screenPic.Width, screenPic.Height),
                                    GraphicsUnit.Pixel);
                                gPhone.Save();
                                gPhone.Dispose();

                            }
                        }
                        // With no case image the bare frame is used even though the case option is
                        // on.
                        if (backImage != null)
                        {
                            cutpic = backImage;

                        }
                        else
                        {
                            cutpic = screenPic;
                        }

                    }
                    else
                    {
                        cutpic = screenPic;
                    }
                    string rMessge = "";
                    bool isDocute = false;
                    if (_clipboad)
                    {
                        Clipboard.SetImage(cutpic);
                        rMessge = "截屏图片已经复制到粘贴版";
                        isDocute = true;
                    }
                    // The save dialog comes after the clipboard copy, so cancelling it still
                    // reports the clipboard success.
                    if (_savefile)
                    {
                        SaveFileDialog savaFileDialog = new SaveFileDialog();
                        savaFileDialog.Title = "另存为";
                        savaFileDialog.CheckPathExists = true;
                        savaFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                        savaFileDialog.RestoreDirectory = true;
                        savaFileDialog.FileName = "手机助手截屏" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        savaFileDialog.Filter = "PNG files(*.png)|*.png|JPEG files(*.jpg)|*.jpg|BMP files(*.bmp)|*.bmp";

                        if (savaFileDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(savaFileDialog.FileName))
                        {
                            string filename = savaFileDialog.FileName;
                            FileStream fs = new FileStream(savaFileDialog.FileName, System.IO.FileMode.Create);
                            if (cutpic != null)
                            {
                                ImageFormat imgformat;
                                // Format follows the chosen extension, with PNG for anything
                                // unmatched; for example "shot.jpg" is written as JPEG.
                                switch (System.IO.Path.GetExtension(filename))
                                {
                                    case ".png":
                                        imgformat = ImageFormat.Png;
                                        break;
                                    case ".jpg":
                                        imgformat = ImageFormat.Jpeg;
                                        break;
                                    case ".bmp":
                                        imgformat = ImageFormat.Bmp;
                                        break;
                                    default:
                                        imgformat = ImageFormat.Png;
                                        break;
                                }
                                cutpic.Save(fs, imgformat);
                                fs.Flush();
                                fs.Close();
                                isDocute = true;
                                if (!string.IsNullOrEmpty(rMessge))
                                {
                                    rMessge += "和保存到指定目录";
                                }
                                else
                                { rMessge = "已保存到指定目录"; }
                            }

                        }
                    }
                    // The message covers clipboard alone, file alone, or both, joined into one
                    // sentence.
                    if (isDocute)
                    {
                        MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "截屏成功，" + rMessge + "。", HorizontalAlignment.Left,
                         "截屏提示", MessageBoxButtons.OK, "确定", "");
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "截屏时发生了错误，请重新截屏。", HorizontalAlignment.Left,
                          "截屏提示", MessageBoxButtons.OK, "确定", "");
            }
        }

        #endregion

        private delegate void DeleSetImageToControl(Image img);
        private delegate void SetImage();
        private void BTSeting_Click(object sender, EventArgs e)
        {

            try
            {
                // Opens the options menu just under the button's bottom-left corner.
                Point contextPos = new Point(0, this.BTSeting.Height);
                ContextSetMenu.Show(this.BTSeting, contextPos);
            }
            catch (Exception)
            { }
        }


        #region 同屏事件
        private void BtPlay_Click(object sender, EventArgs e)
        {
            PlayStop();
        }

        /// <summary>
        /// Toggles continuous mirroring. It swaps the play button's icon set, starts or cancels the
        /// worker, and returns the new running state.
        /// </summary>
        public bool PlayStop()
        {
            if (!_SysnPaly)
            {
                _SysnPaly = true;
                this.BtPlay.ImDisabled = Resources.spead;
                this.BtPlay.ImDown = Resources.speadclick;
                this.BtPlay.ImEnabled = Resources.spead;
                this.BtPlay.ImHover = Resources.speadhover;
                bkGetImage.Start();
            }
            else
            {
                _SysnPaly = false;
                BtPlay.ImDisabled = Resources.thesame;
                BtPlay.ImDown = Resources.thesameclick;
                BtPlay.ImEnabled = Resources.thesame;
                BtPlay.ImHover = Resources.thesamehover;
                bkGetImage.Cancel();
            }
            return _SysnPaly;
        }
        #endregion
        /// <summary>
        /// Refresh does nothing while mirroring, which already updates the frame, or while a
        /// one-shot fetch is still polling.
        /// </summary>
        private void BtRefesh_Click(object sender, EventArgs e)
        {
            if (_SysnPaly)
                return;
            if (m_GetScreenImage != null && m_GetScreenImage.IsAlive)
                return;
            m_GetScreenImage = new Thread(GetAndSetScreenImage);
            m_GetScreenImage.IsBackground = true;
            m_GetScreenImage.Start();
        }
        /// <summary>
        /// Hides the full-screen form instead of disposing it, so the same instance can be shown
        /// again, then stops mirroring.
        /// </summary>
        public void CloseFullScreeDialog()
        {
            if (null != childF)
            {
                childF.Hide();
            }
            ClosePhowShowPanle();
        }

        /// <summary>
        /// Enlarging needs a frame already shown; the form gets the current frame and sync state.
        /// </summary>
        private void BtfullScree_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != this.PicShowInfo && null != this.PicShowInfo.Image)
                {
                    // Set before the form opens so that progress reports start feeding it at once.
                    _fullScreenFlag = true;
                  
                    if (childF == null)
                    {
                        childF = new FormFullScreen();
                    }                   
                    childF.Init(this, this._SysnPaly, this.PicShowInfo.Image);
                    // Modal, so the flag below is cleared only after the form closes.
                    childF.ShowDialog();
                    _fullScreenFlag = false;
                }
            }
            catch (Exception)
            {
                MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "全屏同屏错误，请重新尝试。", HorizontalAlignment.Left,
                          "同屏提示", MessageBoxButtons.OK, "确定", "");
            }
        }

        private void PhoneShowPanelNew_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Toggles copying to the clipboard. When saving to file is off, a click can only turn
        /// copying on, never off, so at least one output always stays enabled. With the designer
        /// defaults, save on and copy off, the first click turns copying on.
        /// </summary>
        private void MItemCopyToClip_Click(object sender, EventArgs e)
        {
            if (!_savefile)
            {
                if (!MItemCopyToClip.Checked)
                {
                    MItemCopyToClip.Checked = true;
                    _clipboad = true;
                }
                return;
            }
            bool isChecked = MItemCopyToClip.Checked;
            MItemCopyToClip.Checked = !isChecked;
            _clipboad = !isChecked;
        }

        /// <summary>
        /// The menu item does not toggle itself on click, so the check mark is flipped here; the
        /// capture reads it at the moment of capture.
        /// </summary>
        private void MItemAllShell_Click(object sender, EventArgs e)
        {
            bool isChecked = MItemAllShell.Checked;
            MItemAllShell.Checked = !isChecked;
        }

        /// <summary>
        /// Stops mirroring and restores the play button's idle icons; any error here is ignored.
        /// </summary>
        public void ClosePhowShowPanle()
        {
            try
            {
                this._SysnPaly = false;
                this.bkGetImage.Cancel();
                BtPlay.ImDisabled = Com.prinenor.WinForms.UserControls.Properties.Resources.thesame;
                BtPlay.ImDown = Com.prinenor.WinForms.UserControls.Properties.Resources.thesameclick;
                BtPlay.ImEnabled = Com.prinenor.WinForms.UserControls.Properties.Resources.thesame;
                BtPlay.ImHover = Com.prinenor.WinForms.UserControls.Properties.Resources.thesamehover;
            }
            catch
            { }

        }

        /// <summary>
        /// The counterpart of MItemCopyToClip_Click. While copying is off, saving cannot be
        /// unchecked, so a click on an already checked item leaves it on.
        /// </summary>
        private void MItemSaveasFiles_Click(object sender, EventArgs e)
        {
            if (!_clipboad)
            {
                if (!MItemSaveasFiles.Checked)
                {
                    MItemSaveasFiles.Checked = true;
                    _savefile = true;
                }
                return;
            }
            bool isChecked = MItemSaveasFiles.Checked;
            MItemSaveasFiles.Checked = !isChecked;
            _savefile = !isChecked;
        }
    }
}
