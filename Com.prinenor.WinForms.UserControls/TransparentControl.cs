/*
 * Panel that paints a semi-transparent mask over what lies behind it. It turns off background
 * painting and adds an extended window style bit, and its OnPaint draws only the DisplayImage
 * bitmap. Changing TransparentColor, Image, Alpha, MaskColor or MaskType to a new value rebuilds
 * that bitmap through Transparent. Color mode makes a solid colour at Alpha, and Image mode makes
 * a copy of Image. Until one of them changes, DisplayImage is null and nothing is painted.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Com.prinenor.WinForms.UserControls
{
    public class TransparentControl : Panel
    {
        private System.ComponentModel.IContainer components;

        //构造函数
        public TransparentControl()
        {

            InitializeComponent();
            // Opaque stops the control from painting its own background, so only the mask bitmap
            // is drawn.
            SetStyle(ControlStyles.UserPaint |
                      ControlStyles.Opaque |
                      ControlStyles.Selectable |
                      ControlStyles.SupportsTransparentBackColor |
                      ControlStyles.AllPaintingInWmPaint,
                     true);

            this.BackColor = Color.Transparent;
        }

        ///构造函数
        public TransparentControl(Color maskColor)
            : this()
        {
            // The field is set directly so that the MaskColor setter below builds a colour mask.
            maskType = enumMaskType.Color;
            this.MaskColor = maskColor;
        }

        ///构造函数
        public TransparentControl(Image image)
            : this()
        {
            maskType = enumMaskType.Image;
            // Setting Image rebuilds the mask as an image mask; a null image changes nothing and
            // leaves no mask.
            Image = image;
        }

        #region 属性

        ///用户透明的颜色，默认透明的不透明的
        private Color transparentColor = Color.Transparent;
        public Color TransparentColor
        {
            get { return transparentColor; }
            set
            {
                if (transparentColor != value)
                {
                    transparentColor = value;
                    Transparent();
                }
            }
        }

        ///获取或设置用户透明的位图蒙版
        private Image image;
        public Image Image
        {
            get { return image; }
            set
            {
                if (value != image)
                {
                    image = value;
                    Transparent();
                }
            }
        }

        ///获取或设置不透明区域的透明度
        private int alpha;
        public int Alpha
        {
            get { return alpha; }
            set
            {
                if (alpha != value)
                {
                    // Alpha becomes the alpha of Color.FromArgb, so it must be 0 to 255 or
                    // rebuilding the colour mask throws.
                    alpha = value;
                    Transparent();
                }
            }
        }

        ///获取或设置不透明区域的颜色
        private Color maskColor;
        public Color MaskColor
        {
            get { return maskColor; }
            set
            {
                if (maskColor != value)
                {
                    maskColor = value;
                    Transparent();
                }
            }
        }

        ///蒙版类型
        private enumMaskType maskType = enumMaskType.Color;
        public enumMaskType MaskType
        {
            get { return maskType; }
            set
            {
                if (maskType != value)
                {
                    maskType = value;
                    Transparent();
                }
            }
        }

        ///它是实际要面膜显示的MASK位图图像
        private Image displayimage;
        public Image DisplayImage
        {
            get { return displayimage; }
            set
            {
                if (value != displayimage)
                {
                    // The mask bitmaps are made here for this control alone, so the old one is
                    // released once the new one is shown.
                    Image old = displayimage;
                    displayimage = value;
                    this.Refresh();
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }
            }
        }

        #endregion

        #region 事件重写

        ///是否改变时采用透明效果的控制用户窗体的控制
        protected override void OnLocationChanged(EventArgs e)
        {
            // Hiding and showing again makes the control repaint at its new place. The base is not
            // called, so LocationChanged handlers are not raised.
            this.Visible = false;
            this.Visible = true;
        }

        ///需要创建的参数
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style bit to what the base Panel requests.
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }

        ///不透明部分的显示位图蒙版
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Only the mask is drawn. The base is not called, so Paint handlers are not raised,
            // and HDialog's own drawing happens before this.
            if (displayimage != null)
                pe.Graphics.DrawImage(displayimage, 0, 0);
        }

        #endregion
        #region 逻辑方面

        ///透明蒙版型。
        private void Transparent()
        {
            // Any other MaskType leaves the current mask as it is.
            switch (this.MaskType)
            {
                case enumMaskType.Color:
                    TransparentUsingColor();
                    break;
                case enumMaskType.Image:
                    TransparentUsingImage();
                    break;
                default:
                    break;
            }
        }


        ///透明蒙版颜色。
        private void TransparentUsingColor()
        {
            // The mask is a fixed 3000x2000 bitmap drawn from the top-left corner, so it covers
            // the control up to that size.
            Bitmap bitmap = new Bitmap(3000, 2000);
            using (Graphics graphic = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(Color.FromArgb(Alpha, MaskColor)))
            {
                graphic.FillRectangle(brush, 0, 0, 3000, 2000);
            }
            this.DisplayImage = bitmap;
        }

        ///使用图像透明蒙版。
        private void TransparentUsingImage()
        {
            if (Image == null)
            {
                // With no image the mask becomes white at alpha 0, fully transparent. The fields
                // are written instead of the properties so their setters do not start another
                // rebuild.
                maskColor = Color.FromArgb(255, 255, 255);
                alpha = 0;
                TransparentUsingColor();
                return;
            }

            // Copying into a new Bitmap means disposing the previous DisplayImage never disposes
            // the caller's Image.
            Bitmap bitmap = new Bitmap(Image);
            DisplayImage = bitmap;
        }
        #endregion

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
            this.SuspendLayout();
            // 
            // TransparentControl
            // 
            this.Name = "TransparentControl";
            this.Size = new System.Drawing.Size(371, 215);
            this.ResumeLayout(false);
        }

    }
}
