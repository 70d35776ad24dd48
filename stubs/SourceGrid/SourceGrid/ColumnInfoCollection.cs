// Stand-in for SourceGrid's column collection (Grid.Columns).
using System.Collections.Generic;

namespace SourceGrid
{
    public class ColumnInfoCollection
    {
        private const int DefaultWidth = 50;

        private readonly Grid grid;
        private readonly List<ColumnInfo> columns = new List<ColumnInfo>();

        internal ColumnInfoCollection(Grid grid)
        {
            this.grid = grid;
        }

        public ColumnInfo this[int index]
        {
            get { return this.columns[index]; }
        }

        internal int Count
        {
            get { return this.columns.Count; }
        }

        internal int IndexOf(ColumnInfo column)
        {
            return this.columns.IndexOf(column);
        }

        /// <summary>Adds columns of the default width or drops columns from the end.</summary>
        internal void SetCount(int count)
        {
            while (this.columns.Count < count)
            {
                this.columns.Add(new ColumnInfo(this.grid, DefaultWidth));
            }
            if (count >= 0 && this.columns.Count > count)
            {
                this.columns.RemoveRange(count, this.columns.Count - count);
            }
            this.grid.InvalidateLayout();
        }
    }
}
