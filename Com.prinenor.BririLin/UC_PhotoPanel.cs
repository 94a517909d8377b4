/*
 * A thumbnail tile for one photo file that paints a rounded frame and a scaled copy of its Image,
 * tracks its own selection in a dictionary shared with its sibling tiles, and opens a full-screen
 * preview on double-click. Mouse and keyboard handlers turn clicks into selection changes,
 * reaching up through three Parent levels to the owning container for clear-all and select-all.
 * Every selection change repaints the tile and raises OnSelectPhoto. SelectedPhoto and Id must
 * both be set before IsSelected is first assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Com.prinenor.BririLin
{
    public partial class UC_PhotoPanel : UserControl
    {
        #region events

        /// <summary>
        /// Raised after every assignment to IsSelected, even when the value does not change, with
        /// null event args.
        /// </summary>
        public event EventHandler<EventArgs > OnSelectPhoto;
        /// <summary>
        /// Raised on double-click with a FullScreenEvent whose FromFullScree is the preview form,
        /// so a listener can keep a handle to it and hide it later.
        /// </summary>
        public event EventHandler<EventArgs > OnFullPhoto;
        #endregion

        [System.Runtime.InteropServices.DllImport("USER32.dll")]
        private static extern short GetKeyState(int nVirtKey);
        /// <summary>
        /// Win32 virtual-key code for Ctrl; GetKeyState sets bit 0x8000 of its result while that
        /// key is down.
        /// </summary>
        private const int VK_CONTROL = 17;
        private Frm_Photo_FullScreen frm;
        private string id;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        private string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        ///图片的全路径，Id属性即为文件路径 
        /// </summary>
        public string FilePath
        {
            // The path and the id are the same string, so changing Id also changes FilePath.
            get { return Id; }
        }
        private System.Drawing.Image _image;

        public System.Drawing.Image Image
        {
            get { return _image; }
            set {
                _image = value;
                // Refresh forces an immediate repaint, so the new thumbnail shows without waiting
                // for the next invalidation.
                this.Refresh() ;
            }
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                // Both branches look up id in the shared dictionary, so SelectedPhoto must be
                // non-null and id must not be null or the lookup throws.
                if (value && !SelectedPhoto.ContainsKey(id))
                {
                    SelectedPhoto.Add(id, this);
                }
                else if (!value && SelectedPhoto.ContainsKey(id))
                {
                    SelectedPhoto.Remove(id);
                }
                this.Refresh();
                if (OnSelectPhoto != null)
                {
                    // Fires for both select and deselect; a caller such as SelectAll over n tiles
                    // therefore triggers n notifications.
                    OnSelectPhoto(this, null);
                }
            }
        }
        private Dictionary<string, UC_PhotoPanel> _selectedPhoto;

        /// <summary>
        /// The same instance is handed to every tile in a container, so adding or removing here
        /// changes what all tiles and the container see.
        /// </summary>
        public Dictionary<string, UC_PhotoPanel> SelectedPhoto
        {
            get { return _selectedPhoto; }
            set { _selectedPhoto = value; }
        }

        public UC_PhotoPanel()
        {
            InitializeComponent();
            
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrwaV(e);
            
        }

        private void DrwaV(PaintEventArgs e)
        {
            // Portrait frame box: 69×108 starting at (18, 9).
            int x = 18;
            int y = 9;
            //缩略图显示位置
            int w = 69;
            int h = 108;//比wh区域大一点，为了留空文字，增加下方空白的高度
            if (Image != null && Image.Width > Image.Height) //横向
            {
                // Landscape images get a rotated 108×69 box centred in the tile; at the 125×148
                // designer size that gives x = (125−108)/2 = 8 and y = (148−69)/2 = 39.
                int t = w; w = h; h = t;
                x = (this.Width - w) / 2;
                y = (this.Height - h) / 2;
            }
            Rectangle rectf = new Rectangle(x, y, w, h);
            //构造和底板一样大的bmp，绘制其自身的UI，完成后再绘制到底板上

            Bitmap bmp = new Bitmap(this.Width, this.Height);
            Graphics gct = Graphics.FromImage(bmp);

            //画矩形框
            const int cornerR = 4;//倒角半径
            using (GraphicsPath gp = new GraphicsPath())
            {
                // Four straight edges joined by quarter arcs of radius cornerR, walked clockwise
                // from the top-left corner, form the rounded frame.
                gp.AddLine(x + cornerR, y, x + rectf.Width - cornerR * 2, y);
                gp.AddArc(x + rectf.Width - cornerR * 2, y, cornerR * 2, cornerR * 2, 270, 90);

                gp.AddLine(x + rectf.Width, y + cornerR, x + rectf.Width, y + rectf.Height - cornerR * 2);
                gp.AddArc(x + rectf.Width - cornerR * 2, y + rectf.Height - cornerR * 2, cornerR * 2, cornerR * 2, 0, 90);

                gp.AddLine(x + rectf.Width - cornerR * 2, y + rectf.Height, x + cornerR, y + rectf.Height);
                gp.AddArc(x, y + rectf.Height - cornerR * 2, cornerR * 2, cornerR * 2, 90, 90);
                gp.AddLine(x, y + rectf.Height - cornerR * 2, x, y + cornerR);
                gp.AddArc(x, y, cornerR * 2, cornerR * 2, 180, 90);
                // Blue marks a selected tile; the light grey frame is drawn otherwise.
                Pen p = new Pen(IsSelected ? System.Drawing.Color.Blue : System.Drawing.Color.FromArgb(239, 239, 239));
                gct.DrawPath(p, gp);
                p.Dispose();
            }
            x = x + 7;
            y = y + 7;
            // Image area inside the frame, inset 7 pixels from the frame origin.
            int imgwidth = 57;//图片宽度
            int imgheight = 96;//图片高度
            if (Image != null)
            {
                if (Image.Width > Image.Height)
                {//横向图片,交换第一二行的值
                    int tmp = 0;
                    tmp = imgwidth;
                    imgwidth = imgheight;
                    imgheight = tmp;
                }
                // An image that fits inside the area is drawn at its own size; the worked position
                // for a 40-pixel-wide portrait image is x = (25 + 10 + 69 − 40) / 2 = 32.
                if (Image.Width <= imgwidth && Image.Height <= imgheight)
                {//如果图片小，画到缩略图区域中间
                    gct.DrawImage(Image, new Point((x + 10 + w - Image.Width) / 2, (y + 6 + h - Image.Height) / 2));
                }
                else
                {
                    // Larger images are stretched to exactly imgwidth×imgheight, so the aspect
                    // ratio of the source is not kept.
                    gct.DrawImage(Image, new Rectangle(x, y, imgwidth, imgheight), new Rectangle(0, 0, Image.Width, Image.Height), GraphicsUnit.Pixel);
                }
                // The off-screen bitmap, frame included, reaches the screen only inside this
                // branch, when an Image is set.
                e.Graphics.DrawImage(bmp, 0, 0);
            }
            gct.Dispose();
            bmp.Dispose();
        }

        private void UC_PhotoPanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A new preview form is built on every double-click; fpfull in the container is
                // replaced each time.
                frm = new Frm_Photo_FullScreen();
                frm.SetImage(FileName, FilePath);
                frm.TopMost = true;
                //分享出去
                if (OnFullPhoto != null)
                {
                    FullScreenEvent fse = new FullScreenEvent();
                    fse.FromFullScree = frm;
                    // Handlers run here on the UI thread, before the preview opens.
                    OnFullPhoto(this, fse);
                }
                
                // ShowDialog blocks until the preview closes; the parent is refreshed only after
                // that.
                frm.ShowDialog();
                
               this.Parent.Refresh();
            }
            catch
            {
            }
            

        }

        private void UC_PhotoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Ctrl+click toggles this tile and leaves the others as they are.
                if ((GetKeyState(VK_CONTROL) & 0x8000) != 0)
                {
                    IsSelected = !IsSelected;
                }
                else
                {
                    ((UC_PhotoViewContainer)this.Parent.Parent.Parent).ClearSelected();
                    // A plain left click first clears every selection in the container, then
                    // selects only this tile.
                    IsSelected = true;
                }
            }
        }

        private void UC_PhotoPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
            // Ctrl+A on a tile selects every tile across all sections of the container three
            // Parent levels up (flow panel, section, container).
            if (e.Control && e.KeyCode == Keys.A)
            {
                ((UC_PhotoViewContainer)this.Parent.Parent.Parent).SelectAll();
            }
        }
      }
}
