// Stand-in for SourceGrid.Position: a row and column index in a grid.
namespace SourceGrid
{
    public struct Position
    {
        internal static readonly Position Empty = new Position(-1, -1);

        private readonly int row;
        private readonly int column;

        public Position(int row, int column)
        {
            this.row = row;
            this.column = column;
        }

        public int Row
        {
            get { return this.row; }
        }

        public int Column
        {
            get { return this.column; }
        }

        internal bool IsEmpty
        {
            get { return this.row < 0 || this.column < 0; }
        }

        internal bool SameAs(Position other)
        {
            return this.row == other.row && this.column == other.column;
        }
    }
}
