namespace Com.prinenor.BririLin
{
    partial class UC_Content_Contact
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Content_Contact));
            this.panel_outlook = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.uC_ProgressMsg = new Com.prinenor.WinForms.UserControls.UC_ProgressMsg();
            this.panel_outlook_mobile = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_mobile = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.uC_OutlookBar_whole = new Com.prinenor.WinForms.UserControls.UC_OutlookBar();
            this.uC_OutlookBar_uim = new Com.prinenor.WinForms.UserControls.UC_OutlookBar();
            this.panel1 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel6 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel5 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_outlook_notconnected = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel3 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_toolbar = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.btn_refresh = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.btn_export = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.pb_waiting = new System.Windows.Forms.PictureBox();
            this.panel4 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.btn_search = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel_search = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.hGrid1 = new Com.prinenor.WinForms.UserControls.HGridBase();
            this.hColumnHeader1 = new Com.prinenor.WinForms.UserControls.HColumnHeader();
            this.hColumnHeader2 = new Com.prinenor.WinForms.UserControls.HColumnHeader();
            this.hColumnHeader3 = new Com.prinenor.WinForms.UserControls.HColumnHeader();
            this.hColumnHeader4 = new Com.prinenor.WinForms.UserControls.HColumnHeader();
            this.uC_DataViewManager_Contact1 = new Com.prinenor.BririLin.UC_DataViewManager_Contact();
            this.sVContactFile = new System.Windows.Forms.SaveFileDialog();
            this.panel_outlook.SuspendLayout();
            this.panel_outlook_mobile.SuspendLayout();
            this.panel_mobile.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_outlook_notconnected.SuspendLayout();
            this.panel_toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_waiting)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_search)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_outlook
            // 
            this.panel_outlook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(242)))), ((int)(((byte)(230)))));
            this.panel_outlook.Controls.Add(this.uC_ProgressMsg);
            this.panel_outlook.Controls.Add(this.panel_outlook_mobile);
            this.panel_outlook.Controls.Add(this.panel_outlook_notconnected);
            this.panel_outlook.Controls.Add(this.panel3);
            this.panel_outlook.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_outlook.Location = new System.Drawing.Point(0, 0);
            this.panel_outlook.Name = "panel_outlook";
            this.panel_outlook.Size = new System.Drawing.Size(164, 472);
            this.panel_outlook.TabIndex = 0;
            // 
            // uC_ProgressMsg
            // 
            this.uC_ProgressMsg.BackColor = System.Drawing.Color.Transparent;
            this.uC_ProgressMsg.Location = new System.Drawing.Point(-197, 282);
            this.uC_ProgressMsg.Margin = new System.Windows.Forms.Padding(0);
            this.uC_ProgressMsg.Name = "uC_ProgressMsg";
            this.uC_ProgressMsg.Size = new System.Drawing.Size(554, 24);
            this.uC_ProgressMsg.TabIndex = 8;
            this.uC_ProgressMsg.Visible = false;
            // 
            // panel_outlook_mobile
            // 
            this.panel_outlook_mobile.Controls.Add(this.panel_mobile);
            this.panel_outlook_mobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_outlook_mobile.Location = new System.Drawing.Point(0, 100);
            this.panel_outlook_mobile.Name = "panel_outlook_mobile";
            this.panel_outlook_mobile.Size = new System.Drawing.Size(155, 110);
            this.panel_outlook_mobile.TabIndex = 7;
            this.panel_outlook_mobile.Visible = false;
            // 
            // panel_mobile
            // 
            this.panel_mobile.Controls.Add(this.uC_OutlookBar_whole);
            this.panel_mobile.Controls.Add(this.uC_OutlookBar_uim);
            this.panel_mobile.Controls.Add(this.panel1);
            this.panel_mobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_mobile.Location = new System.Drawing.Point(0, 0);
            this.panel_mobile.Margin = new System.Windows.Forms.Padding(0);
            this.panel_mobile.Name = "panel_mobile";
            this.panel_mobile.Size = new System.Drawing.Size(155, 110);
            this.panel_mobile.TabIndex = 8;
            // 
            // uC_OutlookBar_whole
            // 
            this.uC_OutlookBar_whole.BackColor = System.Drawing.Color.Transparent;
            this.uC_OutlookBar_whole.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_OutlookBar_whole.Caption = "天翼空间";
            this.uC_OutlookBar_whole.Checked = false;
            this.uC_OutlookBar_whole.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uC_OutlookBar_whole.DefCaption = "手机通讯录(&)";
            this.uC_OutlookBar_whole.Dock = System.Windows.Forms.DockStyle.Top;
            this.uC_OutlookBar_whole.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uC_OutlookBar_whole.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.uC_OutlookBar_whole.Location = new System.Drawing.Point(0, 50);
            this.uC_OutlookBar_whole.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_OutlookBar_whole.Name = "uC_OutlookBar_whole";
            this.uC_OutlookBar_whole.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.uC_OutlookBar_whole.SelColor = System.Drawing.Color.White;
            this.uC_OutlookBar_whole.Size = new System.Drawing.Size(155, 30);
            this.uC_OutlookBar_whole.TabIndex = 5;
            this.uC_OutlookBar_whole.Tag = 0;
            this.uC_OutlookBar_whole.Click += new System.EventHandler(this.uC_OutlookBar_Click);
            // 
            // uC_OutlookBar_uim
            // 
            this.uC_OutlookBar_uim.BackColor = System.Drawing.Color.Transparent;
            this.uC_OutlookBar_uim.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_OutlookBar_uim.Caption = "天翼空间";
            this.uC_OutlookBar_uim.Checked = false;
            this.uC_OutlookBar_uim.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uC_OutlookBar_uim.DefCaption = "UIM通讯录(&)";
            this.uC_OutlookBar_uim.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uC_OutlookBar_uim.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uC_OutlookBar_uim.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.uC_OutlookBar_uim.Location = new System.Drawing.Point(0, 80);
            this.uC_OutlookBar_uim.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_OutlookBar_uim.Name = "uC_OutlookBar_uim";
            this.uC_OutlookBar_uim.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.uC_OutlookBar_uim.SelColor = System.Drawing.Color.White;
            this.uC_OutlookBar_uim.Size = new System.Drawing.Size(155, 30);
            this.uC_OutlookBar_uim.TabIndex = 6;
            this.uC_OutlookBar_uim.Tag = 1;
            this.uC_OutlookBar_uim.Click += new System.EventHandler(this.uC_OutlookBar_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(155, 50);
            this.panel1.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 15);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(155, 35);
            this.panel6.TabIndex = 8;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(155, 15);
            this.panel5.TabIndex = 7;
            // 
            // panel_outlook_notconnected
            // 
            this.panel_outlook_notconnected.BackColor = System.Drawing.Color.Transparent;
            this.panel_outlook_notconnected.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_outlook_notconnected.Controls.Add(this.label8);
            this.panel_outlook_notconnected.Controls.Add(this.label9);
            this.panel_outlook_notconnected.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_outlook_notconnected.Location = new System.Drawing.Point(0, 0);
            this.panel_outlook_notconnected.Name = "panel_outlook_notconnected";
            this.panel_outlook_notconnected.Size = new System.Drawing.Size(155, 100);
            this.panel_outlook_notconnected.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.label8.Location = new System.Drawing.Point(10, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 34);
            this.label8.TabIndex = 6;
            this.label8.Text = "连接设备后，下载内容可\r\n以自动传输到设备中";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(10, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 17);
            this.label9.TabIndex = 5;
            this.label9.Text = "尚未连接移动设备";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(223)))), ((int)(((byte)(196)))));
            this.panel3.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.line;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(155, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(9, 472);
            this.panel3.TabIndex = 5;
            // 
            // panel_toolbar
            // 
            this.panel_toolbar.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.bk_content_toolbar;
            this.panel_toolbar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_toolbar.Controls.Add(this.btn_refresh);
            this.panel_toolbar.Controls.Add(this.btn_export);
            this.panel_toolbar.Controls.Add(this.pb_waiting);
            this.panel_toolbar.Controls.Add(this.panel4);
            this.panel_toolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_toolbar.Location = new System.Drawing.Point(164, 0);
            this.panel_toolbar.Name = "panel_toolbar";
            this.panel_toolbar.Size = new System.Drawing.Size(742, 32);
            this.panel_toolbar.TabIndex = 1;
            // 
            // btn_refresh
            // 
            this.btn_refresh.BackColor = System.Drawing.Color.Transparent;
            this.btn_refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_refresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_refresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_refresh.Enabled = false;
            this.btn_refresh.ImDisabled = global::Com.prinenor.BririLin.Properties.Resources.refishoff;
            this.btn_refresh.ImDown = global::Com.prinenor.BririLin.Properties.Resources.refishon;
            this.btn_refresh.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.refishon;
            this.btn_refresh.ImHover = global::Com.prinenor.BririLin.Properties.Resources.refishclick;
            this.btn_refresh.Location = new System.Drawing.Point(44, 0);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(35, 32);
            this.btn_refresh.TabIndex = 15;
            this.btn_refresh.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btn_refresh_OnButtonClicked);
            // 
            // btn_export
            // 
            this.btn_export.BackColor = System.Drawing.Color.Transparent;
            this.btn_export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_export.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_export.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_export.Enabled = false;
            this.btn_export.ImDisabled = global::Com.prinenor.BririLin.Properties.Resources.exportoff;
            this.btn_export.ImDown = global::Com.prinenor.BririLin.Properties.Resources.exporton;
            this.btn_export.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.exporton;
            this.btn_export.ImHover = global::Com.prinenor.BririLin.Properties.Resources.exportclick;
            this.btn_export.Location = new System.Drawing.Point(0, 0);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(44, 32);
            this.btn_export.TabIndex = 10;
            this.btn_export.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btn_export_OnButtonClicked);
            // 
            // pb_waiting
            // 
            this.pb_waiting.BackColor = System.Drawing.Color.Transparent;
            this.pb_waiting.Dock = System.Windows.Forms.DockStyle.Right;
            this.pb_waiting.Image = global::Com.prinenor.BririLin.Properties.Resources.loadingrun;
            this.pb_waiting.Location = new System.Drawing.Point(486, 0);
            this.pb_waiting.Name = "pb_waiting";
            this.pb_waiting.Size = new System.Drawing.Size(35, 32);
            this.pb_waiting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_waiting.TabIndex = 0;
            this.pb_waiting.TabStop = false;
            this.pb_waiting.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.btn_search);
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(521, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(221, 32);
            this.panel4.TabIndex = 1;
            this.panel4.Visible = false;
            // 
            // btn_search
            // 
            this.btn_search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_search.Image = global::Com.prinenor.BririLin.Properties.Resources.btn_content_toolbar_search_off;
            this.btn_search.Location = new System.Drawing.Point(174, 3);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(40, 24);
            this.btn_search.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_search.TabIndex = 2;
            this.btn_search.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Com.prinenor.BririLin.Properties.Resources.bk_content_toolbar_search;
            this.pictureBox2.Location = new System.Drawing.Point(8, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(160, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // panel_search
            // 
            this.panel_search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(194)))));
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Location = new System.Drawing.Point(164, 32);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(742, 19);
            this.panel_search.TabIndex = 2;
            this.panel_search.Visible = false;
            // 
            // hGrid1
            // 
            this.hGrid1.BackColor = System.Drawing.Color.White;
            this.hGrid1.DataSource = null;
            this.hGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hGrid1.HGAutoSizeColumnIndex = -1;
            this.hGrid1.HGColumnHeaderBackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.bk_content_grid_title;
            this.hGrid1.HGColumnHeaderBackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.hGrid1.HGColumnHeaderHeight = 24;
            this.hGrid1.HGColumnHeaders = new Com.prinenor.WinForms.UserControls.HColumnHeader[] {
        this.hColumnHeader1,
        this.hColumnHeader2,
        this.hColumnHeader3,
        this.hColumnHeader4};
            this.hGrid1.HGEmptyMessage = "";
            this.hGrid1.HGInPagingMode = false;
            this.hGrid1.HGIsRealtimeResizingColumn = false;
            this.hGrid1.HGIsRealtimeResizingRow = true;
            this.hGrid1.HGRowHeaderVisible = false;
            this.hGrid1.HGRowHeaderWidth = 64;
            this.hGrid1.HGSplitterLine = System.Drawing.Color.DarkGray;
            this.hGrid1.HHDataViewManager = this.uC_DataViewManager_Contact1;
            this.hGrid1.Location = new System.Drawing.Point(164, 51);
            this.hGrid1.Margin = new System.Windows.Forms.Padding(0);
            this.hGrid1.Name = "hGrid1";
            this.hGrid1.RowsPerPage = 0;
            this.hGrid1.Size = new System.Drawing.Size(742, 421);
            this.hGrid1.TabIndex = 0;
            this.hGrid1.OnRowSelected += new System.EventHandler<Com.prinenor.WinForms.UserControls.HGridCellEventArgs>(this.SetButtonsEnable);
            this.hGrid1.OnRowUnSelected += new System.EventHandler<Com.prinenor.WinForms.UserControls.HGridCellEventArgs>(this.SetButtonsEnable);
            this.hGrid1.OnSetSelectAllIcon += new System.EventHandler<Com.prinenor.WinForms.UserControls.SetCheckAllIconEventArgs>(this.hGrid1_OnSetSelectAllIcon);
            // 
            // hColumnHeader1
            // 
            this.hColumnHeader1.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader1.BackgroundImage")));
            this.hColumnHeader1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader1.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader1.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader1.CHBackgroundImage")));
            this.hColumnHeader1.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader1.CHColumnName = "HColumnHeader";
            this.hColumnHeader1.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader1.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader1.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader1.CHHGrid = this.hGrid1;
            this.hColumnHeader1.CHIcon = global::Com.prinenor.BririLin.Properties.Resources.checkbox_on;
            this.hColumnHeader1.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader1.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader1.CHIconVisible = true;
            this.hColumnHeader1.CHIconWidth = 32;
            this.hColumnHeader1.CHIsFixed = true;
            this.hColumnHeader1.CHMouseDownImage = null;
            this.hColumnHeader1.CHMouseHoverImage = null;
            this.hColumnHeader1.CHSortable = false;
            this.hColumnHeader1.CHSortAscendingImage = null;
            this.hColumnHeader1.CHSortDescendingImage = null;
            this.hColumnHeader1.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader1.CHSplitterImage = null;
            this.hColumnHeader1.CHSplitterWidth = 1;
            this.hColumnHeader1.CHText = "";
            this.hColumnHeader1.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader1.CHTooltipEnabled = false;
            this.hColumnHeader1.CHUserControlImage = null;
            this.hColumnHeader1.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader1.CHUserControlTooltipText = "";
            this.hColumnHeader1.CHUserControlVisible = false;
            this.hColumnHeader1.CHUserControlWidth = 24;
            this.hColumnHeader1.ColumnIndex = 0;
            this.hColumnHeader1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader1.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader1.Location = new System.Drawing.Point(0, 0);
            this.hColumnHeader1.Name = "hColumnHeader1";
            this.hColumnHeader1.Size = new System.Drawing.Size(32, 24);
            this.hColumnHeader1.TabIndex = 0;
            this.hColumnHeader1.IconClicked += new System.EventHandler<System.EventArgs>(this.hColumnHeader1_IconClicked);
            // 
            // hColumnHeader2
            // 
            this.hColumnHeader2.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader2.BackgroundImage")));
            this.hColumnHeader2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader2.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader2.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader2.CHBackgroundImage")));
            this.hColumnHeader2.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader2.CHColumnName = "HColumnHeader";
            this.hColumnHeader2.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader2.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader2.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader2.CHHGrid = this.hGrid1;
            this.hColumnHeader2.CHIcon = null;
            this.hColumnHeader2.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader2.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader2.CHIconVisible = false;
            this.hColumnHeader2.CHIconWidth = 24;
            this.hColumnHeader2.CHIsFixed = false;
            this.hColumnHeader2.CHMouseDownImage = null;
            this.hColumnHeader2.CHMouseHoverImage = global::Com.prinenor.BririLin.Properties.Resources.bk_grid_hover;
            this.hColumnHeader2.CHSortable = false;
            this.hColumnHeader2.CHSortAscendingImage = null;
            this.hColumnHeader2.CHSortDescendingImage = null;
            this.hColumnHeader2.CHSplitterColor = System.Drawing.Color.Transparent;
            this.hColumnHeader2.CHSplitterImage = global::Com.prinenor.BririLin.Properties.Resources.bk_splitter;
            this.hColumnHeader2.CHSplitterWidth = 1;
            this.hColumnHeader2.CHText = "姓名";
            this.hColumnHeader2.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader2.CHTooltipEnabled = false;
            this.hColumnHeader2.CHUserControlImage = null;
            this.hColumnHeader2.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader2.CHUserControlTooltipText = "";
            this.hColumnHeader2.CHUserControlVisible = false;
            this.hColumnHeader2.CHUserControlWidth = 24;
            this.hColumnHeader2.ColumnIndex = 1;
            this.hColumnHeader2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader2.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader2.Location = new System.Drawing.Point(32, 0);
            this.hColumnHeader2.Name = "hColumnHeader2";
            this.hColumnHeader2.Size = new System.Drawing.Size(147, 24);
            this.hColumnHeader2.TabIndex = 1;
            // 
            // hColumnHeader3
            // 
            this.hColumnHeader3.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader3.BackgroundImage")));
            this.hColumnHeader3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader3.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader3.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader3.CHBackgroundImage")));
            this.hColumnHeader3.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader3.CHColumnName = "HColumnHeader";
            this.hColumnHeader3.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader3.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader3.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader3.CHHGrid = this.hGrid1;
            this.hColumnHeader3.CHIcon = null;
            this.hColumnHeader3.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader3.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader3.CHIconVisible = false;
            this.hColumnHeader3.CHIconWidth = 24;
            this.hColumnHeader3.CHIsFixed = false;
            this.hColumnHeader3.CHMouseDownImage = null;
            this.hColumnHeader3.CHMouseHoverImage = global::Com.prinenor.BririLin.Properties.Resources.bk_grid_hover;
            this.hColumnHeader3.CHSortable = false;
            this.hColumnHeader3.CHSortAscendingImage = null;
            this.hColumnHeader3.CHSortDescendingImage = null;
            this.hColumnHeader3.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader3.CHSplitterImage = global::Com.prinenor.BririLin.Properties.Resources.bk_splitter;
            this.hColumnHeader3.CHSplitterWidth = 1;
            this.hColumnHeader3.CHText = "电话";
            this.hColumnHeader3.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader3.CHTooltipEnabled = false;
            this.hColumnHeader3.CHUserControlImage = null;
            this.hColumnHeader3.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader3.CHUserControlTooltipText = "";
            this.hColumnHeader3.CHUserControlVisible = false;
            this.hColumnHeader3.CHUserControlWidth = 24;
            this.hColumnHeader3.ColumnIndex = 2;
            this.hColumnHeader3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader3.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader3.Location = new System.Drawing.Point(179, 0);
            this.hColumnHeader3.Name = "hColumnHeader3";
            this.hColumnHeader3.Size = new System.Drawing.Size(230, 24);
            this.hColumnHeader3.TabIndex = 4;
            // 
            // hColumnHeader4
            // 
            this.hColumnHeader4.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader4.BackgroundImage")));
            this.hColumnHeader4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader4.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader4.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader4.CHBackgroundImage")));
            this.hColumnHeader4.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader4.CHColumnName = "HColumnHeader";
            this.hColumnHeader4.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader4.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader4.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader4.CHHGrid = this.hGrid1;
            this.hColumnHeader4.CHIcon = null;
            this.hColumnHeader4.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader4.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader4.CHIconVisible = false;
            this.hColumnHeader4.CHIconWidth = 24;
            this.hColumnHeader4.CHIsFixed = false;
            this.hColumnHeader4.CHMouseDownImage = null;
            this.hColumnHeader4.CHMouseHoverImage = global::Com.prinenor.BririLin.Properties.Resources.bk_grid_hover;
            this.hColumnHeader4.CHSortable = false;
            this.hColumnHeader4.CHSortAscendingImage = null;
            this.hColumnHeader4.CHSortDescendingImage = null;
            this.hColumnHeader4.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader4.CHSplitterImage = global::Com.prinenor.BririLin.Properties.Resources.bk_splitter;
            this.hColumnHeader4.CHSplitterWidth = 1;
            this.hColumnHeader4.CHText = "邮件";
            this.hColumnHeader4.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader4.CHTooltipEnabled = false;
            this.hColumnHeader4.CHUserControlImage = null;
            this.hColumnHeader4.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader4.CHUserControlTooltipText = "";
            this.hColumnHeader4.CHUserControlVisible = false;
            this.hColumnHeader4.CHUserControlWidth = 24;
            this.hColumnHeader4.ColumnIndex = 3;
            this.hColumnHeader4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader4.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader4.Location = new System.Drawing.Point(409, 0);
            this.hColumnHeader4.Name = "hColumnHeader4";
            this.hColumnHeader4.Size = new System.Drawing.Size(246, 24);
            this.hColumnHeader4.TabIndex = 3;
            // 
            // uC_DataViewManager_Contact1
            // 
            this.uC_DataViewManager_Contact1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.uC_DataViewManager_Contact1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uC_DataViewManager_Contact1.ParentHGrid = this.hGrid1;
            // 
            // sVContactFile
            // 
            this.sVContactFile.Filter = "CSV|*.csv|文本文件|*.txt";
            // 
            // UC_Content_Contact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.hGrid1);
            this.Controls.Add(this.panel_search);
            this.Controls.Add(this.panel_toolbar);
            this.Controls.Add(this.panel_outlook);
            this.MenuName = Common.Enum.EnumMenuName.Contact;
            this.Name = "UC_Content_Contact";
            this.Size = new System.Drawing.Size(906, 472);
            this.panel_outlook.ResumeLayout(false);
            this.panel_outlook_mobile.ResumeLayout(false);
            this.panel_mobile.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_outlook_notconnected.ResumeLayout(false);
            this.panel_outlook_notconnected.PerformLayout();
            this.panel_toolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_waiting)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_search)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Com.prinenor.WinForms.UserControls.PanelEx panel_outlook;
        private Com.prinenor.WinForms.UserControls.PanelEx panel3;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_toolbar;
        private Com.prinenor.WinForms.UserControls.PanelEx panel4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox btn_search;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_outlook_notconnected;
        private Com.prinenor.WinForms.UserControls.HGridBase hGrid1;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_outlook_mobile;
        private Com.prinenor.WinForms.UserControls.HColumnHeader hColumnHeader1;
        private Com.prinenor.WinForms.UserControls.HColumnHeader hColumnHeader2;
        private Com.prinenor.WinForms.UserControls.HColumnHeader hColumnHeader3;
        private Com.prinenor.WinForms.UserControls.HColumnHeader hColumnHeader4;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_mobile;
        private Com.prinenor.WinForms.UserControls.UC_OutlookBar uC_OutlookBar_whole;
        private Com.prinenor.WinForms.UserControls.UC_OutlookBar uC_OutlookBar_uim;
        private Com.prinenor.WinForms.UserControls.PanelEx panel1;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_search;
        private System.Windows.Forms.PictureBox pb_waiting;
        private UC_DataViewManager_Contact uC_DataViewManager_Contact1;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton btn_export;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton btn_refresh;
        private Com.prinenor.WinForms.UserControls.UC_ProgressMsg uC_ProgressMsg;
        private System.Windows.Forms.SaveFileDialog sVContactFile;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Com.prinenor.WinForms.UserControls.PanelEx panel6;
        private Com.prinenor.WinForms.UserControls.PanelEx panel5;
    }
}
