namespace Com.prinenor.WinForms.UserControls
{
    partial class UC_ProgressMsg
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar pgb;
        private System.Windows.Forms.Label lb_msg;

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
            this.pgb = new System.Windows.Forms.ProgressBar();
            this.lb_msg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pgb
            // 
            this.pgb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgb.Location = new System.Drawing.Point(0, 0);
            this.pgb.Margin = new System.Windows.Forms.Padding(0);
            this.pgb.Name = "pgb";
            this.pgb.Size = new System.Drawing.Size(394, 26);
            this.pgb.Step = 1;
            this.pgb.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pgb.TabIndex = 0;
            // 
            // lb_msg
            // 
            this.lb_msg.BackColor = System.Drawing.SystemColors.Control;
            this.lb_msg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_msg.Dock = System.Windows.Forms.DockStyle.Right;
            this.lb_msg.Location = new System.Drawing.Point(394, 0);
            this.lb_msg.Margin = new System.Windows.Forms.Padding(0);
            this.lb_msg.Name = "lb_msg";
            this.lb_msg.Size = new System.Drawing.Size(51, 26);
            this.lb_msg.TabIndex = 1;
            this.lb_msg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UC_ProgressMsg
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pgb);
            this.Controls.Add(this.lb_msg);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_ProgressMsg";
            this.Size = new System.Drawing.Size(445, 26);
            this.ResumeLayout(false);

        }
    }
}
