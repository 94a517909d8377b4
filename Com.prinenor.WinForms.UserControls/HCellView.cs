/*
 * Base control for one grid cell: it holds the owning grid, the cell's row and column indices, its
 * view positions and its column name, and it reads the cell value from the grid's data source. The
 * grid fills all of these in one SetData call. Until then ParentHGrid is null and the indices are
 * zero, so DataSource and Data return null. Derived cells override OnDataChanged, OnCellSelected
 * and OnCellUnSelected, which do nothing here, to react to data and selection changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 列视图基类，用做UserContrl的基类
    /// </summary>
    public class HCellView : UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Stays null until SetData runs; no other member of this class assigns it.
        /// </summary>
        private HGrid _parentHGrid = null;

        private int _rowIndex;
        private int _columnIndex;

        private string _columnName;

        private int _rowViewIndex;
        private int _columnViewIndex;

        /// <summary>
        /// 数据源发生了变化
        /// </summary>
        public virtual void OnDataChanged()
        {

        }

        /// <summary>
        /// Hooks for derived cells; the base versions are empty, so a cell that draws no selection
        /// state need not override them.
        /// </summary>
        public virtual void OnCellSelected()
        {

        }

        public virtual void OnCellUnSelected()
        {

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
            this.SuspendLayout();
            // 
            // HCellView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HCellView";
            this.ResumeLayout(false);

        }

        #endregion
        #region 公开属性
        /// <summary>
        /// 获取父控件
        /// </summary>
        public HGrid ParentHGrid
        {
            get
            {
                return _parentHGrid;
            }
        }

        /// <summary>
        /// 获取单元格行
        /// </summary>
        public int RowIndex
        {
            get
            {
                return _rowIndex;
            }

            // Validation runs only when the index really changes; assigning the same row again
            // does nothing.
            set
            {
                if (value != _rowIndex)
                {
                    _rowIndex = value;
                    this.Validate();
                }
            }
        }

        /// <summary>
        /// 获取单元格列id
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return _columnIndex;
            }
        }

        public int RowViewIndex
        {
            get
            {
                return _rowViewIndex;
            }

            set
            {
                _rowViewIndex = value;
            }
        }

        public int ColumnViewIndex
        {
            get
            {
                return _columnViewIndex;
            }
        }

        public string ColumnName
        {
            get
            {
                return _columnName;
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public HGridDataSource DataSource
        {
            get
            {
                // Returns null both when the cell has no grid and when the grid has no data
                // source.
                if (this.ParentHGrid != null)
                {
                    if (this.ParentHGrid.DataSource != null)
                    {
                        return this.ParentHGrid.DataSource;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 单元格数据
        /// </summary>
        public object Data
        {
            get
            {
                // Looks up the row first and then the column within it; e.g. RowIndex 2 and
                // ColumnIndex 1 read DataSource[2][1]. With no grid or no data source the result
                // is null instead of an exception.
                if (this.ParentHGrid != null)
                {
                    if (this.ParentHGrid.DataSource != null)
                    {
                        return this.ParentHGrid.DataSource[this.RowIndex][this.ColumnIndex];
                    }
                    else
                        return null;
                }
                else
                    return null;
            }

            set
            {
                this.Validate();
            }
        }

        #endregion

        public HCellView()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);//指定双缓冲，以减少闪烁
        }

        /// <summary>
        /// Assigns the fields directly, so unlike the RowIndex setter it triggers no validation;
        /// call it before any member that reads ParentHGrid, DataSource or Data.
        /// </summary>
        public void SetData(HGrid parentHGrid, int rowIndex, int columnIndex,int rowViewIndex, int columnViewIndex, string columnName)
        {
            _parentHGrid = parentHGrid;
            _rowIndex = rowIndex;
            _columnIndex = columnIndex;

            _rowViewIndex = rowViewIndex;
            _columnViewIndex = columnViewIndex;
            _columnName = columnName;
        }
    }
}
