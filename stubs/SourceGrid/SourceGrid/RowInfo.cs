// Stand-in for SourceGrid.RowInfo: one grid row; it holds the row's cells by column.
using System.Collections.Generic;

namespace SourceGrid
{
    public class RowInfo
    {
        private readonly Grid grid;
        private readonly List<Cells.Cell> cells = new List<Cells.Cell>();
        private int height;
        private bool visible = true;

        internal RowInfo(Grid grid, int height)
        {
            this.grid = grid;
            this.height = height;
        }

        public int Height
        {
            get { return this.height; }
            set
            {
                this.height = value < 0 ? 0 : value;
                this.grid.InvalidateLayout();
            }
        }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                this.grid.InvalidateLayout();
            }
        }

        public object Tag { get; set; }

        public AutoSizeMode AutoSizeMode { get; set; }

        /// <summary>The row's current index in the grid (-1 once removed).</summary>
        public int Index
        {
            get { return this.grid.Rows.IndexOf(this); }
        }

        internal Cells.Cell GetCell(int column)
        {
            return column >= 0 && column < this.cells.Count ? this.cells[column] : null;
        }

        internal void SetCell(int column, Cells.Cell cell)
        {
            while (this.cells.Count <= column)
            {
                this.cells.Add(null);
            }
            this.cells[column] = cell;
        }
    }
}
