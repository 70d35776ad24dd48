// Stand-in for SourceGrid.Cells.Editors.EditorBase: the base of the cell editors; it owns the edit
// control the grid lays over a cell and turns the edited text into the cell's value type.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
    public abstract class EditorBase
    {
        private readonly Type valueType;

        protected EditorBase(Type valueType)
        {
            this.valueType = valueType;
            this.EditableMode = EditableMode.DoubleClick | EditableMode.F2Key | EditableMode.AnyKey;
            this.EnableEdit = true;
        }

        /// <summary>The user actions that open this editor.</summary>
        public EditableMode EditableMode { get; set; }

        /// <summary>False keeps the cells read-only.</summary>
        public bool EnableEdit { get; set; }

        /// <summary>The grid that shows the edit control now (null while not editing).</summary>
        internal Grid EditingGrid { get; set; }

        internal abstract System.Windows.Forms.Control EditControl { get; }

        /// <summary>Puts the cell's value into the edit control.</summary>
        internal abstract void ShowValue(object value);

        /// <summary>Starts the edit with the key the user typed.</summary>
        internal abstract void TypeChar(char c);

        internal abstract object EditedValue { get; }

        /// <summary>The edited value in the editor's value type; false if it does not convert.</summary>
        internal bool TryGetValue(out object value)
        {
            value = this.EditedValue;
            if (value == null || this.valueType == null || this.valueType.IsInstanceOfType(value))
            {
                return true;
            }
            try
            {
                value = this.valueType == typeof(string)
                    ? value.ToString()
                    : TypeDescriptor.GetConverter(this.valueType).ConvertFrom(value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Enter applies the edit, Escape drops it, leaving the control applies it.</summary>
        internal void HookControl(System.Windows.Forms.Control control)
        {
            control.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                Grid grid = this.EditingGrid;
                if (grid == null)
                {
                    return;
                }
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    grid.EndEdit(e.KeyCode == Keys.Enter);
                }
            };
            control.Leave += delegate(object sender, EventArgs e)
            {
                Grid grid = this.EditingGrid;
                if (grid != null)
                {
                    grid.EndEdit(true);
                }
            };
        }
    }
}
