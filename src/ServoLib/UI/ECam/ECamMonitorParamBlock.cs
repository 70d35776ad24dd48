/*
 * Holds one monitored value's name, value text and unit, and paints them as a single line over a
 * background image. The drawing rectangle is assigned from outside through BorderRect.
 */
using System.Drawing;

namespace ServoLib.UI.ECam
{
    public class ECamMonitorParamBlock
    {
        private Image backImage;
        private string paramName = "";
        private string paramValue = "";
        private string paramUnit = "";
        private Rectangle borderRect = new Rectangle();

        public ECamMonitorParamBlock()
        {
            this.backImage = Resource.ECamFocusA;
        }

        public string ParamName
        {
            get { return this.paramName; }
            set { this.paramName = value; }
        }

        public string ParamValue
        {
            get { return this.paramValue; }
            set { this.paramValue = value; }
        }

        public string ParamUnit
        {
            get { return this.paramUnit; }
            set { this.paramUnit = value; }
        }

        public Rectangle BorderRect
        {
            get { return this.borderRect; }
            set { this.borderRect = value; }
        }

        public void Draw(Graphics g, Font font, StringFormat format)
        {
            // Name, colon and value are joined, then the unit follows with no space. For example,
            // name "Pos", value "100" and unit "p" give "Pos: 100p".
            string txt = this.paramName + ": " + this.paramValue + this.paramUnit;
            Rectangle target = new Rectangle();
            target = this.borderRect;
            // Rectangle is a struct, so offsetting this copy shifts the image and text 2 px down
            // without moving the stored border.
            target.Offset(0, 2);
            g.DrawImage(this.backImage, target);
            g.DrawString(txt, font, Brushes.Black, target, format);
        }
    }
}
