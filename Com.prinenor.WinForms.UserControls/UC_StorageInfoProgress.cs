using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Enmu;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 存储空间条：每种内容一段，长度按占总容量的比例
    /// </summary>
    public class UC_StorageInfoProgress : UserControl
    {
        /// <summary>
        /// Every content type passed to SetProgress with a positive size needs an entry here,
        /// because OnPaint looks its colour up by key.
        /// </summary>
        private static readonly Dictionary<EnumMobileContentType, Color> s_Colors = new Dictionary<EnumMobileContentType, Color>
        {
            { EnumMobileContentType.app, Color.FromArgb(255, 153, 0) },
            { EnumMobileContentType.music, Color.FromArgb(102, 204, 0) },
            { EnumMobileContentType.video, Color.FromArgb(204, 51, 204) },
            { EnumMobileContentType.book, Color.FromArgb(0, 153, 204) },
            { EnumMobileContentType.photo, Color.FromArgb(255, 102, 102) },
            { EnumMobileContentType.others, Color.FromArgb(153, 153, 153) },
        };

        private Dictionary<EnumMobileContentType, float> m_Info = new Dictionary<EnumMobileContentType, float>();
        private float m_Total;

        public UC_StorageInfoProgress()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
        }

        /// <summary>
        /// 设置各类内容的大小和总容量
        /// </summary>
        public void SetProgress(Dictionary<EnumMobileContentType, float> sInfo, float total)
        {
            // The caller's dictionary is copied, so later changes to it leave the bar alone until
            // SetProgress is called again.
            m_Info = new Dictionary<EnumMobileContentType, float>(sInfo);
            m_Total = total;
            Invalidate();
        }

        public void Reset()
        {
            m_Info.Clear();
            m_Total = 0;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The top half of the control is the bar and the bottom half holds the text. Width - 1
            // keeps the right edge of the outline inside the control.
            Rectangle bar = new Rectangle(0, 0, Width - 1, Height / 2);
            e.Graphics.FillRectangle(Brushes.WhiteSmoke, bar);
            float used = 0;
            // With a total of zero or less no segments are drawn and used stays 0.
            if (m_Total > 0)
            {
                float x = 0;
                foreach (KeyValuePair<EnumMobileContentType, float> item in m_Info)
                {
                    // Zero or negative sizes add no segment and do not count toward used.
                    if (item.Value <= 0)
                    {
                        continue;
                    }
                    used += item.Value;
                    // Segments are laid end to end from x. A bar 200 wide with 8 of a 32 total
                    // gives a segment 50 wide.
                    float width = bar.Width * item.Value / m_Total;
                    using (SolidBrush brush = new SolidBrush(s_Colors[item.Key]))
                    {
                        e.Graphics.FillRectangle(brush, x, 0, width, bar.Height);
                    }
                    x += width;
                }
            }
            e.Graphics.DrawRectangle(Pens.Silver, bar);
            string text = string.Format("已用 {0} / 共 {1}", Common.Utilitier.GetStorageSize(used), Common.Utilitier.GetStorageSize(m_Total));
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(0, bar.Height, Width, Height - bar.Height), Color.Gray,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
