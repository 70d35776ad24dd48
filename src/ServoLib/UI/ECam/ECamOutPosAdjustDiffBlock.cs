/*
 * Paints the differential symbol used at the output-position adjustment step, with the same
 * background image as ECamDiffGearParamBlock. Unlike that block, it writes its name inside its own
 * border.
 */
using System.Drawing;
namespace ServoLib.UI.ECam
{
    public class ECamOutPosAdjustDiffBlock : ECamParamBlock
    {
        public ECamOutPosAdjustDiffBlock()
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
            // The label keeps the border's size and only drops 2 px.
            brdRect.Offset(0, 2);            
            DrawName(g, font, brdRect, format);
            format.Dispose();
        }
    }
}
