// Stands in for DotNetBar's ReflectionImage: a PictureBox (the reflection effect is not drawn).
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ReflectionImage : PictureBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return backgroundStyle; }
        }
    }
}
