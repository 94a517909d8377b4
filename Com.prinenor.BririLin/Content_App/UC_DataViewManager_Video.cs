/*
 * Supplies the row cells for a grid that shows a type icon per item: column 0 gets a
 * CellView_CheckBox, column 1 a PictureBox whose image is picked from imageList1 by the row's
 * integer value, and every other column an HCellView painted by String_Paint. CreateHCell builds a
 * cell and binds it with SetData. SetHCell rebinds an existing cell and, for column 0, re-applies
 * the row's selection state from ParentHGrid. imageList1 is filled in InitializeComponent, which
 * both constructors run, so it exists before any column 1 cell is built.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;
using System.Drawing;
using System.Resources;

namespace Com.prinenor.BririLin.Content_App
{
    public class UC_DataViewManager_Video : HDataViewManager
    {
        public UC_DataViewManager_Video()
        {
            InitializeComponent();
        }
        #region Override
        /// <summary>
        /// 设置行单元格
        /// </summary>
        /// <param name="cell">行单元格</param>
        /// <param name="rowIndex">源数据表中行索引</param>
        /// <param name="columnIndex">源数据表中列索引</param>
        /// <param name="rowViewIndex">DataViewManager中显示行索引</param>
        /// <param name="columnViewIndex">DataViewManager中显示活索引</param>
        /// <param name="columnName">列名称</param>
        public override void SetHCell(HCellView cell, int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName, int ralRow)
        {
            cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
            // Only column 0 carries selection: the grid's own IsRowSelected answer is pushed back
            // through SeleteRow or UnSeleteRow, so a check-box cell rebound to another row shows
            // that row's state.
            switch (columnViewIndex)
            {
                case 0:
                    if (ParentHGrid.IsRowSelected(rowViewIndex))
                    {
                        ParentHGrid.SeleteRow(rowViewIndex);
                    }
                    else
                    {
                        ParentHGrid.UnSeleteRow(rowViewIndex);
                    }
                    break;
            }
        }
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
            HCellView cell = new HCellView();
            // Column 0 replaces this cell with a new CellView_CheckBox below, so the height of 65
            // applies to the other columns only.
            cell.Height = 65;
            switch (columnViewIndex)
            {
                case 0:
                    cell = new CellView_CheckBox();
                    break;
                case 1:
                    PictureBox pTypeImg = new PictureBox();
                    pTypeImg.SizeMode = PictureBoxSizeMode.CenterImage;
                    // Each row must be an object[] whose value here is a boxed int used as an
                    // image index. With the keys set in InitializeComponent, 0 picks icon_app.png
                    // and 3 picks icon_video.png. Any other value type throws on the cast, and an
                    // index outside 0 to 3 fails on the lookup.
                    pTypeImg.Image = imageList1.Images[(int)((object[])DataSource[rowIndex])[columnIndex]];
                    pTypeImg.Dock = DockStyle.Top;
                    // Height 64 (65 - 1) leaves the cell's bottom pixel row uncovered by the
                    // picture.
                    pTypeImg.Height = cell.Height - 1;
                    cell.Controls.Add(pTypeImg);
                    break;
                default:
                    cell.Paint += new PaintEventHandler(String_Paint);
                    break;
            }
            // Every cell gets cell_Paint, including the check-box cell; columns past 1 have
            // String_Paint attached as well.
            cell.Paint += new PaintEventHandler(cell_Paint);
            cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
            return cell;
        }
        #endregion

        #region 组件初始化
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Designer constructor: adding the control to the container ties its disposal to that
        /// container.
        /// </summary>
        public UC_DataViewManager_Video(System.ComponentModel.IContainer container)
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
            // imageList1 was created with components as its container, so disposing components
            // also disposes the icon list.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DataViewManager_Video));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon_app.png");
            this.imageList1.Images.SetKeyName(1, "icon_book.png");
            this.imageList1.Images.SetKeyName(2, "icon_photo.png");
            this.imageList1.Images.SetKeyName(3, "icon_video.png");
        }
        #endregion

    }
}
