// Stand-in for DevAge.Drawing.VisualElements.ColumnHeader: the background of a column header view.
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
    public class ColumnHeader
    {
        /// <summary>A colour laid over the header face (may be translucent); Color.Empty adds none.</summary>
        public Color BackColor { get; set; }

        internal void Draw(Graphics g, Rectangle rect)
        {
            if (this.BackColor.IsEmpty)
            {
                return;
            }
            using (SolidBrush brush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(brush, rect);
            }
        }
    }
}
