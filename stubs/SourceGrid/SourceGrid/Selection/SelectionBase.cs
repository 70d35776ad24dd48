// Stand-in for SourceGrid.Selection.SelectionBase: a grid's focused cell and selected cells, and
// how they are drawn.
using System.Collections.Generic;
using System.Drawing;

namespace SourceGrid.Selection
{
    public class SelectionBase
    {
        private readonly Grid grid;
        private readonly List<Range> ranges = new List<Range>();
        private DevAge.Drawing.RectangleBorder border = new DevAge.Drawing.RectangleBorder(SystemColors.Highlight, 2);
        private Color backColor = Color.FromArgb(60, SystemColors.Highlight);
        private Color focusBackColor = Color.FromArgb(100, SystemColors.Highlight);
        private Position activePosition = Position.Empty;

        internal SelectionBase(Grid grid)
        {
            this.grid = grid;
            this.EnableMultiSelection = true;
        }

        /// <summary>Raised with the new row when the focus moves to another row.</summary>
        public event RowEventHandler FocusRowEntered;

        /// <summary>The border drawn round the focused cell.</summary>
        public DevAge.Drawing.RectangleBorder Border
        {
            get { return this.border; }
            set
            {
                this.border = value;
                this.grid.Invalidate();
            }
        }

        /// <summary>Colour laid over selected cells.</summary>
        public Color BackColor
        {
            get { return this.backColor; }
            set
            {
                this.backColor = value;
                this.grid.Invalidate();
            }
        }

        /// <summary>Colour laid over the focused cell.</summary>
        public Color FocusBackColor
        {
            get { return this.focusBackColor; }
            set
            {
                this.focusBackColor = value;
                this.grid.Invalidate();
            }
        }

        /// <summary>False keeps at most one selected range: selecting drops the previous one.</summary>
        public bool EnableMultiSelection { get; set; }

        /// <summary>The focused cell, or row and column -1 when none.</summary>
        public Position ActivePosition
        {
            get { return this.activePosition; }
        }

        /// <summary>Selects (or deselects) the cell, widened to its row or column by the grid's SelectionMode.</summary>
        public void SelectCell(Position position, bool select)
        {
            this.SelectRange(this.Widen(position), select);
        }

        public void SelectRow(int row, bool select)
        {
            this.SelectRange(new Range(row, 0, row, this.grid.ColumnsCount - 1), select);
        }

        /// <summary>True when any cell of the row is selected.</summary>
        public bool IsSelectedRow(int row)
        {
            foreach (Range range in this.ranges)
            {
                if (row >= range.Top && row <= range.Bottom)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Moves the focus to the row, keeping the focused column.</summary>
        public void FocusRow(int row)
        {
            int column = this.activePosition.IsEmpty ? 0 : this.activePosition.Column;
            this.grid.FocusCell(new Position(row, column), false);
        }

        internal GridSelectionMode Mode { get; set; }

        internal bool IsSelected(Position position)
        {
            foreach (Range range in this.ranges)
            {
                if (range.Contains(position))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Focuses the position, selects only it (widened by the mode) and reports a new row.</summary>
        internal void SetFocus(Position position)
        {
            int oldRow = this.activePosition.Row;
            this.activePosition = position;
            this.ranges.Clear();
            if (!position.IsEmpty)
            {
                this.ranges.Add(this.Widen(position));
            }
            this.grid.Invalidate();
            if (!position.IsEmpty && position.Row != oldRow && this.FocusRowEntered != null)
            {
                this.FocusRowEntered(this, new RowEventArgs(position.Row));
            }
        }

        private Range Widen(Position position)
        {
            switch (this.Mode)
            {
                case GridSelectionMode.Row:
                    return new Range(position.Row, 0, position.Row, this.grid.ColumnsCount - 1);
                case GridSelectionMode.Column:
                    return new Range(0, position.Column, this.grid.RowsCount - 1, position.Column);
                default:
                    return new Range(position.Row, position.Column, position.Row, position.Column);
            }
        }

        private void SelectRange(Range range, bool select)
        {
            if (select)
            {
                if (!this.EnableMultiSelection)
                {
                    this.ranges.Clear();
                }
                this.ranges.Add(range);
            }
            else
            {
                this.ranges.RemoveAll(r => r.Top <= range.Bottom && range.Top <= r.Bottom && r.Left <= range.Right && range.Left <= r.Right);
            }
            this.grid.Invalidate();
        }

        private struct Range
        {
            public readonly int Top;
            public readonly int Left;
            public readonly int Bottom;
            public readonly int Right;

            public Range(int top, int left, int bottom, int right)
            {
                this.Top = top;
                this.Left = left;
                this.Bottom = bottom;
                this.Right = right;
            }

            public bool Contains(Position p)
            {
                return p.Row >= this.Top && p.Row <= this.Bottom && p.Column >= this.Left && p.Column <= this.Right;
            }
        }
    }
}
