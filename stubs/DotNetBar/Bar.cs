// Stands in for DotNetBar's Bar. A menu bar, toolbar or status bar shows its items through a ToolStrip
// (a MenuStrip when MenuBar is set); a dock window (LayoutType DockContainer, or DockContainerItems in Items)
// shows its DockContainerItems as tabs with the selected item's control below them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : Control, ISupportInitialize
    {
        private readonly SubItemsCollection items = new SubItemsCollection();
        private bool initializing;
        private ToolStrip toolStrip;
        private SuperTabStrip tabStrip;
        private bool autoHide;
        private bool shown = true;

        public Bar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            items.ListChanged += Items_ListChanged;
            items.ItemChanged += Items_ItemChanged;
        }

        public event EventHandler<DockTabChangeEventArgs> DockTabChange;

        public event EventHandler<DockTabClosingEventArgs> DockTabClosing;

        public event EventHandler<DockTabClosingEventArgs> DockTabClosed;

        public event RenderBarEventHandler PostRender;

        public SubItemsCollection Items
        {
            get { return items; }
        }

        public bool MenuBar { get; set; }

        public eBarType BarType { get; set; }

        public eLayoutType LayoutType { get; set; }

        public bool DockTabCloseButtonVisible { get; set; }

        /// <summary>Row of the bar in its DockSite.</summary>
        public int DockLine { get; set; }

        public bool Stretch { get; set; }

        /// <summary>
        /// Only stored in this stub; the items are drawn by the standard ToolStrip renderer, while
        /// DotNetBar's Bar takes its look from this style.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }

        public eDockSide DockSide { get; set; }

        /// <summary>
        /// Only stored; the ToolStrip's grip is always hidden here whatever this says, while
        /// DotNetBar's Bar draws the chosen grab handle.
        /// </summary>
        public eGrabHandleStyle GrabHandleStyle { get; set; }

        public eBorderType DockedBorderStyle { get; set; }

        public eTabStripAlignment DockTabAlignment { get; set; }

        public int DockOffset { get; set; }

        public int ItemSpacing { get; set; }

        public bool AlwaysDisplayDockTab { get; set; }

        /// <summary>
        /// Only stored in this stub, while DotNetBar's Bar uses it to turn antialiased drawing on
        /// or off.
        /// </summary>
        public bool AntiAlias { get; set; }

        public bool AutoSyncBarCaption { get; set; }

        /// <summary>
        /// CanAutoHide through CanUndock are only stored here: this stub gives the user no way to
        /// drag, dock, undock, hide or customize a bar, while DotNetBar's Bar uses these flags to
        /// limit what the user may do.
        /// </summary>
        public bool CanAutoHide { get; set; }

        public bool CanCustomize { get; set; }

        public bool CanDockBottom { get; set; }

        public bool CanDockDocument { get; set; }

        public bool CanDockLeft { get; set; }

        public bool CanDockRight { get; set; }

        public bool CanDockTab { get; set; }

        public bool CanDockTop { get; set; }

        public bool CanHide { get; set; }

        public bool CanReorderTabs { get; set; }

        public bool CanUndock { get; set; }

        public bool CloseSingleTab { get; set; }

        public bool RoundCorners { get; set; }

        public bool TabNavigation { get; set; }

        public bool WrapItemsDock { get; set; }

        /// <summary>An auto-hidden bar folds away together with its dock site.</summary>
        public bool AutoHide
        {
            get { return autoHide; }
            set
            {
                autoHide = value;
                if (Parent is DockSite)
                {
                    Parent.Visible = !value;
                }
            }
        }

        public DockContainerItem SelectedDockContainerItem
        {
            get { return tabStrip == null ? null : tabStrip.SelectedTab as DockContainerItem; }
            set
            {
                if (tabStrip != null)
                {
                    tabStrip.SelectedTab = value;
                    // selecting the shown tab again lays its content out anew
                    UpdateDockContent();
                }
            }
        }

        /// <summary>The visibility the bar was given (Visible also reports hidden parents).</summary>
        internal bool Shown
        {
            get { return shown; }
        }

        private bool IsDockContainer
        {
            get
            {
                if (LayoutType == eLayoutType.DockContainer)
                {
                    return true;
                }
                foreach (BaseItem item in items)
                {
                    if (item is DockContainerItem)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>Finds an item by name among the items and their sub items.</summary>
        public BaseItem GetItem(string name)
        {
            return FindItem(items, name);
        }

        public void RecalcLayout()
        {
            PerformLayout();
            Invalidate(true);
        }

        /// <summary>Closes a dock tab as its close box does: DockTabClosing (cancellable), then the tab is
        /// removed (RemoveDockTab) or hidden, then DockTabClosed.</summary>
        public void CloseDockTab(DockContainerItem item)
        {
            if (item == null || !items.Contains(item))
            {
                return;
            }
            DockTabClosingEventArgs e = new DockTabClosingEventArgs(item);
            if (DockTabClosing != null)
            {
                DockTabClosing(this, e);
            }
            if (e.Cancel)
            {
                return;
            }
            if (e.RemoveDockTab)
            {
                items.Remove(item);
                item.Bar = null;
                if (item.Control != null && item.Control.Parent == this)
                {
                    Controls.Remove(item.Control);
                }
            }
            else
            {
                item.Visible = false;
            }
            if (DockTabClosed != null)
            {
                DockTabClosed(this, e);
            }
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            Rebuild();
        }

        /// <summary>In a dock window the tabs take the top band; the item controls fill the rest.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle client = ClientRectangle;
                if (tabStrip != null)
                {
                    int height = Math.Min(client.Height, tabStrip.PreferredHeight);
                    client.Y += height;
                    client.Height -= height;
                }
                return client;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (tabStrip != null)
            {
                tabStrip.SetBounds(0, 0, ClientSize.Width, Math.Min(ClientSize.Height, tabStrip.PreferredHeight));
            }
        }

        /// <summary>The items are drawn in the bar's font (its own or its form's), not a ToolStrip's default.</summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (toolStrip != null)
            {
                toolStrip.Font = Font;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (PostRender != null)
            {
                PostRender(this, new RenderBarEventArgs());
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            shown = value;
            base.SetVisibleCore(value);
        }

        private void Items_ListChanged(object sender, EventArgs e)
        {
            Rebuild();
        }

        private void Items_ItemChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            DockContainerItem dockItem = sender as DockContainerItem;
            if (dockItem != null && tabStrip != null)
            {
                Adopt(dockItem);
                UpdateDockContent();
                return;
            }
            // A toolbar button that got sub items must become a drop-down button.
            BaseItem item = (BaseItem)sender;
            if (toolStrip != null && item.HasSubItems)
            {
                foreach (ToolStripItem view in toolStrip.Items)
                {
                    if (view.Tag == item && !(view is ToolStripSeparator) && !(view is ToolStripDropDownItem))
                    {
                        Rebuild();
                        return;
                    }
                }
            }
        }

        private void Rebuild()
        {
            if (initializing)
            {
                return;
            }
            if (IsDockContainer)
            {
                if (tabStrip == null)
                {
                    tabStrip = new SuperTabStrip(items);
                    tabStrip.TabChanged += TabStrip_TabChanged;
                    tabStrip.CloseClicked += TabStrip_CloseClicked;
                    Controls.Add(tabStrip);
                    tabStrip.EnsureSelection();
                }
                tabStrip.ShowCloseButton = DockTabCloseButtonVisible;
                foreach (BaseItem item in items)
                {
                    DockContainerItem dockItem = item as DockContainerItem;
                    if (dockItem != null)
                    {
                        Adopt(dockItem);
                    }
                }
                UpdateDockContent();
            }
            else if (items.Count > 0)
            {
                if (toolStrip == null)
                {
                    toolStrip = MenuBar ? new MenuStrip() : BarType == eBarType.StatusBar ? new StatusStrip() : new ToolStrip();
                    toolStrip.GripStyle = ToolStripGripStyle.Hidden;
                    toolStrip.Dock = DockStyle.Fill;
                    toolStrip.Font = Font;
                    Controls.Add(toolStrip);
                }
                toolStrip.SuspendLayout();
                BaseItem.DisposeViews(toolStrip.Items);
                foreach (BaseItem item in items)
                {
                    if (item.BeginGroup && toolStrip.Items.Count > 0)
                    {
                        toolStrip.Items.Add(item.CreateSeparator());
                    }
                    toolStrip.Items.Add(item.CreateView(MenuBar));
                }
                toolStrip.ResumeLayout();
            }
            PerformLayout();
        }

        private void Adopt(DockContainerItem item)
        {
            item.Bar = this;
            Control control = item.Control;
            if (control != null)
            {
                if (control.Parent != this)
                {
                    Controls.Add(control);
                }
                control.Dock = DockStyle.Fill;
            }
        }

        private void UpdateDockContent()
        {
            DockContainerItem selected = SelectedDockContainerItem;
            foreach (BaseItem item in items)
            {
                DockContainerItem dockItem = item as DockContainerItem;
                if (dockItem != null && dockItem.Control != null)
                {
                    dockItem.Control.Visible = dockItem == selected && dockItem.Visible;
                    if (dockItem == selected)
                    {
                        // fills the content area even while the caller holds the layout suspended
                        dockItem.Control.Bounds = DisplayRectangle;
                        dockItem.Control.PerformLayout();
                    }
                }
            }
        }

        private void TabStrip_TabChanged(object sender, EventArgs e)
        {
            UpdateDockContent();
            if (DockTabChange != null)
            {
                DockTabChange(this, new DockTabChangeEventArgs(SelectedDockContainerItem));
            }
        }

        private void TabStrip_CloseClicked(object sender, EventArgs e)
        {
            CloseDockTab(SelectedDockContainerItem);
        }

        private static BaseItem FindItem(SubItemsCollection collection, string name)
        {
            foreach (BaseItem item in collection)
            {
                if (item.Name == name)
                {
                    return item;
                }
                if (item.HasSubItems)
                {
                    BaseItem found = FindItem(item.SubItems, name);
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
