/*
 * Base for lightweight controls painted onto a caller-supplied Graphics rather than hosted as
 * Windows Forms controls. It stores bounds, text, font, colour, tooltip and tag values. Changing
 * position or size runs the virtual UpdateDrawParams hook so subclasses can recompute drawing
 * data, and Draw fills the bounds unless overridden.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ServoLib.UI
{
    public class GControl
    {
        #region Attributes & Functions
        protected bool enabled = true;
        protected bool focused = false;
        protected Font font;

        /// <summary>
        /// Defaults to an 80 by 22 box at the origin; font has no initializer and stays null until
        /// set.
        /// </summary>
        protected Rectangle bounds = new Rectangle(0, 0, 80, 22);
        protected Color textColor = Color.Black;
        protected string text = "";
        protected string tooltipText = "";
        protected object tag;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        public bool Focused
        {
            get { return focused; }
            set { focused = value; }
        }
        public Point Location
        {
            get { return bounds.Location; }
            set
            {
                // Rectangle is a struct, so Offset edits this field in place, moving by the
                // difference and keeping the size. For example, moving from (10,5) to (30,20)
                // shifts by (20,15).
                bounds.Offset(value.X - bounds.Left, value.Y - bounds.Top);
                UpdateDrawParams();
            }
        }
        public int Width
        {
            get { return bounds.Width; }
            set
            {
                bounds.Width = value;
                UpdateDrawParams();
            }
        }
        public int Height
        {
            get { return bounds.Height; }
            set
            {
                bounds.Height = value;
                UpdateDrawParams();
            }
        }
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }
        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public string TooltipText
        {
            get { return tooltipText; }
            set { tooltipText = value; }
        }
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Rectangle.Contains excludes the right and bottom edges. With the default bounds, (79,21)
        /// hits but (80,0) misses.
        /// </summary>
        public bool PointIsOnControl(Point point)
        {
            return bounds.Contains(point);
        }
        #endregion  // Attributes & Functions

        #region Rendering
        /// <summary>
        /// Empty in the base; called after each Location, Width or Height change, but not after
        /// text or font changes.
        /// </summary>
        protected virtual void UpdateDrawParams()
        {
        }

        public virtual void Draw(Graphics graphics)
        {
            graphics.FillRectangle(Brushes.LightSteelBlue, bounds);
        }
        #endregion		// Rendering
    }
}
