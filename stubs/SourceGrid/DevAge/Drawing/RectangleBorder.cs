// Stand-in for DevAge.Drawing.RectangleBorder: the border the grid draws round its focused cell.
using System.Drawing;

namespace DevAge.Drawing
{
    public struct RectangleBorder
    {
        internal Color Color;
        internal int Width;

        internal RectangleBorder(Color color, int width)
        {
            this.Color = color;
            this.Width = width;
        }

        public void SetWidth(int width)
        {
            this.Width = width;
        }
    }
}
