/*
 * Base for the grid's axes. It stores the tick count and visible tick window that CoorGridLayer
 * assigns, and holds per-tick label strings and rectangles for derived axes to fill.
 * DrawParameters_Update and Draw do nothing here, so an axis lays out and renders only what its
 * subclass overrides.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DriveOscilloscope.UI.PanesX
{
    public class CoorAxis
    {
        #region Data Member
        protected int tickCount;
        protected int tickMinVisible;
        protected int tickMaxVisible;
        protected const int maxTickCount = 16;
        /// <summary>
        /// Sized maxTickCount + 1, one more than the largest division count.
        /// </summary>
        protected string[] theTickTextItems = new string[maxTickCount + 1];
        protected Rectangle[] theTickTextRectItems = new Rectangle[maxTickCount + 1];
        protected int fontHeight = 12;
        protected Color textColor = Color.White;
        protected string infoText = "";

        protected Rectangle infoTextRect = new Rectangle();
        protected Rectangle backRect = new Rectangle();
        protected Rectangle drawRect = new Rectangle();
        #endregion
        #region Property
        public int TickCount
        {
            get { return tickCount; }
            set { tickCount = value; }
        }
        public int TickMinVisible
        {
            get { return tickMinVisible; }
            set { tickMinVisible = value; }
        }
        public int TickMaxVisible
        {
            get { return tickMaxVisible; }
            set { tickMaxVisible = value; }
        }
        #endregion

        #region Construction
        public CoorAxis()
        {
            Load();
        }

        /// <summary>
        /// Sets labels to empty strings and rectangles to zero for indices 0 through maxTickCount -
        /// 1.
        /// </summary>
        private void Load()
        {
            for (int i = 0; i < maxTickCount; ++i)
            {
                theTickTextRectItems[i] = new Rectangle();
                theTickTextItems[i] = "";
            }
        }
        #endregion

        public virtual void DrawParameters_Update(Rectangle _backRect, Rectangle _drawRect)
        {

        }

        public virtual void Draw(Graphics g)
        {

        }
    }
}
