// Stand-in for SourceGrid's row collection (Grid.Rows).
using System.Collections.Generic;

namespace SourceGrid
{
    public class RowInfoCollection
    {
        private readonly Grid grid;
        private readonly List<RowInfo> rows = new List<RowInfo>();

        internal RowInfoCollection(Grid grid)
        {
            this.grid = grid;
        }

        public RowInfo this[int index]
        {
            get { return this.rows[index]; }
        }

        /// <summary>Inserts an empty row of the grid's DefaultHeight at index.</summary>
        public void Insert(int index)
        {
            this.rows.Insert(index, new RowInfo(this.grid, this.grid.DefaultHeight));
            this.grid.InvalidateLayout();
        }

        internal int Count
        {
            get { return this.rows.Count; }
        }

        internal int IndexOf(RowInfo row)
        {
            return this.rows.IndexOf(row);
        }

        /// <summary>Adds empty rows of the grid's DefaultHeight or drops rows from the end.</summary>
        internal void SetCount(int count)
        {
            while (this.rows.Count < count)
            {
                this.rows.Add(new RowInfo(this.grid, this.grid.DefaultHeight));
            }
            if (count >= 0 && this.rows.Count > count)
            {
                this.rows.RemoveRange(count, this.rows.Count - count);
            }
            this.grid.InvalidateLayout();
        }
    }
}
