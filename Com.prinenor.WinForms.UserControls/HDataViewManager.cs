/*
 * Base component that paints grid cells for HGrid. A subclass overrides CreateHCell to build an
 * HCellView for a data position, and SetHCell to rebind an existing cell after scrolling. It can
 * also hook String_Paint, Image_Paint or cell_Paint to a cell's Paint event. Cell values are read
 * through ParentHGrid.DataSource, so painting needs the grid assigned as ParentHGrid first; HGrid
 * does this when the manager is given to its HHDataViewManager property. The text colour, brush,
 * font and string format are shared by every cell this manager paints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// HGrid绘制的数据管理器基类，用于限制和简化用户编写繁琐的控件绘制代码。
    /// </summary>
    public class HDataViewManager : System.ComponentModel.Component
    {
        #region   [System Declare]
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region   [Private \ Protected Members]
        private Color m_ForeColor;
        private Font m_Font;
        /// <summary>
        /// Rebuilt by the ForeColor setter, so it matches m_ForeColor; String_Paint draws with it.
        /// </summary>
        private SolidBrush m_ForeBrush;
        /// <summary>
        /// Created once in the constructor: text starts at the cell's left edge and is centred
        /// vertically.
        /// </summary>
        private StringFormat m_Format;
        /// <summary>
        /// Set by HGrid when this manager is assigned to it; DataSource is null until then.
        /// </summary>
        private HGrid _parentHGrid;

        private HGridDataSource _dataSource;


        /// <summary>
        /// 绘制String的模式处理
        /// </summary>
        /// <param name="sender">HCellView</param>
        /// <param name="e"></param>
        protected void String_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

                // The value is looked up as DataSource[row][column] using the cell's own indexes.
                // Any failure, such as a null DataSource or a sender that is not an HCellView, is
                // swallowed by the empty catch and the cell stays blank.
                HCellView c = (HCellView)sender;
                object o = null;
                if (c != null)
                    o = this.DataSource[c.RowIndex][c.ColumnIndex];

                if (o == null)
                    return;

				string text = o.ToString();
				// Text is clipped to the cell's client rectangle and laid out by m_Format.
				e.Graphics.DrawString(text, this.Font, m_ForeBrush, c.ClientRectangle, m_Format);
            }
            catch
            {
            }
        }
        /// <summary>
        ///  绘制Image的模式处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Image_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

                HCellView c = sender as HCellView;
                object o = null;
                if (c != null)
                    o = this.DataSource[c.RowIndex][c.ColumnIndex];
                // A null data value falls back to the image in the cell's Tag, so a cell can show
                // a default picture; a value that is not an Image throws on the cast and is
                // swallowed below.
                Image im = (o == null) ? (c.Tag == null ? null : (Image)(c.Tag)) : (Image)o;


                if (im == null)
                    return;

                // The whole image is scaled into a 32x32 square centred in the cell: a 100x40 cell
                // gives the rectangle (34, 4, 32, 32).
                Rectangle r = new Rectangle((c.Width - 32) / 2, (c.Height - 32) / 2, 32, 32);

                e.Graphics.DrawImage(im, r, new Rectangle(0, 0, im.Width, im.Height), GraphicsUnit.Pixel);
            }
            catch (System.Exception )
            {
            }
           
        }

        /// <summary>
        /// 绘制单元格底部分隔线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cell_Paint(object sender, PaintEventArgs e)
        {
            Control c = (Control)sender;
            // Draws a 1-pixel light gray line along the control's bottom pixel row as a row
            // separator.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(238, 238, 238)), 0, c.Height - 1, c.Width, c.Height - 1);
			
        }
        #endregion

        #region   [Public Property]
        /// <summary>
        /// 表格数据正文文本颜色
        /// </summary>
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                m_ForeColor = value;
                // A new brush is made on each set, so the next paint uses the new colour.
                m_ForeBrush = new SolidBrush(value);
            }
        }
        /// <summary>
        /// 表格数据正文文本字体
        /// </summary>
        public Font Font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }
       
        public HGrid ParentHGrid
        {
            get { return _parentHGrid; }
			set { _parentHGrid = value; }
        }
        public HGridDataSource DataSource
        {
            get { if (ParentHGrid != null) return ParentHGrid.DataSource; else return null; }
        }
 


        #endregion

        #region   [Construnctor]
        /// <summary>
        /// 构造数据管理对象
        /// </summary>
        public HDataViewManager()
        {
            InitializeComponent();

            //场景数据正文使用的样式
            m_ForeColor = SystemColors.ControlText;
            m_ForeBrush = new SolidBrush(SystemColors.ControlText);
            m_Format = new StringFormat();
            m_Format.Alignment = StringAlignment.Near;
            m_Format.LineAlignment = StringAlignment.Center;

            // Default text font; replace it through the Font property.
            m_Font = new Font("system", 9);
        }

        /// <summary>
        /// 构造数据管理对象
        /// </summary>
        /// <param name="container"></param>
        public HDataViewManager(System.ComponentModel.IContainer container) : this()
        {
            // The defaults come from the constructor above.
            container.Add(this);
        }


        #endregion

        #region   [Public Method]
        /// <summary>
        /// 创建自定义的HCell单元格
        /// </summary>
        /// <param name="rowIndex">逻辑行索引</param>
        /// <param name="columnIndex">逻辑列索引</param>
        /// <param name="rowViewIndex">视图行索引</param>
        /// <param name="columnViewIndex">视图列索引</param>
        /// <param name="columnName">列名</param>
        /// <returns></returns>
        public virtual HCellView CreateHCell(int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName)
        {
            // HGrid.CreateRowView uses the returned cell without a null check, so a subclass used
            // with HGrid must override this and return a cell.
            return null;
        }

        /// <summary>
        /// Called by HGrid.SetRowView when scrolling moves data row rowIndex into view slot ralRow,
        /// reusing the cell already there. The base does nothing, so reused cells keep what they
        /// showed before unless a subclass rebinds them.
        /// </summary>
        public virtual void SetHCell(HCellView c, int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnNam, int ralRow)
        { 
        
        }
  

        #endregion




    }



}
