/*
 * A Panel that paints itself with double buffering, repaints fully on resize and accepts a
 * transparent back colour.
 */
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 在DESIGNER用来替换PANEL控件
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
                SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor
                     | ControlStyles.AllPaintingInWmPaint  | ControlStyles.OptimizedDoubleBuffer, true);
            // UpdateStyles pushes the flags just set onto the window so they take effect at once.
            UpdateStyles();

        }  
    }
}
