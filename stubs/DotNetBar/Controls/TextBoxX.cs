// Stands in for DotNetBar's TextBoxX: a TextBox with a DotNetBar border style (kept, not drawn).
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border
        {
            get { return border; }
        }
    }
}
