/*
 * Draws a horizontal track with a circle at each end and a blue rectangular marker placed along it
 * according to a target value within a start–end range. ChangeSlier turns the three values into a
 * 0–1 fraction and switches the end circles to green, and StopChangeSlier switches them back to
 * dark gray. Both invalidate the control so the Paint handler redraws from the shared proportion
 * and brush fields.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ServoLib.UI.PositionDebugX
{
    public partial class BarPane : UserControl
    {
        #region 属性

        /// <summary>
        /// Fraction from 0 to 1 of the track length, measured from its left end, at which the paint
        /// handler centers the target marker.
        /// </summary>
        private double proportion = 0;
        /// <summary>
        /// 游标滑块颜色
        /// </summary>
        private Brush slierColor = Brushes.DarkGray;
     

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public BarPane()
        {
            InitializeComponent();

            DoubleBuffered = true;
            // UserPaint with AllPaintingInWmPaint sends all drawing through the Paint handler, and
            // ResizeRedraw repaints on resize so positions derived from Size stay current.
            SetStyle(ControlStyles.UserPaint
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.SupportsTransparentBackColor
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.OptimizedDoubleBuffer,
                    true);

            Paint += new System.Windows.Forms.PaintEventHandler(BarPane_Paint);
            
        }

        #endregion

        #region 改变游标位置

        public void ChangeSlier(long start, long end, long target)
        {
            if (start == end)
            {
                proportion = 0;
            }
            else if (start <= target && target <= end)
            {
                // Example: start 0, end 100, target 25 gives (100 - 25) / 100 = 0.75. A target
                // equal to end maps to 0 (left end) and one equal to start maps to 1 (right end).
                proportion = (double)(end - target) / (end - start);
            }
            else if (target > end)
            {
                proportion = 0;
            }
            else if (target < start)
            {
                proportion = 1;
            }

            // Keeps the fraction within 0 to 1 so the marker cannot be drawn off the track.
            if (proportion < 0 || proportion > 1)
            {
                proportion = 0;
            }
            // Every position update turns the end circles green, and they stay green until
            // StopChangeSlier is called.
            StartChangeSlier();
        }

        private void StartChangeSlier()
        {
            this.slierColor = Brushes.Green;
            this.Invalidate();
        }

        public void StopChangeSlier()
        {
            this.slierColor = Brushes.DarkGray;
            this.Invalidate();
        }

        #endregion

        #region 窗口重绘

        /// <summary>
        /// 窗口重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarPane_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;

            //位图大小
            int bitmapSize = 20;
            //左侧滑块开始绘制的位置
            int leftSlierStart = 20;


            // Centers the 20-pixel circles vertically, so with the default 68-pixel height top is
            // 34 - 10 = 24.
            int top = this.Size.Height / 2 - bitmapSize / 2, divSize = 3;

            //起点滑块
            int right = this.Size.Width - 40 - bitmapSize, left = top;
            Rectangle startPosRectangle = new Rectangle(leftSlierStart, top, bitmapSize, bitmapSize);
            g.FillEllipse(slierColor, startPosRectangle);


            int leftPadding = 10;
            int slierLeft = leftSlierStart + bitmapSize + leftPadding;
            int slierTop = top + bitmapSize / 2;
            int slierRight = right - leftPadding;
            int slierBottom = slierTop;

            //线条
            Rectangle slierRec = new Rectangle(slierLeft, slierTop - divSize / 2, slierRight - slierLeft, divSize);
            g.DrawRectangle(new Pen(Color.Gray, 1), slierRec);

            //终点滑块
            Rectangle endPosRectangle = new Rectangle(right, left, bitmapSize, bitmapSize);
            g.FillEllipse(slierColor, endPosRectangle);

            int targetSlierSizeWidth = 12, targetSlierSizeHeight = bitmapSize;
            // Example at the default 589x68 size: right = 529 and the track runs from 50 to 519.
            // Proportion 0.75 gives x = 50 - 6 + 351 = 395, which centers the 12-pixel marker on
            // the fractional point.
            Rectangle targetSlierRec = new Rectangle(slierLeft - targetSlierSizeWidth / 2 + (int)((slierRight - slierLeft) * proportion),
                slierTop - targetSlierSizeHeight / 2,
                targetSlierSizeWidth,
                targetSlierSizeHeight);
            g.FillRectangle(Brushes.CornflowerBlue, targetSlierRec);
        }


        #endregion
    }
}
