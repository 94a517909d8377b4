using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    partial class UCWinXpLoading
    {
        private IContainer components = null;
        private PictureBox pictureBox1;
        private UC_PictureButton btn_Cancel;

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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_Cancel = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::Com.prinenor.WinForms.UserControls.Properties.Resources.loading1;
            this.pictureBox1.Location = new System.Drawing.Point(377, 35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_Cancel.ImDisabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.winloadcancel;
            this.btn_Cancel.ImDown = global::Com.prinenor.WinForms.UserControls.Properties.Resources.winloadcancel;
            this.btn_Cancel.ImEnabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.winloadcancel;
            this.btn_Cancel.ImHover = global::Com.prinenor.WinForms.UserControls.Properties.Resources.winloadcancelcheck;
            this.btn_Cancel.Location = new System.Drawing.Point(200, 374);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(161, 27);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btn_Cancel_OnButtonClicked);
            // 
            // UCWinXpLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Com.prinenor.WinForms.UserControls.Properties.Resources.windowsxploading;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UCWinXpLoading";
            this.Size = new System.Drawing.Size(586, 420);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
