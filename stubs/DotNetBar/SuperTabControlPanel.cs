// Stands in for DotNetBar's SuperTabControlPanel: the page of a SuperTabControl shown for its TabItem.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControlPanel : Panel
    {
        private SuperTabItem tabItem;

        /// <summary>Set after the tabs in designer code: the owner shows the panel if its tab is selected.</summary>
        public SuperTabItem TabItem
        {
            get { return tabItem; }
            set
            {
                tabItem = value;
                SuperTabControl owner = Parent as SuperTabControl;
                if (owner != null)
                {
                    owner.UpdatePanels();
                }
            }
        }
    }
}
