using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 同屏放大窗口：显示手机当前画面，同屏时逐帧刷新。
    /// 单击画面开始/停止同屏，双击或 Esc 关闭。
    /// </summary>
    public class FormFullScreen : Form
    {
        /// <summary>
        /// Shows the current frame. Zoom keeps the frame's aspect ratio, and black fills the unused
        /// margins.
        /// </summary>
        private PictureBox pb_Screen;
        private Control m_Owner;

        public FormFullScreen()
        {
            pb_Screen = new PictureBox();
            pb_Screen.Dock = DockStyle.Fill;
            pb_Screen.SizeMode = PictureBoxSizeMode.Zoom;
            pb_Screen.BackColor = Color.Black;
            pb_Screen.Click += new EventHandler(pb_Screen_Click);
            pb_Screen.DoubleClick += new EventHandler(pb_Screen_DoubleClick);
            this.Controls.Add(pb_Screen);
            this.Text = "同屏";
            // KeyPreview routes keys to OnKeyDown first, so Esc closes the window whichever child
            // control has focus.
            this.KeyPreview = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.Black;
            this.Size = new Size(480, 800);
        }

        /// <summary>
        /// 打开前设置：所属同屏面板、是否正在同屏和当前画面
        /// </summary>
        public void Init(Control owner, bool playing, Image image)
        {
            m_Owner = owner;
            // The height leaves 40 pixels of the working area free, and the width follows the
            // image's aspect ratio. For example, a working height of 1040 gives 1000, and a
            // 720x1280 image gives a client size of 562x1000. The multiplication comes before the
            // integer division.
            int height = Screen.PrimaryScreen.WorkingArea.Height - 40;
            if (image != null && image.Height > 0)
            {
                this.ClientSize = new Size(height * image.Width / image.Height, height);
            }
            SetImage(image);
        }

        /// <summary>
        /// 显示新的一帧
        /// </summary>
        public void SetImage(Image image)
        {
            // A null frame keeps the previous frame on screen.
            if (image != null)
            {
                pb_Screen.Image = image;
            }
        }

        private void pb_Screen_Click(object sender, EventArgs e)
        {
            // Owners of any other type make a click do nothing.
            if (m_Owner is PhoneShowPanel)
            {
                ((PhoneShowPanel)m_Owner).PlayStop();
            }
            else if (m_Owner is PhoneShowPanelNew)
            {
                ((PhoneShowPanelNew)m_Owner).PlayStop();
            }
        }

        private void pb_Screen_DoubleClick(object sender, EventArgs e)
        {
            CloseMe();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                CloseMe();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 只隐藏，面板会再次使用本窗口
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                CloseMe();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// The owning panel is asked to close the window. Any other owner just hides it, so the
        /// instance can be shown again.
        /// </summary>
        private void CloseMe()
        {
            if (m_Owner is PhoneShowPanel)
            {
                ((PhoneShowPanel)m_Owner).CloseFullScreeDialog();
            }
            else if (m_Owner is PhoneShowPanelNew)
            {
                ((PhoneShowPanelNew)m_Owner).CloseFullScreeDialog();
            }
            else
            {
                Hide();
            }
        }
    }
}
