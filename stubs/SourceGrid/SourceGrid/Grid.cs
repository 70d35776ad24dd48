// Stand-in for SourceGrid.Grid: a control showing rows of cells under fixed header rows and columns;
// it paints, scrolls, keeps a selection and opens the cells' editors. The program subclasses it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelectionBase = SourceGrid.Selection.SelectionBase;

namespace SourceGrid
{
    /// <summary>
    /// Derives straight from Control and lays out its own two scroll bars, whereas SourceGrid's
    /// Grid derives from GridVirtual.
    /// </summary>
    public class Grid : Control
    {
        private readonly RowInfoCollection rows;
        private readonly ColumnInfoCollection columns;
        private readonly SelectionBase selection;
        private readonly System.Windows.Forms.VScrollBar vScrollBar = new System.Windows.Forms.VScrollBar();
        private readonly HScrollBar hScrollBar = new HScrollBar();
        private BorderStyle borderStyle = BorderStyle.None;
        private GridSelectionMode selectionMode = GridSelectionMode.Cell;
        private int defaultHeight = 20;
        private int fixedRows;
        private int fixedColumns;
        private string toolTipText = string.Empty;
        private ToolTip toolTip;
        private Position mouseDownPosition = Position.Empty;

        // Layout, rebuilt after rows, columns or the size change. The vertical scroll bar counts
        // visible non-fixed rows (scrollRows), the horizontal one pixels of the non-fixed columns.
        private bool layoutDirty = true;
        private Rectangle cellArea;
        private readonly List<int> scrollRows = new List<int>();
        private int fixedHeight;
        private int fixedWidth;
        private int maxFirstRow;
        private int maxHOffset;

        // The cell being edited.
        private Cells.Editors.EditorBase editor;
        private Cells.Cell editCell;
        private Position editPosition = Position.Empty;
        private bool endingEdit;

        public Grid()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            this.rows = new RowInfoCollection(this);
            this.columns = new ColumnInfoCollection(this);
            this.selection = new SelectionBase(this);
            this.BackColor = SystemColors.Window;
            this.TabStop = true;
            foreach (ScrollBar bar in new ScrollBar[] { this.vScrollBar, this.hScrollBar })
            {
                bar.Visible = false;
                bar.TabStop = false;
                bar.ValueChanged += this.ScrollBar_ValueChanged;
                this.Controls.Add(bar);
            }
        }

        /// <summary>Raised when the vertical scroll position changes.</summary>
        public event ScrollPositionChangedEventHandler VScrollPositionChanged;

        /// <summary>The cell at the position, null where none was put.</summary>
        public Cells.Cell this[int row, int column]
        {
            get
            {
                this.CheckColumn(column);
                return this.rows[row].GetCell(column);
            }
            set
            {
                RowInfo rowInfo = this.rows[row];
                this.CheckColumn(column);
                Cells.Cell old = rowInfo.GetCell(column);
                if (old != null)
                {
                    old.Grid = null;
                    old.Row = null;
                    old.Column = null;
                }
                rowInfo.SetCell(column, value);
                if (value != null)
                {
                    value.Grid = this;
                    value.Row = rowInfo;
                    value.Column = this.columns[column];
                }
                this.Invalidate();
            }
        }

        public Cells.Cell this[Position position]
        {
            get { return this[position.Row, position.Column]; }
        }

        public RowInfoCollection Rows
        {
            get { return this.rows; }
        }

        public ColumnInfoCollection Columns
        {
            get { return this.columns; }
        }

        public int RowsCount
        {
            get { return this.rows.Count; }
            set { this.rows.SetCount(value); }
        }

        public int ColumnsCount
        {
            get { return this.columns.Count; }
            set { this.columns.SetCount(value); }
        }

        /// <summary>Height of the rows Rows.Insert adds.</summary>
        public int DefaultHeight
        {
            get { return this.defaultHeight; }
            set { this.defaultHeight = value < 0 ? 0 : value; }
        }

        /// <summary>Rows at the top that stay in place while the grid scrolls.</summary>
        public int FixedRows
        {
            get { return this.fixedRows; }
            set
            {
                this.fixedRows = value < 0 ? 0 : value;
                this.InvalidateLayout();
            }
        }

