using System;
using System.Drawing;

namespace ServoLib.UI
{
    /// <summary>
    /// Immutable carrier for a pan; offsets are in pixels, not time or data units.
    /// </summary>
    public class OscCurveMoveEventArgs : EventArgs
    {
        /// <summary>
        /// 左右(时间)方向的移动偏移量(px)。
        /// </summary>
        private int xOffset = 0;

        /// <summary>
        /// 上下(数据)的移动偏移量(px)。
        /// </summary>
        private int yOffset = 0;

        /// <summary>
        /// 移动之后最新的矩形。
        /// </summary>
        private Rectangle curveRect = new Rectangle();


        /// <summary>
        /// 移动参数。
        /// </summary>
        /// <param name="xOffset_t">左右(时间)方向的移动偏移量(px)。</param>
        /// <param name="yOffset_t">上下(数据)的移动偏移量(px)。</param>
        /// <param name="curveRect_t">移动之后最新的矩形。</param>
        public OscCurveMoveEventArgs(int xOffset_t, int yOffset_t, Rectangle curveRect_t)
        {
            // Offsets are signed and unchecked, so either direction or zero passes through; a zero
            // pair still carries the new rectangle.
            xOffset = xOffset_t;
            yOffset = yOffset_t;
            curveRect = curveRect_t;
        }

        /// <summary>
        /// 左右(时间)方向的移动偏移量(px)。
        /// </summary>
        public int XOffset
        {
            get { return xOffset; }
        }

        /// <summary>
        /// 上下(数据)的移动偏移量(px)。
        /// </summary>
        public int YOffset
        {
            get { return yOffset; }
        }

        /// <summary>
        /// 移动之后最新的矩形。
        /// </summary>
        public Rectangle CurveRect
        {
            // Already reflects the offsets, so handlers should not apply them to it again.
            get { return curveRect; }
        }
        
    }
}
