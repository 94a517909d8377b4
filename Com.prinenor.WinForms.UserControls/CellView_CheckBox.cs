/*
 * Shows a 16x16 check-box image centred inside a grid cell and swaps its picture between a checked
 * and an unchecked form. The grid calls OnCellSelected and OnCellUnSelected. A click on the image
 * picks one of them by asking the parent grid whether this cell's row is selected, so SetData must
 * have linked the cell to a grid before the first click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls.Properties;
using Com.prinenor.WinForms.UserControls;

namespace Com.prinenor.WinForms.UserControls
{
    public class CellView_CheckBox : HCellView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pb_checkbox;

        public CellView_CheckBox()
        {
            InitializeComponent();
        }

        #region checkbox控件在单元格中的显示位置
        /// <summary>
        /// Recentres the image on every resize, and integer division drops any odd pixel; e.g. a
        /// 32x40 cell with a 16x16 image places it at (8, 12).
        /// </summary>
        private void CellView_CheckBox_Resize(object sender, EventArgs e)
        {
            this.pb_checkbox.Left = (this.Width - this.pb_checkbox.Width) / 2;
            this.pb_checkbox.Top = (this.Height - this.pb_checkbox.Height) / 2;
        }
        #endregion

        #region 选中与非选中状态的切换
        public override void OnCellSelected()
        {
            this.pb_checkbox.Image = Resources.checkbox_checked;
        }

        public override void OnCellUnSelected()
        {
            this.pb_checkbox.Image = Resources.checkbox_on;
        }

        /// <summary>
        /// Only the image changes here: an unselected row gets the checked picture and a selected
        /// row gets the unchecked one, while the grid's own row selection is left as it was.
        /// </summary>
        public void pb_checkbox_Click(object sender, EventArgs e)
        {
            if (!this.ParentHGrid.IsRowSelected(this.RowIndex))
            {
                this.OnCellSelected();
            }
            else
            {
                this.OnCellUnSelected();
            }
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        #region 组件设计器生成的代码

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pb_checkbox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_checkbox)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_checkbox
            // 
            this.pb_checkbox.Cursor = System.Windows.Forms.Cursors.Default;
            this.pb_checkbox.Image = global::Com.prinenor.WinForms.UserControls.Properties.Resources.checkbox_on;
            this.pb_checkbox.Location = new System.Drawing.Point(10, 12);
            this.pb_checkbox.Name = "pb_checkbox";
            this.pb_checkbox.Size = new System.Drawing.Size(16, 16);
            this.pb_checkbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pb_checkbox.TabIndex = 0;
            this.pb_checkbox.TabStop = false;
            this.pb_checkbox.Click += new System.EventHandler(this.pb_checkbox_Click);
            // 
            // CellView_CheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.pb_checkbox);
            this.Name = "CellView_CheckBox";
            this.Size = new System.Drawing.Size(32, 40);
            this.Resize += new System.EventHandler(this.CellView_CheckBox_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pb_checkbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
