/*
 * Transparent-panel dialog surface that paints a rounded, shadowed card behind the control held in
 * PicCanvas. Painting first builds one rounded path 7 pixels down and right of PicCanvas and fills
 * it with a path gradient as the shadow. It then moves the same path back onto PicCanvas's bounds,
 * fills it with a vertical tomato-to-misty-rose gradient and outlines it. SetPosition moves
 * PicCanvas and repaints, and with no PicCanvas nothing is drawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Com.prinenor.WinForms.UserControls
{
    public class HDialog : TransparentControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Negative, so subtracting it in DrawRndRect pushes the shadow 7 pixels right and down,
        /// and translating by it brings the path back onto PicCanvas.
        /// </summary>
        private float _ShadowDistance = -7;

        /// <summary>
        /// Its Left, Top, Width and Height are used directly as drawing coordinates on this
        /// control.
        /// </summary>
        private Control picCanvas;

        public Control PicCanvas
        {
            get { return picCanvas; }
            set { picCanvas = value; }
        }

        public HDialog()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The card is drawn before the base paint, which then draws the TransparentControl
            // mask image, if one is set, over it.
            DrawRndRect(ref e);
            base.OnPaint(e);
        }

        private void DrawRndRect(ref PaintEventArgs e)
        {
            if (PicCanvas == null)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle((int)(PicCanvas.Left - _ShadowDistance),
                (int)(PicCanvas.Top - _ShadowDistance), PicCanvas.Width, PicCanvas.Height);
            float ve = (int)(r.Height * 0.2);
            float left = r.Left;
            float top = r.Top;
            if (ve < 1)
                ve = 1;
            // The corner radius ends up fixed at 2 pixels, so each corner arc spans a 4x4 box
            // whatever the height.
            ve = 2;
            // Any drawing failure is swallowed, leaving whatever was already painted.
            try
            {
                using (GraphicsPath gp = new GraphicsPath())
                {
                    // The path runs clockwise from the top-left: top edge, top-right arc, right
                    // edge, bottom-right arc, bottom edge, bottom-left arc, left edge, top-left
                    // arc. The arcs' start angles 270, 0, 90 and 180 follow that order.
                    gp.AddLine(left + ve, top, left + r.Width - ve * 2, top);
                    gp.AddArc(left + r.Width - ve * 2, top, ve * 2, ve * 2, 270, 90);
                    gp.AddLine(left + r.Width, top + ve, left + r.Width, top + r.Height - ve * 2);
                    gp.AddArc(left + r.Width - ve * 2, top + r.Height - ve * 2, ve * 2, ve * 2, 0, 90);
                    gp.AddLine(left + r.Width - ve * 2, top + r.Height, left + ve, top + r.Height);
                    gp.AddArc(left, top + r.Height - ve * 2, ve * 2, ve * 2, 90, 90);
                    gp.AddLine(left, top + r.Height - ve * 2, left, top + ve);
                    gp.AddArc(left, top, ve * 2, ve * 2, 180, 90);
                    using (PathGradientBrush pthGrBrush = new PathGradientBrush(gp))
                    {
                        // In a path gradient, blend position 0 is the path boundary and 1 is the
                        // centre, so the shadow is transparent at its edge, dark gray just inside
                        // it and silver in the middle.
                        pthGrBrush.WrapMode = WrapMode.Clamp;
                        ColorBlend cb = new ColorBlend(3);
                        cb.Colors = new Color[]{
                            Color.Transparent,
                            Color.DarkGray,
                            Color.Silver};
                        cb.Positions = new float[] { 0, 0.1f, 1 };
                        pthGrBrush.InterpolationColors = cb;
                        e.Graphics.FillPath(pthGrBrush, gp);
                    }

                    using (Matrix tj = new Matrix())
                    {
                        // Translating by (-7, -7) lines the path up with PicCanvas's own bounds
                        // for the foreground fill and outline.
                        tj.Translate(_ShadowDistance, this._ShadowDistance);
                        gp.Transform(tj);
                        using (LinearGradientBrush lgBrush = new LinearGradientBrush(
                            PicCanvas.ClientRectangle, Color.Tomato,
                       Color.MistyRose, LinearGradientMode.Vertical))
                        {
                            e.Graphics.FillPath(lgBrush, gp);
                        }
                       
                    }
                        // The outline is drawn on the translated path, so it borders the
                        // foreground card, not the shadow.
                        using (Pen pen = new Pen(Color.DimGray, 1))
                        {
                            e.Graphics.DrawPath(pen, gp);
                        }

                }
            }
            catch (Exception)
            {

            }
        }

        public void SetPosition(int left, int top)
        {
            if (PicCanvas == null)
                return;
            PicCanvas.Left = left;
            PicCanvas.Top = top;
            // Refresh repaints at once so the card and shadow follow the new position.
            this.Refresh();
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
            this.SuspendLayout();
            // 
            // HDialog
            // 
            this.BackgroundImage = global::Com.prinenor.WinForms.UserControls.Properties.Resources.icon_sort_ascending;
            this.Name = "HDialog";
            this.Size = new System.Drawing.Size(576, 409);
            this.ResumeLayout(false);
        }
    }
}
