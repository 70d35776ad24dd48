// Stand-in for DevAge.Windows.Forms.DevAgeComboBox: the combo box a grid ComboBox editor shows.
namespace DevAge.Windows.Forms
{
    public class DevAgeComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>The chosen item, else the typed text (not in a drop-down list), else null.</summary>
        public object Value
        {
            get
            {
                if (this.SelectedIndex >= 0)
                {
                    return this.SelectedItem;
                }
                if (this.DropDownStyle != System.Windows.Forms.ComboBoxStyle.DropDownList && this.Text.Length > 0)
                {
                    return this.Text;
                }
                return null;
            }
        }
    }
}
