namespace Com.prinenor.WinForms.UserControls
{
    partial class DeviceList
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeviceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DeviceList";
            this.Size = new System.Drawing.Size(375, 0);
            this.ResumeLayout(false);
        }
    }
}
