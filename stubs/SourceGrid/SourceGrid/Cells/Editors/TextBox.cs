// Stand-in for SourceGrid.Cells.Editors.TextBox: edits a cell in a text box.
using System;

namespace SourceGrid.Cells.Editors
{
    public class TextBox : EditorBase
    {
        private readonly System.Windows.Forms.TextBox control = new System.Windows.Forms.TextBox();

        public TextBox(Type type)
            : base(type)
        {
            this.control.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.control.Visible = false;
            this.HookControl(this.control);
        }

        internal override System.Windows.Forms.Control EditControl
        {
            get { return this.control; }
        }

        internal override void ShowValue(object value)
        {
            this.control.Text = value == null ? string.Empty : value.ToString();
            this.control.SelectAll();
        }

        internal override void TypeChar(char c)
        {
            this.control.Text = c.ToString();
            this.control.SelectionStart = this.control.TextLength;
        }

        internal override object EditedValue
        {
            get { return this.control.Text; }
        }
    }
}
