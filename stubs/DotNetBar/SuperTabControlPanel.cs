// Stands in for DotNetBar's SuperTabControlPanel: the page of a SuperTabControl shown for its TabItem.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }
}
