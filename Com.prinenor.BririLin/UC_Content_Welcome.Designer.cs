namespace Com.prinenor.BririLin
{
    partial class UC_Content_Welcome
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.deviceList1 = new Com.prinenor.WinForms.UserControls.DeviceList();
            this.playout = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.lbCheckDeviceInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ucCustomService1 = new Com.prinenor.WinForms.UserControls.UcCustomService();
            this.webNode = new Com.prinenor.WinForms.UserControls.WebBrowserEx();
            this.panel1 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.playout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceList1
            // 
            this.deviceList1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.deviceList1.Location = new System.Drawing.Point(60, 207);
            this.deviceList1.Margin = new System.Windows.Forms.Padding(0);
            this.deviceList1.Name = "deviceList1";
            this.deviceList1.Size = new System.Drawing.Size(413, 170);
            this.deviceList1.TabIndex = 5;
            // 
            // playout
            // 
            this.playout.BackColor = System.Drawing.Color.FromArgb(247, 241, 227);
            this.playout.Controls.Add(this.lbCheckDeviceInfo);
            this.playout.Controls.Add(this.pictureBox1);
            this.playout.Controls.Add(this.deviceList1);
            this.playout.Controls.Add(this.ucCustomService1);
            this.playout.Cursor = System.Windows.Forms.Cursors.Default;
            this.playout.Dock = System.Windows.Forms.DockStyle.Left;
            this.playout.Location = new System.Drawing.Point(0, 0);
            this.playout.Name = "playout";
            this.playout.Size = new System.Drawing.Size(492, 555);
            this.playout.TabIndex = 7;
            this.playout.Paint += new System.Windows.Forms.PaintEventHandler(this.playout_Paint);
            // 
            // lbCheckDeviceInfo
            // 
            this.lbCheckDeviceInfo.AutoSize = true;
            this.lbCheckDeviceInfo.ForeColor = System.Drawing.Color.FromArgb(123, 123, 124);
            this.lbCheckDeviceInfo.Location = new System.Drawing.Point(62, 188);
            this.lbCheckDeviceInfo.Name = "lbCheckDeviceInfo";
            this.lbCheckDeviceInfo.Size = new System.Drawing.Size(95, 12);
            this.lbCheckDeviceInfo.TabIndex = 14;
            this.lbCheckDeviceInfo.Text = "共检测到0台设备";
            this.lbCheckDeviceInfo.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::Com.prinenor.BririLin.Properties.Resources.mainrefresh;
            this.pictureBox1.Location = new System.Drawing.Point(391, 182);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 20);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // ucCustomService1
            // 
            this.ucCustomService1.Location = new System.Drawing.Point(78, 380);
            this.ucCustomService1.Name = "ucCustomService1";
            this.ucCustomService1.Size = new System.Drawing.Size(375, 127);
            this.ucCustomService1.TabIndex = 10;
            // 
            // webNode
            // 
            this.webNode.AllowWebBrowserDrop = false;
            this.webNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webNode.IsWebBrowserContextMenuEnabled = false;
            this.webNode.Location = new System.Drawing.Point(492, 0);
            this.webNode.MinimumSize = new System.Drawing.Size(20, 20);
            this.webNode.Name = "webNode";
            this.webNode.ScriptErrorsSuppressed = true;
            this.webNode.ScrollBarsEnabled = false;
            this.webNode.Size = new System.Drawing.Size(463, 555);
            this.webNode.TabIndex = 15;
            this.webNode.WebBrowserShortcutsEnabled = false;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.line;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(492, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(9, 555);
            this.panel1.TabIndex = 16;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Com.prinenor.BririLin.Properties.Resources.loading;
            this.pictureBox2.Location = new System.Drawing.Point(1, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // UC_Content_Welcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.webNode);
            this.Controls.Add(this.playout);
            this.Name = "UC_Content_Welcome";
            this.Size = new System.Drawing.Size(955, 555);
            this.playout.ResumeLayout(false);
            this.playout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Com.prinenor.WinForms.UserControls.DeviceList deviceList1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Com.prinenor.WinForms.UserControls.PanelEx playout;
        private Com.prinenor.WinForms.UserControls.UcCustomService ucCustomService1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbCheckDeviceInfo;
        private Com.prinenor.WinForms.UserControls.WebBrowserEx webNode;
        private Com.prinenor.WinForms.UserControls.PanelEx panel1;
    }
}
