namespace Com.prinenor.WinForms.UserControls
{
    partial class UC_DeBugService
    {
        private System.ComponentModel.IContainer components = null;
        private ReadOnlyRichTextBox readOnlyRichTextBox1;
        private System.Windows.Forms.LinkLabel llbDeviceDown;
        private System.Windows.Forms.LinkLabel llbDeviceExplan;
        private System.Windows.Forms.Label lbService;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.llbDeviceDown = new System.Windows.Forms.LinkLabel();
            this.llbDeviceExplan = new System.Windows.Forms.LinkLabel();
            this.lbService = new System.Windows.Forms.Label();
            this.readOnlyRichTextBox1 = new Com.prinenor.WinForms.UserControls.ReadOnlyRichTextBox();
            this.SuspendLayout();
            // 
            // llbDeviceDown
            // 
            this.llbDeviceDown.AutoSize = true;
            this.llbDeviceDown.Font = new System.Drawing.Font("宋体", 12F);
            this.llbDeviceDown.LinkColor = System.Drawing.Color.FromArgb(112, 167, 66);
            this.llbDeviceDown.Location = new System.Drawing.Point(521, 2);
            this.llbDeviceDown.Name = "llbDeviceDown";
            this.llbDeviceDown.Size = new System.Drawing.Size(136, 16);
            this.llbDeviceDown.TabIndex = 1;
            this.llbDeviceDown.TabStop = true;
            this.llbDeviceDown.Text = "特殊机型驱动下载";
            this.llbDeviceDown.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbDeviceDown_LinkClicked);
            // 
            // llbDeviceExplan
            // 
            this.llbDeviceExplan.AutoSize = true;
            this.llbDeviceExplan.Font = new System.Drawing.Font("宋体", 12F);
            this.llbDeviceExplan.LinkColor = System.Drawing.Color.FromArgb(112, 167, 66);
            this.llbDeviceExplan.Location = new System.Drawing.Point(9, 22);
            this.llbDeviceExplan.Name = "llbDeviceExplan";
            this.llbDeviceExplan.Size = new System.Drawing.Size(200, 16);
            this.llbDeviceExplan.TabIndex = 1;
            this.llbDeviceExplan.TabStop = true;
            this.llbDeviceExplan.Text = "特殊机型驱动下载安装说明";
            this.llbDeviceExplan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbDeviceExplan_LinkClicked);
            // 
            // lbService
            // 
            this.lbService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbService.Font = new System.Drawing.Font("宋体", 12F);
            this.lbService.Image = global::Com.prinenor.WinForms.UserControls.Properties.Resources.qqService;
            this.lbService.Location = new System.Drawing.Point(444, 37);
            this.lbService.Name = "lbService";
            this.lbService.Size = new System.Drawing.Size(74, 22);
            this.lbService.TabIndex = 2;
            this.lbService.Click += new System.EventHandler(this.lbService_Click);
            // 
            // readOnlyRichTextBox1
            // 
            this.readOnlyRichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.readOnlyRichTextBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.readOnlyRichTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.readOnlyRichTextBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.readOnlyRichTextBox1.ForeColor = System.Drawing.Color.FromArgb(143, 143, 143);
            this.readOnlyRichTextBox1.Location = new System.Drawing.Point(0, 0);
            this.readOnlyRichTextBox1.Name = "readOnlyRichTextBox1";
            this.readOnlyRichTextBox1.Size = new System.Drawing.Size(862, 64);
            this.readOnlyRichTextBox1.TabIndex = 0;
            this.readOnlyRichTextBox1.Text = "   如果确认手机“USB调试”已勾选，并多次尝试仍出现该画面，请登录[特殊机型驱动下载 ]选择对应机型驱动，并按照[特殊机型驱动下载安装说明 ]进行驱动下载和安装。\n   若有疑问请直接致电客服电话：400-000-0000或联系在线QQ";
            // 
            // UC_DeBugService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbService);
            this.Controls.Add(this.llbDeviceExplan);
            this.Controls.Add(this.llbDeviceDown);
            this.Controls.Add(this.readOnlyRichTextBox1);
            this.Name = "UC_DeBugService";
            this.Size = new System.Drawing.Size(862, 64);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
