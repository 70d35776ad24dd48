// Stand-in for SourceGrid.RowEventArgs: names the row of a selection event.
using System;

namespace SourceGrid
{
    public class RowEventArgs : EventArgs
    {
        private readonly int row;

        internal RowEventArgs(int row)
        {
            this.row = row;
        }

        public int Row
        {
            get { return this.row; }
        }
    }
}
