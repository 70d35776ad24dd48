// Stand-in for SourceGrid.CellContext: the grid, position and cell a controller callback is about.
namespace SourceGrid
{
    public struct CellContext
    {
        private readonly Grid grid;
        private readonly Position position;
        private readonly Cells.Cell cell;

        internal CellContext(Grid grid, Position position, Cells.Cell cell)
        {
            this.grid = grid;
            this.position = position;
            this.cell = cell;
        }

        public Grid Grid
        {
            get { return this.grid; }
        }

        public Position Position
        {
            get { return this.position; }
        }

        public Cells.Cell Cell
        {
            get { return this.cell; }
        }

        /// <summary>The cell's current value.</summary>
        public object Value
        {
            get { return this.cell == null ? null : this.cell.Value; }
        }
    }
}
