// Stand-in for SourceGrid.Cells.Editors.ComboBox: edits a cell in a DevAgeComboBox holding the
// editor's standard values.
using System;
using System.Collections;
using System.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
    public class ComboBox : EditorBase
    {
        private readonly DevAge.Windows.Forms.DevAgeComboBox control = new DevAge.Windows.Forms.DevAgeComboBox();
        private object shownValue;

        public ComboBox(Type type, ICollection standardValues, bool standardValuesExclusive)
            : base(type)
        {
            if (standardValues != null)
            {
                foreach (object item in standardValues)
                {
                    this.control.Items.Add(item);
                }
            }
            this.control.DropDownStyle = standardValuesExclusive ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            this.control.Visible = false;
            this.HookControl(this.control);
        }

        public DevAge.Windows.Forms.DevAgeComboBox Control
        {
            get { return this.control; }
        }

        internal override System.Windows.Forms.Control EditControl
        {
            get { return this.control; }
        }

        internal override void ShowValue(object value)
        {
            this.shownValue = value;
            int index = value == null ? -1 : this.control.Items.IndexOf(value);
            for (int i = 0; index < 0 && value != null && i < this.control.Items.Count; i++)
            {
                if (string.Equals(Convert.ToString(this.control.Items[i]), value.ToString()))
                {
                    index = i;
                }
            }
            this.control.SelectedIndex = index;
            if (index < 0 && this.control.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                this.control.Text = value == null ? string.Empty : value.ToString();
            }
        }

        internal override void TypeChar(char c)
        {
            if (this.control.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                this.control.Text = c.ToString();
                this.control.SelectionStart = this.control.Text.Length;
            }
        }

        /// <summary>The chosen item; a drop-down list with nothing chosen keeps the cell's value.</summary>
        internal override object EditedValue
        {
            get
            {
                object value = this.control.Value;
                if (value == null && this.control.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    return this.shownValue;
                }
                return value;
            }
        }
    }
}
