// Stands in for DotNetBar's ButtonItem: a menu entry or toolbar button (Click, Checked, sub items, shortcuts, popup menu).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonItem : BaseItem
    {
        private bool isChecked;
        private readonly List<eShortcut> shortcuts = new List<eShortcut>();
        private ContextMenuStrip popupMenu;

        public ButtonItem()
        {
        }

        public ButtonItem(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; OnChanged(); }
        }

        /// <summary>Keys that click the item; DotNetBarManager dispatches them on its form.</summary>
        public List<eShortcut> Shortcuts
        {
            get { return shortcuts; }
        }

        /// <summary>Shows the sub items as a context menu at the given screen position.</summary>
        public void Popup(Point position)
        {
            if (popupMenu == null)
            {
                popupMenu = new ContextMenuStrip();
            }
            FillItems(popupMenu.Items);
            popupMenu.Show(position);
        }

        internal override void SyncView(ToolStripItem view)
        {
            base.SyncView(view);
            ToolStripMenuItem menuItem = view as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = isChecked;
                if (shortcuts.Count > 0)
                {
                    menuItem.ShortcutKeyDisplayString = TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)shortcuts[0]);
                }
            }
            ToolStripButton button = view as ToolStripButton;
            if (button != null)
            {
                button.Checked = isChecked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupMenu != null)
            {
                DisposeViews(popupMenu.Items);
                popupMenu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