        /// <summary>Columns at the left that stay in place while the grid scrolls.</summary>
        public int FixedColumns
        {
            get { return this.fixedColumns; }
            set
            {
                this.fixedColumns = value < 0 ? 0 : value;
                this.InvalidateLayout();
            }
        }

        public SelectionBase Selection
        {
            get { return this.selection; }
        }

        /// <summary>Whether focusing a cell selects the cell, its row or its column.</summary>
        public GridSelectionMode SelectionMode
        {
            get { return this.selectionMode; }
            set
            {
                this.selectionMode = value;
                this.selection.Mode = value;
            }
        }

        /// <summary>A storage hint in SourceGrid; the stand-in keeps it as a setting.</summary>
        public CellOptimizeMode OptimizeMode { get; set; }

        /// <summary>Sorting by header click; every caller turns it off, the stand-in does not sort.</summary>
        public bool EnableSort { get; set; }

        public string ToolTipText
        {
            get { return this.toolTipText; }
            set
            {
                this.toolTipText = value ?? string.Empty;
                if (this.toolTip == null && this.toolTipText.Length > 0)
                {
                    this.toolTip = new ToolTip();
                }
                if (this.toolTip != null)
                {
                    this.toolTip.SetToolTip(this, this.toolTipText);
                }
            }
        }

        public BorderStyle BorderStyle
        {
            get { return this.borderStyle; }
            set
            {
                this.borderStyle = value;
                this.InvalidateLayout();
            }
        }

        /// <summary>The vertical scroll bar; its Value is the first scrolled row shown (hidden rows not counted).</summary>
        public System.Windows.Forms.VScrollBar VScrollBar
        {
            get
            {
                this.EnsureLayout();
                return this.vScrollBar;
            }
        }

        /// <summary>The cell under the last mouse press, or row and column -1.</summary>
        public Position MouseDownPosition
        {
            get { return this.mouseDownPosition; }
        }

        internal void InvalidateLayout()
        {
            this.layoutDirty = true;
            this.Invalidate();
        }

        #region Focus and editing

        /// <summary>Moves the focus to the cell; a user's move also opens an editor that opens on focus.</summary>
        internal void FocusCell(Position position, bool byUser)
        {
            if (position.Row < 0 || position.Row >= this.rows.Count || position.Column < 0 || position.Column >= this.columns.Count)
            {
                return;
            }
            if (this.editor != null && !this.editPosition.SameAs(position))
            {
                this.EndEdit(true);
            }
            this.EnsureVisible(position);
            this.selection.SetFocus(position);
            if (byUser)
            {
                this.BeginEdit(position, EditableMode.Focus, null);
            }
        }

        /// <summary>Opens the cell's editor if it allows the given action. True when the cell is being edited.</summary>
        private bool BeginEdit(Position position, EditableMode action, char? typed)
        {
            Cells.Cell cell = this[position];
            if (cell == null || cell.Editor == null || !cell.Editor.EnableEdit || (cell.Editor.EditableMode & action) == 0)
            {
                return false;
            }
            if (this.editor != null)
            {
                if (this.editPosition.SameAs(position))
                {
                    return true;
                }
                this.EndEdit(true);
            }
            CellContext context = new CellContext(this, position, cell);
            CancelEventArgs cancel = new CancelEventArgs();
            foreach (Cells.Controllers.ControllerBase controller in cell.GetControllers())
            {
                controller.OnEditStarting(context, cancel);
            }
            if (cancel.Cancel)
            {
                return false;
            }
            Cells.Editors.EditorBase cellEditor = cell.Editor;
            if (cellEditor.EditingGrid != null)
            {
                cellEditor.EditingGrid.EndEdit(true);
            }
            this.EnsureVisible(position);
            Rectangle rect = Rectangle.Intersect(this.GetCellRectangle(position), this.cellArea);
            Control control = cellEditor.EditControl;
            cellEditor.ShowValue(cell.Value);
            if (typed.HasValue)
            {
                cellEditor.TypeChar(typed.Value);
            }
            control.Font = (cell.View ?? cell.DefaultView).Font ?? this.Font;
            if (control.Parent != this)
            {
                this.Controls.Add(control);
            }
            control.Bounds = Rectangle.Inflate(rect, -1, 0);
            control.Top = rect.Y + Math.Max(0, (rect.Height - control.Height) / 2);
            this.editor = cellEditor;
            this.editCell = cell;
            this.editPosition = position;
            cellEditor.EditingGrid = this;
            control.Visible = true;
            control.BringToFront();
            control.Focus();
            foreach (Cells.Controllers.ControllerBase controller in cell.GetControllers())
            {
                controller.OnEditStarted(context, EventArgs.Empty);
            }
            return true;
        }

