/*
 * Stacks one UC_PhotoView section per title, fills each with photo tiles, and owns two
 * dictionaries keyed by file path: one from path to tile and one for the selection shared by every
 * tile. Callers add sections with AddPhotos, push thumbnails in later with SetPhotoImage by path,
 * and read SelectedPhotos. Tile selection changes are re-raised as this control's OnSelectPhoto.
 * The last full-screen preview a tile opened is recorded so ClearFullScreePhoto can hide it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.prinenor.BririLin;
using System.Reflection;

namespace Com.prinenor.BririLin
{
    public partial class UC_PhotoViewContainer : UserControl
    {
        public event EventHandler<EventArgs > OnSelectPhoto;
        /// <summary>
        /// Maps each file path to its tile so SetPhotoImage can find it; keys must be unique across
        /// all sections.
        /// </summary>
        Dictionary<string, UC_PhotoPanel> _dictDataCtrlRelation = new Dictionary<string, UC_PhotoPanel>();
        /// <summary>
        /// The same instance is assigned to every tile's SelectedPhoto, so tiles write into it
        /// directly.
        /// </summary>
        Dictionary<string, UC_PhotoPanel> _selectedPhoto = new Dictionary<string, UC_PhotoPanel>();

        public Dictionary<string, UC_PhotoPanel>.ValueCollection  SelectedPhotos
        {
            // The value collection is a live view, so a caller holding it sees later selection
            // changes.
            get { return _selectedPhoto.Values; }
        }

        public int TotalPhotos
        {
            get {
                int i = 0;
                // Every child must be a UC_PhotoView, or the cast in the loop throws.
                foreach (UC_PhotoView item in this.Controls)
                {
                    i = i + item.TotalPhotos;
                }
                return i;
            }
        }


        public UC_PhotoViewContainer()
        {
            // Styles are set before the designer code runs, so they apply from the first paint.
            SetStyles();

            InitializeComponent();
        }
        #region 性能优化

        private void SetStyles()
        {
            this.SetStyle(ControlStyles.UserPaint |ControlStyles.ResizeRedraw| ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            


        }
        #endregion

        /// <summary>
        /// Drops and releases all sections and empties both maps; any host-held SelectedPhotos view
        /// becomes empty.
        /// </summary>
        public void Reset()
        {
            // The loop walks from the last child to the first.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }
            this.Controls.Clear();
            _dictDataCtrlRelation.Clear();
            _selectedPhoto.Clear();
        }

        public void AddPhotos(Dictionary<string, List<Communication.pictureItemInfo>> photos)
        {
            // Each key becomes a section title and its list becomes that section's tiles; the
            // sections are added in the dictionary's enumeration order.
            foreach (KeyValuePair < string, List<Communication.pictureItemInfo>> item in photos)
            {
                AddPhotos(item.Key, item.Value);
            }



        }
        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="title"></param>
        /// <param name="data"></param>
        private void AddPhotos(string title, List<Communication.pictureItemInfo> data)
        {
            // A null or empty title, or a null or empty list, adds nothing.
            if (title == null || title.Length == 0 || data == null || data.Count == 0)
            {
                return;
            }

            UC_PhotoView uc_pv = new UC_PhotoView();
            uc_pv.label1_title.Text = title;
            foreach (Communication.pictureItemInfo item in data)
            {
                UC_PhotoPanel pp = new UC_PhotoPanel();
                pp.Id = item.path;
                pp.FileName = item.name;
                pp.label_name.Text = item.name;
                // Tiles share this dictionary, so they must get it before any selection is made.
                pp.SelectedPhoto = _selectedPhoto;//为了方便多选，凡是每个UCphoto都要保存已选中的照片
                pp.OnSelectPhoto+=new EventHandler<EventArgs >(pp_OnSelectPhoto);
                pp.OnFullPhoto += new EventHandler<EventArgs>(pp_OnFullPhoto);
                uc_pv.layout_main.Controls.Add(pp);
                // Dictionary.Add throws on a path already present, including one added by an
                // earlier call since the last Reset.
                _dictDataCtrlRelation.Add(item.path, pp);

            }
            uc_pv.Dock = DockStyle.Top;
            // Tiles are built on the calling thread; only attaching the section runs through
            // Invoke on the UI thread.
            this.Invoke(new MethodInvoker(() =>
            {
                this.Controls.Add(uc_pv);
                uc_pv.BringToFront();
            }));
       
            
        }

        /// <summary>
        /// 清除已打开的全屏预览照片
        /// </summary>
        public void  ClearFullScreePhoto()
        {
            try
            {
                if (fpfull != null)//先清除上次编辑中的全屏显示框
                {
                    // Only the last preview recorded by pp_OnFullPhoto is hidden; any exception is
                    // swallowed.
                    fpfull.Hide();
                }
            }
            catch (Exception )
            {
            }

        }

        void pp_OnFullPhoto(object sender, EventArgs e)
        {
            try
            {
                // The tile passes a FullScreenEvent, so the cast succeeds for tile events; any
                // other args throw and are ignored.
                FullScreenEvent fse = (FullScreenEvent)e;
                fpfull = fse.FromFullScree;

            }
            catch (Exception)
            {
            }
        }
        Frm_Photo_FullScreen fpfull;
        /// <summary>
        /// The photo leaves the selection and the path map first, then its section. A section left
        /// empty is removed.
        /// </summary>
        public void RemovePhoto(UC_PhotoPanel uc)
        {
            // Removing an absent key from either dictionary does nothing.
            _dictDataCtrlRelation.Remove(uc.Id);
            //选中里也移除
            if (_selectedPhoto.ContainsKey(uc.Id))
            {
                _selectedPhoto.Remove(uc.Id);
            }

            foreach (UC_PhotoView item in this.Controls)
            {              
                // Each section is asked to remove the tile; sections that do not hold it leave
                // their controls unchanged.
                item.RemovePhoto(uc);
                if (item.TotalPhotos == 0)
                {
                    this.Controls.Remove(item);
                }
            }
        }

        void pp_OnSelectPhoto(object sender, EventArgs e)
        {
            
            if (OnSelectPhoto != null)
            {
                // The container becomes the sender, and a handler reads the current selection
                // through SelectedPhotos.
                OnSelectPhoto(this, null);
            }
        }

        public void SetPhotoImage(string  id,Image  img)
        {
            // Unknown ids are ignored, so an image for a tile already removed is dropped.
            if (_dictDataCtrlRelation.ContainsKey(id))
            {
                _dictDataCtrlRelation[id].Image = img;
                _dictDataCtrlRelation[id].Refresh();
            }
        }

        public void SelectAll()
        {
            foreach (UC_PhotoView ucp in this.Controls)
            {
                foreach (UC_PhotoPanel pp in ucp.layout_main.Controls)
                {
                    // Already selected tiles are set again, so each tile raises one notification.
                    pp.IsSelected  = true;
                }
            }
        }

        public void ClearSelected()
        {
            foreach (UC_PhotoView item in this.Controls)
            {
                item.ClearSelected();
            }
            // Clears the shared map as well, covering entries for tiles that are no longer in any
            // section.
            _selectedPhoto.Clear();
        }

        private void UC_PhotoViewContainer_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A )
            {
                SelectAll();
            }
        }

        private void UC_PhotoViewContainer_Click(object sender, EventArgs e)
        {
            // Clicking the container's background deselects every tile.
            ClearSelected();
        }

        private void UC_PhotoViewContainer_Scroll(object sender, ScrollEventArgs e)
        {
        }
    }
}
