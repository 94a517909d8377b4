namespace Com.prinenor.BririLin
{
    partial class UpLoadUnKnownDevice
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
            this.panel1 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uC_GoToMsm = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.uC_Goback = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.uC_GoToMsm);
            this.panel1.Controls.Add(this.uC_Goback);
            this.panel1.Controls.Add(this.label1);
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(159)))), ((int)(((byte)(22)))));
            this.panel1.Location = new System.Drawing.Point(33, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(818, 447);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Com.prinenor.BririLin.Properties.Resources.connection_error;
            this.pictureBox1.Location = new System.Drawing.Point(52, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(69, 91);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::Com.prinenor.BririLin.Properties.Resources.error_msgback;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(184, 138);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(587, 203);
            this.panel2.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.label3.Location = new System.Drawing.Point(28, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(519, 153);
            this.label3.TabIndex = 0;
            this.label3.Text = "1、没有找到该设备的驱动，或者请确认是否还未开启usb调试模式？\r\n\r\n2、由于少数设备需要匹配 特定的连接模式（如 仅充电 等），建议您切" +
    "换手机连接模式后重试。\r\n\r\n3、（如果您使用的是台式机）可能您的usb设备供电不足，请尝试更换后置usb接口。" +
    "\r\n\r\n4、驱动已安装完成，尚未加载成功或生效，建议您重启电脑和手机后再次尝试连接。\r\n\r\n5、联系我们客服帮" +
    "忙处理。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.Location = new System.Drawing.Point(8, 228);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 21);
            this.label2.TabIndex = 5;
            this.label2.Text = "适配失败的可能原因：";
            // 
            // uC_GoToMsm
            // 
            this.uC_GoToMsm.BackColor = System.Drawing.Color.Transparent;
            this.uC_GoToMsm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uC_GoToMsm.Cursor = System.Windows.Forms.Cursors.Default;
            this.uC_GoToMsm.ImDisabled = global::Com.prinenor.BririLin.Properties.Resources.msm;
            this.uC_GoToMsm.ImDown = global::Com.prinenor.BririLin.Properties.Resources.msmclick;
            this.uC_GoToMsm.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.msm;
            this.uC_GoToMsm.ImHover = global::Com.prinenor.BririLin.Properties.Resources.msmhover;
            this.uC_GoToMsm.Location = new System.Drawing.Point(283, 383);
            this.uC_GoToMsm.Name = "uC_GoToMsm";
            this.uC_GoToMsm.Size = new System.Drawing.Size(141, 40);
            this.uC_GoToMsm.TabIndex = 3;
            this.uC_GoToMsm.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.uC_GoToMsm_OnButtonClicked);
            // 
            // uC_Goback
            // 
            this.uC_Goback.BackColor = System.Drawing.Color.Transparent;
            this.uC_Goback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uC_Goback.Cursor = System.Windows.Forms.Cursors.Default;
            this.uC_Goback.ImDisabled = global::Com.prinenor.BririLin.Properties.Resources.goback;
            this.uC_Goback.ImDown = global::Com.prinenor.BririLin.Properties.Resources.gobanc_click;
            this.uC_Goback.ImEnabled = global::Com.prinenor.BririLin.Properties.Resources.goback;
            this.uC_Goback.ImHover = global::Com.prinenor.BririLin.Properties.Resources.goback_hover;
            this.uC_Goback.Location = new System.Drawing.Point(522, 383);
            this.uC_Goback.Name = "uC_Goback";
            this.uC_Goback.Size = new System.Drawing.Size(141, 40);
            this.uC_Goback.TabIndex = 3;
            this.uC_Goback.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.uC_Goback_OnButtonClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.label1.Location = new System.Drawing.Point(206, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(550, 48);
            this.label1.TabIndex = 1;
            this.label1.Text = "抱歉，该手机暂时无法连接，请点击下面“短信推送”按钮，使用短\r\n信推送功能下载应用。";
            // 
            // UpLoadUnKnownDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UpLoadUnKnownDevice";
            this.Size = new System.Drawing.Size(1000, 555);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Com.prinenor.WinForms.UserControls.PanelEx panel1;
        private System.Windows.Forms.Label label1;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton uC_Goback;
        private System.Windows.Forms.Label label2;
        private Com.prinenor.WinForms.UserControls.PanelEx panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Com.prinenor.WinForms.UserControls.UC_PictureButton uC_GoToMsm;

    }
}