        /// <summary>Closes the editor; with apply a changed value goes into the cell between OnValueChanging and OnValueChanged.</summary>
        internal void EndEdit(bool apply)
        {
            if (this.editor == null || this.endingEdit)
            {
                return;
            }
            this.endingEdit = true;
            try
            {
                Cells.Editors.EditorBase cellEditor = this.editor;
                Cells.Cell cell = this.editCell;
                CellContext context = new CellContext(this, this.editPosition, cell);
                object value;
                if (apply && cellEditor.TryGetValue(out value) && !object.Equals(value, cell.Value))
                {
                    Cells.Controllers.ControllerBase[] controllers = cell.GetControllers();
                    foreach (Cells.Controllers.ControllerBase controller in controllers)
                    {
                        controller.OnValueChanging(context, new ValueChangeEventArgs());
                    }
                    cell.Value = value;
                    foreach (Cells.Controllers.ControllerBase controller in controllers)
                    {
                        controller.OnValueChanged(context, EventArgs.Empty);
                    }
                }
                this.editor = null;
                this.editCell = null;
                this.editPosition = Position.Empty;
                cellEditor.EditingGrid = null;
                Control control = cellEditor.EditControl;
                bool hadFocus = control.ContainsFocus;
                control.Visible = false;
                if (hadFocus)
                {
                    this.Focus();
                }
                foreach (Cells.Controllers.ControllerBase controller in cell.GetControllers())
                {
                    controller.OnEditEnded(context, EventArgs.Empty);
                }
            }
            finally
            {
                this.endingEdit = false;
            }
            this.Invalidate();
        }

