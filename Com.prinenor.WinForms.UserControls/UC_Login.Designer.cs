namespace Com.prinenor.WinForms.UserControls
{
    partial class UC_Login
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

        private void InitializeComponent()
        {
            this.lb_username = new System.Windows.Forms.ComboBox();
            this.lb_msg = new System.Windows.Forms.Label();
            this.lb_pass = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.uc_pbxcanel = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.uc_pbxlogin = new Com.prinenor.WinForms.UserControls.UC_PictureButton();
            this.SuspendLayout();
            // 
            // lb_username
            // 
            this.lb_username.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_username.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lb_username.FormattingEnabled = true;
            this.lb_username.Location = new System.Drawing.Point(71, 50);
            this.lb_username.Name = "lb_username";
            this.lb_username.Size = new System.Drawing.Size(191, 20);
            this.lb_username.TabIndex = 0;
            this.lb_username.SelectedIndexChanged += new System.EventHandler(this.lb_username_SelectedIndexChanged);
            this.lb_username.Leave += new System.EventHandler(this.lb_username_TextChanged);
            this.lb_username.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lb_username_KeyUp);
            // 
            // lb_msg
            // 
            this.lb_msg.ForeColor = System.Drawing.Color.Red;
            this.lb_msg.Location = new System.Drawing.Point(20, 173);
            this.lb_msg.Name = "lb_msg";
            this.lb_msg.Size = new System.Drawing.Size(217, 15);
            this.lb_msg.TabIndex = 7;
            this.lb_msg.Text = "label3";
            this.lb_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_pass
            // 
            this.lb_pass.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_pass.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_pass.Location = new System.Drawing.Point(71, 83);
            this.lb_pass.Name = "lb_pass";
            this.lb_pass.PasswordChar = '*';
            this.lb_pass.Size = new System.Drawing.Size(191, 23);
            this.lb_pass.TabIndex = 1;
            this.lb_pass.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lb_pass_KeyUp);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(165, 116);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(72, 16);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "记住密码";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(71, 116);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "自动登录";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // uc_pbxcanel
            // 
            this.uc_pbxcanel.BackColor = System.Drawing.Color.Transparent;
            this.uc_pbxcanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.uc_pbxcanel.ImDisabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.caneldisable;
            this.uc_pbxcanel.ImDown = global::Com.prinenor.WinForms.UserControls.Properties.Resources.canelclick;
            this.uc_pbxcanel.ImEnabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.canel;
            this.uc_pbxcanel.ImHover = global::Com.prinenor.WinForms.UserControls.Properties.Resources.canelhover;
            this.uc_pbxcanel.Location = new System.Drawing.Point(165, 147);
            this.uc_pbxcanel.Name = "uc_pbxcanel";
            this.uc_pbxcanel.Size = new System.Drawing.Size(56, 23);
            this.uc_pbxcanel.TabIndex = 5;
            this.uc_pbxcanel.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.uc_pbxcanel_OnButtonClicked);
            // 
            // uc_pbxlogin
            // 
            this.uc_pbxlogin.BackColor = System.Drawing.Color.Transparent;
            this.uc_pbxlogin.Cursor = System.Windows.Forms.Cursors.Default;
            this.uc_pbxlogin.ImDisabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.logindisable;
            this.uc_pbxlogin.ImDown = global::Com.prinenor.WinForms.UserControls.Properties.Resources.loginclick;
            this.uc_pbxlogin.ImEnabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.login;
            this.uc_pbxlogin.ImHover = global::Com.prinenor.WinForms.UserControls.Properties.Resources.loginhover;
            this.uc_pbxlogin.Location = new System.Drawing.Point(71, 147);
            this.uc_pbxlogin.Name = "uc_pbxlogin";
            this.uc_pbxlogin.Size = new System.Drawing.Size(56, 23);
            this.uc_pbxlogin.TabIndex = 4;
            this.uc_pbxlogin.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.uc_pbxlogin_OnButtonClicked);
            // 
            // UC_Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::Com.prinenor.WinForms.UserControls.Properties.Resources.loginbackground;
            this.Controls.Add(this.uc_pbxcanel);
            this.Controls.Add(this.uc_pbxlogin);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.lb_msg);
            this.Controls.Add(this.lb_pass);
            this.Controls.Add(this.lb_username);
            this.Name = "UC_Login";
            this.Size = new System.Drawing.Size(286, 192);
            this.VisibleChanged += new System.EventHandler(this.UC_Login_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox lb_username;
        private System.Windows.Forms.TextBox lb_pass;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label lb_msg;
        private UC_PictureButton uc_pbxlogin;
        private UC_PictureButton uc_pbxcanel;
    }
}
