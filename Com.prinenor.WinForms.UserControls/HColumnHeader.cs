using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// HGrid 的列标题：背景、标题文字、左侧图标（全选）、附加图片和右侧可拖动的分隔条
    /// </summary>
    public class HColumnHeader : UserControl
    {
        private PictureBox pb_Icon;
        private PictureBox pb_UserControl;
        private Label lb_Text;
        private Panel panel_Splitter;
        private ToolTip toolTip1;

        private Image _chBackgroundImage;
        private Image _chMouseHoverImage;
        private Image _chMouseDownImage;
        private bool _chIsFixed;
        private bool _chTooltipEnabled;
        /// <summary>
        /// -1 means no drag is in progress. MouseMove and MouseUp do nothing until a left MouseDown
        /// on an unfixed splitter stores a value here.
        /// </summary>
        private int _splitterDownX = -1;

        /// <summary>点击标题左侧图标</summary>
        public event EventHandler<EventArgs> IconClicked;
        public event SplitterEventHandler SplitterMoving;
        public event SplitterEventHandler SplitterMoved;
        public event MouseEventHandler SplitterMouseDown;

        public HColumnHeader()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            toolTip1 = new ToolTip();
            pb_Icon = new PictureBox { Dock = DockStyle.Left, Width = 24, Visible = false, BackColor = Color.Transparent, SizeMode = PictureBoxSizeMode.CenterImage };
            pb_UserControl = new PictureBox { Dock = DockStyle.Right, Width = 24, Visible = false, BackColor = Color.Transparent };
            panel_Splitter = new Panel { Dock = DockStyle.Right, Width = 1, Cursor = Cursors.VSplit, BackColor = Color.Transparent, BackgroundImageLayout = ImageLayout.Stretch };
            lb_Text = new Label { Dock = DockStyle.Fill, AutoSize = false, BackColor = Color.Transparent, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            // Docking runs from the last added control to the first. The splitter therefore takes
            // the outer right edge, the icon the left, the user image sits inside the splitter,
            // and the Fill label, added first, gets what is left.
            Controls.Add(lb_Text);
            Controls.Add(pb_UserControl);
            Controls.Add(pb_Icon);
            Controls.Add(panel_Splitter);
            pb_Icon.Click += (s, e) => { if (IconClicked != null) IconClicked(this, e); };
            panel_Splitter.MouseDown += panel_Splitter_MouseDown;
            panel_Splitter.MouseMove += panel_Splitter_MouseMove;
            panel_Splitter.MouseUp += panel_Splitter_MouseUp;
            lb_Text.MouseEnter += (s, e) => ShowBackground(_chMouseHoverImage);
            lb_Text.MouseLeave += (s, e) => ShowBackground(null);
            // Without a mouse-down image the hover image stays while pressed.
            lb_Text.MouseDown += (s, e) => ShowBackground(_chMouseDownImage ?? _chMouseHoverImage);
            lb_Text.MouseUp += (s, e) => ShowBackground(_chMouseHoverImage);
        }

        /// <summary>
        /// A null image falls back to the normal background, so MouseLeave restores it.
        /// </summary>
        private void ShowBackground(Image image)
        {
            base.BackgroundImage = image ?? _chBackgroundImage;
        }

        #region 属性

        public Color CHBackColor { get { return BackColor; } set { BackColor = value; } }

        public Image CHBackgroundImage
        {
            get { return _chBackgroundImage; }
            // The new background is shown immediately as well as being kept for the hover
            // fallback.
            set { _chBackgroundImage = value; base.BackgroundImage = value; }
        }

        public ImageLayout CHBackgroundImageLayout { get { return BackgroundImageLayout; } set { BackgroundImageLayout = value; } }

        public string CHColumnName { get; set; }

        /// <summary>列名（HGrid 传给 HDataViewManager），即设计器设置的 CHColumnName</summary>
        public string ColumnName { get { return CHColumnName; } }

        public Cursor CHCursor { get { return Cursor; } set { Cursor = value; } }

        public Font CHFont { get { return lb_Text.Font; } set { lb_Text.Font = value; } }

        public Color CHFontColor { get { return lb_Text.ForeColor; } set { lb_Text.ForeColor = value; } }

        public HGrid CHHGrid { get; set; }

        public Image CHIcon { get { return pb_Icon.Image; } set { pb_Icon.Image = value; } }

        public Cursor CHIconCursor { get { return pb_Icon.Cursor; } set { pb_Icon.Cursor = value; } }

        public PictureBoxSizeMode CHIconSizeMode { get; set; }

        public bool CHIconVisible { get { return pb_Icon.Visible; } set { pb_Icon.Visible = value; } }

        public int CHIconWidth { get { return pb_Icon.Width; } set { pb_Icon.Width = value; } }

        public bool CHIsFixed
        {
            get { return _chIsFixed; }
            // A fixed column shows the default cursor, and its MouseDown never starts a drag.
            set { _chIsFixed = value; panel_Splitter.Cursor = value ? Cursors.Default : Cursors.VSplit; }
        }

        public Image CHMouseDownImage { get { return _chMouseDownImage; } set { _chMouseDownImage = value; } }

        public Image CHMouseHoverImage { get { return _chMouseHoverImage; } set { _chMouseHoverImage = value; } }

        public bool CHSortable { get; set; }

        public Image CHSortAscendingImage { get; set; }

        public Image CHSortDescendingImage { get; set; }

        public Color CHSplitterColor
        {
            get { return panel_Splitter.BackColor; }
            // Color.Empty is mapped to Transparent.
            set { panel_Splitter.BackColor = value.IsEmpty ? Color.Transparent : value; }
        }

        public Image CHSplitterImage { get { return panel_Splitter.BackgroundImage; } set { panel_Splitter.BackgroundImage = value; } }

        public int CHSplitterWidth { get { return panel_Splitter.Width; } set { panel_Splitter.Width = value; } }

        public string CHText
        {
            get { return lb_Text.Text; }
            set
            {
                lb_Text.Text = value;
                // The tooltip follows the text only while tooltips are enabled. Null removes it.
                toolTip1.SetToolTip(lb_Text, _chTooltipEnabled ? value : null);
            }
        }

        public ContentAlignment CHTextAlign { get { return lb_Text.TextAlign; } set { lb_Text.TextAlign = value; } }

        public bool CHTooltipEnabled
        {
            get { return _chTooltipEnabled; }
            set { _chTooltipEnabled = value; toolTip1.SetToolTip(lb_Text, value ? lb_Text.Text : null); }
        }

        public Image CHUserControlImage { get { return pb_UserControl.Image; } set { pb_UserControl.Image = value; } }

        public PictureBoxSizeMode CHUserControlImageSizeMode { get { return pb_UserControl.SizeMode; } set { pb_UserControl.SizeMode = value; } }

        public string CHUserControlTooltipText
        {
            get { return toolTip1.GetToolTip(pb_UserControl); }
            set { toolTip1.SetToolTip(pb_UserControl, value); }
        }

        public bool CHUserControlVisible { get { return pb_UserControl.Visible; } set { pb_UserControl.Visible = value; } }

        public int CHUserControlWidth { get { return pb_UserControl.Width; } set { pb_UserControl.Width = value; } }

        /// <summary>数据源中的列号</summary>
        public int ColumnIndex { get; set; }

        /// <summary>在 HGrid 中显示的位置</summary>
        public int ColumnViewIndex { get { return CHHGrid.GetColumnHeaderIndex(this); } }

        #endregion

        #region 分隔条拖动

        /// <summary>
        /// Converts a splitter-local X into the parent's coordinates. For example, a header at Left
        /// 100 that is 80 wide has a 1-pixel splitter at Left 79. Mouse X 0 then gives 179.
        /// </summary>
        private int SplitterX(MouseEventArgs e)
        {
            return Left + panel_Splitter.Left + e.X;
        }

        private void panel_Splitter_MouseDown(object sender, MouseEventArgs e)
        {
            if (_chIsFixed || e.Button != MouseButtons.Left)
            {
                return;
            }
            _splitterDownX = e.X;
            if (SplitterMouseDown != null)
            {
                // The event carries the converted X, so the grid can place its guide line without
                // another conversion.
                SplitterMouseDown(this, new MouseEventArgs(e.Button, e.Clicks, SplitterX(e), e.Y, e.Delta));
            }
        }

        private void panel_Splitter_MouseMove(object sender, MouseEventArgs e)
        {
            if (_splitterDownX < 0)
            {
                return;
            }
            int x = SplitterX(e);
            // The width is set so the splitter stays under the cursor. It never drops below the
            // splitter width plus 4. With Left 100, x 179 keeps the width at 80. Dragging to x 102
            // with a 1-pixel splitter gives max(5, 3) = 5.
            Width = Math.Max(CHSplitterWidth + 4, x - Left + 1);
            if (SplitterMoving != null)
            {
                SplitterMoving(this, new SplitterEventArgs(x, e.Y, x, 0));
            }
        }

        private void panel_Splitter_MouseUp(object sender, MouseEventArgs e)
        {
            if (_splitterDownX < 0)
            {
                return;
            }
            // The drag ends before SplitterMoved is raised, so a throwing handler still leaves the
            // header idle.
            _splitterDownX = -1;
            int x = SplitterX(e);
            if (SplitterMoved != null)
            {
                SplitterMoved(this, new SplitterEventArgs(x, e.Y, x, 0));
            }
        }

        #endregion
    }
}
