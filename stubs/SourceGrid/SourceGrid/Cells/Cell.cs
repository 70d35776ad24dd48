// Stand-in for SourceGrid.Cells.Cell: a grid cell with a value, view, editor and controllers;
// the base of the column header and image cells.
using System.Collections.Generic;

namespace SourceGrid.Cells
{
    public class Cell : ICellVirtual
    {
        private readonly List<Controllers.ControllerBase> controllers = new List<Controllers.ControllerBase>();
        private object value;
        private Views.Cell view;
        private int columnSpan = 1;
        private System.Drawing.Image image;

        public Cell()
        {
        }

        public Cell(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                this.Repaint();
            }
        }

        public Views.Cell View
        {
            get { return this.view; }
            set
            {
                this.view = value;
                this.Repaint();
            }
        }

        public Editors.EditorBase Editor { get; set; }

        /// <summary>How many columns the cell covers, from its own to the right.</summary>
        public int ColumnSpan
        {
            get { return this.columnSpan; }
            set
            {
                this.columnSpan = value < 1 ? 1 : value;
                this.Repaint();
            }
        }

        public object Tag { get; set; }

        /// <summary>An image drawn beside the cell's text.</summary>
        public System.Drawing.Image Image
        {
            get { return this.image; }
            set
            {
                this.image = value;
                this.Repaint();
            }
        }

        /// <summary>The row the cell was put in (null while it is in no grid).</summary>
        public RowInfo Row { get; internal set; }

        /// <summary>The column the cell was put in (null while it is in no grid).</summary>
        public ColumnInfo Column { get; internal set; }

        public void AddController(Controllers.ControllerBase controller)
        {
            if (controller != null && !this.controllers.Contains(controller))
            {
                this.controllers.Add(controller);
            }
        }

        internal Grid Grid { get; set; }

        internal Controllers.ControllerBase[] GetControllers()
        {
            return this.controllers.ToArray();
        }

        internal virtual Views.Cell DefaultView
        {
            get { return Views.Cell.Default; }
        }

        internal virtual System.Drawing.Image DisplayImage
        {
            get { return this.image; }
        }

        internal virtual string DisplayText
        {
            get { return this.value == null ? string.Empty : this.value.ToString(); }
        }

        private void Repaint()
        {
            if (this.Grid != null)
            {
                this.Grid.Invalidate();
            }
        }
    }
}
