/*
 * Draws a phone shell image stretched over the whole client area, then a screen image on top of it
 * at a set location and size in client pixels. Setting either image repaints at once through
 * Refresh. Changing the location or size only invalidates and waits for the next paint. Double
 * buffering, painting only in WM_PAINT and redrawing on resize let frames be pushed in again and
 * again without flicker.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 设备展示控件
    /// </summary>
    public class PhoneShowControl : Control
    {
        /// <summary>
        /// 手机外壳
        /// </summary>
        private Image m_PhoneShellImg;
        /// <summary>
        /// 手机屏幕
        /// </summary>
        private Image m_PhoneScreenImg;
        /// <summary>
        /// 手机屏幕位置
        /// </summary>
        private Point m_PhoneScreenLocation;
        /// <summary>
        /// 手机屏幕大小
        /// </summary>
        private Size m_PhoneScreenSize;

        [System.ComponentModel.Description("显示手机外壳的信息图片")]
        [System.ComponentModel.Category("外观")]
        [System.ComponentModel.DisplayName("手机外壳图片")]
        public Image PhoneShellImg
        {
            get 
            {
                return m_PhoneShellImg;
            }
            set 
            {
                // The comparison is by reference, so assigning the same Image instance again skips
                // the repaint.
                if (m_PhoneShellImg != value)
                {
                    m_PhoneShellImg = value;
                    this.Refresh();
                }
            }
        }


        [System.ComponentModel.Description("显示手机屏幕的信息图片")]
        [System.ComponentModel.Category("外观")]
        [System.ComponentModel.DisplayName("手机屏幕图片")]
        public Image PhoneScreenImg
        {
            get 
            {
                return m_PhoneScreenImg;
            }
            set 
            {
                // 同一连接的每一帧都是同一张位图，所以每次设置都重绘
                m_PhoneScreenImg = value;
                // Refresh paints before returning, so each pushed frame is on screen before the
                // setter returns; the layout properties below only queue a paint with Invalidate.
                this.Refresh();
            }
        }

        [System.ComponentModel.Description("设置手机屏幕图片位置")]
        [System.ComponentModel.Category("布局")]
        [System.ComponentModel.DisplayName("手机屏幕图片位置")]
        public Point PhoneScreenLocation
        {
            get { return m_PhoneScreenLocation; }
            // Both layout values start at zero, so the screen image draws at zero size until
            // PhoneScreenSize is set.
            set { m_PhoneScreenLocation=value; this.Invalidate(); }
        }

        [System.ComponentModel.Description("设置手机屏幕图片大小")]
        [System.ComponentModel.Category("布局")]
        [System.ComponentModel.DisplayName("手机屏幕图片大小")]
        public Size PhoneScreenSize
        {
            get { return m_PhoneScreenSize; }
            set { m_PhoneScreenSize = value; this.Invalidate(); }
        }


        public PhoneShowControl()
        {
            // ResizeRedraw is needed because the shell is scaled to ClientRectangle and must be
            // redrawn in full whenever the control changes size.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_PhoneShellImg == null && m_PhoneScreenImg == null)
                return;
            //图像合成品质
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            //模式
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            if (m_PhoneShellImg != null)
            {
                // The shell is drawn first so that the screen image lands on top of it.
                e.Graphics.DrawImage(m_PhoneShellImg, this.ClientRectangle);
            }
            if (m_PhoneScreenImg != null)
            {
                // The screen rectangle does not scale with the control: a location of (20,60) with
                // a size of (280,500) stays at those pixels even when a resize stretches the
                // shell.
                e.Graphics.DrawImage(m_PhoneScreenImg, m_PhoneScreenLocation.X, m_PhoneScreenLocation.Y, m_PhoneScreenSize.Width, m_PhoneScreenSize.Height);
            }
        }
    }
}
