/*
 * Draws a computer image into a rectangle set by the caller and outlines it with a 2-pixel light
 * steel-blue border when Focused is set, so callers set DrawRect and Focused before calling Draw.
 */
using System.Drawing;

namespace ServoLib.UI
{
    public class PcDevice
    {
        private Image pcImage;
        private bool focused = false;
        /// <summary>
        /// Stays empty until DrawRect is assigned.
        /// </summary>
        private Rectangle drawRect = new Rectangle();

        public PcDevice()
        {
            pcImage = Resource.ComputerA_128x128;
        }

        public bool Focused
        {
            get { return focused; }
            set { focused = value; }
        }

        public Rectangle DrawRect
        {
            get { return drawRect; }
            set { drawRect = value; }
        }

        public void Draw(Graphics g)
        {
            g.DrawImage(pcImage, drawRect);
            if (focused)
            {
                // A new pen is made and disposed on each focused draw.
                Pen p = new Pen(Brushes.LightSteelBlue, 2);
                g.DrawRectangle(p, drawRect);
                p.Dispose();
            }
        }
    }
}