        private void RaiseClick(Position position, MouseEventArgs e, bool doubleClick)
        {
            Cells.Cell cell = this[position];
            if (cell == null)
            {
                return;
            }
            CellContext context = new CellContext(this, position, cell);
            foreach (Cells.Controllers.ControllerBase controller in cell.GetControllers())
            {
                if (doubleClick)
                {
                    controller.OnDoubleClick(context, e);
                }
                else
                {
                    controller.OnClick(context, e);
                }
            }
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.EndEdit(true);
            if (!this.Focused && this.CanFocus)
            {
                this.Focus();
            }
            this.mouseDownPosition = this.HitTest(e.Location);
            base.OnMouseDown(e);
            this.FocusCell(this.mouseDownPosition, true);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Position position = this.HitTest(e.Location);
            if (position.IsEmpty || !position.SameAs(this.mouseDownPosition))
            {
                return;
            }
            this.RaiseClick(position, e, false);
            if (e.Button == MouseButtons.Left)
            {
                this.BeginEdit(position, EditableMode.SingleClick, null);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Position position = this.HitTest(e.Location);
            if (position.IsEmpty)
            {
                return;
            }
            this.RaiseClick(position, e, true);
            if (e.Button == MouseButtons.Left)
            {
                this.BeginEdit(position, EditableMode.DoubleClick, null);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.EnsureLayout();
            if (this.vScrollBar.Visible)
            {
                int value = this.FirstRow - Math.Sign(e.Delta) * 3;
                this.vScrollBar.Value = Math.Max(0, Math.Min(this.maxFirstRow, value));
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Only the arrow, page and F2 keys move or edit here, and Tab is left to the base control.
        /// This differs from SourceGrid, whose grid by default moves the focus to the next cell on
        /// Tab.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || this.rows.Count == 0 || this.columns.Count == 0)
            {
                return;
            }
            Position active = this.selection.ActivePosition;
            if (e.KeyCode == Keys.F2)
            {
                e.Handled = !active.IsEmpty && this.BeginEdit(active, EditableMode.F2Key, null);
                return;
            }
            int row = active.Row;
            int column = active.Column;
            if (active.IsEmpty)
            {
                row = this.StepRow(Math.Min(this.fixedRows, this.rows.Count) - 1, 1);
                column = 0;
            }
            else
            {
                int page = Math.Max(1, (this.cellArea.Height - this.fixedHeight) / Math.Max(1, this.defaultHeight) - 1);
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        row = this.StepRow(row, -1);
                        break;
                    case Keys.Down:
                        row = this.StepRow(row, 1);
                        break;
                    case Keys.PageUp:
                        for (int i = 0; i < page; i++)
                        {
                            row = this.StepRow(row, -1);
                        }
                        break;
                    case Keys.PageDown:
                        for (int i = 0; i < page; i++)
                        {
                            row = this.StepRow(row, 1);
                        }
                        break;
                    case Keys.Left:
                        column = column > 0 ? column - 1 : column;
                        break;
                    case Keys.Right:
                        Cells.Cell cell = this[row, column];
                        int next = column + (cell == null ? 1 : cell.ColumnSpan);
                        column = next < this.columns.Count ? next : column;
                        break;
                    default:
                        return;
                }
            }
            e.Handled = true;
            if (row >= 0)
            {
                this.FocusCell(new Position(row, this.SpanStart(row, column)), true);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            Position active = this.selection.ActivePosition;
            if (!e.Handled && this.editor == null && !active.IsEmpty && !char.IsControl(e.KeyChar))
            {
                e.Handled = this.BeginEdit(active, EditableMode.AnyKey, e.KeyChar);
            }
        }

        private int StepRow(int row, int step)
        {
            for (int r = row + step; r >= 0 && r < this.rows.Count; r += step)
            {
                if (this.rows[r].Visible)
                {
                    return r;
                }
            }
            return row;
        }

        #endregion

        #region Layout and scrolling

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.InvalidateLayout();
        }

        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.EndEdit(true);
            this.Invalidate();
            if (sender == this.vScrollBar && this.VScrollPositionChanged != null)
            {
                this.VScrollPositionChanged(this, new ScrollPositionChangedEventArgs());
            }
        }

        private int FirstRow
        {
            get { return this.vScrollBar.Visible ? Math.Min(this.vScrollBar.Value, this.maxFirstRow) : 0; }
        }

        private int HOffset
        {
            get { return this.hScrollBar.Visible ? Math.Min(this.hScrollBar.Value, this.maxHOffset) : 0; }
        }

        private void EnsureLayout()
        {
            if (!this.layoutDirty)
            {
                return;
            }
            this.layoutDirty = false;

            this.scrollRows.Clear();
            this.fixedHeight = 0;
            int scrollHeight = 0;
            for (int r = 0; r < this.rows.Count; r++)
            {
                RowInfo rowInfo = this.rows[r];
                if (!rowInfo.Visible)
                {
                    continue;
                }
                if (r < this.fixedRows)
                {
                    this.fixedHeight += rowInfo.Height;
                }
                else
                {
                    this.scrollRows.Add(r);
                    scrollHeight += rowInfo.Height;
                }
            }
            this.fixedWidth = 0;
            int scrollWidth = 0;
            for (int c = 0; c < this.columns.Count; c++)
            {
                if (c < this.fixedColumns)
                {
                    this.fixedWidth += this.columns[c].Width;
                }
                else
                {
                    scrollWidth += this.columns[c].Width;
                }
            }

            int border = this.borderStyle == BorderStyle.FixedSingle ? 1 : this.borderStyle == BorderStyle.Fixed3D ? 2 : 0;
            Rectangle inner = Rectangle.FromLTRB(border, border,
                Math.Max(border, this.ClientSize.Width - border), Math.Max(border, this.ClientSize.Height - border));
            int barWidth = SystemInformation.VerticalScrollBarWidth;
            int barHeight = SystemInformation.HorizontalScrollBarHeight;
            bool needV = false;
            bool needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                needV = this.fixedHeight + scrollHeight > inner.Height - (needH ? barHeight : 0);
                needH = this.fixedWidth + scrollWidth > inner.Width - (needV ? barWidth : 0);
            }
            this.cellArea = new Rectangle(inner.X, inner.Y,
                Math.Max(0, inner.Width - (needV ? barWidth : 0)), Math.Max(0, inner.Height - (needH ? barHeight : 0)));

            // The last first row that still shows the bottom row whole.
            int viewHeight = this.cellArea.Height - this.fixedHeight;
            int fit = 0;
            this.maxFirstRow = this.scrollRows.Count;
            while (this.maxFirstRow > 0 && fit + this.rows[this.scrollRows[this.maxFirstRow - 1]].Height <= viewHeight)
            {
                this.maxFirstRow--;
                fit += this.rows[this.scrollRows[this.maxFirstRow]].Height;
            }
            this.maxFirstRow = Math.Min(this.maxFirstRow, Math.Max(0, this.scrollRows.Count - 1));
            int viewWidth = Math.Max(0, this.cellArea.Width - this.fixedWidth);
            this.maxHOffset = Math.Max(0, scrollWidth - viewWidth);

            if (needV)
            {
                this.vScrollBar.Bounds = new Rectangle(this.cellArea.Right, inner.Y, barWidth, this.cellArea.Height);
                this.vScrollBar.Minimum = 0;
                this.vScrollBar.SmallChange = 1;
                this.vScrollBar.Maximum = Math.Max(0, this.scrollRows.Count - 1);
                this.vScrollBar.LargeChange = Math.Max(1, this.scrollRows.Count - this.maxFirstRow);
            }
            else if (this.vScrollBar.Value != 0)
            {
                this.vScrollBar.Value = 0;
            }
            this.vScrollBar.Visible = needV;

            if (needH)
            {
                this.hScrollBar.Bounds = new Rectangle(inner.X, this.cellArea.Bottom, this.cellArea.Width, barHeight);
                this.hScrollBar.Minimum = 0;
                this.hScrollBar.SmallChange = 20;
                this.hScrollBar.Maximum = Math.Max(0, scrollWidth - 1);
                this.hScrollBar.LargeChange = Math.Max(1, viewWidth);
            }
            else if (this.hScrollBar.Value != 0)
            {
                this.hScrollBar.Value = 0;
            }
            this.hScrollBar.Visible = needH;
        }

