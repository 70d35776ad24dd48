// Stands in for DotNetBar's BaseItem: the common base of the items shown in bars, menus and tab strips.
// An item may be shown in several places at once (a bar, a drop-down, a popup menu); each shown copy is a
// ToolStripItem "view" that follows the item's state and hands its clicks back to the item.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        private string text = "";
        private bool enabled = true;
        private bool visible = true;
        private Image image;
        private string tooltip;
        private eItemAlignment itemAlignment;
        private SubItemsCollection subItems;
        private bool dropDownsStale;
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();

        public event EventHandler Click;

        /// <summary>The shown state (text, visibility, image, sub items, ...) changed.</summary>
        internal event EventHandler Changed;

        public string Name { get; set; }

        public object Tag { get; set; }

        /// <summary>Starts a new group: a separator is shown before the item.</summary>
        public bool BeginGroup { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; OnChanged(); }
        }

        public eItemAlignment ItemAlignment
        {
            get { return itemAlignment; }
            set { itemAlignment = value; OnChanged(); }
        }

        public SubItemsCollection SubItems
        {
            get
            {
                if (subItems == null)
                {
                    subItems = new SubItemsCollection();
                    subItems.ListChanged += SubItems_ListChanged;
                }
                return subItems;
            }
        }

        internal bool HasSubItems
        {
            get { return subItems != null && subItems.Count > 0; }
        }

        /// <summary>Raises Click as a user click would; a disabled item does nothing.</summary>
        internal void PerformClick()
        {
            if (enabled)
            {
                OnClick(EventArgs.Empty);
            }
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }

        protected void OnChanged()
        {
            foreach (ToolStripItem view in views)
            {
                SyncView(view);
            }
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>Creates a view of this item; inMenu gives a menu entry, otherwise a toolbar button.</summary>
        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = NewView(inMenu);
            view.Tag = this;
            views.Add(view);
            view.Click += View_Click;
            ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
            if (dropDown != null)
            {
                dropDown.DropDownOpening += View_DropDownOpening;
                if (HasSubItems)
                {
                    FillItems(dropDown.DropDownItems);
                }
            }
            SyncView(view);
            return view;
        }

        /// <summary>Creates the separator shown before this item when it begins a group.</summary>
        internal ToolStripItem CreateSeparator()
        {
            ToolStripSeparator separator = new ToolStripSeparator();
            separator.Tag = this;
            views.Add(separator);
            separator.Available = visible;
            return separator;
        }

        internal virtual ToolStripItem NewView(bool inMenu)
        {
            if (inMenu)
            {
                return new ToolStripMenuItem();
            }
            if (HasSubItems)
            {
                return new ToolStripDropDownButton();
            }
            return new ToolStripButton();
        }

        internal virtual void SyncView(ToolStripItem view)
        {
            view.Available = visible;
            if (view is ToolStripSeparator)
            {
                return;
            }
            view.Text = text;
            view.Enabled = enabled;
            view.Image = image;
            view.ToolTipText = tooltip;
            view.Alignment = itemAlignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (view is ToolStripButton || view is ToolStripDropDownButton)
            {
                view.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            }
        }

        /// <summary>Replaces the given list with views of the sub items, separators before group starts.</summary>
        internal void FillItems(ToolStripItemCollection target)
        {
            DisposeViews(target);
            if (subItems == null)
            {
                return;
            }
            foreach (BaseItem item in subItems)
            {
                if (item.BeginGroup && target.Count > 0)
                {
                    target.Add(item.CreateSeparator());
                }
                target.Add(item.CreateView(true));
            }
        }

        internal static void DisposeViews(ToolStripItemCollection items)
        {
            ToolStripItem[] old = new ToolStripItem[items.Count];
            items.CopyTo(old, 0);
            items.Clear();
            foreach (ToolStripItem view in old)
            {
                DisposeView(view);
            }
        }

        private static void DisposeView(ToolStripItem view)
        {
            ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
            if (dropDown != null && dropDown.HasDropDownItems)
            {
                DisposeViews(dropDown.DropDownItems);
            }
            BaseItem item = view.Tag as BaseItem;
            if (item != null)
            {
                item.views.Remove(view);
            }
            view.Dispose();
        }

        private void View_Click(object sender, EventArgs e)
        {
            PerformClick();
        }

        private void View_DropDownOpening(object sender, EventArgs e)
        {
            if (dropDownsStale)
            {
                dropDownsStale = false;
                FillItems(((ToolStripDropDownItem)sender).DropDownItems);
            }
        }

        private void SubItems_ListChanged(object sender, EventArgs e)
        {
            foreach (ToolStripItem view in views.ToArray())
            {
                ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
                if (dropDown == null)
                {
                    continue;
                }
                // A drop-down that is open (its item is being clicked) is refilled when it opens next.
                if (dropDown.HasDropDownItems && dropDown.DropDown.Visible)
                {
                    dropDownsStale = true;
                }
                else
                {
                    FillItems(dropDown.DropDownItems);
                }
            }
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ToolStripItem view in views.ToArray())
                {
                    DisposeView(view);
                }
            }
            base.Dispose(disposing);
        }
    }
}
