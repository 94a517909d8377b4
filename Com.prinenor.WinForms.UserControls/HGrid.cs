/*
 * Virtualized grid: HColumnHeader controls along the top define the columns, and the body,
 * layout_Main, holds only as many rows of HCellView cells as fill the visible area. Cells come
 * from the HDataViewManager's CreateHCell. When the vertical scrollbar moves, cells are rebound in
 * place to other data rows through SetHCell, so the scrollbar value is the data row in the first
 * view slot. Data and selection state live in the HGridDataSource. HGColumnHeaders and
 * HHDataViewManager must be set before DataSource, since its setter reads the headers and building
 * rows calls the manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Com.prinenor.WinForms.UserControls
{
    public class HGrid : UserControl
    {
        #region Component Designer generated code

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_HeaderBack = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_RowheaderColumnHeader = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_Header = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_ColumnHeader = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_RowheaderColumnHeader_PlaceHolder = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.splitterLine = new System.Windows.Forms.Label();
            this.panel_RowHeader = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.layout_Main = new System.Windows.Forms.TableLayoutPanel();
            this.lb_empertyMsg = new System.Windows.Forms.Label();
            this.panel_Main_Scroll = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_Main = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.pb_Mask = new System.Windows.Forms.PictureBox();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.panel_HeaderBack.SuspendLayout();
            this.panel_Header.SuspendLayout();
            this.panel_Main_Scroll.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Mask)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_HeaderBack
            // 
            this.panel_HeaderBack.BackColor = System.Drawing.Color.Transparent;
            this.panel_HeaderBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_HeaderBack.Controls.Add(this.panel_RowheaderColumnHeader);
            this.panel_HeaderBack.Controls.Add(this.panel_Header);
            this.panel_HeaderBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_HeaderBack.Location = new System.Drawing.Point(0, 0);
            this.panel_HeaderBack.Margin = new System.Windows.Forms.Padding(0);
            this.panel_HeaderBack.Name = "panel_HeaderBack";
            this.panel_HeaderBack.Size = new System.Drawing.Size(420, 123);
            this.panel_HeaderBack.TabIndex = 0;
            // 
            // panel_RowheaderColumnHeader
            // 
            this.panel_RowheaderColumnHeader.BackColor = System.Drawing.Color.Aqua;
            this.panel_RowheaderColumnHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_RowheaderColumnHeader.Location = new System.Drawing.Point(0, 0);
            this.panel_RowheaderColumnHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panel_RowheaderColumnHeader.Name = "panel_RowheaderColumnHeader";
            this.panel_RowheaderColumnHeader.Size = new System.Drawing.Size(113, 123);
            this.panel_RowheaderColumnHeader.TabIndex = 0;
            this.panel_RowheaderColumnHeader.Visible = false;
            // 
            // panel_Header
            // 
            this.panel_Header.BackColor = System.Drawing.Color.Transparent;
            this.panel_Header.Controls.Add(this.panel_ColumnHeader);
            this.panel_Header.Controls.Add(this.panel_RowheaderColumnHeader_PlaceHolder);
            this.panel_Header.Location = new System.Drawing.Point(0, 0);
            this.panel_Header.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Header.Name = "panel_Header";
            // Wide enough for the column headers (20000 from x 128); an X11 window may be at most
            // 32767 pixels wide, even after the form's font scaling enlarges it.
            this.panel_Header.Size = new System.Drawing.Size(21000, 100);
            this.panel_Header.TabIndex = 0;
            // 
            // panel_ColumnHeader
            // 
            this.panel_ColumnHeader.BackColor = System.Drawing.Color.Transparent;
            this.panel_ColumnHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_ColumnHeader.Location = new System.Drawing.Point(128, 0);
            this.panel_ColumnHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ColumnHeader.Name = "panel_ColumnHeader";
            this.panel_ColumnHeader.Size = new System.Drawing.Size(20000, 100);
            this.panel_ColumnHeader.TabIndex = 3;
            // 
            // panel_RowheaderColumnHeader_PlaceHolder
            // 
            this.panel_RowheaderColumnHeader_PlaceHolder.BackColor = System.Drawing.Color.LawnGreen;
            this.panel_RowheaderColumnHeader_PlaceHolder.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_RowheaderColumnHeader_PlaceHolder.Location = new System.Drawing.Point(0, 0);
            this.panel_RowheaderColumnHeader_PlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.panel_RowheaderColumnHeader_PlaceHolder.Name = "panel_RowheaderColumnHeader_PlaceHolder";
            this.panel_RowheaderColumnHeader_PlaceHolder.Size = new System.Drawing.Size(128, 100);
            this.panel_RowheaderColumnHeader_PlaceHolder.TabIndex = 0;
            this.panel_RowheaderColumnHeader_PlaceHolder.Visible = false;
            // 
            // splitterLine
            // 
            this.splitterLine.BackColor = System.Drawing.Color.DimGray;
            this.splitterLine.Location = new System.Drawing.Point(151, 17);
            this.splitterLine.Name = "splitterLine";
            this.splitterLine.Size = new System.Drawing.Size(1, 165);
            this.splitterLine.TabIndex = 1;
            this.splitterLine.Visible = false;
            this.splitterLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitterLine_MouseUp);
            // 
            // panel_RowHeader
            // 
            this.panel_RowHeader.BackColor = System.Drawing.Color.LightGray;
            this.panel_RowHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_RowHeader.Location = new System.Drawing.Point(0, 123);
            this.panel_RowHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panel_RowHeader.Name = "panel_RowHeader";
            this.panel_RowHeader.Size = new System.Drawing.Size(113, 223);
            this.panel_RowHeader.TabIndex = 2;
            this.panel_RowHeader.Visible = false;
            // 
            // layout_Main
            // 
            this.layout_Main.AutoSize = true;
            this.layout_Main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layout_Main.BackColor = System.Drawing.Color.Transparent;
            this.layout_Main.ColumnCount = 1;
            this.layout_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6385F));
            this.layout_Main.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
            this.layout_Main.Location = new System.Drawing.Point(0, 0);
            this.layout_Main.Margin = new System.Windows.Forms.Padding(0);
            this.layout_Main.Name = "layout_Main";
            this.layout_Main.RowCount = 1;
            this.layout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.layout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.layout_Main.Size = new System.Drawing.Size(6385, 94);
            this.layout_Main.TabIndex = 0;
            this.layout_Main.Resize += new System.EventHandler(this.layout_Main_Resize);
            // 
            // lb_empertyMsg
            // 
            this.lb_empertyMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_empertyMsg.Location = new System.Drawing.Point(113, 123);
            this.lb_empertyMsg.Name = "lb_empertyMsg";
            this.lb_empertyMsg.Size = new System.Drawing.Size(307, 28);
            this.lb_empertyMsg.TabIndex = 4;
            this.lb_empertyMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lb_empertyMsg.Visible = false;
            // 
            // panel_Main_Scroll
            // 
            this.panel_Main_Scroll.Controls.Add(this.vScrollBar1);
            this.panel_Main_Scroll.Controls.Add(this.panel_Main);
            this.panel_Main_Scroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main_Scroll.Location = new System.Drawing.Point(113, 151);
            this.panel_Main_Scroll.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Main_Scroll.Name = "panel_Main_Scroll";
            this.panel_Main_Scroll.Size = new System.Drawing.Size(307, 195);
            this.panel_Main_Scroll.TabIndex = 5;
            this.panel_Main_Scroll.Resize += new System.EventHandler(this.panel_Main_Scroll_Resize);
            // 
            // panel_Main
            // 
            this.panel_Main.BackColor = System.Drawing.Color.Transparent;
            this.panel_Main.Controls.Add(this.layout_Main);
            this.panel_Main.Location = new System.Drawing.Point(0, 0);
            this.panel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(200, 152);
            this.panel_Main.TabIndex = 1;
            this.panel_Main.LocationChanged += new System.EventHandler(this.panel_Main_LocationChanged);
            this.panel_Main.MouseLeave += new System.EventHandler(this.Cell_MouseLeave);
            this.panel_Main.MouseEnter += new System.EventHandler(this.Cell_MouseEnter);
            // 
            // pb_Mask
            // 
            this.pb_Mask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Mask.Location = new System.Drawing.Point(113, 151);
            this.pb_Mask.Margin = new System.Windows.Forms.Padding(0);
            this.pb_Mask.Name = "pb_Mask";
            this.pb_Mask.Size = new System.Drawing.Size(307, 195);
            this.pb_Mask.TabIndex = 2;
            this.pb_Mask.TabStop = false;
            this.pb_Mask.Visible = false;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(289, 122);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 80);
            this.vScrollBar1.TabIndex = 2;
            this.vScrollBar1.SmallChange = 1;  //设定拉动滚动条一格
            this.vScrollBar1.LargeChange = 1;//设定拉动滚动条一格
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // HGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pb_Mask);
            this.Controls.Add(this.panel_Main_Scroll);
            this.Controls.Add(this.lb_empertyMsg);
            this.Controls.Add(this.panel_RowHeader);
            this.Controls.Add(this.splitterLine);
            this.Controls.Add(this.panel_HeaderBack);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HGrid";
            this.Size = new System.Drawing.Size(420, 346);
            this.Load += new System.EventHandler(this.HGrid_Load);
            this.panel_HeaderBack.ResumeLayout(false);
            this.panel_Header.ResumeLayout(false);
            this.panel_Main_Scroll.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Mask)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private PanelEx panel_HeaderBack;
        private PanelEx panel_Header;
        private System.Windows.Forms.Label splitterLine;
        private PanelEx panel_RowHeader;
        private Label lb_empertyMsg;
        private PanelEx panel_RowheaderColumnHeader;
        private PanelEx panel_RowheaderColumnHeader_PlaceHolder;
        private PanelEx panel_Main_Scroll;
        private System.Windows.Forms.TableLayoutPanel layout_Main;
        private PanelEx panel_ColumnHeader;
        private PanelEx panel_Main;
        /// <summary>
        /// Public, so callers can reach the picture that covers the body while rows are being
        /// removed.
        /// </summary>
        public PictureBox pb_Mask;
        /// <summary>
        /// Its Value is the index of the data row in the first view slot. SmallChange and
        /// LargeChange are both 1, so Value can reach Maximum exactly.
        /// </summary>
        private VScrollBar vScrollBar1;

        #region Event

        public event EventHandler<HGridDataSourceEventArgs> OnDataSourceChanged;
        /// <summary>
        /// HCell被创建后触发
        /// </summary>
        public event EventHandler<HGridCellEventArgs> OnHCellCreated;
        public event EventHandler<EventArgs> OnRowDeleted;
        /// <summary>
        /// Row被选中后触发
        /// </summary>
        public event EventHandler<HGridCellEventArgs> OnRowSelected;
        /// <summary>
        /// Row被反选中后触发
        /// </summary>
        public event EventHandler<HGridCellEventArgs> OnRowUnSelected;

        public event EventHandler<HGridCellEventArgs> CellClick;
        public event EventHandler<HGridCellEventArgs> CellMouseClick;
        public event EventHandler<HGridCellEventArgs> CellMouseDown;
        public event EventHandler<HGridCellEventArgs> CellMouseEnter;
        public event EventHandler<HGridCellEventArgs> CellMouseHover;
        public event EventHandler<HGridCellEventArgs> CellMouseLeave;
        public event EventHandler<HGridCellEventArgs> CellMouseMove;
        public event EventHandler<HGridCellEventArgs> CellMouseUp;
        public event EventHandler<HGridCellEventArgs> CellMouseWheel;
        #endregion

        #region Properties

        /// <summary>
        /// Maps each header's window handle to its position in HGColumnHeaders; rebuilt by
        /// PostInit.
        /// </summary>
        private Dictionary<IntPtr, int> __columnHeaderIndex = new Dictionary<IntPtr, int>();

        private HColumnHeader[] _hGColumnHeaders;
        [System.ComponentModel.Description("ColumnHeaders。")]
        [System.ComponentModel.DisplayName("HGColumnHeaders")]
        [System.ComponentModel.Category("H2Grid")]
        public HColumnHeader[] HGColumnHeaders
        {
            get
            {
                return _hGColumnHeaders;
            }
            set
            {
                _hGColumnHeaders = value;
                // Setting the headers immediately re-docks them into the header panel; the body
                // columns are rebuilt later by SetSize.
                PostInit();
            }
        }

        private int _hGColumnHeaderHeight = 24;
        [System.ComponentModel.DisplayName("HGColumnHeaderHeight")]
        [System.ComponentModel.Category("H2Grid")]
        [System.ComponentModel.Description("ColumnHeaderHeight。")]

        public int HGColumnHeaderHeight
        {
            get { return _hGColumnHeaderHeight; }
            set { _hGColumnHeaderHeight = value;
            // Only the header panels are resized; the header controls keep their own heights.
            panel_HeaderBack.Height = value;
            panel_Header.Height = value; 
            }
        }

        public int ColumnHeadersWidth
        {
            get
            {
                if (HGColumnHeaders == null || HGColumnHeaders.Length == 0)
                {
                    return 0;
                }
                // PostInit brings each header to the front as it is added, so each docks after the
                // ones before it and headers run left to right in array order. The last header's
                // right edge is therefore the total width, e.g. Left 300 and Width 80 give 380.
                return HGColumnHeaders[HGColumnHeaders.Length - 1].Left + HGColumnHeaders[HGColumnHeaders.Length - 1].Width;
            }
        }

        private int _hGAutoSizeColumnIndex = -1;
        public int HGAutoSizeColumnIndex
        {
            get { return _hGAutoSizeColumnIndex; }
            set {
                // With no headers yet the value is silently ignored; otherwise it must be -1,
                // meaning no column, or a valid header position.
                if (HGColumnHeaders == null)
                {
                    return;
                }
                if (value < -1 || value >= HGColumnHeaders.Length)
                {
                    throw new Exception("自动调整宽度的列号应该位于 -1 到 " + HGColumnHeaders.Length + " 之间，-1代表没有列需要自动调整大小。");
                }
                _hGAutoSizeColumnIndex = value; }
        }

        private Image _hGColumnHeaderBackgroundImage;
        public Image HGColumnHeaderBackgroundImage
        {
            get { return _hGColumnHeaderBackgroundImage; }
            set
            {
                _hGColumnHeaderBackgroundImage = value;
                // The image goes on the outer header panel, while the layout setter below goes on
                // the inner one.
                panel_HeaderBack.BackgroundImage = value;
            }
        }

        private ImageLayout _hGColumnHeaderBackgroundImageLayout;
        public ImageLayout HGColumnHeaderBackgroundImageLayout
        {
            get { return _hGColumnHeaderBackgroundImageLayout; }
            set {
                _hGColumnHeaderBackgroundImageLayout = value;
                panel_Header.BackgroundImageLayout = value;
            }
        }

        private Boolean _hGIsRealtimeResizingColumn = true;
        public Boolean HGIsRealtimeResizingColumn
        {
            get { return _hGIsRealtimeResizingColumn; }
            // When false, dragging a header splitter only moves splitterLine, and the body column
            // is resized once on release. When true, every drag step rebuilds the body through
            // SetSize.
            set { _hGIsRealtimeResizingColumn = value; }
        }


        private Boolean _hGIsRealtimeResizingRow = true;
        public Boolean HGIsRealtimeResizingRow
        {
            get { return _hGIsRealtimeResizingRow; }
            set { _hGIsRealtimeResizingRow = value; }
        }

        private Color _hGSplitterLine = Color.DarkGray;
        public Color HGSplitterLine
        {
            get { return _hGSplitterLine; }
            set { _hGSplitterLine = value;
            splitterLine.BackColor = value;
            }
        }

        private String _hGEmptyMessage = "";
        public String HGEmptyMessage
        {
            get { return _hGEmptyMessage; }
            set { _hGEmptyMessage = value;
            lb_empertyMsg.Text = value;
            }
        }

        private int _hGRowHeaderWidth = 64;
        public int HGRowHeaderWidth
        {
            get { return _hGRowHeaderWidth; }
            set { _hGRowHeaderWidth = value;
            panel_RowHeader.Width = value;
            panel_RowheaderColumnHeader.Width = value;
            panel_RowheaderColumnHeader_PlaceHolder.Width = value;
            }
        }

        private Boolean _hGRowHeaderVisible;
        public Boolean HGRowHeaderVisible
        {
            get { return _hGRowHeaderVisible; }
            set { SetRowHeaderVisible(value); }
        }

        private Point _hGFrozenPoint = new Point(0, 0);



        HGridDataSource _dataSource;
        public HGridDataSource DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                // Null empties the view. Clear runs after the field is nulled, so the old source's
                // rows are not cleared, and ShowView then returns at once.
                if (value == null)
                {
                    _dataSource = null;
                    Clear();
                    ShowView();
                    return;
                }
                // Every header's ColumnIndex must exist in the new source; HGColumnHeaders must
                // already be set, as it is read without a null check.
                for (int i = 0; i < HGColumnHeaders.Length; i++)
                {
                    if (HGColumnHeaders[i].ColumnIndex >= value.ColumnCount)
                    {
                        throw new Exception("HGrid中设计的第 "
                            + (i + 1)
                            +" 列要求显示HGridDataSource中的第 "
                            + (HGColumnHeaders[i].ColumnIndex+1)
                            +" 列，但提供的HGridDataSource中只有 "
                            +value.ColumnCount
                            +" 列。");
                    }
                }
                _dataSource = value;
                // Handlers run before any new cells exist, so they see the new source but the old
                // view.
                if (OnDataSourceChanged != null)
                {
                    HGridDataSourceEventArgs evt = new HGridDataSourceEventArgs(value);
                    OnDataSourceChanged(this, evt);
                }
                int rows = ShowView();
                vScrollBar1.Minimum = 0;
                vScrollBar1.Value = 0;
                // ShowView returns the number of fully visible rows, so Maximum is the highest
                // first row that still fills the view. For example, 100 rows with 12 fully visible
                // give 88, and Value 88 shows rows 88 to 99.
                vScrollBar1.Maximum = value.RowCount - rows;
                // The bar is shown only when there are more rows than fit.
                vScrollBar1.Visible = vScrollBar1.Maximum>0;
            }
        }

        private int _rowsPerPage = 20;
        public int RowsPerPage
        {
            // Outside paging mode the page is the whole data source, so the row caps in ShowView
            // and OnResize reduce to the visible area; with no data source the page is 0.
            get
            {
                if (!HGInPagingMode)
                {
                    if (DataSource != null)
                    { return DataSource.RowCount; }
                    return 0;
                }
                return _rowsPerPage;
            }
            set
            {
                _rowsPerPage = value;
            }
        }

        /// <summary>
        /// Offset of the page's first data row. ShowView and leaving paging mode reset it to 0, and
        /// view slot positions are measured from it plus the scrollbar value.
        /// </summary>
        private int FirstRowInView = 0;

        private Boolean _hGInPagingMode;
        public Boolean HGInPagingMode
        {
            get { return _hGInPagingMode; }
            set
            {
                if (value != _hGInPagingMode)
                {
                    _hGInPagingMode = value;
                    if (!value)
                    {
                        FirstRowInView = 0;
                        // Leaving paging mode stores the current row count as the page size, so
                        // turning paging back on later starts with that size.
                        RowsPerPage = DataSource == null ? 0 : DataSource.RowCount;
                    }
                }
            }
        }

        private HDataViewManager _hHDataViewManager;
        public HDataViewManager HHDataViewManager
        {
            get { return _hHDataViewManager; }
            set
            {
                _hHDataViewManager = value;
                if (value != null)
                {
                    // The back link lets the manager read DataSource through this grid.
                    _hHDataViewManager.ParentHGrid = this;
                }
            }
        }

        public int RowCount {
            // Counts rows in the view, not in the data source; use DataSource.RowCount for the
            // data.
            get { return layout_Main.RowCount; }
        }

        public int ColumnCount
        {
            get { return layout_Main.ColumnCount; }
        }

        public List<int> SelectedRows {
            get {
                List<int> result = new List<int>();
                // Walks the current page from its last row to its first, so the list comes out in
                // descending order; outside paging mode that covers every data row.
                for (int i = FirstRowInView + RowsPerPage - 1; i >= FirstRowInView; i--)
                {
                    if (IsRowSelected(i))
                    {
                        result.Add(i);
                    }
                }
                return result;
            }
        }
        #endregion

        /// <summary>
        /// Last splitter X handled by SplitterMoving and SplitterMoved, which both skip an event
        /// whose X equals it.
        /// </summary>
        int __oldMouseX = -1000;

        #region Constructor

        public HGrid()
        {
            InitializeComponent();
        }

        #endregion

        #region LocalAttribute

        #endregion

        #region Method

        /// <summary>
        /// Re-docks all headers into panel_ColumnHeader and rebuilds the handle index; reading
        /// header.Handle creates the header's window if needed. The same header object twice in the
        /// array makes Dictionary.Add throw.
        /// </summary>
        public void PostInit()
        {
            if (HGColumnHeaders == null)
            {
                return;
            }
            panel_ColumnHeader.Controls.Clear();
            __columnHeaderIndex.Clear();
            for (int i = 0; i < HGColumnHeaders.Length; i++)
            {
                HColumnHeader header = HGColumnHeaders[i];
                header.CHHGrid = this;
                header.Dock = DockStyle.Left;
                header.SplitterMoving += new SplitterEventHandler(HGrid_SplitterMoving);
                header.SplitterMoved += new SplitterEventHandler(HGrid_SplitterMoved);
                header.SplitterMouseDown += new MouseEventHandler(HGrid_SplitterMouseDown);
                panel_ColumnHeader.Controls.Add(header);
                header.BringToFront();
                // The header band only grows to fit the tallest header; it is never shrunk here.
                if (panel_HeaderBack.Height < header.Height)
                    panel_HeaderBack.Height = header.Height;
                __columnHeaderIndex.Add(header.Handle, i);
            }
        }

        /// <summary>
        /// Rebuilds the body from scratch: disposes every cell, gives each header a fixed-width
        /// column one pixel narrower than the header, then repopulates rows with ShowView. Runs on
        /// Load and on every splitter step in real-time resize mode.
        /// </summary>
        public void SetSize()
        {
            if (HGColumnHeaders == null)
            {
                return;
            }
            layout_Main.Width = ColumnHeadersWidth;
            layout_Main.ColumnCount = HGColumnHeaders.Length;
            // 移除的单元格同时释放
            for (int i = layout_Main.Controls.Count - 1; i >= 0; i--) { layout_Main.Controls[i].Dispose(); }
            layout_Main.Controls.Clear();
            layout_Main.ColumnStyles.Clear();
            layout_Main.RowStyles.Clear();
            layout_Main.RowCount = 0;
            layout_Main.Height = 0;
            for (int i = 0; i < HGColumnHeaders.Length; i++)
            {
                HColumnHeader header = HGColumnHeaders[i];
                // e.g. a header 80 pixels wide gets a 79-pixel body column.
                ColumnStyle columnStyle = new ColumnStyle(SizeType.Absolute, header.Width - 1);
                layout_Main.ColumnStyles.Add(columnStyle);
            }
            layout_Main.Refresh();
            ShowView();
        }

        public int GetColumnHeaderIndex(HColumnHeader header)
        {
            // Throws KeyNotFoundException for a header that PostInit did not register or whose
            // window handle has changed since.
            return __columnHeaderIndex[header.Handle];
        }

        private void HGrid_SplitterMouseDown(object sender, MouseEventArgs e)
        {
            // Only deferred mode shows the guide line; it spans the header band and the visible
            // body.
            if (!HGIsRealtimeResizingColumn)
            {
                splitterLine.Top = 0;
                splitterLine.Height = HGColumnHeaderHeight+panel_Main_Scroll.ClientSize.Height;
                // e.X is relative to the header band. Adding the row header width and
                // panel_Header.Left, which follows panel_Main's left edge, converts it to this
                // control's coordinates.
                splitterLine.Left = e.X + (HGRowHeaderVisible ? HGRowHeaderWidth : 0) + panel_Header.Left;
                splitterLine.Show();
                splitterLine.BringToFront();
            }
        }

        private void HGrid_SplitterMoving(object sender, SplitterEventArgs e)
        {
            // Repeated events at the same X are ignored, so the line and layout are not updated
            // for nothing.
            if (e.X == __oldMouseX)
            { return; }
            __oldMouseX = e.X;
            splitterLine.Left = e.X + (HGRowHeaderVisible ? HGRowHeaderWidth : 0) + panel_Header.Left;

            if (HGIsRealtimeResizingColumn)
            {
                // Real-time mode rebuilds the whole body on each new X, disposing and recreating
                // every visible cell.
                SetSize();
            }
        }

        private void HGrid_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (e.X == __oldMouseX)
            { return; }
            __oldMouseX = e.X;

            if (!HGIsRealtimeResizingColumn)
            {
                // Deferred mode applies the header's final width to its body column once, on
                // release.
                ResizeColumn(((HColumnHeader)sender).ColumnViewIndex, HGColumnHeaders[((HColumnHeader)sender).ColumnViewIndex].Width);
            }
            splitterLine.Hide();
        }

        private void ResizeColumn(int index, int newWidth)
        {
            if (layout_Main.ColumnStyles[index].Width == newWidth)
            {
                return;
            }
            // The column is kept one pixel narrower than the header, as in SetSize, and a zero or
            // negative width becomes 0.
            layout_Main.ColumnStyles[index].Width = newWidth > 0 ? newWidth - 1 : 0;
        }

        public void SetRowHeaderVisible(Boolean show)
        {
            _hGRowHeaderVisible = show;
            panel_RowHeader.Visible = show;
            panel_RowheaderColumnHeader.Visible = show;
            panel_RowheaderColumnHeader_PlaceHolder.Visible = show;
            // SendToBack makes the placeholder dock before the column headers, so it sits at the
            // far left and pushes them right by the row header width.
            panel_RowheaderColumnHeader_PlaceHolder.SendToBack();
        }

        private void HGrid_Load(object sender, EventArgs e)
        {
            // Building on Load uses panel_Main_Scroll's laid-out height to decide how many rows to
            // create.
            SetSize();
        }

        void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // Rebinds the existing cells rather than creating new ones.
            ShowOtherView(vScrollBar1.Value);
        }

        void ChangeVisible()
        {
            // Undoes the hiding that SetRowView applies to slots past the end of the data, so a
            // resize starts with all cells shown.
            foreach (var item in layout_Main.Controls)
            {
                ((Control)item).Visible = true;
            }
        }

        /// <summary>
        /// Adjusts the number of view rows to the new height. If the rows are shorter than the
        /// visible area, it creates rows for data after the last cell, or, when the data already
        /// ends there, for data before the first cell, then rebinds. If they are taller, it drops
        /// whole rows from the bottom while the rest still overfill the area. Either way the
        /// scrollbar Maximum is recomputed from the fully visible row count.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            //当第一次显示或者有数据清空时，高度为0不需要执行后续步骤
            if (layout_Main.Controls.Count > 0)
            {
                ChangeVisible();
                int rowsHeight = layout_Main.Height;
                if (rowsHeight < panel_Main_Scroll.Height)
                {
                    // The last control in Controls is taken as the bottom row, relying on cells
                    // being added row by row.
                    HCellView cellView = layout_Main.Controls[layout_Main.Controls.Count - 1] as HCellView;
                    if (cellView != null)
                    {
                        Boolean insertRowInView = false;
                        // rowCount counts the view rows that really hold cells, while RowCount is
                        // raised next to a cap of the page size or data size; DataSource must be
                        // set here, which holds whenever cells exist.
                        int rowCount = layout_Main.RowCount;
                        //如果可以显示全部数据就设置为全部，否则这设置为当前显示行
                        layout_Main.RowCount = RowsPerPage > DataSource.RowCount ? DataSource.RowCount : RowsPerPage;
                        layout_Main.SuspendLayout();
                        //显示页面没有全部填满先向下创建
                        if (cellView.RowIndex + 1 < layout_Main.RowCount)
                        {
                            // e.g. data rows 0 to 9 on screen and 50 rows of data: rows from 10 on
                            // are created into the next free slots until the height reaches the
                            // area.
                            for (int r = cellView.RowIndex + 1; r < layout_Main.RowCount; r++)
                            {
                                int rowHeight = CreateRowView(r, rowCount);
                                if (rowHeight > 0)
                                {
                                    rowCount++;
                                    rowsHeight += rowHeight;
                                    if (rowsHeight >= panel_Main_Scroll.Height)
                                    { break; }
                                }
                            }
                        }
                        else
                        {
                            // The data already ends at the bottom cell, so the extra slots are
                            // filled using data rows above the first cell. The new slots still sit
                            // at the bottom, and ShowOtherView below rebinds every slot in order
                            // from the scrollbar value.
                            cellView = layout_Main.Controls[0] as HCellView;
                            //向上创建
                            if (cellView != null)
                            {
                                for (int r = cellView.RowIndex - 1; r >= 0; r--)
                                {
                                    insertRowInView = true;
                                    int rowHeight = CreateRowView(r, rowCount);
                                    if (rowHeight > 0)
                                    {
                                        rowCount++;
                                        rowsHeight += rowHeight;
                                        if (rowsHeight >= panel_Main_Scroll.Height)
                                        { break; }
                                    }
                                }
                            }
                        }
                        // RowCount drops from the cap to the rows actually created.
                        layout_Main.RowCount = rowCount;
                        layout_Main.ResumeLayout(true);
                        // A last row cut off at the bottom is not counted as visible.
                        if (rowsHeight > panel_Main_Scroll.Height)
                        { rowCount--; }
                        vScrollBar1.Maximum = DataSource.RowCount - rowCount;
                        if (insertRowInView)
                        {
                            ShowOtherView(vScrollBar1.Value);
                        }
                    }
                    
                }
                //高度大于显示区域，移除多余的行
                else if (rowsHeight > panel_Main_Scroll.Height)
                {
                    // Drops the bottom row while the remaining rows would still overfill the area.
                    // For example, with 30-pixel rows and a 200-pixel area, 8 rows (240) drop to 7
                    // (210), because 210 minus 30 is not above 200.
                    while (layout_Main.Height - layout_Main.Controls[layout_Main.Controls.Count - 1].Height > panel_Main_Scroll.Height)
                    {
                        for (int i = 0; i < HGColumnHeaders.Length; i++)
                        {
                            // One control per column is taken from the end, which removes the
                            // cells of the last row as long as cells were added row by row.
                            layout_Main.Controls.RemoveAt(layout_Main.Controls.Count - 1);
                        }
                        layout_Main.RowCount -= 1;
                    }
                    int newRowCount = layout_Main.RowCount;
                    if (layout_Main.Height > panel_Main_Scroll.Height)
                    {
                        // Again the partly visible last row is left out of the Maximum.
                        newRowCount--;
                    }
                    vScrollBar1.Maximum = DataSource.RowCount - newRowCount;
                    ShowOtherView(vScrollBar1.Value);
                }
            }
            else
            {
                // With no cells yet, the rows are built from scratch.
                ShowView();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta < 0)
            {
                // Each wheel event, whatever its Delta, moves three rows, clamped to the bar's
                // range; e.g. Value 93 with Maximum 94 goes to 94.
                if (vScrollBar1.Maximum < vScrollBar1.Value + 3)
                {
                    vScrollBar1.Value = vScrollBar1.Maximum;
                }
                else
                {
                    vScrollBar1.Value += 3;
                }
            }
            else
            {
                if (vScrollBar1.Value - 3 < vScrollBar1.Minimum)
                {
                    vScrollBar1.Value = vScrollBar1.Minimum;
                }
                else
                {
                    vScrollBar1.Value -= 3;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier bits, so only the plain keys match; e.g. Shift+Down falls
            // through to the base.
            Keys key = (keyData);
            switch (key)
            {
                case Keys.Up:
                    if (vScrollBar1.Value > vScrollBar1.Minimum)
                    {
                        vScrollBar1.Value -= 1;
                    }
                    // Returning true marks the key as handled so it is not processed further, even
                    // when the bar is already at its limit.
                    return true;
                case Keys.Down:
                    if (vScrollBar1.Value < vScrollBar1.Maximum)
                    {
                        vScrollBar1.Value += 1;
                    }
                    return true;
                // A page is the current number of view rows, including a partly visible last row,
                // clamped to the bar's range.
                case Keys.PageUp:
                    //上一页
                    if (vScrollBar1.Value - layout_Main.RowCount > vScrollBar1.Minimum)
                    {
                        vScrollBar1.Value -= layout_Main.RowCount;
                    }
                    else
                    {
                        vScrollBar1.Value = vScrollBar1.Minimum;
                    }
                    return true;
                case Keys.PageDown:
                    //下一页
                    if (vScrollBar1.Value + layout_Main.RowCount < vScrollBar1.Maximum)
                    {
                        vScrollBar1.Value += layout_Main.RowCount;
                    }
                    else
                    {
                        vScrollBar1.Value = vScrollBar1.Maximum;
                    }
                    return true;
                case Keys.Home:
                    vScrollBar1.Value = vScrollBar1.Minimum;
                    return true;
                case Keys.End:
                    vScrollBar1.Value = vScrollBar1.Maximum;
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 显示列表内容，并返回视图的行数
        /// </summary>
        /// <returns>视图的行数</returns>
        private int ShowView()
        {
            // Rebuilds the body from data row 0. It disposes all cells, then creates rows until
            // their total height reaches the visible area or the page cap is hit. With no data
            // source or no headers it does nothing and returns 0.
            int rowCount = 0;
            if (DataSource == null || HGColumnHeaders == null || HGColumnHeaders.Length == 0)
            {
                return rowCount;
            }
            FirstRowInView = 0;
            // 移除的单元格同时释放
            for (int i = layout_Main.Controls.Count - 1; i >= 0; i--) { layout_Main.Controls[i].Dispose(); }
            layout_Main.Controls.Clear();
            layout_Main.RowStyles.Clear();
            //如果可以显示全部数据就设置为全部，否则这设置为当前显示行
            layout_Main.RowCount = RowsPerPage > DataSource.RowCount ? DataSource.RowCount : RowsPerPage;
            layout_Main.SuspendLayout();
            int rowsHeight = 0;
            // e.g. 500 data rows outside paging mode give a cap of 500, but this loop stops once
            // the area is filled.
            for (int r = FirstRowInView; r < layout_Main.RowCount; r++)
            {
                // A zero height means CreateRowView skipped the row, so the slot counter does not
                // advance.
                int rowHeight = CreateRowView(r, rowCount);
                if (rowHeight > 0)
                {
                    rowCount++;
                    rowsHeight += rowHeight;
                    // e.g. with 30-pixel rows and a 200-pixel area, 7 rows (210 pixels) are
                    // created and 6 are reported as fully visible.
                    if (rowsHeight >= panel_Main_Scroll.Height)
                    { break; }
                }
            }
            // Shrinks RowCount from the cap to the rows actually made.
            layout_Main.RowCount = rowCount;
            layout_Main.ResumeLayout();
            if (rowsHeight > panel_Main_Scroll.Height)
            { rowCount--; }
            return rowCount;
        }

        /// <summary>
        /// Rebinds view slot j to data row index + j for every slot. The loop stops at the first
        /// slot SetRowView refuses, such as one with no cells.
        /// </summary>
        private void ShowOtherView(int index)
        {
            if (DataSource == null || HGColumnHeaders == null || HGColumnHeaders.Length == 0)
            {
                return;
            }
            for (int i = index; i < layout_Main.RowCount + index; i++)
            {
                if (!SetRowView(i, i - index))
                {
                    break;
                }
            }
            layout_Main.Refresh();
        }

        /// <summary>
        /// Points all cells in view slot ralRow at data row r through the manager's SetHCell,
        /// hiding them instead when r is past the end of the data. Returns false when r is outside
        /// the current page or a column in the slot has no cell.
        /// </summary>
        private Boolean SetRowView(int r, int ralRow)
        {
            if (HGInPagingMode && (r < FirstRowInView || r > FirstRowInView + RowsPerPage))
            {
                return false;
            }
            for (int c = 0; c < HGColumnHeaders.Length; c++)
            {
                // The cast assumes every control in the body is an HCellView.
                HCellView cellView = (HCellView)layout_Main.GetControlFromPosition(c, ralRow);
                if (cellView == null)
                {
                    return false;
                }
                if (DataSource.RowCount > r)
                {
                    cellView.Visible = true;
                    // r is passed both as the data row and as the view row index; c is the view
                    // column and HGColumnHeaders[c].ColumnIndex the data column.
                    HHDataViewManager.SetHCell(cellView, r, HGColumnHeaders[c].ColumnIndex, r, c, HGColumnHeaders[c].ColumnName, ralRow);
                }
                else
                {
                    cellView.Visible = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Creates one cell per header for data row r and places them in view row realRol. Returns
        /// the tallest cell's height, or 0 without creating anything when r is outside the current
        /// page.
        /// </summary>
        private int CreateRowView(int r, int realRol)
        {
            int maxRowHeight = 0;
            if (HGInPagingMode && (r < FirstRowInView || r > FirstRowInView + RowsPerPage))
            {
                return maxRowHeight;
            }
            for (int c = 0; c < HGColumnHeaders.Length; c++)
            {
                // The manager must return a non-null cell, since the next line uses it directly.
                HCellView cellView = HHDataViewManager.CreateHCell(r, HGColumnHeaders[c].ColumnIndex, r, c, HGColumnHeaders[c].ColumnName);
                cellView.Dock = DockStyle.Fill;
                // Mouse events of the cell and all its child controls are routed to the grid's
                // Cell* handlers.
                SetHCellMouseEvent(cellView);
                layout_Main.Controls.Add(cellView);
                layout_Main.SetCellPosition(cellView, new TableLayoutPanelCellPosition(c, realRol));
                // A row style is added for each cell created, so RowStyles gains one entry per
                // column for every row.
                layout_Main.RowStyles.Add(new RowStyle(SizeType.AutoSize, cellView.Height));
                maxRowHeight = maxRowHeight >= cellView.Height ? maxRowHeight : cellView.Height;
                if (OnHCellCreated != null)
                {
                    HGridCellEventArgs evt = new HGridCellEventArgs(cellView);
                    // Raised once per cell, after it is placed.
                    OnHCellCreated(this, evt);
                }
            }
            return maxRowHeight;
        }

        /// <summary>
        /// Recursing into child controls lets a click on a control inside a cell still raise the
        /// grid's cell events; controls added to a cell afterwards are not hooked.
        /// </summary>
        private void SetHCellMouseEvent(Control ctrl)
        {
            if (ctrl == null) { return; }
            ctrl.Click += new EventHandler(Cell_Click);
            ctrl.MouseClick += new MouseEventHandler(Cell_MouseClick);
            ctrl.MouseDown += new MouseEventHandler(Cell_MouseDown);
            ctrl.MouseEnter += new EventHandler(Cell_MouseEnter);
            ctrl.MouseHover += new EventHandler(Cell_MouseHover);
            ctrl.MouseLeave += new EventHandler(Cell_MouseLeave);
            ctrl.MouseMove += new MouseEventHandler(Cell_MouseMove);
            ctrl.MouseUp += new MouseEventHandler(Cell_MouseUp);
            ctrl.MouseWheel += new MouseEventHandler(Cell_MouseWheel);

            foreach (Control item in ctrl.Controls)
            {
                SetHCellMouseEvent(item);
            }
        }

        private void Cell_Click(object sender, EventArgs e)
        {
            if (CellClick == null || (Control)sender == panel_Main)
                return;
            // The sender is the control actually clicked, which may be a child of the cell; the
            // args carry the owning HCellView.
            CellClick(sender, BuildHGridCellEventArgs(sender));
        }

        private void Cell_MouseWheel(object sender, MouseEventArgs e)
        {
            if (CellMouseWheel == null || (Control)sender == panel_Main)
                return;
            CellMouseWheel(sender, BuildHGridCellEventArgs(sender));
        }

        private void Cell_MouseUp(object sender, MouseEventArgs e)
        {
            if (CellMouseUp == null || (Control)sender == panel_Main)
                return;
            CellMouseUp(sender, BuildHGridCellEventArgs(sender));
        }

        private void Cell_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over a cell gives the scroll panel focus, so arrow and page keys pass through
            // ProcessCmdKey, which runs for keys pressed in child controls.
            panel_Main_Scroll.Focus();
            if (CellMouseMove == null || (Control)sender == panel_Main)
                return;
            CellMouseMove(sender, BuildHGridCellEventArgs(sender));
        }

        private void Cell_MouseLeave(object sender, EventArgs e)
        {
            // Leaving a cell or the body moves focus to the header panel.
            panel_Header.Focus();
            if (CellMouseLeave == null || (Control)sender == panel_Main)
                return;
            CellMouseLeave(sender, BuildHGridCellEventArgs(sender));
        }

        private void Cell_MouseHover(object sender, EventArgs e)
        {
            panel_Main_Scroll.Focus();
            if (CellMouseHover == null || (Control)sender == panel_Main)
                return;
            CellMouseHover(sender, BuildHGridCellEventArgs(sender));
        }

        private void Cell_MouseEnter(object sender, EventArgs e)
        {
            panel_Main_Scroll.Focus();
            // panel_Main is wired to this handler and Cell_MouseLeave too; the check keeps the
            // body panel itself from being reported as a cell.
            if (CellMouseEnter == null || (Control)sender == panel_Main)
                return;
            CellMouseEnter(sender, BuildHGridCellEventArgs(sender));
        }

        private void Cell_MouseDown(object sender, MouseEventArgs e)
        {
            if (CellMouseDown == null || (Control)sender == panel_Main)
                return;
            CellMouseDown(sender, BuildHGridCellEventArgs(sender));
        }

        private void Cell_MouseClick(object sender, MouseEventArgs e)
        {
            if (CellMouseClick == null || (Control)sender == panel_Main)
                return;
            CellMouseClick(sender, BuildHGridCellEventArgs(sender));
        }

        private HGridCellEventArgs BuildHGridCellEventArgs(object sender)
        {
            if (!(sender is Control))
                return null;
            // The args hold null when the control has no HCellView among its parents.
            return new HGridCellEventArgs(FindParentHCell((Control)sender));
        }

        private int GetRowViewPosition(int rowIndex)
        {
            // e.g. FirstRowInView 0 and scrollbar value 10 map data row 13 to slot 3. Rows below
            // the view give a slot past the last row, where position lookups find no cell.
            int posi = rowIndex - FirstRowInView - vScrollBar1.Value;
            // A row scrolled above the view has no slot.
            if (posi < 0)
            {
                posi = -1;
            }
            return posi;
        }
        /// <summary>
        /// 设置行的背景色
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="color"></param>
        public void SetRowBackColor(int rowIndex, Color color)
        {
            // The colour is set on whatever cells occupy the row's slot now and is not stored per
            // data row. After scrolling it stays with the slot unless SetHCell resets it, and a
            // row out of view is left alone.
            int posi = GetRowViewPosition(rowIndex);
            if (posi < 0)
            {
                return;
            }
            // Layout is suspended so the column-by-column changes are laid out once.
            layout_Main.SuspendLayout();
            for (int c = 0; c < layout_Main.ColumnCount; c++)
            {
                Control ctrl = layout_Main.GetControlFromPosition(c, posi);
                if (ctrl != null)
                {
                    ctrl.BackColor = color;
                }
            }
            layout_Main.ResumeLayout();
        }
        /// <summary>
        /// 设置行的背景图片
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="img"></param>
        public void SetRowBackgroundImage(int rowIndex, Image img)
        {
            // Works like SetRowBackColor: the image is set on the cells in the row's current slot
            // only.
            int posi = GetRowViewPosition(rowIndex);
            if (posi < 0)
            {
                return;
            }
            layout_Main.SuspendLayout();
            for (int c = 0; c < layout_Main.ColumnCount; c++)
            {
                Control ctrl = layout_Main.GetControlFromPosition(c, posi);
                if (ctrl != null)
                {
                    ctrl.BackgroundImage = img;
                }
            }
            layout_Main.ResumeLayout();
        }

        private void splitterLine_MouseUp(object sender, MouseEventArgs e)
        {
            splitterLine.Hide();
        }

        private void layout_Main_Resize(object sender, EventArgs e)
        {
            // panel_Main is kept at least as wide as the visible area and exactly as tall as the
            // rows.
            if (layout_Main.Width < panel_Main_Scroll.ClientSize.Width)
            {
                panel_Main.Width = panel_Main_Scroll.ClientSize.Width;
            }
            else
            {
                panel_Main.Width = layout_Main.Width;
            }
            panel_Main.Height = layout_Main.Height;
        }

        private void panel_Main_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the column headers aligned with the body when it scrolls sideways.
            panel_Header.Left = panel_Main.Left;
            pb_Mask.Left = 0;
            pb_Mask.Top = 0;
        }

        /// <summary>
        /// 添加一行。
        /// </summary>
        /// <param name="rowData"></param>
        public void AddRow(object[] rowData)
        {
            AppendRow(rowData);
        }

        public void AddRows(List<object[]> rowDatas)
        {
            AppendRows(rowDatas);
        }

        public void AppendRow(object[] rowData)
        {
            // DataSource.AddRow returns the new data row's index. Its cells go into a new slot
            // after the existing ones, even if that lies below the visible area, and the scrollbar
            // range is not updated.
            CreateRowView(DataSource.AddRow(rowData), layout_Main.RowCount);
            layout_Main.RowCount += 1;
        }

        public void AppendRows(List<object[]> rowDatas)
        {
            foreach (object[] item in rowDatas)
            {
                this.AppendRow(item);
            }
        }

        /// <summary>
        /// Empties the data source as well as the view. The cells are disposed before
        /// Controls.Clear, which on its own does not dispose them.
        /// </summary>
        public void Clear()
        {
            if (DataSource != null)
            {
                DataSource.Clear();
            }
            // 移除的单元格同时释放
            for (int i = layout_Main.Controls.Count - 1; i >= 0; i--) { layout_Main.Controls[i].Dispose(); }
            layout_Main.Controls.Clear();
            layout_Main.RowStyles.Clear();
            layout_Main.RowCount = 0;
        }

        public HCellView FindHCell(int columnIndex, int rowIndex)
        {
            // columnIndex is the view column position, which follows HGColumnHeaders order.
            int posi = GetRowViewPosition(rowIndex);
            if (posi < 0)
            {
                return null;
            }
            Control cell = layout_Main.GetControlFromPosition(columnIndex, posi);
            if (cell == null)
            {
                return null;
            }
            return (HCellView)cell;
        }

        public HCellView FindParentHCell(Control ctrl)
        {
            // Walks up the parent chain to the nearest HCellView, counting ctrl itself.
            if (ctrl is HCellView) { return (HCellView)ctrl; }
            if (ctrl.Parent == null) { return null; }
            return FindParentHCell(ctrl.Parent);
        }

        public void SeleteRow(int rowIndex)
        {
            if (DataSource == null)
            { return; }
            // The data source holds the selection; the cells only reflect it, and only for rows
            // now in view.
            DataSource.SelectRow(rowIndex);
            if (OnRowSelected != null)
            {
                // The event carries the row's first-column cell, or null when the row is not in
                // view.
                HGridCellEventArgs evt = new HGridCellEventArgs(FindHCell(0, rowIndex));
                OnRowSelected(this, evt);
            }
            for (int i = 0; i < layout_Main.ColumnCount; i++)
            {
                HCellView cell = FindHCell(i, rowIndex);
                if (cell != null)
                { cell.OnCellSelected(); }
            }
        }

        public void SelectAllRowsInView(Boolean selected)
        {
            if (DataSource == null)
            {
                return;
            }
            // Marks every data row first, then runs SeleteRow or UnSeleteRow for each view slot,
            // so visible cells update and the row events fire once per slot.
            for (int i = 0; i < DataSource.RowCount; i++)
            {
                if (selected) { DataSource.SelectRow(i); }
                else { DataSource.UnSelectRow(i); }
            }
            for (int i = 0; i < layout_Main.RowCount; i++)
            {
                if (selected) { SeleteRow(i + FirstRowInView); }
                else { UnSeleteRow(i + FirstRowInView); }
            }
        }

        public void UnSeleteRow(int rowIndex)
        {
            if (DataSource == null)
            { return; }
            DataSource.UnSelectRow(rowIndex);
            if (OnRowUnSelected != null)
            {
                HGridCellEventArgs evt = new HGridCellEventArgs(FindHCell(0, rowIndex));
                OnRowUnSelected(this, evt);
            }
            for (int i = 0; i < layout_Main.ColumnCount; i++)
            {
                HCellView cell = FindHCell(i, rowIndex);
                if (cell != null)
                { cell.OnCellUnSelected(); }
            }
        }
        public void UpdateCell(int rowIndex, int columnIndex, Object newValue)
        {
            // The data changes even when the cell is not in view; only a visible cell is told to
            // refresh.
            DataSource.UpdateCell(rowIndex, columnIndex, newValue);
            HCellView view = FindHCell(columnIndex, rowIndex);
            if (view != null)
            {
                view.OnDataChanged();
                layout_Main.Refresh();
            }
        }

        public Boolean IsRowSelected(int rowIndex)
        {
            // Requires a data source; it is read without a null check.
            return DataSource.IsRowSelected(rowIndex);
        }

        public Boolean IsAllRowsInViewSelected()
        {
            // Checks every data row, not only those in view; an empty source counts as all
            // selected.
            for (int i = 0; i < DataSource.RowCount; i++)
            {
                if (!IsRowSelected(i))
                { return false; }
            }
            return true;
        }

        public void RemoveSelectedRows()
        {
            RemoveRows(DataSource.SelectedRows);
        }

        /// <summary>
        /// 从界面和数据源中删除指定的行
        /// </summary>
        /// <param name="rowIndexs"></param>
        public void RemoveRows(int[] rowIndexs)
        {
            // BeginInvoke queues the removal on the control's UI thread and returns at once, so
            // the rows are still present when this returns; the control's handle must exist.
            this.BeginInvoke(new DeleRemoveRows(_RemoveRows), new object[]{ rowIndexs});
        }

        private delegate void DeleRemoveRows(int[] rowIndexs);

        private void _RemoveRows(int[] rowIndexs)
        {
            // The screenshot mask covers the body while cells are removed and shifted.
            ShowMask();

            List<int> rowIndexList = new List<int>();
            rowIndexList.AddRange(rowIndexs);
            // Removing from the highest index down keeps earlier removals from shifting the
            // indexes still to be removed: [5, 2] sorts to [2, 5], and row 5 goes before row 2.
            rowIndexList.Sort();
            layout_Main.SuspendLayout();
            for (int i = rowIndexList.Count - 1; i >= 0; i--)
            {
                RemoveRowFromView(rowIndexList[i]);
            }
            layout_Main.ResumeLayout();
            HideMask();
        }

        /// <summary>
        /// 从数据源中删除指定的行
        /// </summary>
        /// <param name="rowIndex"></param>
        public void RemoveRowData(int rowIndex)
        {
            // Only the upper bound is checked, and the view is left as it is.
            if (DataSource.RowCount <= rowIndex)
            {
                return;
            }
            DataSource.DeleteRow(rowIndex);
        }
        /// <summary>
        /// 从界面和数据源中删除指定的行
        /// </summary>
        /// <param name="rowIndex"></param>
        public void RemoveRow(int rowIndex)
        {
            int[] rowIndexs = new int[1];
            rowIndexs[0] = rowIndex;
            RemoveRows(rowIndexs);
        }

        /// <summary>
        /// 从界面和数据源中删除指定的行
        /// </summary>
        /// <param name="rowIndex"></param>
        private void RemoveRowFromView(int rowIndex)
        {
            // The data row is mapped to its view slot first, since cells are found by slot.
            int posi = GetRowViewPosition(rowIndex);
            if (posi < 0)
            {
                return;
            }
            for (int i = 0; i < layout_Main.ColumnCount; i++)
            {
                HCellView cell = FindHCell(i, rowIndex);
                if (cell != null)
                { layout_Main.Controls.Remove(cell); }
            }
            DataSource.DeleteRow(rowIndex);
            layout_Main.RowStyles.RemoveAt(posi);
            HCellView other;
            // Cells below the removed slot move up one slot and their row indexes drop by one, so
            // they keep matching the shortened data source.
            foreach (Control item in layout_Main.Controls)
            {
                other = (HCellView)item;
                if (other.RowViewIndex > posi)
                {
                    other.RowViewIndex -= 1;
                    other.RowIndex -= 1;
                    layout_Main.SetRow(item, other.RowViewIndex);
                }
            }

            layout_Main.RowCount -= 1;
            // Raised once for each removed row.
            if (OnRowDeleted != null)
            { OnRowDeleted(this, new EventArgs()); }
        }

        #endregion

        private void ShowMask()
        {
            this.PointToScreen(panel_Main_Scroll.Location);
            // The picture box shows a capture of the body panel in its place until HideMask.
            pb_Mask.Image = UIHelper.CaptureScreen(panel_Main_Scroll, false);
            pb_Mask.BringToFront();
            pb_Mask.Show();
        }

        private void HideMask()
        {
            pb_Mask.Hide();
        }

        private void panel_Main_Scroll_Resize(object sender, EventArgs e)
        {
            // Refits panel_Main to the new visible area first.
            layout_Main_Resize(sender,e);
            // The mask covers the body panel's client area except a 5-pixel strip on the right.
            pb_Mask.Width = panel_Main_Scroll.ClientSize.Width - 5;
            pb_Mask.Height = panel_Main_Scroll.ClientSize.Height;
            pb_Mask.Left = 0;
            pb_Mask.Top = 0;
        }
    }
}
