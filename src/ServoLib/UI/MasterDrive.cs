/*
 * Paints a drive using the image, rectangles and text fields from DriveBase. A disabled drive gets
 * only its outline, name box and focus mark. An enabled drive also gets its image, a black panel
 * holding model and firmware text, and a bottom strip holding the alias.
 */
using System.Drawing;

namespace ServoLib.UI
{
    public class MasterDrive:DriveBase
    {
        public void Draw(Graphics g, Font font)
        {

            if (Enabled)
            {
                g.DrawImage(deviceImage, drawRect);
            }
            g.DrawRectangle(Pens.SteelBlue, drawRect);
            g.FillRectangle(Brushes.LightSteelBlue, snRect);
            g.DrawRectangle(Pens.SteelBlue, snRect);

            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            Rectangle r = snRect;
            // Rectangle is a struct, so only this copy moves down one pixel and snRect stays as it
            // is.
            r.Offset(0, 1);
            g.DrawString(name, font, Brushes.SteelBlue, r, sf);

            DrawFocus(g);

            // This return skips the Dispose at the end, so the StringFormat is disposed here
            // first.
            if (!Enabled)
            {
                sf.Dispose();
                return;
            }
            g.FillRectangle(Brushes.Black, paneRect);
            g.DrawRectangle(Pens.SteelBlue, paneRect);

            g.FillRectangle(Brushes.LightSteelBlue, btmRect);
            g.DrawRectangle(Pens.SteelBlue, btmRect);

            sf.Alignment = StringAlignment.Near;
            g.DrawString(visibleModel, font, Brushes.White, modelRect, sf);
            g.DrawString(firmwareVersion, font, Brushes.White, firmVersionRect, sf);
            g.DrawString(alias, font, Brushes.SteelBlue, aliasRect, sf);

            sf.Dispose();

        }
    }
}
