/*
 * Shows one photo from a phone directory full-screen. SetImage stores the file name and directory
 * and starts a timer. The timer's tick exports the file into the temp folder through a cloned
 * device connection, and the picture box then loads it from that folder. Export progress events
 * update the percentage label. Once the image loads, it is sized to fit, and a click on any
 * control closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Communication;
using Com.prinenor.WinForms.UserControls;

namespace Com.prinenor.BririLin
{
    public class Frm_Photo_FullScreen : Form
    {
        private String _fileName;
        private String _filePath;

        private System.ComponentModel.IContainer components;
        private PictureBox pb_image;
        private Button button1;
        private Label lb_error;
        private ProgressBar pgBar;
        private PanelEx panel_progress;
        private Label lb_progress;
        private PictureBox pictureBox1;
        private Timer timer_loadImage;

        private delegate void DelPercent(string Value);

        public String FileName { get { return _fileName ; } }
        public String FilePath { get { return _filePath; } }

		/// <summary>
		/// Clone of the current device's connection; the constructor hooks its ExportEvent so
		/// export progress reaches this form.
		/// </summary>
		private SortConnectPhone ph =  TianyiBLL.CurrentDeviceDetailInfo.ShortConect.Clone();
        /// <summary>
        /// 创建全屏显示图片窗体实例.
        /// </summary>
        public Frm_Photo_FullScreen()
        {
            InitializeComponent();

            //初始化窗体大小
            this.Left = 0;
            this.Top = 0;
            this.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            this.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

			this.ph.ExportEvent += ph_ExportEvent;
            //显示时在屏幕显示剧中位置
            this.panel_progress.Left = (Width - panel_progress.Width) / 2;
            this.panel_progress.Top = (Height - panel_progress.Height) / 2;
        }

        /// <summary>
        /// 设置图片.
        /// </summary>
        /// <param name="fileName">图片文件名</param>
        /// <param name="filePath">图片在手机上的目录</param>
        public void SetImage(String fileName,String filePath)
        {
            this._fileName = fileName;
            this._filePath = filePath;

            // The export is deferred to the 200 ms timer instead of running here, so SetImage
            // returns at once.
            this.timer_loadImage.Start();
        }

        private void timer_loadImage_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick one-shot.
            this.timer_loadImage.Stop();

            string result = "";
			string local = System.IO.Path.GetTempPath();
            // On failure, result carries the error text, and the error label replaces both the
            // picture and the progress panel.
            if (!ph.ExportFile(0, FileName, FilePath, local, ref result))
            {
                //显示错误
                this.lb_error.Text = "加载照片出错： "+result;
                this.panel_progress.Hide();
                this.lb_error.Show();
                pb_image.Hide();
                return;
            }
            this.panel_progress.Hide();
            // ImageLocation starts the load from the temp copy, and pb_image_LoadCompleted runs
            // when it finishes.
            this.pb_image.ImageLocation = local + "\\" + FileName;
        }
		private void ph_ExportEvent(object sender, ExportFileEventArgs e)
        {
        
            this. pgBar. Value =e.Percent;
            // 多线程间操作信息显示
            this.Invoke(new DelPercent(EventPercentValue), new object[] { e.Percent.ToString() });
            
        }

        /// <summary>
        /// 百分比显示
        /// </summary>
        private void EventPercentValue(string Value)
        {
            this.lb_progress.Text = Value + "%";
            this.panel_progress.Refresh();
         }

        private void Frm_Mobile_FullScreen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pb_image_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            //隐藏进度显示控件
            this.panel_progress.Hide();

            // A null image leaves the form showing nothing but the blank picture box.
            if (pb_image.Image == null) return;
            //大于此窗体则等比缩放
            if (pb_image.Image.Width > this.Width || pb_image.Image.Height > this.Height )
            {
                pb_image.SizeMode = PictureBoxSizeMode.Zoom ;
                return;
            }

            //小于等于此窗体则居中显示,不改变图片大小
            pb_image.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pb_image = new PictureBox();
            this.button1 = new Button();
            this.lb_error = new Label();
            this.pgBar = new ProgressBar();
            this.panel_progress = new PanelEx();
            this.pictureBox1 = new PictureBox();
            this.lb_progress = new Label();
            this.timer_loadImage = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pb_image)).BeginInit();
            this.panel_progress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_image
            // 
            this.pb_image.BackColor = Color.Transparent;
            this.pb_image.Dock = DockStyle.Fill;
            this.pb_image.Enabled = false;
            this.pb_image.InitialImage = Properties.Resources.loading;
            this.pb_image.Location = new Point(0, 0);
            this.pb_image.Name = "pb_image";
            this.pb_image.Size = new Size(601, 262);
            this.pb_image.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pb_image.TabIndex = 0;
            this.pb_image.TabStop = false;
            this.pb_image.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.pb_image_LoadCompleted);
            this.pb_image.Click += new EventHandler(this.Frm_Mobile_FullScreen_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(-178, 134);
            this.button1.Name = "button1";
            this.button1.Size = new Size(1, 1);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // lb_error
            // 
            this.lb_error.AutoEllipsis = true;
            this.lb_error.Dock = DockStyle.Fill;
            this.lb_error.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lb_error.ForeColor = Color.Red;
            this.lb_error.Location = new Point(0, 0);
            this.lb_error.Name = "lb_error";
            this.lb_error.Size = new Size(601, 262);
            this.lb_error.TabIndex = 2;
            this.lb_error.TextAlign = ContentAlignment.MiddleCenter;
            this.lb_error.Visible = false;
            this.lb_error.Click += new EventHandler(this.Frm_Mobile_FullScreen_Click);
            // 
            // pgBar
            // 
            this.pgBar.Dock = DockStyle.Fill;
            this.pgBar.Location = new Point(22, 0);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new Size(407, 22);
            this.pgBar.Step = 1;
            this.pgBar.Style = ProgressBarStyle.Continuous;
            this.pgBar.TabIndex = 3;
            this.pgBar.Click += new EventHandler(this.Frm_Mobile_FullScreen_Click);
            // 
            // panel_progress
            // 
            this.panel_progress.Controls.Add(this.pgBar);
            this.panel_progress.Controls.Add(this.pictureBox1);
            this.panel_progress.Controls.Add(this.lb_progress);
            this.panel_progress.Location = new Point(58, 129);
            this.panel_progress.Name = "panel_progress";
            this.panel_progress.Size = new Size(472, 22);
            this.panel_progress.TabIndex = 4;
            this.panel_progress.Click += new EventHandler(this.Frm_Mobile_FullScreen_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Left;
            this.pictureBox1.Image = Properties.Resources.loading;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(22, 22);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.Frm_Mobile_FullScreen_Click);
            // 
            // lb_progress
            // 
            this.lb_progress.Dock = DockStyle.Right;
            this.lb_progress.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lb_progress.Location = new Point(429, 0);
            this.lb_progress.Name = "lb_progress";
            this.lb_progress.Size = new Size(43, 22);
            this.lb_progress.TabIndex = 4;
            this.lb_progress.Text = "0%";
            this.lb_progress.TextAlign = ContentAlignment.MiddleRight;
            this.lb_progress.Click += new EventHandler(this.Frm_Mobile_FullScreen_Click);
            // 
            // timer_loadImage
            // 
            this.timer_loadImage.Interval = 200;
            this.timer_loadImage.Tick += new EventHandler(this.timer_loadImage_Tick);
            // 
            // Frm_Photo_FullScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.CancelButton = this.button1;
            this.ClientSize = new Size(601, 262);
            this.Controls.Add(this.panel_progress);
            this.Controls.Add(this.lb_error);
            this.Controls.Add(this.pb_image);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Frm_Photo_FullScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Frm_Mobile_FullScreen";
            this.Click += new EventHandler(this.Frm_Mobile_FullScreen_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pb_image)).EndInit();
            this.panel_progress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
