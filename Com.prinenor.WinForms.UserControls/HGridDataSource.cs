using System;
using System.Collections.Generic;
using Entity;
namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// HGrid的列头排序方式
    /// </summary>
    public enum SortType
    {
        /// <summary>
        /// 无排序
        /// </summary>
        Non=0,
        /// <summary>
        /// 逆排序
        /// </summary>
        Descending = -1,    
        /// <summary>
        /// 正排序
        /// </summary>
        Ascending  = 1,
    }

    /// <summary>
    /// HGrid数据源基本类。其数据为二维数组格式
    /// </summary>               
    public class HGridDataSource
    {
        /// <summary>
        /// 使用这个数据源的HGrid
        /// </summary>
        private HGrid _hGrid;
		/// <summary>
        /// 获取数据源对应HGrid实例。
		/// </summary>
		public HGrid HGrid
        {
			get { return _hGrid; }
			set { _hGrid = value; }
        }

        /// <summary>
        /// 列数
        /// </summary>
        private int _columnCount;
        /// <summary>
        /// Data is stored column by column. Keys run from 0 to ColumnCount-1, and each list holds
        /// that column's values in row order. AddRow and DeleteRow keep all the lists the same
        /// length.
        /// </summary>
        private Dictionary<int, List<object>> _dictColumnData = new Dictionary<int, List<object>>();
        /// <summary>
        /// Holds row indices in no particular order. SelectRow prevents duplicates.
        /// </summary>
        private List<int> _listSelectedRows = new List<int>();

        /// <summary>
        /// 对表格数据独立进行排序
        /// </summary>
        /// <param name="columnIndex"></param>
        public virtual void Sort(int columnIndex)
        { 
        
        }
        #region   [Public Property]
        /// <summary>
        /// 可读写，列数。
        /// </summary>
        public int ColumnCount
        {
            get { return _columnCount; }
            set
            {
                // Setting ColumnCount discards all row data, even when the value is unchanged. The
                // selection is kept.
                _dictColumnData.Clear();
                _columnCount = value;
                for (int i = 0; i < this.ColumnCount; i++)
                    _dictColumnData.Add(i, new List<object>());
            }
        }
        /// <summary>
        /// 只读，数据源的行数(记录数)。
        /// </summary>
        public int RowCount
        {
            // Column 0 gives the row count because all columns have equal length. It is zero when
            // there are no columns or after Clear.
            get { if (this._dictColumnData == null || this._dictColumnData.Count <= 0) return 0; return this._dictColumnData[0].Count; }
        }

        /// <summary>
        /// 根据行号获取一行数据，返回的是一个行对象数组。
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <returns>行对象数组</returns>
        public object[] this[int rowIndex]
        {
            get
            {
                // Builds a fresh array each time, so editing it does not change the source; use
                // UpdateRow for that. An out-of-range rowIndex throws from the underlying list.
                object[] row = new object[this.ColumnCount];
                for (int i = 0; i < this.ColumnCount; i++)
                    row[i] = this._dictColumnData[i][rowIndex];
                return row;
            }
        }
        /// <summary>
        /// 只读，被选中的所有行，返回的是一个从小到大排序的行索引号数组。
        /// </summary>
        public int[] SelectedRows
        {
            get
            {
                // Sorts the stored list in place on every read.
                this._listSelectedRows.Sort();
                return this._listSelectedRows.ToArray();
            }
        }
        #endregion

        #region   [Construnctors]

        /// <summary>
        /// 构造空的数据源，必须提供列数。
        /// </summary>
        public HGridDataSource()
        {
        }

        /// <summary>
        /// 构造数据源，指定列数。
        /// </summary>
        /// <param name="columnNumber">ColumnCount，列数。</param>
        public HGridDataSource(int columnNumber)
        {
            // Zero or a negative column count is rejected.
            if (columnNumber <= 0)
                throw new Exception("必须至少存在一个列，columnNumber最小取值为1。");

            this.ColumnCount = columnNumber;
        }

        #endregion


        #region   [Public Methods]




        /// <summary>
        /// 在末尾添加一行数据。
        /// </summary>
        /// <param name="rowData">要添加对象数组，对象数组的元素个数必须和ColumnCount一致。</param>
        /// <returns>当前行的索引。</returns>
        public int AddRow(object[] rowData)
        {
            // Short arrays are padded with null and extra elements are ignored. For example, with
            // ColumnCount 3, {a} is stored as {a, null, null}.
            for (int i = 0; i < this.ColumnCount; i++)
            {
                if (i < rowData.Length)
                    this._dictColumnData[i].Add(rowData[i]);
                else
                    this._dictColumnData[i].Add(null);
            }

            return this.RowCount - 1;
        }



        /// <summary>
        /// 添加多行数据。
        /// </summary>
        /// <param name="rowsData">要添加的多行的对象数组，参数数组的元素必须是数组(即行中每列的数据)，且每个数组的元素个数必须和ColumnCount一致。</param>
        public void AddRows(object[] rowsData)
        {
            if (rowsData == null || rowsData.Length == 0)
                return;

            //快速第检查，提前出异常
            for (int i = 0; i < rowsData.Length; i++)
            {
                // The whole input is checked before anything is added, so a bad row leaves the
                // source unchanged. Row numbers in the messages are 1-based.
                if ((rowsData[i] is Array) == false)
                    throw new Exception("第【" + (i + 1).ToString() + "】行不是数组，请在参数数组中加入行数据，参数的元素必须是数组(即行中每列的数据)。");
                // The cast to object[] accepts reference-type arrays such as string[], but throws
                // InvalidCastException for value-type arrays such as int[].
                if (((object[])(rowsData[i])).Length != this.ColumnCount)
                    throw new Exception("第【" + (i + 1).ToString() + "】行的列数据个数不正确，传入的列是 " + ((object[])(rowsData[i])).Length + " 列，应该有 " + this.ColumnCount + " 列。");
            }


            for (int i = 0; i < rowsData.Length; i++)
            {
                this.AddRow((object[])(rowsData[i]));
            }

        }
        /// <summary>
        /// 更新指定单元格的数据。
        /// </summary>
        /// <param name="rowIndex">行索引。</param>
        /// <param name="columnIndex">列索引。</param>
        /// <param name="newValue">新的单元格数据。</param>
        public void UpdateCell(int rowIndex, int columnIndex, object newValue)
        {
            // Bounds are checked only by the dictionary and the list, which throw for an unknown
            // column or row.
            this._dictColumnData[columnIndex][rowIndex] = newValue;
        }

        /// <summary>
        /// 更新指定行的数据。
        /// </summary>
        /// <param name="rowIndex">行索引。</param>
        /// <param name="newValues">新的行数据。</param>
        public void UpdateRow(int rowIndex, object[] newValues)
        {
            for (int i = 0; i < this.ColumnCount; i++)
            {
                // newValues must have at least ColumnCount elements.
                this.UpdateCell(rowIndex, i, newValues[i]);
            }
        }
        /// <summary>
        /// 删除一行数据。
        /// </summary>
        /// <param name="rowIndex">行索引。</param>
        public void DeleteRow(int rowIndex)
        {
            if (rowIndex < 0)
                throw new Exception("rowIndex不能小于0。");
            if (rowIndex >= this.RowCount)
                throw new Exception("rowIndex不能大于总行数，当前数据集的总行数为 " + this.RowCount + " 行。");

            for (int i = 0; i < this.ColumnCount; i++)
                this._dictColumnData[i].RemoveAt(rowIndex);

            // The deleted index leaves the selection, and the selected rows after it move up one.
            if (this._listSelectedRows.Contains(rowIndex))
                this._listSelectedRows.Remove(rowIndex);
            for (int i = 0; i < this._listSelectedRows.Count; i++)
                if (this._listSelectedRows[i] > rowIndex)
                    this._listSelectedRows[i]--;
        }
		/// <summary>
        /// 批量删除不连续的行。
		/// </summary>
		/// <param name="rowIndexs">要删除的行的数组。</param>
		public void DeleteRows(int[] rowIndexs)
		{
			List<int> list = new List<int>();
			list.AddRange(rowIndexs);
			// Deleting from the highest index down keeps the lower indices valid. For example,
			// deleting {1,3} in ascending order would remove row 1 first, and the old row 3 would
			// move to index 2.
			list.Sort(); //升序排序（离散的行索引必须排序）

           
			for (int i = list.Count - 1; i >= 0; i--)
			{
				//从末尾向开头删除
				this.DeleteRow(list[i]);
			}
		}
        /// <summary>
        /// 选中指定的行
        /// </summary>
        /// <param name="rowIndex">指定行</param>
        public void SelectRow(int rowIndex)
        {
            if (!this._listSelectedRows.Contains(rowIndex))
                this._listSelectedRows.Add(rowIndex);
        }
        /// <summary>
        /// 取消选中指定的行
        /// </summary>
        /// <param name="rowIndex">指定行</param>
        public void UnSelectRow(int rowIndex)
        {
            if (this._listSelectedRows.Contains(rowIndex))
                this._listSelectedRows.Remove(rowIndex);
        }
        /// <summary>
        /// 判断指定行是否被选中
        /// </summary>
        /// <param name="rowIndex">指定行</param>
        /// <returns>是(true)或否(false)。</returns>
        public bool IsRowSelected(int rowIndex)
        {
            return this._listSelectedRows.Contains(rowIndex);
        }
        /// <summary>
        /// 清空所有数据。
        /// </summary>
        public void Clear()
        {
            // Setting ColumnCount again empties every column list and keeps the columns.
            this.ColumnCount = this._columnCount;
            this._listSelectedRows.Clear();
        }
        #endregion
    }
}
