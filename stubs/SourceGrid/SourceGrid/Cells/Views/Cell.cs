// Stand-in for SourceGrid.Cells.Views.Cell: how a cell is drawn (colours, font, alignment); one view
// can be shared by many cells.
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells.Views
{
    public class Cell
    {
        internal static readonly Cell Default = new Cell();

        private const int ImageGap = 2;

        public Cell()
        {
            this.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            this.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
        }

        /// <summary>Cell background; Color.Empty shows the grid's background.</summary>
        public Color BackColor { get; set; }

        /// <summary>Text colour; Color.Empty uses the grid's ForeColor.</summary>
        public Color ForeColor { get; set; }

        /// <summary>Text font; null uses the grid's Font.</summary>
        public Font Font { get; set; }

        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; }

        public DevAge.Drawing.ContentAlignment ImageAlignment { get; set; }

        internal virtual void DrawBackground(Graphics g, Rectangle rect, Color gridBackColor)
        {
            using (SolidBrush brush = new SolidBrush(this.BackColor.IsEmpty ? gridBackColor : this.BackColor))
            {
                g.FillRectangle(brush, rect);
            }
        }

        /// <summary>Grid lines on the right and bottom edge.</summary>
        internal virtual void DrawBorder(Graphics g, Rectangle rect)
        {
            using (Pen pen = new Pen(Color.LightGray))
            {
                g.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            }
        }

        internal void DrawContent(Graphics g, Rectangle rect, System.Drawing.Image image, string text, Font gridFont, Color gridForeColor)
        {
            Rectangle textRect = Rectangle.Inflate(rect, -2, 0);
            if (image != null)
            {
                Size size = image.Size;
                if (size.Height > rect.Height - 2 && size.Height > 0)
                {
                    int h = rect.Height - 2 < 1 ? 1 : rect.Height - 2;
                    size = new Size(size.Width * h / size.Height, h);
                }
                int x = this.ImageAlignment == DevAge.Drawing.ContentAlignment.MiddleCenter
                    ? rect.X + (rect.Width - size.Width) / 2
                    : textRect.X;
                g.DrawImage(image, new Rectangle(x, rect.Y + (rect.Height - size.Height) / 2, size.Width, size.Height));
                if (this.ImageAlignment == DevAge.Drawing.ContentAlignment.MiddleLeft)
                {
                    textRect = new Rectangle(x + size.Width + ImageGap, textRect.Y, textRect.Right - x - size.Width - ImageGap, textRect.Height);
                }
            }
            if (!string.IsNullOrEmpty(text) && textRect.Width > 0)
            {
                // Only centre and left alignment are told apart; any other value is drawn left and
                // vertically centred, whereas SourceGrid places content at each of its nine
                // alignments.
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                    | (this.TextAlignment == DevAge.Drawing.ContentAlignment.MiddleCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                TextRenderer.DrawText(g, text, this.Font ?? gridFont, textRect, this.ForeColor.IsEmpty ? gridForeColor : this.ForeColor, flags);
            }
        }
    }
}
