namespace Com.prinenor.BririLin
{
    partial class AddVideoPanle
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddVideoPanle));
            this.panel1 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.btn_title_close = new System.Windows.Forms.PictureBox();
            this.BTAddVideo = new System.Windows.Forms.Button();
            this.LBShowInfo = new System.Windows.Forms.Label();
            this.BTCancle = new System.Windows.Forms.Button();
            this.BTOk = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.hGridAddVideo = new Com.prinenor.WinForms.UserControls.HGridBase();
            this.hColumnHeader1 = new Com.prinenor.WinForms.UserControls.HColumnHeader();
            this.hColumnHeader2 = new Com.prinenor.WinForms.UserControls.HColumnHeader();
            this.hColumnHeader3 = new Com.prinenor.WinForms.UserControls.HColumnHeader();
            this.hColumnHeader4 = new Com.prinenor.WinForms.UserControls.HColumnHeader();
            this.uC_DataViewManager_VideoAdd1 = new Com.prinenor.BririLin.Content_Video.UC_DataViewManager_VideoAdd(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_title_close)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.btn_title_close);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 24);
            this.panel1.TabIndex = 3;
            // 
            // btn_title_close
            // 
            this.btn_title_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_title_close.Image = global::Com.prinenor.BririLin.Properties.Resources.close;
            this.btn_title_close.Location = new System.Drawing.Point(646, 3);
            this.btn_title_close.Name = "btn_title_close";
            this.btn_title_close.Size = new System.Drawing.Size(31, 21);
            this.btn_title_close.TabIndex = 1;
            this.btn_title_close.TabStop = false;
            this.btn_title_close.Click += new System.EventHandler(this.btn_title_close_Click);
            // 
            // BTAddVideo
            // 
            this.BTAddVideo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTAddVideo.BackgroundImage")));
            this.BTAddVideo.Location = new System.Drawing.Point(16, 272);
            this.BTAddVideo.Name = "BTAddVideo";
            this.BTAddVideo.Size = new System.Drawing.Size(83, 26);
            this.BTAddVideo.TabIndex = 5;
            this.BTAddVideo.UseVisualStyleBackColor = true;
            this.BTAddVideo.Click += new System.EventHandler(this.BTAddVideo_Click);
            // 
            // LBShowInfo
            // 
            this.LBShowInfo.AutoSize = true;
            this.LBShowInfo.BackColor = System.Drawing.Color.Transparent;
            this.LBShowInfo.Location = new System.Drawing.Point(355, 279);
            this.LBShowInfo.Name = "LBShowInfo";
            this.LBShowInfo.Size = new System.Drawing.Size(17, 12);
            this.LBShowInfo.TabIndex = 6;
            this.LBShowInfo.Text = "是";
            // 
            // BTCancle
            // 
            this.BTCancle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTCancle.BackgroundImage")));
            this.BTCancle.Location = new System.Drawing.Point(574, 294);
            this.BTCancle.Name = "BTCancle";
            this.BTCancle.Size = new System.Drawing.Size(83, 26);
            this.BTCancle.TabIndex = 8;
            this.BTCancle.UseVisualStyleBackColor = true;
            this.BTCancle.Click += new System.EventHandler(this.BTCancle_Click);
            // 
            // BTOk
            // 
            this.BTOk.Image = ((System.Drawing.Image)(resources.GetObject("BTOk.Image")));
            this.BTOk.Location = new System.Drawing.Point(472, 294);
            this.BTOk.Name = "BTOk";
            this.BTOk.Size = new System.Drawing.Size(83, 26);
            this.BTOk.TabIndex = 7;
            this.BTOk.UseVisualStyleBackColor = true;
            this.BTOk.Click += new System.EventHandler(this.BTOk_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "3gp";
            this.openFileDialog1.FileName = "视频";
            this.openFileDialog1.Filter = "视频文件|*.mp3;*.mp4;*.3gp;*.avi;*.rmvb";
            this.openFileDialog1.Multiselect = true;
            // 
            // hGridAddVideo
            // 
            this.hGridAddVideo.BackColor = System.Drawing.Color.White;
            this.hGridAddVideo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hGridAddVideo.DataSource = null;
            this.hGridAddVideo.HGAutoSizeColumnIndex = -1;
            this.hGridAddVideo.HGColumnHeaderBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hGridAddVideo.HGColumnHeaderBackgroundImage")));
            this.hGridAddVideo.HGColumnHeaderBackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.hGridAddVideo.HGColumnHeaderHeight = 24;
            this.hGridAddVideo.HGColumnHeaders = new Com.prinenor.WinForms.UserControls.HColumnHeader[] {
        this.hColumnHeader1,
        this.hColumnHeader2,
        this.hColumnHeader3,
        this.hColumnHeader4};
            this.hGridAddVideo.HGEmptyMessage = "";
            this.hGridAddVideo.HGInPagingMode = false;
            this.hGridAddVideo.HGIsRealtimeResizingColumn = false;
            this.hGridAddVideo.HGIsRealtimeResizingRow = true;
            this.hGridAddVideo.HGRowHeaderVisible = false;
            this.hGridAddVideo.HGRowHeaderWidth = 64;
            this.hGridAddVideo.HGSplitterLine = System.Drawing.Color.DarkGray;
            this.hGridAddVideo.HHDataViewManager = this.uC_DataViewManager_VideoAdd1;
            this.hGridAddVideo.Location = new System.Drawing.Point(10, 28);
            this.hGridAddVideo.Margin = new System.Windows.Forms.Padding(0);
            this.hGridAddVideo.Name = "hGridAddVideo";
            this.hGridAddVideo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hGridAddVideo.RowsPerPage = 0;
            this.hGridAddVideo.Size = new System.Drawing.Size(662, 241);
            this.hGridAddVideo.TabIndex = 4;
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
            this.hColumnHeader1.CHFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader1.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader1.CHHGrid = this.hGridAddVideo;
            this.hColumnHeader1.CHIcon = global::Com.prinenor.BririLin.Properties.Resources.checkbox_on;
            this.hColumnHeader1.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader1.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader1.CHIconVisible = true;
            this.hColumnHeader1.CHIconWidth = 24;
            this.hColumnHeader1.CHIsFixed = true;
            this.hColumnHeader1.CHMouseDownImage = null;
            this.hColumnHeader1.CHMouseHoverImage = null;
            this.hColumnHeader1.CHSortable = false;
            this.hColumnHeader1.CHSortAscendingImage = null;
            this.hColumnHeader1.CHSortDescendingImage = null;
            this.hColumnHeader1.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader1.CHSplitterImage = global::Com.prinenor.BririLin.Properties.Resources.bk_splitter;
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
            this.hColumnHeader1.Size = new System.Drawing.Size(35, 24);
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
            this.hColumnHeader2.CHFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hColumnHeader2.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader2.CHHGrid = this.hGridAddVideo;
            this.hColumnHeader2.CHIcon = null;
            this.hColumnHeader2.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader2.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader2.CHIconVisible = false;
            this.hColumnHeader2.CHIconWidth = 24;
            this.hColumnHeader2.CHIsFixed = false;
            this.hColumnHeader2.CHMouseDownImage = null;
            this.hColumnHeader2.CHMouseHoverImage = null;
            this.hColumnHeader2.CHSortable = false;
            this.hColumnHeader2.CHSortAscendingImage = null;
            this.hColumnHeader2.CHSortDescendingImage = null;
            this.hColumnHeader2.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader2.CHSplitterImage = global::Com.prinenor.BririLin.Properties.Resources.bk_splitter;
            this.hColumnHeader2.CHSplitterWidth = 1;
            this.hColumnHeader2.CHText = "标题";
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
            this.hColumnHeader2.Location = new System.Drawing.Point(35, 0);
            this.hColumnHeader2.Name = "hColumnHeader2";
            this.hColumnHeader2.Size = new System.Drawing.Size(236, 24);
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
            this.hColumnHeader3.CHFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hColumnHeader3.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader3.CHHGrid = this.hGridAddVideo;
            this.hColumnHeader3.CHIcon = null;
            this.hColumnHeader3.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader3.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader3.CHIconVisible = false;
            this.hColumnHeader3.CHIconWidth = 24;
            this.hColumnHeader3.CHIsFixed = false;
            this.hColumnHeader3.CHMouseDownImage = null;
            this.hColumnHeader3.CHMouseHoverImage = null;
            this.hColumnHeader3.CHSortable = false;
            this.hColumnHeader3.CHSortAscendingImage = null;
            this.hColumnHeader3.CHSortDescendingImage = null;
            this.hColumnHeader3.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader3.CHSplitterImage = global::Com.prinenor.BririLin.Properties.Resources.bk_splitter;
            this.hColumnHeader3.CHSplitterWidth = 1;
            this.hColumnHeader3.CHText = "大小";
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
            this.hColumnHeader3.Location = new System.Drawing.Point(271, 0);
            this.hColumnHeader3.Name = "hColumnHeader3";
            this.hColumnHeader3.Size = new System.Drawing.Size(236, 24);
            this.hColumnHeader3.TabIndex = 2;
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
            this.hColumnHeader4.CHFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hColumnHeader4.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader4.CHHGrid = this.hGridAddVideo;
            this.hColumnHeader4.CHIcon = null;
            this.hColumnHeader4.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader4.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader4.CHIconVisible = false;
            this.hColumnHeader4.CHIconWidth = 24;
            this.hColumnHeader4.CHIsFixed = false;
            this.hColumnHeader4.CHMouseDownImage = null;
            this.hColumnHeader4.CHMouseHoverImage = null;
            this.hColumnHeader4.CHSortable = false;
            this.hColumnHeader4.CHSortAscendingImage = null;
            this.hColumnHeader4.CHSortDescendingImage = null;
            this.hColumnHeader4.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader4.CHSplitterImage = global::Com.prinenor.BririLin.Properties.Resources.bk_splitter;
            this.hColumnHeader4.CHSplitterWidth = 1;
            this.hColumnHeader4.CHText = "格式";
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
            this.hColumnHeader4.Location = new System.Drawing.Point(507, 0);
            this.hColumnHeader4.Name = "hColumnHeader4";
            this.hColumnHeader4.Size = new System.Drawing.Size(134, 24);
            this.hColumnHeader4.TabIndex = 3;
            // 
            // uC_DataViewManager_VideoAdd1
            // 
            this.uC_DataViewManager_VideoAdd1.ParentHGrid = this.hGridAddVideo;
            // 
            // AddVideoPanle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.BTCancle);
            this.Controls.Add(this.BTOk);
            this.Controls.Add(this.LBShowInfo);
            this.Controls.Add(this.BTAddVideo);
            this.Controls.Add(this.hGridAddVideo);
            this.Controls.Add(this.panel1);
            this.Name = "AddVideoPanle";
            this.Size = new System.Drawing.Size(681, 331);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_title_close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Com.prinenor.WinForms.UserControls.PanelEx panel1;
        private System.Windows.Forms.PictureBox btn_title_close;
        private Com.prinenor.WinForms.UserControls.HGridBase hGridAddVideo;
        private Com.prinenor.WinForms.UserControls.HColumnHeader hColumnHeader1;
        private Com.prinenor.WinForms.UserControls.HColumnHeader hColumnHeader2;
        private Com.prinenor.WinForms.UserControls.HColumnHeader hColumnHeader3;
        private Com.prinenor.WinForms.UserControls.HColumnHeader hColumnHeader4;
        private System.Windows.Forms.Button BTAddVideo;
        private System.Windows.Forms.Label LBShowInfo;
        private System.Windows.Forms.Button BTCancle;
        private System.Windows.Forms.Button BTOk;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Com.prinenor.BririLin.Content_Video.UC_DataViewManager_VideoAdd uC_DataViewManager_VideoAdd1;
    }
}
