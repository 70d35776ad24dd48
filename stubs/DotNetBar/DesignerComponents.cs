// Stands in for DotNetBar's designer-only components: StyleManager, the document dock layout records
// (DocumentBaseContainer, DocumentDockContainer, DocumentBarContainer) and SuperTooltip/SuperTooltipInfo,
// which shows its body text through a standard ToolTip.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public eStyle ManagerStyle { get; set; }
    }

    public class DocumentBaseContainer
    {
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
        }
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
        }
    }

    public class SuperTooltipInfo
    {
        public string BodyText { get; set; }
    }

    public class SuperTooltip : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public string LicenseKey { get; set; }

        public Size MinimumTooltipSize { get; set; }

        public Font DefaultFont { get; set; }

        public bool PositionBelowControl { get; set; }

        public void SetSuperTooltip(Control control, SuperTooltipInfo info)
        {
            toolTip.SetToolTip(control, info == null ? null : info.BodyText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
