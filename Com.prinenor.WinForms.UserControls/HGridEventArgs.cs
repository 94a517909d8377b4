using System;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// HGrid 单元格事件参数（视图外的行为 null）
    /// </summary>
    public class HGridCellEventArgs : EventArgs
    {
        public HGridCellEventArgs(HCellView cell)
        {
            Cell = cell;
        }

        /// <summary>
        /// Set only by the constructor, so handlers cannot replace it.
        /// </summary>
        public HCellView Cell { get; private set; }
    }

    /// <summary>
    /// HGrid 数据源改变事件参数
    /// </summary>
    public class HGridDataSourceEventArgs : EventArgs
    {
        public HGridDataSourceEventArgs(HGridDataSource dataSource)
        {
            DataSource = dataSource;
        }

        /// <summary>
        /// Set only by the constructor, so handlers cannot replace the source.
        /// </summary>
        public HGridDataSource DataSource { get; private set; }
    }
}
