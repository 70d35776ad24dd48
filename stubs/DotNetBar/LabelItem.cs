// Stands in for DotNetBar's LabelItem: a text field in a bar (status texts with colours, fixed width, padding).
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelItem : BaseItem
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;
        private int width;
        private int paddingLeft;
        private int paddingTop;
        private int paddingRight;
        private StringAlignment textAlignment;

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; OnChanged(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; OnChanged(); }
        }

        public int PaddingLeft
        {
            get { return paddingLeft; }
            set { paddingLeft = value; OnChanged(); }
        }

        public int PaddingTop
        {
            get { return paddingTop; }
            set { paddingTop = value; OnChanged(); }
        }

        public int PaddingRight
        {
            get { return paddingRight; }
            set { paddingRight = value; OnChanged(); }
        }

        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; OnChanged(); }
        }

        internal override ToolStripItem NewView(bool inMenu)
        {
            return new ToolStripLabel();
        }

        internal override void SyncView(ToolStripItem view)
        {
            base.SyncView(view);
            if (view is ToolStripSeparator)
            {
                return;
            }
            if (!backColor.IsEmpty)
            {
                view.BackColor = backColor;
            }
            if (!foreColor.IsEmpty)
            {
                view.ForeColor = foreColor;
            }
            if (font != null)
            {
                view.Font = font;
            }
            if (width > 0)
            {
                view.AutoSize = false;
                view.Width = width;
            }
            view.Padding = new Padding(paddingLeft, paddingTop, paddingRight, 0);
            view.TextAlign = textAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : textAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }
}
