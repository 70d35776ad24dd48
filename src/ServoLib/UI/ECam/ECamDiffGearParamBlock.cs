/*
 * Paints a differential-gear parameter block as its background image and focus frame. It then
 * writes the block's name to the right of the block, in a strip four times the block's width.
 */
using System.Drawing;

namespace ServoLib.UI.ECam
{
    public class ECamDiffGearParamBlock : ECamParamBlock
    {
        public ECamDiffGearParamBlock()
        {
            this.backImage = Resource.ECamDiffGear;
        }

        public override void Draw(Graphics g, Pen pen, Font font)
        {
            DrawBackground(g);
            DrawFocus(g, pen);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            Rectangle brdRect = this.borderRect;
            // Moves the label box past the right edge plus 5 px and 2 px down, so the name sits
            // beside the symbol instead of over it.
            brdRect.Offset(brdRect.Width + 5, 2);
            brdRect.Width *= 4;
            DrawName(g, font, brdRect, format);
            format.Dispose();
        }
    }
}
