// Stands in for DotNetBar's ComboBoxEx: a ComboBox that draws its own items when owner drawn, unless
// DisableInternalDrawing leaves the drawing to the DrawItem handlers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        public bool FocusCuesEnabled { get; set; }

        public bool DisableInternalDrawing { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (!DisableInternalDrawing && e.Index >= 0 && e.Index < Items.Count)
            {
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                e.DrawFocusRectangle();
            }
            base.OnDrawItem(e);
        }
    }
}
