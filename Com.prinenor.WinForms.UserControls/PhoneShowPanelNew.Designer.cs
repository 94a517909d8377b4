namespace Com.prinenor.WinForms.UserControls
{
    partial class PhoneShowPanelNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneShowPanelNew));
            this.ContextSetMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MItemSaveasFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.MItemCopyToClip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MItemAllShell = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new PanelEx();
            this.PanelPhoneBack = new PanelEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imgSpeadList = new System.Windows.Forms.ImageList(this.components);
            this.PicShowInfo = new System.Windows.Forms.PictureBox();
            this.BtPlay = new UC_PictureButton();
            this.BTCutPic = new UC_PictureButton();
            this.BtfullScree = new UC_PictureButton();
            this.BTSeting = new UC_PictureButton();
            this.BtRefesh = new UC_PictureButton();
            this.ContextSetMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.PanelPhoneBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicShowInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // ContextSetMenu
            // 
            this.ContextSetMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MItemSaveasFiles,
            this.MItemCopyToClip,
            this.toolStripSeparator1,
            this.MItemAllShell});
            this.ContextSetMenu.Name = "ContextSetMenu";
            this.ContextSetMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ContextSetMenu.Size = new System.Drawing.Size(147, 76);
            // 
            // MItemSaveasFiles
            // 
            this.MItemSaveasFiles.Checked = true;
            this.MItemSaveasFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MItemSaveasFiles.Name = "MItemSaveasFiles";
            this.MItemSaveasFiles.Size = new System.Drawing.Size(146, 22);
            this.MItemSaveasFiles.Text = "保存为文件";
            this.MItemSaveasFiles.Click += new System.EventHandler(this.MItemSaveasFiles_Click);
            // 
            // MItemCopyToClip
            // 
            this.MItemCopyToClip.Name = "MItemCopyToClip";
            this.MItemCopyToClip.Size = new System.Drawing.Size(146, 22);
            this.MItemCopyToClip.Text = "复制到粘贴板";
            this.MItemCopyToClip.Click += new System.EventHandler(this.MItemCopyToClip_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // MItemAllShell
            // 
            this.MItemAllShell.Checked = true;
            this.MItemAllShell.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MItemAllShell.Name = "MItemAllShell";
            this.MItemAllShell.Size = new System.Drawing.Size(146, 22);
            this.MItemAllShell.Text = "含手机外壳";
            this.MItemAllShell.Click += new System.EventHandler(this.MItemAllShell_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtPlay);
            this.panel1.Controls.Add(this.BTCutPic);
            this.panel1.Controls.Add(this.BtfullScree);
            this.panel1.Controls.Add(this.BTSeting);
            this.panel1.Controls.Add(this.BtRefesh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 365);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(233, 40);
            this.panel1.TabIndex = 2;
            // 
            // PanelPhoneBack
            // 
            this.PanelPhoneBack.BackColor = System.Drawing.Color.Transparent;
            this.PanelPhoneBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PanelPhoneBack.Controls.Add(this.PicShowInfo);
            this.PanelPhoneBack.Location = new System.Drawing.Point(0, 0);
            this.PanelPhoneBack.Name = "PanelPhoneBack";
            this.PanelPhoneBack.Size = new System.Drawing.Size(233, 370);
            this.PanelPhoneBack.TabIndex = 3;
            // 
            // imgSpeadList
            // 
            this.imgSpeadList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSpeadList.ImageStream")));
            this.imgSpeadList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSpeadList.Images.SetKeyName(0, "spead.png");
            this.imgSpeadList.Images.SetKeyName(1, "speadclick.png");
            this.imgSpeadList.Images.SetKeyName(2, "speadhover.png");
            // 
            // PicShowInfo
            // 
            this.PicShowInfo.BackColor = System.Drawing.Color.Black;
            this.PicShowInfo.Location = new System.Drawing.Point(25, 31);
            this.PicShowInfo.Name = "PicShowInfo";
            this.PicShowInfo.Size = new System.Drawing.Size(177, 307);
            this.PicShowInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicShowInfo.TabIndex = 0;
            this.PicShowInfo.TabStop = false;
            // 
            // BtPlay
            // 
            this.BtPlay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtPlay.BackColor = System.Drawing.Color.Transparent;
            this.BtPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtPlay.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtPlay.ImDisabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.thesame;
            this.BtPlay.ImDown = global::Com.prinenor.WinForms.UserControls.Properties.Resources.thesameclick;
            this.BtPlay.ImEnabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.thesame;
            this.BtPlay.ImHover = global::Com.prinenor.WinForms.UserControls.Properties.Resources.thesamehover;
            this.BtPlay.Location = new System.Drawing.Point(125, 9);
            this.BtPlay.Name = "BtPlay";
            this.BtPlay.Size = new System.Drawing.Size(26, 26);
            this.BtPlay.TabIndex = 1;
            this.toolTip1.SetToolTip(this.BtPlay, "同屏");
            this.BtPlay.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.BtPlay_Click);
            // 
            // BTCutPic
            // 
            this.BTCutPic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BTCutPic.BackColor = System.Drawing.Color.Transparent;
            this.BTCutPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BTCutPic.Cursor = System.Windows.Forms.Cursors.Default;
            this.BTCutPic.ImDisabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.cap;
            this.BTCutPic.ImDown = global::Com.prinenor.WinForms.UserControls.Properties.Resources.capclick;
            this.BTCutPic.ImEnabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.cap;
            this.BTCutPic.ImHover = global::Com.prinenor.WinForms.UserControls.Properties.Resources.caphover;
            this.BTCutPic.Location = new System.Drawing.Point(29, 9);
            this.BTCutPic.Name = "BTCutPic";
            this.BTCutPic.Size = new System.Drawing.Size(45, 26);
            this.BTCutPic.TabIndex = 1;
            this.toolTip1.SetToolTip(this.BTCutPic, "截屏");
            this.BTCutPic.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.BTCutPic_Click);
            // 
            // BtfullScree
            // 
            this.BtfullScree.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtfullScree.BackColor = System.Drawing.Color.Transparent;
            this.BtfullScree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtfullScree.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtfullScree.ImDisabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.samemax;
            this.BtfullScree.ImDown = global::Com.prinenor.WinForms.UserControls.Properties.Resources.sammaxclick;
            this.BtfullScree.ImEnabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.samemax;
            this.BtfullScree.ImHover = global::Com.prinenor.WinForms.UserControls.Properties.Resources.sammaxhover;
            this.BtfullScree.Location = new System.Drawing.Point(178, 9);
            this.BtfullScree.Name = "BtfullScree";
            this.BtfullScree.Size = new System.Drawing.Size(26, 26);
            this.BtfullScree.TabIndex = 1;
            this.toolTip1.SetToolTip(this.BtfullScree, "放大");
            this.BtfullScree.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.BtfullScree_Click);
            // 
            // BTSeting
            // 
            this.BTSeting.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BTSeting.BackColor = System.Drawing.Color.Transparent;
            this.BTSeting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BTSeting.ContextMenuStrip = this.ContextSetMenu;
            this.BTSeting.Cursor = System.Windows.Forms.Cursors.Default;
            this.BTSeting.ImDisabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.set;
            this.BTSeting.ImDown = global::Com.prinenor.WinForms.UserControls.Properties.Resources.setclick;
            this.BTSeting.ImEnabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.set;
            this.BTSeting.ImHover = global::Com.prinenor.WinForms.UserControls.Properties.Resources.sethover;
            this.BTSeting.Location = new System.Drawing.Point(74, 9);
            this.BTSeting.Name = "BTSeting";
            this.BTSeting.Size = new System.Drawing.Size(25, 26);
            this.BTSeting.TabIndex = 1;
            this.toolTip1.SetToolTip(this.BTSeting, "截屏设置");
            this.BTSeting.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.BTSeting_Click);
            // 
            // BtRefesh
            // 
            this.BtRefesh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtRefesh.BackColor = System.Drawing.Color.Transparent;
            this.BtRefesh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtRefesh.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtRefesh.ImDisabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.samerefish;
            this.BtRefesh.ImDown = global::Com.prinenor.WinForms.UserControls.Properties.Resources.samerefishclick;
            this.BtRefesh.ImEnabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.samerefish;
            this.BtRefesh.ImHover = global::Com.prinenor.WinForms.UserControls.Properties.Resources.samerefishhover;
            this.BtRefesh.Location = new System.Drawing.Point(151, 9);
            this.BtRefesh.Name = "BtRefesh";
            this.BtRefesh.Size = new System.Drawing.Size(27, 26);
            this.BtRefesh.TabIndex = 1;
            this.toolTip1.SetToolTip(this.BtRefesh, "刷新屏幕");
            this.BtRefesh.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.BtRefesh_Click);
            // 
            // PhoneShowPanelNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelPhoneBack);
            this.Controls.Add(this.panel1);
            this.Name = "PhoneShowPanelNew";
            this.Size = new System.Drawing.Size(233, 405);
            this.Load += new System.EventHandler(this.PhoneShowPanelNew_Load);
            this.ContextSetMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.PanelPhoneBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicShowInfo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox PicShowInfo;
        private UC_PictureButton BTCutPic;
        private UC_PictureButton BTSeting;
        private UC_PictureButton BtPlay;
        private UC_PictureButton BtRefesh;
        private UC_PictureButton BtfullScree;
        private System.Windows.Forms.ContextMenuStrip ContextSetMenu;
        private System.Windows.Forms.ToolStripMenuItem MItemSaveasFiles;
        private System.Windows.Forms.ToolStripMenuItem MItemCopyToClip;
        private System.Windows.Forms.ToolStripMenuItem MItemAllShell;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private PanelEx panel1;
        private PanelEx PanelPhoneBack;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imgSpeadList;
    }
}