        /// <summary>Scrolls so that the cell is shown.</summary>
        private void EnsureVisible(Position position)
        {
            this.EnsureLayout();
            if (position.Row >= this.fixedRows && this.vScrollBar.Visible)
            {
                int k = this.scrollRows.BinarySearch(position.Row);
                if (k >= 0)
                {
                    int first = this.FirstRow;
                    if (k < first)
                    {
                        first = k;
                    }
                    else
                    {
                        int bottom = 0;
                        for (int i = first; i <= k; i++)
                        {
                            bottom += this.rows[this.scrollRows[i]].Height;
                        }
                        while (first < k && bottom > this.cellArea.Height - this.fixedHeight)
                        {
                            bottom -= this.rows[this.scrollRows[first]].Height;
                            first++;
                        }
                    }
                    first = Math.Min(first, this.maxFirstRow);
                    if (first != this.vScrollBar.Value)
                    {
                        this.vScrollBar.Value = first;
                    }
                }
            }
            if (position.Column >= this.fixedColumns && this.hScrollBar.Visible)
            {
                int left = 0;
                for (int c = this.fixedColumns; c < position.Column; c++)
                {
                    left += this.columns[c].Width;
                }
                int right = left + this.SpanWidth(position.Column, this[position]);
                int viewWidth = this.cellArea.Width - this.fixedWidth;
                int offset = this.HOffset;
                if (left < offset)
                {
                    offset = left;
                }
                else if (right > offset + viewWidth)
                {
                    offset = Math.Min(left, right - viewWidth);
                }
                offset = Math.Max(0, Math.Min(offset, this.maxHOffset));
                if (offset != this.hScrollBar.Value)
                {
                    this.hScrollBar.Value = offset;
                }
            }
        }

