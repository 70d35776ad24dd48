// Stand-in for SourceGrid.Cells.Views.ColumnHeader: the view of a column header cell, drawn with a
// raised header background.
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells.Views
{
    public class ColumnHeader : Cell
    {
        internal static new readonly ColumnHeader Default = new ColumnHeader();

        public ColumnHeader()
        {
            this.Background = new DevAge.Drawing.VisualElements.ColumnHeader();
        }

        public DevAge.Drawing.VisualElements.ColumnHeader Background { get; set; }

        internal override void DrawBackground(Graphics g, Rectangle rect, Color gridBackColor)
        {
            base.DrawBackground(g, rect, SystemColors.Control);
            if (this.Background != null)
            {
                this.Background.Draw(g, rect);
            }
        }

        internal override void DrawBorder(Graphics g, Rectangle rect)
        {
            ControlPaint.DrawBorder3D(g, rect, Border3DStyle.RaisedInner);
        }
    }
}
