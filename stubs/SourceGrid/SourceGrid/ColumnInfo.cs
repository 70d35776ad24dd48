// Stand-in for SourceGrid.ColumnInfo: one grid column.
namespace SourceGrid
{
    public class ColumnInfo
    {
        private readonly Grid grid;
        private int width;

        internal ColumnInfo(Grid grid, int width)
        {
            this.grid = grid;
            this.width = width;
        }

        public int Width
        {
            get { return this.width; }
            set
            {
                this.width = value < 0 ? 0 : value;
                this.grid.InvalidateLayout();
            }
        }

        /// <summary>The column's current index in the grid (-1 once removed).</summary>
        public int Index
        {
            get { return this.grid.Columns.IndexOf(this); }
        }
    }
}
