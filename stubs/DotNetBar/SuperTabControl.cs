// Stands in for DotNetBar's SuperTabControl: a tab strip over one SuperTabControlPanel per SuperTabItem;
// only the panel of the selected tab is shown.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControl : Control, ISupportInitialize
    {
        private readonly SuperTabStrip strip;
        private eTabStripAlignment tabAlignment;
        private bool initializing;

        public SuperTabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            strip = new SuperTabStrip();
            strip.TabChanged += Strip_TabChanged;
            Controls.Add(strip);
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SubItemsCollection Tabs
        {
            get { return strip.Tabs; }
        }

        public SuperTabControlBox ControlBox
        {
            get { return strip.ControlBox; }
        }

        public SuperTabItem SelectedTab
        {
            get { return strip.SelectedTab as SuperTabItem; }
            set { strip.SelectedTab = value; }
        }

        public int SelectedTabIndex
        {
            get { return strip.SelectedTabIndex; }
            set { strip.SelectedTabIndex = value; }
        }

        public Font TabFont
        {
            get { return strip.TabFont; }
            set { strip.TabFont = value; }
        }

        public Font SelectedTabFont
        {
            get { return strip.SelectedTabFont; }
            set { strip.SelectedTabFont = value; }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return tabAlignment; }
            set
            {
                tabAlignment = value;
                strip.Vertical = value == eTabStripAlignment.Right;
                PerformLayout();
            }
        }

        public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }

        public bool ReorderTabsEnabled { get; set; }

        public eSuperTabStyle TabStyle { get; set; }

        private Rectangle HeaderBounds
        {
            get
            {
                Rectangle client = ClientRectangle;
                if (tabAlignment == eTabStripAlignment.Right)
                {
                    int width = Math.Min(client.Width, strip.PreferredWidth);
                    return new Rectangle(client.Right - width, client.Top, width, client.Height);
                }
                return new Rectangle(client.Left, client.Top, client.Width, Math.Min(client.Height, strip.PreferredHeight));
            }
        }

        /// <summary>The panels dock into the area beside the tab strip.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle client = ClientRectangle;
                Rectangle header = HeaderBounds;
                if (tabAlignment == eTabStripAlignment.Right)
                {
                    client.Width -= header.Width;
                }
                else
                {
                    client.Y += header.Height;
                    client.Height -= header.Height;
                }
                return client;
            }
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
            ((ISupportInitialize)strip).BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            ((ISupportInitialize)strip).EndInit();
            initializing = false;
            UpdatePanels();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            strip.Bounds = HeaderBounds;
        }

        /// <summary>The strip follows the size even while the form holds the layout suspended.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            strip.Bounds = HeaderBounds;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is SuperTabControlPanel)
            {
                UpdatePanels();
            }
        }

        private void Strip_TabChanged(object sender, EventArgs e)
        {
            UpdatePanels();
            if (!initializing && SelectedTabChanged != null)
            {
                SelectedTabChanged(this, new SuperTabStripSelectedTabChangedEventArgs());
            }
        }

        internal void UpdatePanels()
        {
            SuperTabItem selected = SelectedTab;
            foreach (Control control in Controls)
            {
                SuperTabControlPanel panel = control as SuperTabControlPanel;
                if (panel != null)
                {
                    panel.Visible = selected != null && (panel.TabItem == selected || selected.AttachedControl == panel);
                }
            }
        }
    }
}
