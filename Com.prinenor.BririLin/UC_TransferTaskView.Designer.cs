namespace Com.prinenor.BririLin
{
    partial class UC_TransferTaskView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_TransferTaskView));
            this.panel_button = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.pb_openDir = new System.Windows.Forms.PictureBox();
            this.btn_removeCompletedTasks = new System.Windows.Forms.PictureBox();
            this.panel_main = new Com.prinenor.WinForms.UserControls.PanelEx();
            this.vSBTask = new System.Windows.Forms.VScrollBar();
            this.panel_button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_openDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_removeCompletedTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_button
            // 
            this.panel_button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(242)))), ((int)(((byte)(237)))));
            this.panel_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_button.Controls.Add(this.pb_openDir);
            this.panel_button.Controls.Add(this.btn_removeCompletedTasks);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Location = new System.Drawing.Point(0, 0);
            this.panel_button.Margin = new System.Windows.Forms.Padding(0);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(298, 32);
            this.panel_button.TabIndex = 4;
            // 
            // pb_openDir
            // 
            this.pb_openDir.BackColor = System.Drawing.Color.Transparent;
            this.pb_openDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_openDir.Location = new System.Drawing.Point(235, 4);
            this.pb_openDir.Name = "pb_openDir";
            this.pb_openDir.Size = new System.Drawing.Size(14, 23);
            this.pb_openDir.TabIndex = 0;
            this.pb_openDir.TabStop = false;
            this.pb_openDir.Visible = false;
            // 
            // btn_removeCompletedTasks
            // 
            this.btn_removeCompletedTasks.BackColor = System.Drawing.Color.Transparent;
            this.btn_removeCompletedTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_removeCompletedTasks.Image = ((System.Drawing.Image)(resources.GetObject("btn_removeCompletedTasks.Image")));
            this.btn_removeCompletedTasks.Location = new System.Drawing.Point(102, 6);
            this.btn_removeCompletedTasks.Name = "btn_removeCompletedTasks";
            this.btn_removeCompletedTasks.Size = new System.Drawing.Size(101, 20);
            this.btn_removeCompletedTasks.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_removeCompletedTasks.TabIndex = 0;
            this.btn_removeCompletedTasks.TabStop = false;
            this.btn_removeCompletedTasks.Click += new System.EventHandler(this.btn_removeCompletedTasks_Click);
            // 
            // panel_main
            // 
            this.panel_main.BackColor = System.Drawing.Color.White;
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 0);
            this.panel_main.Margin = new System.Windows.Forms.Padding(0);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(281, 0);
            this.panel_main.TabIndex = 5;
            // 
            // vSBTask
            // 
            this.vSBTask.Dock = System.Windows.Forms.DockStyle.Right;
            this.vSBTask.LargeChange = 1;
            this.vSBTask.Location = new System.Drawing.Point(281, 0);
            this.vSBTask.Maximum = 0;
            this.vSBTask.Name = "vSBTask";
            this.vSBTask.Size = new System.Drawing.Size(17, 0);
            this.vSBTask.TabIndex = 0;
            this.vSBTask.ValueChanged += new System.EventHandler(this.vSBTask_ValueChanged);
            // 
            // UC_TransferTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel_main);
            this.Controls.Add(this.vSBTask);
            this.Controls.Add(this.panel_button);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_TransferTaskView";
            this.Size = new System.Drawing.Size(298, 32);
            this.panel_button.ResumeLayout(false);
            this.panel_button.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_openDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_removeCompletedTasks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Com.prinenor.WinForms.UserControls.PanelEx panel_button;
        private System.Windows.Forms.PictureBox btn_removeCompletedTasks;
        private Com.prinenor.WinForms.UserControls.PanelEx panel_main;
        private System.Windows.Forms.VScrollBar vSBTask;
        private System.Windows.Forms.PictureBox pb_openDir;

    }
}
