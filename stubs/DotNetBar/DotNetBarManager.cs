// Stands in for DotNetBar's DotNetBarManager: it knows the form's dock sites and dispatches the shortcut keys
// of their items (ButtonItem.Shortcuts) when pressed anywhere on the form.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class DotNetBarManager : Component
    {
        private readonly List<eShortcut> autoDispatchShortcuts = new List<eShortcut>();
        private Form parentForm;

        public DotNetBarManager(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public List<eShortcut> AutoDispatchShortcuts
        {
            get { return autoDispatchShortcuts; }
        }

        public DockSite TopDockSite { get; set; }

        public DockSite BottomDockSite { get; set; }

        public DockSite LeftDockSite { get; set; }

        public DockSite RightDockSite { get; set; }

        public DockSite FillDockSite { get; set; }

        public DockSite ToolbarTopDockSite { get; set; }

        public DockSite ToolbarBottomDockSite { get; set; }

        public DockSite ToolbarLeftDockSite { get; set; }

        public DockSite ToolbarRightDockSite { get; set; }

        public bool EnableFullSizeDock { get; set; }

        public bool ShowCustomizeContextMenu { get; set; }

        public string LicenseKey { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public Form ParentForm
        {
            get { return parentForm; }
            set
            {
                if (parentForm != null)
                {
                    parentForm.KeyDown -= ParentForm_KeyDown;
                }
                parentForm = value;
                if (parentForm != null)
                {
                    parentForm.KeyPreview = true;
                    parentForm.KeyDown += ParentForm_KeyDown;
                }
            }
        }

        private void ParentForm_KeyDown(object sender, KeyEventArgs e)
        {
            DockSite[] sites = { ToolbarTopDockSite, ToolbarBottomDockSite, ToolbarLeftDockSite, ToolbarRightDockSite,
                TopDockSite, BottomDockSite, LeftDockSite, RightDockSite, FillDockSite };
            foreach (DockSite site in sites)
            {
                if (site == null)
                {
                    continue;
                }
                foreach (Control control in site.Controls)
                {
                    Bar bar = control as Bar;
                    ButtonItem item = bar == null ? null : FindShortcut(bar.Items, (eShortcut)e.KeyData);
                    if (item != null)
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        item.PerformClick();
                        return;
                    }
                }
            }
        }

        private static ButtonItem FindShortcut(SubItemsCollection items, eShortcut shortcut)
        {
            foreach (BaseItem item in items)
            {
                ButtonItem button = item as ButtonItem;
                if (button != null && button.Enabled && button.Visible && button.Shortcuts.Contains(shortcut))
                {
                    return button;
                }
                if (item.HasSubItems)
                {
                    ButtonItem found = FindShortcut(item.SubItems, shortcut);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
