/*
 * Supplies and rebinds the cells of a grid's rows. CreateHCell builds a checkbox cell for view
 * column 0 and a painted 51-pixel cell for every other column, then binds it. SetHCell rebinds an
 * existing cell to new indices and, for column 0, re-applies the grid's selection state for that
 * row.
 */
using System;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;
using Communication;

namespace Com.prinenor.BririLin
{
    public class UC_DataViewManager_Contact : HDataViewManager
    {
        public UC_DataViewManager_Contact()
            : base()
        {
        }

        public override void SetHCell(HCellView cell, int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, String columnName, int ralRow)
        {
            cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);

            // Only view column 0 needs the selection step; other columns only get the data binding
            // above.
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
                default:
                    break;
            }
        }

        public override HCellView CreateHCell(int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, String columnName)
        {
            HCellView cell = new  HCellView();
            cell.Height = 51;

            switch (columnViewIndex)
            {
                case 0:
                    // Replaces the cell created above, so the checkbox cell gets neither the
                    // height of 51 nor the String_Paint handler.
                    cell = new CellView_CheckBox();
                    break;

                default:
                    cell.Paint += new PaintEventHandler(this.String_Paint);
                    break;
            }

            // Every cell gets cell_Paint, and on the other columns it runs after String_Paint
            // because handlers run in the order they were added.
            cell.Paint += new PaintEventHandler(this.cell_Paint);

            cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);

            return cell;
        }
    }
}
