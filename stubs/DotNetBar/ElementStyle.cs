// Stands in for DotNetBar's ElementStyle: the style record the designer fills in on panels, labels and trees.
// The stand-in keeps the values; drawing uses the standard WinForms colours.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ElementStyle
    {
        private readonly ColorEx backColor1 = new ColorEx();
        private readonly ColorEx backColor2 = new ColorEx();
        private readonly ColorEx borderColor = new ColorEx();
        private readonly ColorEx foreColor = new ColorEx();

        public string Name { get; set; }

        public string Class { get; set; }

        public eCornerType CornerType { get; set; }

        public Color TextColor { get; set; }

        public StringAlignment Alignment { get; set; }

        public eStyleTextAlignment TextAlignment { get; set; }

        public eBorderType Border { get; set; }

        public int GradientAngle { get; set; }

        public Font Font { get; set; }

        public ColorEx BackColor1 { get { return backColor1; } }

        public ColorEx BackColor2 { get { return backColor2; } }

        public ColorEx BorderColor { get { return borderColor; } }

        public ColorEx ForeColor { get { return foreColor; } }
    }

    /// <summary>A colour given as a part of the colour scheme.</summary>
    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Shape of a ButtonX; the stand-in draws standard buttons.</summary>
    public class RoundRectangleShapeDescriptor
    {
    }
}
