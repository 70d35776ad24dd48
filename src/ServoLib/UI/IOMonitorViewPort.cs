using System;
using System.Drawing;

namespace ServoLib.UI
{
    public class IOMonitorViewPort
    {
        #region Definitions
        /// <summary>
        /// Holds -1 until a caller assigns a position.
        /// </summary>
        private int index = -1;
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        protected string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        protected string portText = "";
        public string PortText
        {
            get { return portText; }
            set { portText = value; }
        }

        protected Rectangle backRect;
        protected Rectangle drawRect;
        protected Rectangle innerDrawRect;
        protected Rectangle outerDrawRect;
        /// <summary>
        /// Each rectangle is shrunk by one pixel on every side, so a 10x10 rectangle at (0,0)
        /// becomes 8x8 at (1,1). Rectangle is a struct, so Inflate changes only these stored copies
        /// and not the caller's values. backRect keeps the unshrunk outline.
        /// </summary>
        public virtual void DrawParameters_Update(Rectangle rect, Rectangle innerRect, Rectangle outerRect)
        {
            this.backRect = rect;

            drawRect = this.backRect;
            drawRect.Inflate(-1, -1);

            innerDrawRect = innerRect;
            innerDrawRect.Inflate(-1, -1);

            outerDrawRect = outerRect;
            outerDrawRect.Inflate(-1, -1);
        }
        #endregion

        /// <summary>
        /// Draws nothing in this class; derived classes can override it.
        /// </summary>
        public virtual void Draw(Graphics g, Pen pen, Font font)
        {
        }
    }
}
