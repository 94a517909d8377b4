namespace Com.prinenor.BririLin
{
    partial class UC_SummeryDropdown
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
            this.pbDownLoad = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbDownLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // pbDownLoad
            // 
            this.pbDownLoad.Image = global::Com.prinenor.BririLin.Properties.Resources.download;
            this.pbDownLoad.Location = new System.Drawing.Point(10, 6);
            this.pbDownLoad.Name = "pbDownLoad";
            this.pbDownLoad.Size = new System.Drawing.Size(28, 28);
            this.pbDownLoad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbDownLoad.TabIndex = 2;
            this.pbDownLoad.TabStop = false;
            // 
            // UC_SummeryDropdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Com.prinenor.BririLin.Properties.Resources.summery_dropdown;
            this.Controls.Add(this.pbDownLoad);
            this.ForeColor = System.Drawing.Color.FromArgb(113, 167, 68);
            this.Name = "UC_SummeryDropdown";
            this.Size = new System.Drawing.Size(286, 47);
            ((System.ComponentModel.ISupportInitialize)(this.pbDownLoad)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbDownLoad;
    }
}
