using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 四态图片按钮：正常、经过、按下、禁用各一张图
    /// </summary>
    public class UC_PictureButton : UserControl
    {
        //按钮的三种鼠标状态
        private enum MouseStatus
        {
            Norm = 0,
            Down,
            Hover,
        }

        private Image _imEnabled;
        private Image _imHover;
        private Image _imDown;
        private Image _imDisabled;
        private MouseStatus m_MouseStatus = MouseStatus.Norm;

        /// <summary>
        /// 点击按钮（仅在可用时触发）
        /// </summary>
        public event EventHandler<EventArgs> OnButtonClicked;

        public UC_PictureButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
        }

        [Category("外观"), Description("正常状态的图片。")]
        public Image ImEnabled
        {
            get { return _imEnabled; }
            set { _imEnabled = value; Invalidate(); }
        }

        [Category("外观"), Description("鼠标经过时的图片。")]
        public Image ImHover
        {
            get { return _imHover; }
            set { _imHover = value; Invalidate(); }
        }

        [Category("外观"), Description("鼠标按下时的图片。")]
        public Image ImDown
        {
            get { return _imDown; }
            set { _imDown = value; Invalidate(); }
        }

        [Category("外观"), Description("禁用时的图片。")]
        public Image ImDisabled
        {
            get { return _imDisabled; }
            set { _imDisabled = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = _imEnabled;
            if (!Enabled)
            {
                image = _imDisabled ?? _imEnabled;
            }
            else if (m_MouseStatus == MouseStatus.Down)
            {
                image = _imDown ?? _imEnabled;
            }
            else if (m_MouseStatus == MouseStatus.Hover)
            {
                image = _imHover ?? _imEnabled;
            }
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
        }

        private void SetStatus(MouseStatus status)
        {
            if (m_MouseStatus != status)
            {
                m_MouseStatus = status;
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetStatus(MouseStatus.Hover);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetStatus(MouseStatus.Norm);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                SetStatus(MouseStatus.Down);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SetStatus(ClientRectangle.Contains(e.Location) ? MouseStatus.Hover : MouseStatus.Norm);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            m_MouseStatus = MouseStatus.Norm;
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Enabled && OnButtonClicked != null)
            {
                OnButtonClicked(this, e);
            }
        }
    }
}
