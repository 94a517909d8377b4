/*
 * Builds and binds the cells of a grid view: column view 0 becomes a checkbox cell, other columns
 * get a text paint handler, and every cell is 25 pixels high and bound to the parent grid. When a
 * cell is bound to a row again, the checkbox column reapplies that row's selection state from the
 * grid. Editing hides a clicked control and puts a panel with a text box and save and cancel
 * buttons in its cell. Each button's Tag holds the text box and the panel's Tag holds the hidden
 * control, which is how the handlers find their way back. Saving writes the text into the row's
 * object array, then restores the control and validates the cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;

namespace Com.prinenor.BririLin.Content_App
{
    public partial class UC_DataViewManager_Book : HDataViewManager
    {
        /// <summary>
        /// Backing color for ForeColor; the setter keeps m_ForeBrush in step with it.
        /// </summary>
        private Color m_ForeColor;
        public Color ForeColor
        {
            get { return m_ForeColor; }
            // Each assignment creates a new SolidBrush, so painting with m_ForeBrush uses the
            // current color.
            set
            {
                m_ForeColor = value;
                m_ForeBrush = new SolidBrush(value);
            }
        }

        private Font m_Font;
        public Font Font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }

        private SolidBrush m_ForeBrush;
        /// <summary>
        /// Text layout used for drawing: left aligned and vertically centered, set up in both
        /// constructors.
        /// </summary>
        private StringFormat m_Format;

        public UC_DataViewManager_Book()
        {
            InitializeComponent();

            this.m_ForeColor = SystemColors.ControlText;
            this.m_ForeBrush = new SolidBrush(SystemColors.ControlText);

            this.m_Format = new StringFormat();
            this.m_Format.Alignment = StringAlignment.Near;
            this.m_Format.LineAlignment = StringAlignment.Center;

            this.m_Font = new Font("system", 9);
        }
        /// <summary>
        /// Adds the control to the given container first, then sets the same defaults as the
        /// parameterless constructor.
        /// </summary>
        public UC_DataViewManager_Book(IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            this.m_ForeColor = SystemColors.ControlText;
            this.m_ForeBrush = new SolidBrush(SystemColors.ControlText);

            this.m_Format = new StringFormat();
            this.m_Format.Alignment = StringAlignment.Near;
            this.m_Format.LineAlignment = StringAlignment.Center;

            this.m_Font = new Font("system", 9);

        }



        /// <summary>
        /// SetData is called before the switch. For the checkbox column it then reads the grid's
        /// selection for rowViewIndex and passes it back through SeleteRow or UnSeleteRow, so a
        /// rebound cell reapplies its row's selection.
        /// </summary>
        public override void SetHCell(HCellView cell, int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName, int ralRow)
        {
            cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
            switch (columnViewIndex)
            {
                case 0:
                    {
                        if (this.ParentHGrid.IsRowSelected(rowViewIndex))
                        {
                            this.ParentHGrid.SeleteRow(rowViewIndex);
                        }
                        else
                        {
                            this.ParentHGrid.UnSeleteRow(rowViewIndex);
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        public override HCellView CreateHCell(int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName)
        {
            HCellView cell = new HCellView();
            cell.Height = 25;
            // Column view 0 replaces the plain cell with a checkbox cell, so the height is set
            // again. Other columns get String_Paint. Both kinds get cell_Paint and are bound
            // through SetData.
            switch (columnViewIndex)
            {
                case 0:
                    cell = new CellView_CheckBox();
                    cell.Height = 25;
                    break;

                default:
                    cell.Paint += new PaintEventHandler(String_Paint);
                    break;
            }
            cell.Paint += new PaintEventHandler(cell_Paint);

            cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
            return cell;
        }


        /// <summary>
        /// Expects sender to sit directly inside an HCellView, whose Parent cast follows.
        /// </summary>
        private void cell_Click(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            c.Visible = false;//打开编辑界面的时候先把当前控件隐藏， 如果不隐藏会有重影的现象

            HCellView cell = (HCellView)c.Parent;
            //构造编辑面板
            Panel p = new Panel();
            p.Dock = DockStyle.Fill;

            TextBox txt = new TextBox();
            txt.Width = 200;
            txt.Left = 20;
            txt.Top = 1;
            // The row in DataSource is read as an object array indexed by column, and a null entry
            // would throw on ToString.
            txt.Text = ((object[])cell.DataSource[cell.RowIndex])[cell.ColumnIndex].ToString();

            Button btn_save = new Button();
            // Buttons follow the text box with 13-pixel gaps. The text box spans 20 to 220, save
            // starts at 233, and cancel starts at 233 + 64 + 13 = 310.
            btn_save.Left = txt.Left + txt.Width + 13;
            btn_save.Top = txt.Top;
            btn_save.Text = "保存";
            btn_save.Height = txt.Height;
            btn_save.Width = 64;
            btn_save.Click += new EventHandler(btn_save_Click);

            // Both buttons carry the text box in Tag so the save handler can read its text without
            // searching the panel.
            btn_save.Tag = txt;


            Button btn_cancel = new Button();
            btn_cancel.Left = btn_save.Left + btn_save.Width + 13;
            btn_cancel.Top = txt.Top;
            btn_cancel.Text = "取消";
            btn_cancel.Height = txt.Height;
            btn_cancel.Width = 64;

            btn_cancel.Tag = txt;
            //绑定单击事件
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            //把控件放到编辑面板中
            p.Controls.Add(txt);
            p.Controls.Add(btn_save);
            // Further down, the panel's Tag records the hidden control, which btn_cancel_Click
            // uses to show it again and to find the cell that holds the panel.
            p.Controls.Add(btn_cancel);


            //把编辑面板构造到单元视图中
            cell.Controls.Add(p);

            //记录当前点击的源控件
            p.Tag = c;


            //设置焦点
            txt.Focus();



        }


        /// <summary>
        /// The button sits in the edit panel, which sits in the cell, hence Parent.Parent.
        /// </summary>
        void btn_save_Click(object sender, EventArgs e)
        {
            HCellView cell = (HCellView)((Control)sender).Parent.Parent;
            ((object[])cell.DataSource[cell.RowIndex])[cell.ColumnIndex] = ((TextBox)((Control)sender).Tag).Text;
            // The cell was captured before the cancel handler removes the panel, so it can still
            // be validated afterwards.
            btn_cancel_Click(sender, e);
            cell.Validate();
        }

        /// <summary>
        /// Used by both buttons. It shows the hidden control again, then removes the edit panel
        /// from that control's parent, the cell.
        /// </summary>
        void btn_cancel_Click(object sender, EventArgs e)
        {
            ((Control)((Control)sender).Parent.Tag).Visible = true;
            ((Control)((Control)sender).Parent.Tag).Parent.Controls.Remove(((Control)sender).Parent);
        }

    }
}