        /// <summary>Left edge of each column in client coordinates, after scrolling.</summary>
        private int[] ColumnLefts()
        {
            int[] lefts = new int[this.columns.Count];
            int x = this.cellArea.X;
            for (int c = 0; c < lefts.Length; c++)
            {
                if (c == this.fixedColumns)
                {
                    x = this.cellArea.X + this.fixedWidth - this.HOffset;
                }
                lefts[c] = x;
                x += this.columns[c].Width;
            }
            return lefts;
        }

        /// <summary>Top edge of the row in client coordinates; int.MinValue for a hidden row.</summary>
        private int RowTop(int row)
        {
            if (!this.rows[row].Visible)
            {
                return int.MinValue;
            }
            int y = this.cellArea.Y;
            if (row < this.fixedRows)
            {
                for (int r = 0; r < row; r++)
                {
                    y += this.rows[r].Visible ? this.rows[r].Height : 0;
                }
                return y;
            }
            y += this.fixedHeight;
            int k = this.scrollRows.BinarySearch(row);
            int first = this.FirstRow;
            for (int i = first; i < k; i++)
            {
                y += this.rows[this.scrollRows[i]].Height;
            }
            for (int i = k; i < first; i++)
            {
                y -= this.rows[this.scrollRows[i]].Height;
            }
            return y;
        }

        private int SpanWidth(int column, Cells.Cell cell)
        {
            int end = Math.Min(this.columns.Count, column + (cell == null ? 1 : cell.ColumnSpan));
            int width = 0;
            for (int c = column; c < end; c++)
            {
                width += this.columns[c].Width;
            }
            return width;
        }

        private Rectangle GetCellRectangle(Position position)
        {
            this.EnsureLayout();
            return new Rectangle(this.ColumnLefts()[position.Column], this.RowTop(position.Row),
                this.SpanWidth(position.Column, this[position]), this.rows[position.Row].Height);
        }

        /// <summary>The column of the cell covering the column (a cell to its left may span over it).</summary>
        private int SpanStart(int row, int column)
        {
            RowInfo rowInfo = this.rows[row];
            int c = 0;
            while (c < column)
            {
                Cells.Cell cell = rowInfo.GetCell(c);
                int span = cell == null ? 1 : cell.ColumnSpan;
                if (column < c + span)
                {
                    return c;
                }
                c += span;
            }
            return column;
        }

        private Position HitTest(Point point)
        {
            this.EnsureLayout();
            if (!this.cellArea.Contains(point))
            {
                return Position.Empty;
            }
            int row = -1;
            int y = this.cellArea.Y;
            for (int r = 0; r < Math.Min(this.fixedRows, this.rows.Count) && row < 0; r++)
            {
                if (this.rows[r].Visible)
                {
                    if (point.Y < y + this.rows[r].Height)
                    {
                        row = r;
                    }
                    y += this.rows[r].Height;
                }
            }
            y = this.cellArea.Y + this.fixedHeight;
            for (int k = this.FirstRow; row < 0 && k < this.scrollRows.Count && y <= point.Y; k++)
            {
                int height = this.rows[this.scrollRows[k]].Height;
                if (point.Y < y + height)
                {
                    row = this.scrollRows[k];
                }
                y += height;
            }
            int column = -1;
            int[] lefts = this.ColumnLefts();
            for (int c = 0; c < lefts.Length && column < 0; c++)
            {
                bool inBand = c < this.fixedColumns || point.X >= this.cellArea.X + this.fixedWidth;
                if (inBand && point.X >= lefts[c] && point.X < lefts[c] + this.columns[c].Width)
                {
                    column = c;
                }
            }
            if (row < 0 || column < 0)
            {
                return Position.Empty;
            }
            return new Position(row, this.SpanStart(row, column));
        }

