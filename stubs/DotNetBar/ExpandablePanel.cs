// Stands in for DotNetBar's ExpandablePanel: a panel with a title bar (TitleText, expand button) that
// collapses to the title bar and expands again, raising ExpandedChanged.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ExpandablePanel : Panel
    {
        private readonly ElementStyle style = new ElementStyle();
        private readonly ElementStyle titleStyle = new ElementStyle();
        private string titleText = "";
        private int titleHeight = 26;
        private bool expanded = true;
        private Size expandedSize;
        private bool resizing;
        private bool autoScroll;
        private eCollapseDirection collapseDirection;

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            expandedSize = Size;
            Padding = new Padding(0, titleHeight, 0, 0);
        }

        public event ExpandChangeEventHandler ExpandedChanged;

        public ElementStyle Style
        {
            get { return style; }
        }

        public ElementStyle TitleStyle
        {
            get { return titleStyle; }
        }

        public string TitleText
        {
            get { return titleText; }
            set
            {
                titleText = value ?? "";
                Invalidate();
            }
        }

        public int TitleHeight
        {
            get { return titleHeight; }
            set
            {
                titleHeight = value;
                Padding = new Padding(0, titleHeight, 0, 0);
                if (!expanded)
                {
                    ApplySize();
                }
                Invalidate();
            }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value)
                {
                    return;
                }
                expanded = value;
                ApplySize();
                Invalidate();
                if (ExpandedChanged != null)
                {
                    ExpandedChanged(this, new ExpandedChangeEventArgs(value));
                }
            }
        }

        /// <summary>Bounds of the panel while expanded; only the size is used.</summary>
        public Rectangle ExpandedBounds
        {
            get { return new Rectangle(Location, expandedSize); }
            set { expandedSize = value.Size; }
        }

        public eCollapseDirection CollapseDirection
        {
            get { return collapseDirection; }
            set
            {
                collapseDirection = value;
                if (!expanded)
                {
                    ApplySize();
                }
            }
        }

        public override bool AutoScroll
        {
            get { return autoScroll; }
            set
            {
                autoScroll = value;
                base.AutoScroll = value && (expanded || !CollapsesSideways);
            }
        }

        public bool ExpandOnTitleClick { get; set; }

        public eTitleButtonAlignment ExpandButtonAlignment { get; set; }

        public int AnimationTime { get; set; }

        public Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        private bool CollapsesSideways
        {
            get { return collapseDirection == eCollapseDirection.LeftToRight || collapseDirection == eCollapseDirection.RightToLeft; }
        }

        private Rectangle ButtonBounds
        {
            get { return new Rectangle(2, 0, titleHeight, titleHeight); }
        }

        private void ApplySize()
        {
            resizing = true;
            try
            {
                if (CollapsesSideways)
                {
                    Width = expanded ? expandedSize.Width : titleHeight;
                    // Collapsed sideways only the title strip is left: the children get no width
                    // and the panel no scroll bar, else they show in the strip over the expand button.
                    Padding = new Padding(expanded ? 0 : titleHeight, titleHeight, 0, 0);
                    AutoScroll = autoScroll;
                }
                else
                {
                    Height = expanded ? expandedSize.Height : titleHeight;
                }
            }
            finally
            {
                resizing = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (expanded && !resizing)
            {
                expandedSize = Size;
            }
            base.OnSizeChanged(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Y < titleHeight && (ExpandOnTitleClick || ButtonBounds.Contains(e.Location)))
            {
                Expanded = !expanded;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle title = new Rectangle(0, 0, ClientSize.Width, titleHeight);
            g.FillRectangle(SystemBrushes.ControlLight, title);
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, Math.Min(ClientSize.Height, titleHeight) - 1);

            // Expand button: a chevron pointing the way a click moves the panel.
            Rectangle button = ButtonBounds;
            int cx = button.X + button.Width / 2;
            int cy = button.Y + button.Height / 2;
            Point[] chevron = expanded
                ? new[] { new Point(cx - 4, cy + 2), new Point(cx, cy - 2), new Point(cx + 4, cy + 2) }
                : new[] { new Point(cx - 4, cy - 2), new Point(cx, cy + 2), new Point(cx + 4, cy - 2) };
            g.DrawLines(SystemPens.ControlText, chevron);

            if (!CollapsesSideways || expanded)
            {
                Rectangle textBounds = new Rectangle(button.Right, 0, Math.Max(0, ClientSize.Width - button.Right - 4), titleHeight);
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
                if (titleStyle.Alignment == StringAlignment.Center)
                {
                    flags |= TextFormatFlags.HorizontalCenter;
                }
                TextRenderer.DrawText(g, titleText, titleStyle.Font ?? Font, textBounds, Enabled ? SystemColors.ControlText : SystemColors.GrayText, flags);
            }
        }
    }
}
