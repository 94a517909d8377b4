using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 左侧分类栏的一项，如“手机通讯录(12)”；选中时高亮
    /// </summary>
    public class UC_OutlookBar : UserControl
    {
        private string _caption = "";
        private bool _checked;
        private Color _normalColor = Color.FromArgb(123, 123, 124);
        private Color _selColor = Color.White;
        private Color _selBackColor = Color.FromArgb(41, 151, 226);

        public UC_OutlookBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
        }

        /// <summary>显示的文字</summary>
        [Category("外观")]
        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? ""; Invalidate(); }
        }

        /// <summary>文字模板，“&amp;”处填入数量</summary>
        [Category("外观")]
        public string DefCaption { get; set; }

        /// <summary>是否选中</summary>
        [Category("外观")]
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; Invalidate(); }
        }

        /// <summary>未选中时的文字颜色</summary>
        [Category("外观")]
        public Color NormalColor
        {
            get { return _normalColor; }
            set { _normalColor = value; Invalidate(); }
        }

        /// <summary>选中时的文字颜色</summary>
        [Category("外观")]
        public Color SelColor
        {
            get { return _selColor; }
            set { _selColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_checked)
            {
                using (SolidBrush back = new SolidBrush(_selBackColor))
                {
                    e.Graphics.FillRectangle(back, ClientRectangle);
                }
            }
            Rectangle textRect = new Rectangle(20, 0, Width - 20, Height);
            TextRenderer.DrawText(e.Graphics, _caption, Font, textRect, _checked ? _selColor : _normalColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
