using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 界面辅助方法
    /// </summary>
    public static class UIHelper
    {
        /// <summary>
        /// 截取控件的图像
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="withBorder">true 截取整个控件，false 只截取客户区</param>
        public static Image CaptureScreen(Control control, bool withBorder)
        {
            Size size = withBorder ? control.Size : control.ClientSize;
            // A zero client or outer size returns null, because a Bitmap cannot have a zero
            // dimension.
            if (size.Width <= 0 || size.Height <= 0)
            {
                return null;
            }
            // The whole control is always rendered first. It is cropped afterwards when only the
            // client area is wanted.
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            if (withBorder || control.Parent == null)
            {
                return bitmap;
            }
            Point origin = control.PointToScreen(Point.Empty);
            Point corner = control.Parent.PointToScreen(control.Location);
            // This is the border and title offset. With a client origin at (108,81) on screen and
            // the control at (100,50), the offset is (8,31).
            Point offset = new Point(origin.X - corner.X, origin.Y - corner.Y);
            // The full bitmap is disposed and the caller owns the clone.
            using (bitmap)
            {
                return bitmap.Clone(new Rectangle(offset, size), bitmap.PixelFormat);
            }
        }
    }
}
