// Stands in for DotNetBar's PanelDockContainer: the panel a DockContainerItem shows in a dock window Bar.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class PanelDockContainer : Panel
    {
        private readonly ElementStyle style = new ElementStyle();

        public ElementStyle Style
        {
            get { return style; }
        }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }
}
