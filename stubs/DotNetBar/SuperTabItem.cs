// Stands in for DotNetBar's SuperTabItem: a tab of a SuperTabControl or SuperTabStrip, with the panel it shows.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabItem : BaseItem
    {
        private Control attachedControl;

        /// <summary>The panel shown while this tab is selected.</summary>
        public Control AttachedControl
        {
            get { return attachedControl; }
            set { attachedControl = value; OnChanged(); }
        }

        public bool GlobalItem { get; set; }
    }
}
