/*
 * Supplies the row cells for a grid of videos to add, each cell 25 pixels high. Column 0 gets a
 * CellView_CheckBox, columns 1 to 3 each get a left-aligned HKeyLabel showing the text of the
 * row's value, and any later column stays an empty HCellView. Every cell is bound to ParentHGrid
 * with SetData and subscribes cell_Paint. cell_Paint draws a light grey line along the cell's
 * bottom edge, so the cells stacked in a column read as separate rows.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;
using System.Drawing;

namespace Com.prinenor.BririLin.Content_Video
{
    public class UC_DataViewManager_VideoAdd : HDataViewManager
    {
        public UC_DataViewManager_VideoAdd()
        {
            InitializeComponent();
        }
        #region 重写
        /// <summary>
        /// 创建行单元格
        /// </summary>
        /// <param name="rowIndex">源数据表中行索引</param>
        /// <param name="columnIndex">源数据表中列索引</param>
        /// <param name="rowViewIndex">DataViewManager中显示行索引</param>
        /// <param name="columnViewIndex">DataViewManager中显示活索引</param>
        /// <param name="columnName">列名称</param>
        public override HCellView CreateHCell(int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName)
        {
            // Column 0 swaps in a CellView_CheckBox, so the 25-pixel height set here applies to
            // the other columns only.
            HCellView cell = new HCellView();
            cell.Height = 25;
            switch (columnViewIndex)
            {
                case 0:
                    cell = new CellView_CheckBox();
                    break;
                case 1:
                    HKeyLabel hKeyLabel = new HKeyLabel();
                    // Each row of DataSource must be an object[], or the cast throws. A null value
                    // at columnIndex makes ToString throw, so every shown column needs a value.
                    hKeyLabel.Text = ((object[])DataSource[rowIndex])[columnIndex].ToString();
                    hKeyLabel.TextAlign = ContentAlignment.MiddleLeft;
                    hKeyLabel.AutoSize = false;
                    hKeyLabel.Dock = DockStyle.Top;
                    // Label height 24 (25 - 1) keeps the bottom pixel row free for the line that
                    // cell_Paint draws.
                    hKeyLabel.Height = cell.Height - 1;
                    hKeyLabel.Visible = true;
                    cell.Controls.Add(hKeyLabel);
                    break;
                // Columns 2 and 3 are built exactly like column 1; only the variable names differ.
                case 2:
                    HKeyLabel size = new HKeyLabel();
                    size.Text = ((object[])DataSource[rowIndex])[columnIndex].ToString();
                    size.TextAlign = ContentAlignment.MiddleLeft;
                    size.AutoSize = false;
                    size.Dock = DockStyle.Top;
                    size.Height = cell.Height - 1;
                    size.Visible = true;
                    cell.Controls.Add(size);
                    break;
                case 3:
                    HKeyLabel duration = new HKeyLabel();
                    duration.Text = ((object[])DataSource[rowIndex])[columnIndex].ToString();
                    duration.TextAlign = ContentAlignment.MiddleLeft;
                    duration.AutoSize = false;
                    duration.Dock = DockStyle.Top;
                    duration.Height = cell.Height - 1;
                    duration.Visible = true;
                    cell.Controls.Add(duration);
                    break;
            }
            cell.Paint += new PaintEventHandler(cell_Paint);

            cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
            return cell;
        }

        /// <summary>
        /// Draws a one-pixel line in RGB (238, 238, 238) from x 0 to the cell's width at y = Height
        /// - 1. For a 25-pixel cell that is row 24, the row the labels leave uncovered. The pen is
        /// disposed after each paint.
        /// </summary>
        void cell_Paint(object sender, PaintEventArgs e)
        {
            Control cell = (Control)sender;
            using (Pen pen = new Pen(Color.FromArgb(238, 238, 238)))
                e.Graphics.DrawLine(pen, 0, cell.Height - 1, cell.Width, cell.Height - 1);
        }
        #endregion

        #region 组件初始化
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer constructor: adding the control to the container ties its disposal to that
        /// container.
        /// </summary>
        public UC_DataViewManager_VideoAdd(System.ComponentModel.IContainer container)
        {
            ///
            /// Windows.Forms 类撰写设计器支持所必需的
            ///
            container.Add(this);

            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
