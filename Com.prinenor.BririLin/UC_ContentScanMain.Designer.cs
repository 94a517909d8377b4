namespace Com.prinenor.BririLin
{
    partial class UC_ContentScanMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ContentScanMain));
            this.gradientBackgroundPainter1 = new ProgressODoom.GradientBackgroundPainter();
            this.plainBorderPainter1 = new ProgressODoom.PlainBorderPainter();
            this.plainProgressPainter1 = new ProgressODoom.PlainProgressPainter();
            this.gradientGlossPainter1 = new ProgressODoom.GradientGlossPainter();
            this.panelEx3 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx4 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelMain = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx20 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lbl_chip = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelEx19 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx2 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx23 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.btn_cuttle = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.panelApps = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.AppLists = new System.Windows.Forms.FlowLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.Panel_develop = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.lblAppMore = new System.Windows.Forms.Label();
            this.lblAppsSize = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblAppsNum = new System.Windows.Forms.Label();
            this.lblAppBegin = new System.Windows.Forms.Label();
            this.btn_develop = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panelEx18 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx21 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx24 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.lblNoMessage = new System.Windows.Forms.Label();
            this.panelCleanS = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.label19 = new System.Windows.Forms.Label();
            this.lblcleanSize = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblcleanNum = new System.Windows.Forms.Label();
            this.lblcleanMessageBegin = new System.Windows.Forms.Label();
            this.panelEx22 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.lblVesion = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblcleanS = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panelEx5 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx6 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx10 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx12 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx11 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx13 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx14 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx15 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx16 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx17 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx1 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx9 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.btnRScan = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.panelEx_c = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnRestore = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.btnCancel = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.progressSacn = new ProgressODoom.ProgressBarEx();
            this.panelC = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.lblScore = new System.Windows.Forms.Label();
            this.lblScoreMessage = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureIcon = new System.Windows.Forms.PictureBox();
            this.lblScanMessage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx8 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx7 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelEx20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelEx19.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelApps.SuspendLayout();
            this.Panel_develop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panelEx18.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.panelCleanS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelEx10.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx_c.SuspendLayout();
            this.panelC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gradientBackgroundPainter1
            // 
            this.gradientBackgroundPainter1.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(241)))), ((int)(((byte)(249)))));
            this.gradientBackgroundPainter1.GlossPainter = null;
            this.gradientBackgroundPainter1.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(241)))), ((int)(((byte)(249)))));
            // 
            // plainBorderPainter1
            // 
            this.plainBorderPainter1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.plainBorderPainter1.RoundedCorners = true;
            this.plainBorderPainter1.Style = ProgressODoom.PlainBorderPainter.PlainBorderStyle.Flat;
            // 
            // plainProgressPainter1
            // 
            this.plainProgressPainter1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(143)))), ((int)(((byte)(226)))));
            this.plainProgressPainter1.GlossPainter = this.gradientGlossPainter1;
            this.plainProgressPainter1.LeadingEdge = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(143)))), ((int)(((byte)(226)))));
            this.plainProgressPainter1.ProgressBorderPainter = this.plainBorderPainter1;
            // 
            // gradientGlossPainter1
            // 
            this.gradientGlossPainter1.AlphaHigh = 240;
            this.gradientGlossPainter1.AlphaLow = 64;
            this.gradientGlossPainter1.Angle = 90F;
            this.gradientGlossPainter1.Color = System.Drawing.Color.White;
            this.gradientGlossPainter1.PercentageCovered = 45;
            this.gradientGlossPainter1.Style = ProgressODoom.GlossStyle.Top;
            this.gradientGlossPainter1.Successor = null;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.Transparent;
            this.panelEx3.Controls.Add(this.panelEx4);
            this.panelEx3.Controls.Add(this.panelEx10);
            this.panelEx3.Controls.Add(this.panelEx14);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 160);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(693, 357);
            this.panelEx3.TabIndex = 1;
            // 
            // panelEx4
            // 
            this.panelEx4.Controls.Add(this.panelMain);
            this.panelEx4.Controls.Add(this.panelEx5);
            this.panelEx4.Controls.Add(this.panelEx6);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 14);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(693, 336);
            this.panelEx4.TabIndex = 2;
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.AutoScrollMinSize = new System.Drawing.Size(0, 380);
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.panelEx20);
            this.panelMain.Controls.Add(this.panelEx19);
            this.panelMain.Controls.Add(this.panelEx18);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(6, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(681, 336);
            this.panelMain.TabIndex = 2;
            // 
            // panelEx20
            // 
            this.panelEx20.Controls.Add(this.pictureBox4);
            this.panelEx20.Controls.Add(this.lbl_chip);
            this.panelEx20.Controls.Add(this.label8);
            this.panelEx20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx20.Location = new System.Drawing.Point(0, 245);
            this.panelEx20.Name = "panelEx20";
            this.panelEx20.Size = new System.Drawing.Size(664, 90);
            this.panelEx20.TabIndex = 30;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Com.prinenor.BririLin.Properties.Resources.scan_icon_chip;
            this.pictureBox4.Location = new System.Drawing.Point(20, 11);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 23;
            this.pictureBox4.TabStop = false;
            // 
            // lbl_chip
            // 
            this.lbl_chip.AutoSize = true;
            this.lbl_chip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_chip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbl_chip.Location = new System.Drawing.Point(46, 41);
            this.lbl_chip.Name = "lbl_chip";
            this.lbl_chip.Size = new System.Drawing.Size(353, 12);
            this.lbl_chip.TabIndex = 25;
            this.lbl_chip.Text = "整理文件以及系统碎片，释放手机空间，让你的手机运行更顺畅。";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(134)))), ((int)(((byte)(40)))));
            this.label8.Location = new System.Drawing.Point(42, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 15);
            this.label8.TabIndex = 24;
            this.label8.Text = "整理碎片";
            // 
            // panelEx19
            // 
            this.panelEx19.Controls.Add(this.panelEx2);
            this.panelEx19.Controls.Add(this.btn_cuttle);
            this.panelEx19.Controls.Add(this.panelApps);
            this.panelEx19.Controls.Add(this.label14);
            this.panelEx19.Controls.Add(this.Panel_develop);
            this.panelEx19.Controls.Add(this.btn_develop);
            this.panelEx19.Controls.Add(this.pictureBox5);
            this.panelEx19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx19.Location = new System.Drawing.Point(0, 170);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(664, 75);
            this.panelEx19.TabIndex = 23;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.panelEx23);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 73);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(664, 2);
            this.panelEx2.TabIndex = 31;
            // 
            // panelEx23
            // 
            this.panelEx23.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_line;
            this.panelEx23.Location = new System.Drawing.Point(20, 1);
            this.panelEx23.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx23.Name = "panelEx23";
            this.panelEx23.Size = new System.Drawing.Size(622, 1);
            this.panelEx23.TabIndex = 29;
            // 
            // btn_cuttle
            // 
            this.btn_cuttle.BackColor = System.Drawing.Color.Transparent;
            this.btn_cuttle.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_cuttle.ImDisabled = null;
            this.btn_cuttle.ImDown = global::Com.prinenor.BririLin.Properties.Resources.scan_cuttle_click;
            this.btn_cuttle.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.scan_cuttle_hover;
            this.btn_cuttle.ImHover = global::Com.prinenor.BririLin.Properties.Resources.scan_cuttle_hover;
            this.btn_cuttle.Location = new System.Drawing.Point(47, 45);
            this.btn_cuttle.Name = "btn_cuttle";
            this.btn_cuttle.Size = new System.Drawing.Size(13, 13);
            this.btn_cuttle.TabIndex = 6;
            this.btn_cuttle.Visible = false;
            this.btn_cuttle.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btn_cuttle_OnButtonClicked);
            // 
            // panelApps
            // 
            this.panelApps.Controls.Add(this.AppLists);
            this.panelApps.Location = new System.Drawing.Point(61, 66);
            this.panelApps.Name = "panelApps";
            this.panelApps.Size = new System.Drawing.Size(555, 31);
            this.panelApps.TabIndex = 30;
            this.panelApps.Visible = false;
            // 
            // AppLists
            // 
            this.AppLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AppLists.Location = new System.Drawing.Point(0, 0);
            this.AppLists.Name = "AppLists";
            this.AppLists.Size = new System.Drawing.Size(555, 31);
            this.AppLists.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(147)))), ((int)(((byte)(15)))));
            this.label14.Location = new System.Drawing.Point(42, 14);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 15);
            this.label14.TabIndex = 27;
            this.label14.Text = "推荐应用";
            // 
            // Panel_develop
            // 
            this.Panel_develop.Controls.Add(this.lblAppMore);
            this.Panel_develop.Controls.Add(this.lblAppsSize);
            this.Panel_develop.Controls.Add(this.label9);
            this.Panel_develop.Controls.Add(this.lblAppsNum);
            this.Panel_develop.Controls.Add(this.lblAppBegin);
            this.Panel_develop.Location = new System.Drawing.Point(63, 45);
            this.Panel_develop.Name = "Panel_develop";
            this.Panel_develop.Size = new System.Drawing.Size(391, 19);
            this.Panel_develop.TabIndex = 28;
            // 
            // lblAppMore
            // 
            this.lblAppMore.AutoSize = true;
            this.lblAppMore.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAppMore.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAppMore.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblAppMore.Location = new System.Drawing.Point(272, 0);
            this.lblAppMore.Name = "lblAppMore";
            this.lblAppMore.Size = new System.Drawing.Size(53, 12);
            this.lblAppMore.TabIndex = 5;
            this.lblAppMore.Text = "存储空间";
            // 
            // lblAppsSize
            // 
            this.lblAppsSize.AutoSize = true;
            this.lblAppsSize.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAppsSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAppsSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(147)))), ((int)(((byte)(15)))));
            this.lblAppsSize.Location = new System.Drawing.Point(225, 0);
            this.lblAppsSize.Name = "lblAppsSize";
            this.lblAppsSize.Size = new System.Drawing.Size(47, 12);
            this.lblAppsSize.TabIndex = 4;
            this.lblAppsSize.Text = "80.00MB";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Left;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label9.Location = new System.Drawing.Point(124, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "款必装应用，约占";
            // 
            // lblAppsNum
            // 
            this.lblAppsNum.AutoSize = true;
            this.lblAppsNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAppsNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAppsNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(147)))), ((int)(((byte)(15)))));
            this.lblAppsNum.Location = new System.Drawing.Point(113, 0);
            this.lblAppsNum.Name = "lblAppsNum";
            this.lblAppsNum.Size = new System.Drawing.Size(11, 12);
            this.lblAppsNum.TabIndex = 2;
            this.lblAppsNum.Text = "8";
            // 
            // lblAppBegin
            // 
            this.lblAppBegin.AutoSize = true;
            this.lblAppBegin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAppBegin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAppBegin.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblAppBegin.Location = new System.Drawing.Point(0, 0);
            this.lblAppBegin.Name = "lblAppBegin";
            this.lblAppBegin.Size = new System.Drawing.Size(113, 12);
            this.lblAppBegin.TabIndex = 1;
            this.lblAppBegin.Text = "我们为您精心推荐了";
            // 
            // btn_develop
            // 
            this.btn_develop.BackColor = System.Drawing.Color.Transparent;
            this.btn_develop.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_develop.ImDisabled = null;
            this.btn_develop.ImDown = global::Com.prinenor.BririLin.Properties.Resources.scan_develop_click;
            this.btn_develop.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.scan_develop_hover;
            this.btn_develop.ImHover = global::Com.prinenor.BririLin.Properties.Resources.scan_develop_hover;
            this.btn_develop.Location = new System.Drawing.Point(47, 45);
            this.btn_develop.Name = "btn_develop";
            this.btn_develop.Size = new System.Drawing.Size(13, 13);
            this.btn_develop.TabIndex = 0;
            this.btn_develop.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btn_develop_OnButtonClicked);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::Com.prinenor.BririLin.Properties.Resources.scan_icon_app;
            this.pictureBox5.Location = new System.Drawing.Point(20, 13);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.TabIndex = 26;
            this.pictureBox5.TabStop = false;
            // 
            // panelEx18
            // 
            this.panelEx18.Controls.Add(this.panelEx21);
            this.panelEx18.Controls.Add(this.lblNoMessage);
            this.panelEx18.Controls.Add(this.panelCleanS);
            this.panelEx18.Controls.Add(this.panelEx22);
            this.panelEx18.Controls.Add(this.label4);
            this.panelEx18.Controls.Add(this.lblVesion);
            this.panelEx18.Controls.Add(this.label5);
            this.panelEx18.Controls.Add(this.label6);
            this.panelEx18.Controls.Add(this.lblType);
            this.panelEx18.Controls.Add(this.pictureBox2);
            this.panelEx18.Controls.Add(this.lblcleanS);
            this.panelEx18.Controls.Add(this.label7);
            this.panelEx18.Controls.Add(this.pictureBox3);
            this.panelEx18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx18.Location = new System.Drawing.Point(0, 0);
            this.panelEx18.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Size = new System.Drawing.Size(664, 170);
            this.panelEx18.TabIndex = 29;
            this.panelEx18.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEx18_Paint);
            // 
            // panelEx21
            // 
            this.panelEx21.Controls.Add(this.panelEx24);
            this.panelEx21.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx21.Location = new System.Drawing.Point(0, 168);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Size = new System.Drawing.Size(664, 2);
            this.panelEx21.TabIndex = 27;
            // 
            // panelEx24
            // 
            this.panelEx24.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_line;
            this.panelEx24.Location = new System.Drawing.Point(21, 1);
            this.panelEx24.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx24.Name = "panelEx24";
            this.panelEx24.Size = new System.Drawing.Size(624, 1);
            this.panelEx24.TabIndex = 25;
            // 
            // lblNoMessage
            // 
            this.lblNoMessage.AutoSize = true;
            this.lblNoMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNoMessage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblNoMessage.Location = new System.Drawing.Point(44, 144);
            this.lblNoMessage.Name = "lblNoMessage";
            this.lblNoMessage.Size = new System.Drawing.Size(317, 12);
            this.lblNoMessage.TabIndex = 26;
            this.lblNoMessage.Text = "发现手机中存在部分垃圾软件，请及时清理，释放磁盘空间";
            this.lblNoMessage.Visible = false;
            // 
            // panelCleanS
            // 
            this.panelCleanS.Controls.Add(this.label19);
            this.panelCleanS.Controls.Add(this.lblcleanSize);
            this.panelCleanS.Controls.Add(this.label17);
            this.panelCleanS.Controls.Add(this.lblcleanNum);
            this.panelCleanS.Controls.Add(this.lblcleanMessageBegin);
            this.panelCleanS.Location = new System.Drawing.Point(44, 144);
            this.panelCleanS.Name = "panelCleanS";
            this.panelCleanS.Size = new System.Drawing.Size(404, 20);
            this.panelCleanS.TabIndex = 25;
            this.panelCleanS.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Left;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(170, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(71, 12);
            this.label19.TabIndex = 4;
            this.label19.Text = "的存储空间.";
            // 
            // lblcleanSize
            // 
            this.lblcleanSize.AutoSize = true;
            this.lblcleanSize.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblcleanSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcleanSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(49)))), ((int)(((byte)(43)))));
            this.lblcleanSize.Location = new System.Drawing.Point(147, 0);
            this.lblcleanSize.Name = "lblcleanSize";
            this.lblcleanSize.Size = new System.Drawing.Size(23, 12);
            this.lblcleanSize.TabIndex = 3;
            this.lblcleanSize.Text = "30M";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Left;
            this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(40, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(107, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "款危险软件,共占用";
            // 
            // lblcleanNum
            // 
            this.lblcleanNum.AutoSize = true;
            this.lblcleanNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblcleanNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcleanNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(49)))), ((int)(((byte)(43)))));
            this.lblcleanNum.Location = new System.Drawing.Point(29, 0);
            this.lblcleanNum.Name = "lblcleanNum";
            this.lblcleanNum.Size = new System.Drawing.Size(11, 12);
            this.lblcleanNum.TabIndex = 1;
            this.lblcleanNum.Text = "3";
            // 
            // lblcleanMessageBegin
            // 
            this.lblcleanMessageBegin.AutoSize = true;
            this.lblcleanMessageBegin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblcleanMessageBegin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcleanMessageBegin.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblcleanMessageBegin.Location = new System.Drawing.Point(0, 0);
            this.lblcleanMessageBegin.Name = "lblcleanMessageBegin";
            this.lblcleanMessageBegin.Size = new System.Drawing.Size(29, 12);
            this.lblcleanMessageBegin.TabIndex = 0;
            this.lblcleanMessageBegin.Text = "发现";
            // 
            // panelEx22
            // 
            this.panelEx22.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_line;
            this.panelEx22.Location = new System.Drawing.Point(20, 100);
            this.panelEx22.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Size = new System.Drawing.Size(622, 1);
            this.panelEx22.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(134)))), ((int)(((byte)(202)))));
            this.label4.Location = new System.Drawing.Point(42, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "基本信息";
            // 
            // lblVesion
            // 
            this.lblVesion.AutoSize = true;
            this.lblVesion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVesion.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblVesion.Location = new System.Drawing.Point(102, 74);
            this.lblVesion.Name = "lblVesion";
            this.lblVesion.Size = new System.Drawing.Size(41, 12);
            this.lblVesion.TabIndex = 17;
            this.lblVesion.Text = "label8";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Location = new System.Drawing.Point(44, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "设备型号:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Location = new System.Drawing.Point(45, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "操作系统:";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblType.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblType.Location = new System.Drawing.Point(102, 52);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(41, 12);
            this.lblType.TabIndex = 16;
            this.lblType.Text = "label7";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Com.prinenor.BririLin.Properties.Resources.scan_icon_info;
            this.pictureBox2.Location = new System.Drawing.Point(20, 18);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // lblcleanS
            // 
            this.lblcleanS.AutoSize = true;
            this.lblcleanS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcleanS.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblcleanS.Location = new System.Drawing.Point(44, 144);
            this.lblcleanS.Name = "lblcleanS";
            this.lblcleanS.Size = new System.Drawing.Size(305, 12);
            this.lblcleanS.TabIndex = 22;
            this.lblcleanS.Text = "清理手机中的危险软件，让您的手机远离手机安全隐患。";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(49)))), ((int)(((byte)(43)))));
            this.label7.Location = new System.Drawing.Point(42, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "清理垃圾";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Com.prinenor.BririLin.Properties.Resources.scan_icon_clean;
            this.pictureBox3.Location = new System.Drawing.Point(20, 112);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 20;
            this.pictureBox3.TabStop = false;
            // 
            // panelEx5
            // 
            this.panelEx5.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_main_clb;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx5.Location = new System.Drawing.Point(687, 0);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(6, 336);
            this.panelEx5.TabIndex = 1;
            // 
            // panelEx6
            // 
            this.panelEx6.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_main_crb;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(6, 336);
            this.panelEx6.TabIndex = 0;
            // 
            // panelEx10
            // 
            this.panelEx10.Controls.Add(this.panelEx12);
            this.panelEx10.Controls.Add(this.panelEx11);
            this.panelEx10.Controls.Add(this.panelEx13);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx10.Location = new System.Drawing.Point(0, 350);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(693, 7);
            this.panelEx10.TabIndex = 1;
            // 
            // panelEx12
            // 
            this.panelEx12.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_main_m;
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx12.Location = new System.Drawing.Point(6, 0);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(681, 7);
            this.panelEx12.TabIndex = 3;
            // 
            // panelEx11
            // 
            this.panelEx11.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_main_r;
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx11.Location = new System.Drawing.Point(687, 0);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(6, 7);
            this.panelEx11.TabIndex = 2;
            // 
            // panelEx13
            // 
            this.panelEx13.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_main_l;
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx13.Location = new System.Drawing.Point(0, 0);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(6, 7);
            this.panelEx13.TabIndex = 2;
            // 
            // panelEx14
            // 
            this.panelEx14.Controls.Add(this.panelEx15);
            this.panelEx14.Controls.Add(this.panelEx16);
            this.panelEx14.Controls.Add(this.panelEx17);
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx14.Location = new System.Drawing.Point(0, 0);
            this.panelEx14.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(693, 14);
            this.panelEx14.TabIndex = 0;
            // 
            // panelEx15
            // 
            this.panelEx15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx15.BackgroundImage")));
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx15.Location = new System.Drawing.Point(6, 0);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Size = new System.Drawing.Size(681, 14);
            this.panelEx15.TabIndex = 0;
            // 
            // panelEx16
            // 
            this.panelEx16.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_main_yrbg;
            this.panelEx16.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx16.Location = new System.Drawing.Point(687, 0);
            this.panelEx16.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(6, 14);
            this.panelEx16.TabIndex = 1;
            // 
            // panelEx17
            // 
            this.panelEx17.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.scan_main_ylbg;
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx17.Location = new System.Drawing.Point(0, 0);
            this.panelEx17.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Size = new System.Drawing.Size(6, 14);
            this.panelEx17.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.panelEx9);
            this.panelEx1.Controls.Add(this.panelEx8);
            this.panelEx1.Controls.Add(this.panelEx7);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(693, 160);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx9
            // 
            this.panelEx9.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.top_middle_bg;
            this.panelEx9.Controls.Add(this.btnRScan);
            this.panelEx9.Controls.Add(this.panelEx_c);
            this.panelEx9.Controls.Add(this.btnRestore);
            this.panelEx9.Controls.Add(this.btnCancel);
            this.panelEx9.Controls.Add(this.progressSacn);
            this.panelEx9.Controls.Add(this.panelC);
            this.panelEx9.Controls.Add(this.lblScanMessage);
            this.panelEx9.Controls.Add(this.pictureBox1);
            this.panelEx9.Controls.Add(this.label2);
            this.panelEx9.Controls.Add(this.label1);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx9.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx9.Location = new System.Drawing.Point(9, 0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(675, 160);
            this.panelEx9.TabIndex = 8;
            // 
            // btnRScan
            // 
            this.btnRScan.BackColor = System.Drawing.Color.Transparent;
            this.btnRScan.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRScan.ImDisabled = null;
            this.btnRScan.ImDown = global::Com.prinenor.BririLin.Properties.Resources.btnScanR_Click;
            this.btnRScan.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.btnScanR_Hover;
            this.btnRScan.ImHover = global::Com.prinenor.BririLin.Properties.Resources.btnScanR_Hover;
            this.btnRScan.Location = new System.Drawing.Point(585, 126);
            this.btnRScan.Margin = new System.Windows.Forms.Padding(4);
            this.btnRScan.Name = "btnRScan";
            this.btnRScan.Size = new System.Drawing.Size(63, 17);
            this.btnRScan.TabIndex = 33;
            this.btnRScan.Visible = false;
            this.btnRScan.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btnRScan_OnButtonClicked);
            // 
            // panelEx_c
            // 
            this.panelEx_c.Controls.Add(this.label10);
            this.panelEx_c.Controls.Add(this.label11);
            this.panelEx_c.Location = new System.Drawing.Point(21, 75);
            this.panelEx_c.Name = "panelEx_c";
            this.panelEx_c.Size = new System.Drawing.Size(447, 79);
            this.panelEx_c.TabIndex = 30;
            this.panelEx_c.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label10.Location = new System.Drawing.Point(2, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(161, 12);
            this.label10.TabIndex = 30;
            this.label10.Text = "建议您重新进行完整的体验！";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(134)))), ((int)(((byte)(40)))));
            this.label11.Location = new System.Drawing.Point(1, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(127, 16);
            this.label11.TabIndex = 29;
            this.label11.Text = "体验已被取消！";
            // 
            // btnRestore
            // 
            this.btnRestore.BackColor = System.Drawing.Color.Transparent;
            this.btnRestore.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRestore.ImDisabled = ((System.Drawing.Image)(resources.GetObject("btnRestore.ImDisabled")));
            this.btnRestore.ImDown = ((System.Drawing.Image)(resources.GetObject("btnRestore.ImDown")));
            this.btnRestore.ImEnabled = ((System.Drawing.Image)(resources.GetObject("btnRestore.ImEnabled")));
            this.btnRestore.ImHover = ((System.Drawing.Image)(resources.GetObject("btnRestore.ImHover")));
            this.btnRestore.Location = new System.Drawing.Point(501, 80);
            this.btnRestore.Margin = new System.Windows.Forms.Padding(6);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(152, 42);
            this.btnRestore.TabIndex = 13;
            this.btnRestore.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btnRestore_OnButtonClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.ImDisabled = null;
            this.btnCancel.ImDown = global::Com.prinenor.BririLin.Properties.Resources.btn_Scan_C_Click;
            this.btnCancel.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.btn_Scan_C_CHover;
            this.btnCancel.ImHover = global::Com.prinenor.BririLin.Properties.Resources.btn_Scan_C_CHover;
            this.btnCancel.Location = new System.Drawing.Point(603, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 17);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btnCancel_OnButtonClicked);
            // 
            // progressSacn
            // 
            this.progressSacn.BackgroundPainter = this.gradientBackgroundPainter1;
            this.progressSacn.BorderPainter = this.plainBorderPainter1;
            this.progressSacn.Location = new System.Drawing.Point(26, 86);
            this.progressSacn.MarqueePercentage = 25;
            this.progressSacn.MarqueeSpeed = 30;
            this.progressSacn.MarqueeStep = 1;
            this.progressSacn.Maximum = 100;
            this.progressSacn.Minimum = 0;
            this.progressSacn.Name = "progressSacn";
            this.progressSacn.ProgressPadding = 0;
            this.progressSacn.ProgressPainter = this.plainProgressPainter1;
            this.progressSacn.ProgressType = ProgressODoom.ProgressType.Smooth;
            this.progressSacn.ShowPercentage = false;
            this.progressSacn.Size = new System.Drawing.Size(571, 15);
            this.progressSacn.TabIndex = 2;
            this.progressSacn.Value = 0;
            // 
            // panelC
            // 
            this.panelC.Controls.Add(this.lblScore);
            this.panelC.Controls.Add(this.lblScoreMessage);
            this.panelC.Controls.Add(this.label3);
            this.panelC.Controls.Add(this.pictureIcon);
            this.panelC.Location = new System.Drawing.Point(26, 79);
            this.panelC.Name = "panelC";
            this.panelC.Size = new System.Drawing.Size(442, 73);
            this.panelC.TabIndex = 0;
            // 
            // lblScore
            // 
            this.lblScore.AutoSize = true;
            this.lblScore.BackColor = System.Drawing.Color.Transparent;
            this.lblScore.Font = new System.Drawing.Font("宋体", 14F);
            this.lblScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(147)))), ((int)(((byte)(15)))));
            this.lblScore.Location = new System.Drawing.Point(217, 11);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(29, 19);
            this.lblScore.TabIndex = 12;
            this.lblScore.Text = "70";
            // 
            // lblScoreMessage
            // 
            this.lblScoreMessage.AutoSize = true;
            this.lblScoreMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblScoreMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScoreMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(134)))), ((int)(((byte)(40)))));
            this.lblScoreMessage.Location = new System.Drawing.Point(91, 41);
            this.lblScoreMessage.Name = "lblScoreMessage";
            this.lblScoreMessage.Size = new System.Drawing.Size(209, 12);
            this.lblScoreMessage.TabIndex = 11;
            this.lblScoreMessage.Text = "您的手机可能存在风险，建议您修复！";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 14F);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(89, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 19);
            this.label3.TabIndex = 10;
            this.label3.Text = "手机体验得分：";
            // 
            // pictureIcon
            // 
            this.pictureIcon.Image = global::Com.prinenor.BririLin.Properties.Resources.expression70;
            this.pictureIcon.Location = new System.Drawing.Point(0, 5);
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.Size = new System.Drawing.Size(88, 65);
            this.pictureIcon.TabIndex = 9;
            this.pictureIcon.TabStop = false;
            // 
            // lblScanMessage
            // 
            this.lblScanMessage.AutoSize = true;
            this.lblScanMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanMessage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblScanMessage.Location = new System.Drawing.Point(24, 115);
            this.lblScanMessage.Name = "lblScanMessage";
            this.lblScanMessage.Size = new System.Drawing.Size(47, 12);
            this.lblScanMessage.TabIndex = 28;
            this.lblScanMessage.Text = "label10";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Com.prinenor.BririLin.Properties.Resources.top_seach;
            this.pictureBox1.Location = new System.Drawing.Point(552, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(121, 126);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(147)))), ((int)(((byte)(15)))));
            this.label2.Location = new System.Drawing.Point(19, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(473, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "『清垃圾』释放更多存储空间，『提速度』释放手机内存，『查安全』远离手机安全隐患";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.label1.Location = new System.Drawing.Point(19, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(269, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "手机体验，全面优化您的手机";
            // 
            // panelEx8
            // 
            this.panelEx8.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.top_right_bg;
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx8.Location = new System.Drawing.Point(684, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(9, 160);
            this.panelEx8.TabIndex = 7;
            // 
            // panelEx7
            // 
            this.panelEx7.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.top_left_bg;
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(9, 160);
            this.panelEx7.TabIndex = 6;
            // 
            // UC_ContentScanMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_ContentScanMain";
            this.Size = new System.Drawing.Size(693, 517);
            this.Resize += new System.EventHandler(this.UC_ContentScanMain_Resize);
            this.panelEx3.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelEx20.ResumeLayout(false);
            this.panelEx20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panelEx19.ResumeLayout(false);
            this.panelEx19.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelApps.ResumeLayout(false);
            this.Panel_develop.ResumeLayout(false);
            this.Panel_develop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panelEx18.ResumeLayout(false);
            this.panelEx18.PerformLayout();
            this.panelEx21.ResumeLayout(false);
            this.panelCleanS.ResumeLayout(false);
            this.panelCleanS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelEx10.ResumeLayout(false);
            this.panelEx14.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.panelEx_c.ResumeLayout(false);
            this.panelEx_c.PerformLayout();
            this.panelC.ResumeLayout(false);
            this.panelC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Com.prinenor.WinForms.UserControls.PanelEx panelEx1;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx9;
        private ProgressODoom.ProgressBarEx progressSacn;
        private ProgressODoom.GradientBackgroundPainter gradientBackgroundPainter1;
        private ProgressODoom.PlainBorderPainter plainBorderPainter1;
        private ProgressODoom.PlainProgressPainter plainProgressPainter1;
        private ProgressODoom.GradientGlossPainter gradientGlossPainter1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx8;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx7;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx3;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx4;
        private Com.prinenor.WinForms.UserControls.PanelEx panelMain;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx5;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx6;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx10;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx12;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx11;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx13;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx14;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx15;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx16;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx17;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblVesion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblcleanS;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_chip;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Com.prinenor.WinForms.UserControls.PanelEx Panel_develop;
        private System.Windows.Forms.Label lblAppMore;
        private System.Windows.Forms.Label lblAppsSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblAppsNum;
        private System.Windows.Forms.Label lblAppBegin;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton btn_develop;
        private System.Windows.Forms.Label label14;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx18;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx20;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx19;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx22;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx23;
        private Com.prinenor.WinForms.UserControls.PanelEx panelApps;
        private System.Windows.Forms.FlowLayoutPanel AppLists;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton btn_cuttle;
        private Com.prinenor.WinForms.UserControls.PanelEx panelCleanS;
        private System.Windows.Forms.Label lblcleanNum;
        private System.Windows.Forms.Label lblcleanMessageBegin;
        private System.Windows.Forms.Label lblNoMessage;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblcleanSize;
        private System.Windows.Forms.Label label17;
        private Com.prinenor.WinForms.UserControls.PanelEx panelC;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.Label lblScoreMessage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureIcon;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton btnRestore;
        private System.Windows.Forms.Label lblScanMessage;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton btnCancel;
        internal System.Windows.Forms.PictureBox pictureBox1;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx2;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx21;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx24;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx_c;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton btnRScan;
    }
}
