/*
 * Builds and rebinds grid cells for a music list managed through HDataViewManager. CreateHCell
 * makes a checkbox cell for view column 0 and a string-painted cell for any other column, then
 * binds it to its grid position. SetHCell later rebinds an existing cell to a new position and,
 * for column 0, reapplies the grid's row selection.
 */
using Com.prinenor.WinForms.UserControls;


namespace Com.prinenor.BririLin
{    
    public class UC_DataViewManager_Music : HDataViewManager
    {
        public UC_DataViewManager_Music()
        {
        }      
        public override void SetHCell(HCellView cell, int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName,int ralRow)
        {
            cell.SetData(this.ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);         
            switch (columnViewIndex)
            {
                case 0:
                    // A reused checkbox cell may have shown another row, so the grid's stored
                    // selection for this row is pushed back through SeleteRow or UnSeleteRow.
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
        }
        public override HCellView CreateHCell(int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName)
        {
            HCellView cell = new HCellView();
            cell.Height = 51;
            switch (columnViewIndex)
            {
                case 0:
                    cell = new CellView_CheckBox();                    
                    break;               
                default:
                    // Only non-checkbox columns get String_Paint, and it is attached before the
                    // shared cell_Paint below.
                    cell.Paint += new System.Windows.Forms.PaintEventHandler(this.String_Paint);
                    break;
            }

            // Every cell, the checkbox cell included, gets cell_Paint.
            cell.Paint += new System.Windows.Forms.PaintEventHandler(this.cell_Paint);
            cell.SetData(this.ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
            return cell;
        }
    }
}
