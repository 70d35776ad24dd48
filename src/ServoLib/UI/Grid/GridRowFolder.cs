/*
 * Folds and unfolds a block of grid rows when the cell carrying this controller is left-clicked.
 * The block starts at RowIndex, which stays visible, and spans RowCount rows. Each click hides or
 * shows the remaining rows and swaps the clicked cell's icon. The folded state lives in this
 * instance, so each group needs its own controller, and the first click always folds.
 */
using System;
using SourceGrid.Cells.Controllers;
using SourceGrid;
using System.Drawing;

namespace ServoLib.UI.Grid
{
    public class GridRowFolder : ControllerBase
    {
        bool isFolded = false;
        int rowIndex = -1;
        public int RowIndex
        {
            get { return this.rowIndex; }
            set { this.rowIndex = value; }
        }

        int rowCount = 0;
        public int RowCount
        {
            get { return this.rowCount; }
            set { this.rowCount = value; }
        }

        public GridRowFolder()
        { }

        public GridRowFolder(int _rowIndex, int _rowCount)
        {
            rowIndex = _rowIndex;
            rowCount = _rowCount;
        }

        public override void OnClick(CellContext sender, EventArgs e)
        {
            base.OnClick(sender, e);

            System.Windows.Forms.MouseEventArgs eMouse = e as System.Windows.Forms.MouseEventArgs;
            if (eMouse == null)
            {
                return;
            }
            if (eMouse.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            // With fewer than two rows there is nothing below the first row to hide.
            if (this.rowCount < 2)
            {
                return;
            }

            // The cast throws rather than returning null if the grid is not a SourceGrid.Grid.
            SourceGrid.Grid grid = (SourceGrid.Grid)sender.Grid;
            if (grid == null)
            {
                return;
            }

            if (this.rowIndex < 0 || this.rowIndex >= grid.RowsCount)
            {
                return;
            }

            // The whole block must fit in the grid: RowIndex 2 with RowCount 4 touches rows 3 to
            // 5, so RowsCount must be at least 6, otherwise the click is ignored.
            if (this.rowIndex + this.rowCount - 1 >= grid.RowsCount)
            {
                return;
            }

            if (this.isFolded == true)
            {
                // 展开当前 Group
                for (int i = 1; i < this.rowCount; i++)
                {
                    grid.Rows[this.rowIndex + i].Visible = true;
                }

                grid[sender.Position].Image = Resource.Expand_16x16;
                this.isFolded = false;
            }
            else
            {
                // 折叠当前 Group
                for (int i = 1; i < this.rowCount; i++)
                {
                    grid.Rows[this.rowIndex + i].Visible = false;
                }

                grid[sender.Position].Image = Resource.Collapse_16x16;
                this.isFolded = true;
            }
        }
    }
}