        private void CheckColumn(int column)
        {
            if (column < 0 || column >= this.columns.Count)
            {
                throw new ArgumentOutOfRangeException("column");
            }
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            this.EnsureLayout();
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            int[] lefts = this.ColumnLefts();
            Rectangle fixedRowBand = new Rectangle(this.cellArea.X, this.cellArea.Y, this.cellArea.Width, Math.Min(this.fixedHeight, this.cellArea.Height));
            Rectangle scrollRowBand = Rectangle.FromLTRB(this.cellArea.X, Math.Min(this.cellArea.Bottom, this.cellArea.Y + this.fixedHeight), this.cellArea.Right, this.cellArea.Bottom);
            int y = this.cellArea.Y;
            for (int r = 0; r < Math.Min(this.fixedRows, this.rows.Count); r++)
            {
                if (this.rows[r].Visible)
                {
                    this.PaintRow(g, r, y, fixedRowBand, lefts);
                    y += this.rows[r].Height;
                }
            }
            y = scrollRowBand.Y;
            for (int k = this.FirstRow; k < this.scrollRows.Count && y < this.cellArea.Bottom; k++)
            {
                int r = this.scrollRows[k];
                this.PaintRow(g, r, y, scrollRowBand, lefts);
                y += this.rows[r].Height;
            }
            g.ResetClip();
            if (this.vScrollBar.Visible && this.hScrollBar.Visible)
            {
                using (SolidBrush brush = new SolidBrush(SystemColors.Control))
                {
                    g.FillRectangle(brush, this.cellArea.Right, this.cellArea.Bottom, this.vScrollBar.Width, this.hScrollBar.Height);
                }
            }
            if (this.borderStyle == BorderStyle.FixedSingle)
            {
                ControlPaint.DrawBorder(g, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
            else if (this.borderStyle == BorderStyle.Fixed3D)
            {
                ControlPaint.DrawBorder3D(g, this.ClientRectangle, Border3DStyle.Sunken);
            }
            base.OnPaint(e);
        }

        private void PaintRow(Graphics g, int row, int top, Rectangle rowBand, int[] lefts)
        {
            RowInfo rowInfo = this.rows[row];
            Rectangle fixedColumnBand = new Rectangle(this.cellArea.X, this.cellArea.Y, Math.Min(this.fixedWidth, this.cellArea.Width), this.cellArea.Height);
            Rectangle scrollColumnBand = Rectangle.FromLTRB(Math.Min(this.cellArea.Right, this.cellArea.X + this.fixedWidth), this.cellArea.Y, this.cellArea.Right, this.cellArea.Bottom);
            int c = 0;
            while (c < lefts.Length)
            {
                Cells.Cell cell = rowInfo.GetCell(c);
                if (cell != null)
                {
                    Rectangle rect = new Rectangle(lefts[c], top, this.SpanWidth(c, cell), rowInfo.Height);
                    Rectangle clip = Rectangle.Intersect(rect, Rectangle.Intersect(rowBand, c < this.fixedColumns ? fixedColumnBand : scrollColumnBand));
                    if (clip.Width > 0 && clip.Height > 0)
                    {
                        g.SetClip(clip);
                        this.PaintCell(g, rect, new Position(row, c), cell);
                    }
                }
                c += cell == null ? 1 : cell.ColumnSpan;
            }
        }

        private void PaintCell(Graphics g, Rectangle rect, Position position, Cells.Cell cell)
        {
            Cells.Views.Cell view = cell.View ?? cell.DefaultView;
            view.DrawBackground(g, rect, this.BackColor);
            bool focused = this.selection.ActivePosition.SameAs(position);
            if (focused || this.selection.IsSelected(position))
            {
                using (SolidBrush brush = new SolidBrush(focused ? this.selection.FocusBackColor : this.selection.BackColor))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            view.DrawBorder(g, rect);
            view.DrawContent(g, rect, cell.DisplayImage, cell.DisplayText, this.Font, this.ForeColor);
            DevAge.Drawing.RectangleBorder border = this.selection.Border;
            if (focused && border.Width > 0)
            {
                using (Pen pen = new Pen(border.Color, border.Width))
                {
                    pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.toolTip != null)
            {
                this.toolTip.Dispose();
                this.toolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}
