namespace Com.prinenor.BririLin
{
    partial class UC_StorageInfo_Progress_Panel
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
            this.uC_StorageInfoProgress_mobile = new Com.prinenor.WinForms.UserControls.UC_StorageInfoProgress();
            this.uC_StorageInfoProgress_SD = new Com.prinenor.WinForms.UserControls.UC_StorageInfoProgress();
            this.SuspendLayout();
            // 
            // uC_StorageInfoProgress_mobile
            // 
            this.uC_StorageInfoProgress_mobile.BackColor = System.Drawing.Color.Transparent;
            this.uC_StorageInfoProgress_mobile.Location = new System.Drawing.Point(0, 9);
            this.uC_StorageInfoProgress_mobile.Name = "uC_StorageInfoProgress_mobile";
            this.uC_StorageInfoProgress_mobile.Size = new System.Drawing.Size(390, 36);
            this.uC_StorageInfoProgress_mobile.TabIndex = 0;
            // 
            // uC_StorageInfoProgress_SD
            // 
            this.uC_StorageInfoProgress_SD.BackColor = System.Drawing.Color.Transparent;
            this.uC_StorageInfoProgress_SD.Location = new System.Drawing.Point(0, 51);
            this.uC_StorageInfoProgress_SD.Name = "uC_StorageInfoProgress_SD";
            this.uC_StorageInfoProgress_SD.Size = new System.Drawing.Size(390, 33);
            this.uC_StorageInfoProgress_SD.TabIndex = 1;
            // 
            // UC_StorageInfo_Progress_Panel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uC_StorageInfoProgress_SD);
            this.Controls.Add(this.uC_StorageInfoProgress_mobile);
            this.Name = "UC_StorageInfo_Progress_Panel";
            this.Size = new System.Drawing.Size(549, 150);
            this.Resize += new System.EventHandler(this.UC_StorageInfo_Progress_Panel_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private Com.prinenor.WinForms.UserControls.UC_StorageInfoProgress uC_StorageInfoProgress_mobile;
        private Com.prinenor.WinForms.UserControls.UC_StorageInfoProgress uC_StorageInfoProgress_SD;
    }
}
