namespace Com.prinenor.BririLin
{
    partial class UC_Content_Home
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Content_Home));
            this.panel_storageInfo = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_storage_Progress = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel_btn_doc_management = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.uc_pbxManagerSD = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.uC_StorageInfo_Progress_Panel = new UC_StorageInfo_Progress_Panel();
            this.panel2 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pb_label_title_storageInfo = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel4 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panel6 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.link_select_device = new System.Windows.Forms.Label();
            this.panel5 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.uc_pbxDisConnect = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.panel_mobile_type = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.lb_mobile_type_detail = new System.Windows.Forms.Label();
            this.lb_mobile_type = new System.Windows.Forms.Label();
            this.panel_mobile_name = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.saveFileDialog_saveScreen = new System.Windows.Forms.SaveFileDialog();
            this.phoneShowPanel1 = new Com.prinenor.WinForms.UserControls.PhoneShowPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ucCustomService1 = new Com.prinenor.WinForms.UserControls.UcCustomService();
            this.ucme_MobileExclusive = new Com.prinenor.WinForms.UserControls.UC_MobileExclusive();
            this.uC_BlackList1 = new UC_BlackList();
            this.uC_BlackListOk1 = new UC_BlackListOk();
            this.uC_AppMessage1 = new UC_AppMessage();
            this.uC_LeftPhoneStatus1 = new UC_LeftPhoneStatus();
            this.panel_storageInfo.SuspendLayout();
            this.panel_storage_Progress.SuspendLayout();
            this.panel_btn_doc_management.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel_mobile_type.SuspendLayout();
            this.panel_mobile_name.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_storageInfo
            // 
            this.panel_storageInfo.Controls.Add(this.panel_storage_Progress);
            this.panel_storageInfo.Controls.Add(this.panel2);
            this.panel_storageInfo.Controls.Add(this.pictureBox3);
            this.panel_storageInfo.Controls.Add(this.pb_label_title_storageInfo);
            this.panel_storageInfo.Controls.Add(this.pictureBox1);
            this.panel_storageInfo.Location = new System.Drawing.Point(252, 126);
            this.panel_storageInfo.Name = "panel_storageInfo";
            this.panel_storageInfo.Size = new System.Drawing.Size(300, 135);
            this.panel_storageInfo.TabIndex = 8;
            // 
            // panel_storage_Progress
            // 
            this.panel_storage_Progress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_storage_Progress.BackgroundImage")));
            this.panel_storage_Progress.Controls.Add(this.panel_btn_doc_management);
            this.panel_storage_Progress.Controls.Add(this.uC_StorageInfo_Progress_Panel);
            this.panel_storage_Progress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_storage_Progress.Location = new System.Drawing.Point(65, 0);
            this.panel_storage_Progress.Name = "panel_storage_Progress";
            this.panel_storage_Progress.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel_storage_Progress.Size = new System.Drawing.Size(225, 106);
            this.panel_storage_Progress.TabIndex = 10;
            // 
            // panel_btn_doc_management
            // 
            this.panel_btn_doc_management.Controls.Add(this.uc_pbxManagerSD);
            this.panel_btn_doc_management.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_btn_doc_management.Location = new System.Drawing.Point(103, 2);
            this.panel_btn_doc_management.Name = "panel_btn_doc_management";
            this.panel_btn_doc_management.Size = new System.Drawing.Size(122, 104);
            this.panel_btn_doc_management.TabIndex = 1;
            // 
            // uc_pbxManagerSD
            // 
            this.uc_pbxManagerSD.BackColor = System.Drawing.Color.Transparent;
            this.uc_pbxManagerSD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uc_pbxManagerSD.Cursor = System.Windows.Forms.Cursors.Default;
            this.uc_pbxManagerSD.ImDisabled = global::Com.prinenor.BririLin.Properties.Resources.managersdcard;
            this.uc_pbxManagerSD.ImDown = global::Com.prinenor.BririLin.Properties.Resources.managersdcardclick;
            this.uc_pbxManagerSD.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.managersdcard;
            this.uc_pbxManagerSD.ImHover = global::Com.prinenor.BririLin.Properties.Resources.managersdcardhover;
            this.uc_pbxManagerSD.Location = new System.Drawing.Point(3, 45);
            this.uc_pbxManagerSD.Name = "uc_pbxManagerSD";
            this.uc_pbxManagerSD.Size = new System.Drawing.Size(98, 26);
            this.uc_pbxManagerSD.TabIndex = 1;
            this.uc_pbxManagerSD.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.uc_pbxManagerSD_OnButtonClicked);
            // 
            // uC_StorageInfo_Progress_Panel
            // 
            this.uC_StorageInfo_Progress_Panel.BackColor = System.Drawing.Color.Transparent;
            this.uC_StorageInfo_Progress_Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.uC_StorageInfo_Progress_Panel.Location = new System.Drawing.Point(0, 2);
            this.uC_StorageInfo_Progress_Panel.Name = "uC_StorageInfo_Progress_Panel";
            this.uC_StorageInfo_Progress_Panel.Size = new System.Drawing.Size(150, 104);
            this.uC_StorageInfo_Progress_Panel.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(65, 106);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(225, 29);
            this.panel2.TabIndex = 10;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox4.Image = global::Com.prinenor.BririLin.Properties.Resources.label_title_storageInfo_legend;
            this.pictureBox4.InitialImage = null;
            this.pictureBox4.Location = new System.Drawing.Point(-50, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(275, 29);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(290, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(10, 135);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 11;
            this.pictureBox3.TabStop = false;
            // 
            // pb_label_title_storageInfo
            // 
            this.pb_label_title_storageInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_label_title_storageInfo.BackgroundImage")));
            this.pb_label_title_storageInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pb_label_title_storageInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pb_label_title_storageInfo.Location = new System.Drawing.Point(0, 0);
            this.pb_label_title_storageInfo.Name = "pb_label_title_storageInfo";
            this.pb_label_title_storageInfo.Size = new System.Drawing.Size(65, 135);
            this.pb_label_title_storageInfo.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Com.prinenor.BririLin.Properties.Resources.panel_title_text_storageSpace;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(67, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.panel_mobile_type);
            this.panel4.Controls.Add(this.panel_mobile_name);
            this.panel4.Location = new System.Drawing.Point(255, 30);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(810, 80);
            this.panel4.TabIndex = 15;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.link_select_device);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(377, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(90, 80);
            this.panel6.TabIndex = 17;
            this.panel6.Visible = false;
            // 
            // link_select_device
            // 
            this.link_select_device.AutoSize = true;
            this.link_select_device.Cursor = System.Windows.Forms.Cursors.Hand;
            this.link_select_device.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(136)))));
            this.link_select_device.Location = new System.Drawing.Point(3, 10);
            this.link_select_device.Name = "link_select_device";
            this.link_select_device.Size = new System.Drawing.Size(77, 12);
            this.link_select_device.TabIndex = 0;
            this.link_select_device.Text = "重新选择设备";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.uc_pbxDisConnect);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(265, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(112, 80);
            this.panel5.TabIndex = 16;
            // 
            // uc_pbxDisConnect
            // 
            this.uc_pbxDisConnect.BackColor = System.Drawing.Color.Transparent;
            this.uc_pbxDisConnect.Cursor = System.Windows.Forms.Cursors.Default;
            this.uc_pbxDisConnect.ImDisabled = global::Com.prinenor.BririLin.Properties.Resources.btndis;
            this.uc_pbxDisConnect.ImDown = global::Com.prinenor.BririLin.Properties.Resources.btndisclick;
            this.uc_pbxDisConnect.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.btndis;
            this.uc_pbxDisConnect.ImHover = global::Com.prinenor.BririLin.Properties.Resources.btndichover;
            this.uc_pbxDisConnect.Location = new System.Drawing.Point(10, 10);
            this.uc_pbxDisConnect.Name = "uc_pbxDisConnect";
            this.uc_pbxDisConnect.Size = new System.Drawing.Size(71, 22);
            this.uc_pbxDisConnect.TabIndex = 15;
            // 
            // panel_mobile_type
            // 
            this.panel_mobile_type.Controls.Add(this.lb_mobile_type_detail);
            this.panel_mobile_type.Controls.Add(this.lb_mobile_type);
            this.panel_mobile_type.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_mobile_type.Location = new System.Drawing.Point(65, 0);
            this.panel_mobile_type.Name = "panel_mobile_type";
            this.panel_mobile_type.Size = new System.Drawing.Size(200, 80);
            this.panel_mobile_type.TabIndex = 15;
            // 
            // lb_mobile_type_detail
            // 
            this.lb_mobile_type_detail.AutoSize = true;
            this.lb_mobile_type_detail.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_mobile_type_detail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(65)))), ((int)(((byte)(5)))));
            this.lb_mobile_type_detail.Location = new System.Drawing.Point(0, 47);
            this.lb_mobile_type_detail.Name = "lb_mobile_type_detail";
            this.lb_mobile_type_detail.Size = new System.Drawing.Size(0, 17);
            this.lb_mobile_type_detail.TabIndex = 1;
            this.lb_mobile_type_detail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_mobile_type_detail.Resize += new System.EventHandler(this.lb_mobile_type_detail_Resize);
            // 
            // lb_mobile_type
            // 
            this.lb_mobile_type.AutoSize = true;
            this.lb_mobile_type.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lb_mobile_type.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(65)))), ((int)(((byte)(5)))));
            this.lb_mobile_type.Location = new System.Drawing.Point(0, 12);
            this.lb_mobile_type.Name = "lb_mobile_type";
            this.lb_mobile_type.Size = new System.Drawing.Size(0, 19);
            this.lb_mobile_type.TabIndex = 0;
            this.lb_mobile_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_mobile_type.Resize += new System.EventHandler(this.lb_mobile_type_Resize);
            // 
            // panel_mobile_name
            // 
            this.panel_mobile_name.Controls.Add(this.label2);
            this.panel_mobile_name.Controls.Add(this.label1);
            this.panel_mobile_name.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_mobile_name.Location = new System.Drawing.Point(0, 0);
            this.panel_mobile_name.Name = "panel_mobile_name";
            this.panel_mobile_name.Size = new System.Drawing.Size(65, 80);
            this.panel_mobile_name.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(143)))), ((int)(((byte)(143)))));
            this.label2.Location = new System.Drawing.Point(0, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "操作系统：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(143)))), ((int)(((byte)(143)))));
            this.label1.Location = new System.Drawing.Point(0, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "手机型号：";
            // 
            // saveFileDialog_saveScreen
            // 
            this.saveFileDialog_saveScreen.DefaultExt = "*.bmp";
            this.saveFileDialog_saveScreen.Filter = "位图文件|*.bmp";
            this.saveFileDialog_saveScreen.Title = "手机屏幕截图保存为";
            // 
            // phoneShowPanel1
            // 
            this.phoneShowPanel1.BackColor = System.Drawing.Color.White;
            this.phoneShowPanel1.Location = new System.Drawing.Point(18, 20);
            this.phoneShowPanel1.Name = "phoneShowPanel1";
            this.phoneShowPanel1.SerialNUM = "";
            this.phoneShowPanel1.Size = new System.Drawing.Size(215, 402);
            this.phoneShowPanel1.TabIndex = 16;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ucCustomService1
            // 
            this.ucCustomService1.BackColor = System.Drawing.Color.Transparent;
            this.ucCustomService1.Location = new System.Drawing.Point(20, 439);
            this.ucCustomService1.Name = "ucCustomService1";
            this.ucCustomService1.Size = new System.Drawing.Size(213, 141);
            this.ucCustomService1.TabIndex = 18;
            // 
            // ucme_MobileExclusive
            // 
            this.ucme_MobileExclusive.BackColor = System.Drawing.Color.Transparent;
            this.ucme_MobileExclusive.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucme_MobileExclusive.BackgroundImage")));
            this.ucme_MobileExclusive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucme_MobileExclusive.Location = new System.Drawing.Point(210, 267);
            this.ucme_MobileExclusive.Margin = new System.Windows.Forms.Padding(0);
            this.ucme_MobileExclusive.Name = "ucme_MobileExclusive";
            this.ucme_MobileExclusive.Size = new System.Drawing.Size(586, 300);
            this.ucme_MobileExclusive.TabIndex = 17;
            this.ucme_MobileExclusive.Visible = false;
            // 
            // uC_BlackList1
            // 
            this.uC_BlackList1.BackColor = System.Drawing.Color.Transparent;
            this.uC_BlackList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_BlackList1.BackgroundImage")));
            this.uC_BlackList1.Location = new System.Drawing.Point(486, 319);
            this.uC_BlackList1.Name = "uC_BlackList1";
            this.uC_BlackList1.Size = new System.Drawing.Size(372, 145);
            this.uC_BlackList1.TabIndex = 19;
            this.uC_BlackList1.Visible = false;
            // 
            // uC_BlackListOk1
            // 
            this.uC_BlackListOk1.BackColor = System.Drawing.Color.Transparent;
            this.uC_BlackListOk1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_BlackListOk1.BackgroundImage")));
            this.uC_BlackListOk1.Location = new System.Drawing.Point(0, 0);
            this.uC_BlackListOk1.Name = "uC_BlackListOk1";
            this.uC_BlackListOk1.Size = new System.Drawing.Size(366, 114);
            this.uC_BlackListOk1.TabIndex = 20;
            this.uC_BlackListOk1.Visible = false;
            // 
            // uC_AppMessage1
            // 
            this.uC_AppMessage1.Location = new System.Drawing.Point(696, 0);
            this.uC_AppMessage1.Name = "uC_AppMessage1";
            this.uC_AppMessage1.Size = new System.Drawing.Size(275, 68);
            this.uC_AppMessage1.TabIndex = 1;
            // 
            // uC_LeftPhoneStatus1
            // 
            this.uC_LeftPhoneStatus1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uC_LeftPhoneStatus1.BackgroundImage")));
            this.uC_LeftPhoneStatus1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uC_LeftPhoneStatus1.Location = new System.Drawing.Point(581, 68);
            this.uC_LeftPhoneStatus1.Name = "uC_LeftPhoneStatus1";
            this.uC_LeftPhoneStatus1.Size = new System.Drawing.Size(205, 293);
            this.uC_LeftPhoneStatus1.TabIndex = 0;
            // 
            // UC_Content_Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.uC_BlackList1);
            this.Controls.Add(this.ucme_MobileExclusive);
            this.Controls.Add(this.uC_LeftPhoneStatus1);
            this.Controls.Add(this.uC_BlackListOk1);
            this.Controls.Add(this.uC_AppMessage1);
            this.Controls.Add(this.ucCustomService1);
            this.Controls.Add(this.phoneShowPanel1);
            this.Controls.Add(this.panel_storageInfo);
            this.Controls.Add(this.panel4);
            this.Name = "UC_Content_Home";
            this.Size = new System.Drawing.Size(949, 472);
            this.Load += new System.EventHandler(this.UC_Content_Home_Load);
            this.Resize += new System.EventHandler(this.UC_Content_Home_Resize);
            this.panel_storageInfo.ResumeLayout(false);
            this.panel_storageInfo.PerformLayout();
            this.panel_storage_Progress.ResumeLayout(false);
            this.panel_btn_doc_management.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel_mobile_type.ResumeLayout(false);
            this.panel_mobile_type.PerformLayout();
            this.panel_mobile_name.ResumeLayout(false);
            this.panel_mobile_name.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Com.prinenor.WinForms.UserControls.PanelEx panel_storageInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Com.prinenor.WinForms.UserControls.PanelEx pb_label_title_storageInfo;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Com.prinenor.WinForms.UserControls.PanelEx panel2;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_storage_Progress;
        private Com.prinenor.WinForms.UserControls.PanelEx panel4;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_mobile_type;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_mobile_name;
        private System.Windows.Forms.Label lb_mobile_type;
        private System.Windows.Forms.Label lb_mobile_type_detail;
        private Com.prinenor.WinForms.UserControls.PanelEx panel5;
        private Com.prinenor.WinForms.UserControls.PanelEx panel6;
        private System.Windows.Forms.Label link_select_device;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_saveScreen;
        private Com.prinenor.WinForms.UserControls.PhoneShowPanel phoneShowPanel1;
        private System.Windows.Forms.Timer timer1;
        private Com.prinenor.WinForms.UserControls.UC_MobileExclusive ucme_MobileExclusive;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton uc_pbxDisConnect;
        private Com.prinenor.WinForms.UserControls.UcCustomService ucCustomService1;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_btn_doc_management;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton uc_pbxManagerSD;
        private UC_StorageInfo_Progress_Panel uC_StorageInfo_Progress_Panel;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private UC_AppMessage uC_AppMessage1;
        private UC_BlackList uC_BlackList1;
        private UC_BlackListOk uC_BlackListOk1;
        private UC_LeftPhoneStatus uC_LeftPhoneStatus1;

    }
}
