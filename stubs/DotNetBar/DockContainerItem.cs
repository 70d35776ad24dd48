// Stands in for DotNetBar's DockContainerItem: a document tab of a dock window Bar, holding the control it shows.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class DockContainerItem : BaseItem
    {
        private Control control;

        public Control Control
        {
            get { return control; }
            set { control = value; OnChanged(); }
        }

        /// <summary>The bar that shows this tab, set while the item is in its Items.</summary>
        internal Bar Bar { get; set; }

        public bool Selected
        {
            get { return Bar != null && Bar.SelectedDockContainerItem == this; }
        }

        public bool Focused
        {
            get { return control != null && control.ContainsFocus; }
        }

        /// <summary>Selects the tab and moves the focus into its control.</summary>
        public void Focus()
        {
            if (Bar != null)
            {
                Bar.SelectedDockContainerItem = this;
            }
            if (control != null)
            {
                control.Focus();
            }
        }
    }
}
