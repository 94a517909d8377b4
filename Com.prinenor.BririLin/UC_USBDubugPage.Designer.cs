namespace Com.prinenor.BririLin
{
    partial class UC_USBDubugPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ckbSltDebug = new System.Windows.Forms.CheckBox();
            this.uC_DeBugService1 = new Com.prinenor.WinForms.UserControls.UC_DeBugService();
            this.uC_Goback = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::Com.prinenor.BririLin.Properties.Resources.usbDebug;
            this.pictureBox1.Location = new System.Drawing.Point(203, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(640, 301);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // ckbSltDebug
            // 
            this.ckbSltDebug.AutoSize = true;
            this.ckbSltDebug.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbSltDebug.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(167)))), ((int)(((byte)(66)))));
            this.ckbSltDebug.Location = new System.Drawing.Point(422, 366);
            this.ckbSltDebug.Name = "ckbSltDebug";
            this.ckbSltDebug.Size = new System.Drawing.Size(151, 21);
            this.ckbSltDebug.TabIndex = 2;
            this.ckbSltDebug.Text = " 确认已经打开USB调试";
            this.ckbSltDebug.UseVisualStyleBackColor = true;
            this.ckbSltDebug.CheckedChanged += new System.EventHandler(this.ckbSltDebug_CheckedChanged);
            // 
            // uC_DeBugService1
            // 
            this.uC_DeBugService1.BackColor = System.Drawing.Color.Transparent;
            this.uC_DeBugService1.Location = new System.Drawing.Point(58, 437);
            this.uC_DeBugService1.Name = "uC_DeBugService1";
            this.uC_DeBugService1.Size = new System.Drawing.Size(862, 64);
            this.uC_DeBugService1.TabIndex = 1;
            // 
            // uC_Goback
            // 
            this.uC_Goback.BackColor = System.Drawing.Color.Transparent;
            this.uC_Goback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uC_Goback.Cursor = System.Windows.Forms.Cursors.Default;
            this.uC_Goback.Enabled = false;
            this.uC_Goback.ImDisabled = global::Com.prinenor.BririLin.Properties.Resources.next_disable;
            this.uC_Goback.ImDown = global::Com.prinenor.BririLin.Properties.Resources.next_click;
            this.uC_Goback.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.next_nomal;
            this.uC_Goback.ImHover = global::Com.prinenor.BririLin.Properties.Resources.next_foucs;
            this.uC_Goback.Location = new System.Drawing.Point(419, 388);
            this.uC_Goback.Name = "uC_Goback";
            this.uC_Goback.Size = new System.Drawing.Size(146, 44);
            this.uC_Goback.TabIndex = 1;
            this.uC_Goback.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.uC_Goback_OnButtonClicked);
            // 
            // UC_USBDubugPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(246)))), ((int)(((byte)(229)))));
            this.Controls.Add(this.ckbSltDebug);
            this.Controls.Add(this.uC_DeBugService1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.uC_Goback);
            this.Name = "UC_USBDubugPage";
            this.Size = new System.Drawing.Size(955, 555);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinForms.UserControls.UC_PictureButton uC_Goback;
        private System.Windows.Forms.PictureBox pictureBox1;
        private WinForms.UserControls.UC_DeBugService uC_DeBugService1;
        private System.Windows.Forms.CheckBox ckbSltDebug;
    }
}
