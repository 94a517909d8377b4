/*
 * Grid that selects rows on click, colours rows for the hover, selected and normal states, and
 * reports a select-all flag to listeners through OnSetSelectAllIcon. The handlers wired in
 * InitializeComponent keep _ischecked in step with the rows. Selecting the last unselected visible
 * row sets it, unselecting any row clears it, and deleting rows until none remain resets it.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Com.prinenor.WinForms.UserControls
{
    public class HGridBase : HGrid
    {
        private System.ComponentModel.IContainer components;

        public event EventHandler<SetCheckAllIconEventArgs> OnSetSelectAllIcon;//设置全选按钮状态的事件

        private bool _ischecked = false;//全选按钮的选中状态

        #region 释放资源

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

        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pb_Mask)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Mask
            // 
            this.pb_Mask.Location = new System.Drawing.Point(113, 151);
            this.pb_Mask.Size = new System.Drawing.Size(307, 195);
            // 
            // HGridBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.HGColumnHeaderBackgroundImage = global::Com.prinenor.WinForms.UserControls.Properties.Resources.bk_content_grid_title;
            this.HGIsRealtimeResizingColumn = false;
            this.Name = "HGridBase";
            this.OnRowSelected += new System.EventHandler<HGridCellEventArgs>(this.HGridBase_OnRowSelected);
            this.CellMouseLeave += new System.EventHandler<HGridCellEventArgs>(this.HGridBase_CellMouseLeave);
            this.OnRowUnSelected += new System.EventHandler<HGridCellEventArgs>(this.HGridBase_OnRowUnSelected);
            this.CellMouseEnter += new System.EventHandler<HGridCellEventArgs>(this.HGridBase_CellMouseEnter);
            this.OnRowDeleted += new System.EventHandler<EventArgs>(this.HGridBase_OnRowDeleted);
            this.CellClick += new System.EventHandler<HGridCellEventArgs>(this.HGridBase_CellClick);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Mask)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public HGridBase()
            : base()
        {
            InitializeComponent();
        }

        #region chk 选中与非选中事件

        /// <summary>
        /// Clicking any cell toggles the selection of that cell's whole row.
        /// </summary>
        private void HGridBase_CellClick(object sender, HGridCellEventArgs e)
        {
            if (this.IsRowSelected(e.Cell.RowIndex))
            {
                this.UnSeleteRow(e.Cell.RowIndex);
            }
            else
            {
                this.SeleteRow(e.Cell.RowIndex);
            }
        }

        /// <summary>
        /// The hover tint is skipped for selected rows so that their selected colour stays visible.
        /// </summary>
        private void HGridBase_CellMouseEnter(object sender, HGridCellEventArgs e)
        {
            if (!this.IsRowSelected(e.Cell.RowIndex))//如果当前行已经选中了，先不用变色
                this.SetRowBackColor(e.Cell.RowViewIndex, Color.FromArgb(239, 239, 239));

        }

        private void HGridBase_CellMouseLeave(object sender, HGridCellEventArgs e)
        {
            if (!this.IsRowSelected(e.Cell.RowIndex))
                this.SetRowBackColor(e.Cell.RowIndex, Color.White);

        }


        private void HGridBase_OnRowSelected(object sender, HGridCellEventArgs e)
        {
            this.SetRowBackColor(e.Cell.RowIndex, Color.FromArgb(255, 255, 204));

            if (this.IsAllRowsInViewSelected())//如果选中状态下，全选
            {
                _ischecked = true;
                this.SetSelectAllIcon(true);
            }
        }

        /// <summary>
        /// Once any row is unselected, not every row is selected, so the flag and the icon are
        /// cleared at once.
        /// </summary>
        private void HGridBase_OnRowUnSelected(object sender, HGridCellEventArgs e)
        {
            this.SetRowBackColor(e.Cell.RowIndex, Color.White);//先将其变为默认颜色，在Callview中再指定
            _ischecked = false;
            this.SetSelectAllIcon(false);
        }

        /// <summary>
        /// Does nothing on an empty grid. Otherwise it flips the flag and applies it to every
        /// visible row; e.g. from the unchecked state it selects all visible rows and checks the
        /// icon.
        /// </summary>
        private void hCCheckAll_IconClicked(object sender, EventArgs e)
        {
            if (this.RowCount == 0)
                return;

            _ischecked = !_ischecked;
            this.SelectAllRowsInView(_ischecked);//全选可见行
            this.SetSelectAllIcon(_ischecked);
        }

        /// <summary>
        /// The event carries the current _ischecked field, so each caller updates the field before
        /// calling.
        /// </summary>
        private void SetSelectAllIcon(bool isChecked)
        {
            if (this.OnSetSelectAllIcon != null)
                this.OnSetSelectAllIcon(this,new SetCheckAllIconEventArgs(_ischecked));
        }

        //HGrid 某行移除后更新选中状态
        private void HGridBase_OnRowDeleted(object sender, EventArgs e)
        {  
            // Only a fully emptied grid resets the flag; deleting some of the rows leaves it as it
            // was.
            if(RowCount == 0)
            {
                _ischecked = false;
                this.SetSelectAllIcon(false);
            }
        }


        #endregion
    }
}
