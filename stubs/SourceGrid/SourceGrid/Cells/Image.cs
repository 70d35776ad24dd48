// Stand-in for SourceGrid.Cells.Image: a cell whose value is an image, drawn instead of text.
namespace SourceGrid.Cells
{
    public class Image : Cell
    {
        public Image()
        {
        }

        internal override System.Drawing.Image DisplayImage
        {
            get { return this.Value as System.Drawing.Image ?? base.DisplayImage; }
        }

        internal override string DisplayText
        {
            get { return this.Value is System.Drawing.Image ? string.Empty : base.DisplayText; }
        }
    }
}
