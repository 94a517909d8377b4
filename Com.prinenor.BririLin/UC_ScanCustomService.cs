/*
 * Shows a service phone number and a clickable image label; clicking the image passes the
 * configured QQService value to Process.Start, and any failure is ignored.
 */
namespace Com.prinenor.BririLin
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class UC_ScanCustomService : UserControl
    {
        private IContainer components;
        private Com.prinenor.WinForms.UserControls.PanelEx panelEx1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_QQService;
        private System.Windows.Forms.Label label2;

        public UC_ScanCustomService()
        {
            this.InitializeComponent();
        }

        private void lb_QQService_Click(object sender, EventArgs e)
        {
            try
            {
                // An exception from Process.Start, for example when the configured value is empty
                // or cannot be run, is swallowed, so the click then does nothing.
                Process.Start(Common.Config.GetObj.QQService);
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelEx1 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.lb_QQService = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            base.SuspendLayout();
            this.panelEx1.Controls.Add(this.lb_QQService);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(223, 76);
            this.panelEx1.TabIndex = 0;
            this.lb_QQService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_QQService.Image = Com.prinenor.BririLin.Properties.Resources.qqService;
            this.lb_QQService.Location = new System.Drawing.Point(98, 40);
            this.lb_QQService.Name = "lb_QQService";
            this.lb_QQService.Size = new System.Drawing.Size(74, 22);
            this.lb_QQService.TabIndex = 16;
            this.lb_QQService.Click += new System.EventHandler(this.lb_QQService_Click);
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(143, 143, 143);
            this.label2.Location = new System.Drawing.Point(39, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "客服QQ：";
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(224, 23, 3);
            this.label4.Location = new System.Drawing.Point(93, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 16);
            this.label4.TabIndex = 13;
            this.label4.Text = "4000-123-456";
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(143, 143, 143);
            this.label1.Location = new System.Drawing.Point(28, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "客服电话：";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            base.Controls.Add(this.panelEx1);
            base.Name = "UC_ScanCustomService";
            base.Size = new System.Drawing.Size(223, 76);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
