/*
 * Draws a clickable title button with its own painting: a background image chosen from the mouse
 * state, with a caption drawn centred over the area to the right of a 27-pixel left offset. The
 * mouse handlers move the state between normal, pressed and hover and repaint only when it
 * changes. Setting Caption keeps the full text, shortens long text for display and puts the full
 * text in a tooltip. toolTip1 must therefore exist before Caption is first set, which the
 * constructor ensures by calling InitializeComponent first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;
using Com.prinenor.WinForms.UserControls.Properties;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 自定义按钮类
    /// </summary>
    public class UC_Title_MobileType : Control
    {
        //定义按钮的三种状态
        private enum MouseStatus
        {
            Norm = 0,
            Down,
            Hover,
        }

        /// <summary>
        /// 标题
        /// </summary>
        private string _caption = null;

        /// <summary>
        /// Possibly shortened copy of _caption; this is the text that OnPaint draws.
        /// </summary>
        private string _displayText = null;

        /// <summary>
        /// Brush for the caption, rebuilt whenever ForeColor is set so that the text follows the
        /// current colour.
        /// </summary>
        private SolidBrush m_drawBrush = null;
        private MouseStatus m_MouseStatus;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Title_MobileType()
        {
            InitializeComponent();
            // UserPaint makes OnPaint draw the whole control, and UpdateStyles applies the new
            // styles right away.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);//指定双缓冲，以减少闪烁
            UpdateStyles();
            m_drawBrush = new SolidBrush(ForeColor);
            m_MouseStatus = MouseStatus.Norm;
            this.Text = "请连接手机";
            this.Caption = "请连接手机";
        }



        #region 公有属性
        /// <summary>
        /// 设置文本的前景颜色
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                m_drawBrush = new SolidBrush(value);
            }
        }

        /// <summary>
        /// 按钮中心要现实的文字。
        /// </summary>
        [Category("外观"), DisplayName("Caption"), Description("文字。")]
        public string Caption
        {
            get { return _caption; }
            set
            {
                // A null value is ignored, and the previous caption stays.
                if (value == null) return;

                string caption = value;
                // Text longer than 12 characters keeps its first 11 and gains "..."; e.g. a
                // 15-character caption is shown as 14 characters, while exactly 12 characters are
                // shown whole.
                if (caption.Length > 12)//按设备需求，长度大于12后截断
                {
                    caption = caption.Substring(0, 11) + "...";
                }

                _caption = value;
                _displayText = caption;
                this.toolTip1.SetToolTip(this, value);//鼠标显示详细内容
                // Refresh repaints immediately, so the new text appears at once.
                Refresh();
            }
        }

        public string DisplayText
        {
            get { return _displayText; }
        }

        #endregion

        #region 界面绘制

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;//设置呈现质量为高质量
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;//设置呈现质量为高速度,像素偏移模式

            //根据按钮当前状态加载不同的按钮背景图片
            switch (m_MouseStatus)
            {
                // Each background image is stretched over the full client area, so it scales with
                // the control's size.
                case MouseStatus.Down:
                    e.Graphics.DrawImage(Resources.switch_device_down, ClientRectangle);
                    break;

                case MouseStatus.Hover:
                    e.Graphics.DrawImage(Resources.switch_device_hover, ClientRectangle);
                    break;

                default:
                    e.Graphics.DrawImage(Resources.switch_device, ClientRectangle);
                    break;
            }

          
            // Despite the names, 27 and 1.4 are the rectangle's left and top offsets, and the
            // width and height run from there to the right and bottom edges; at the default 108x18
            // size the text area is (27, 1.4, 81, 16.6).
            float nTextWidth = 27;
            float nTextHeight = 1.4f ;
            float nTextLeftOffset = this.Width - nTextWidth;
            float nTextTopOffset = this.Height - nTextHeight;
            RectangleF textRectangle = new RectangleF(nTextWidth, nTextHeight, nTextLeftOffset, nTextTopOffset);
            Pen p = new Pen(Color.Black);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;//文本的对齐方式：水平
            format.LineAlignment = StringAlignment.Center;//行的对其方式，垂直
            //在客户绘制本文
            e.Graphics.DrawString(DisplayText, this.Font, m_drawBrush, textRectangle,format);
            p.Dispose();
            format.Dispose();
          
        }

        /// <summary>
        /// Pressing a button enters Down; the check avoids a repaint when the state is already
        /// Down.
        /// </summary>
        private void UC_Title_MobileType_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_MouseStatus != MouseStatus.Down)//如果鼠标状态不是按下
            {
                m_MouseStatus = MouseStatus.Down;
                Refresh();
            }
        }

        private void UC_Title_MobileType_MouseLeave(object sender, EventArgs e)
        {
            if (m_MouseStatus != MouseStatus.Norm)//如果鼠标状态不是正常
            {
                m_MouseStatus = MouseStatus.Norm;
                Refresh();
            }
        }

        /// <summary>
        /// Releasing returns to Hover because the pointer is still over the control; leaving it
        /// resets the state to Norm.
        /// </summary>
        private void UC_Title_MobileType_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_MouseStatus != MouseStatus.Hover)//如果不是鼠标经过状态
            {
                m_MouseStatus = MouseStatus.Hover;
                Refresh();
            }
        }

        private void UC_Title_MobileType_MouseEnter(object sender, EventArgs e)
        {
            if (m_MouseStatus != MouseStatus.Hover)//如果不是鼠标经过状态
            {
                m_MouseStatus = MouseStatus.Hover;
                Refresh();
            }
        }


        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // UC_Title_MobileType
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Name = "UC_Title_MobileType";
            this.Size = new System.Drawing.Size(108, 18);
            this.MouseLeave += new System.EventHandler(this.UC_Title_MobileType_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UC_Title_MobileType_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UC_Title_MobileType_MouseUp);
            this.MouseEnter += new System.EventHandler(this.UC_Title_MobileType_MouseEnter);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
