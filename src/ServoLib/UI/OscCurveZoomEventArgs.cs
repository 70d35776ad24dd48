using System;
using System.Drawing;

namespace ServoLib.UI
{
    /// <summary>
    /// Immutable once built; all three values are fixed by the constructor and exposed read-only.
    /// </summary>
    public class OscCurveZoomEventArgs : EventArgs
    {
        /// <summary>
        /// 缩放因子。
        /// </summary>
        private int zoomFactor = 0;

        /// <summary>
        /// 缩放后的显示矩形。
        /// </summary>
        private Rectangle zoomRect = new Rectangle();

        /// <summary>
        /// 缩放之前的鼠标位置。
        /// 相对于整个波形区域。
        /// </summary>
        private Point zoomBaseLocation = new Point();

        /// <summary>
        /// 缩放参数。
        /// </summary>
        /// <param name="zoomFactor_t">缩放因子</param>
        /// <param name="zoomBaseLocation_t">缩放之前的鼠标位置。</param>
        /// <param name="zoomRect_t">缩放后新的窗口矩形。</param>
        public OscCurveZoomEventArgs(int zoomFactor_t, Point zoomBaseLocation_t, Rectangle zoomRect_t)
        {
            // No validation: the factor may be zero or negative and the rectangle empty, so
            // handlers must check them.
            zoomFactor = zoomFactor_t;
            zoomBaseLocation = zoomBaseLocation_t;
            zoomRect = zoomRect_t;
        }

        /// <summary>
        /// 缩放因子。
        /// </summary>
        public int ZoomFactor
        {
            get { return zoomFactor; }
        }

        /// <summary>
        /// 缩放之前的鼠标位置。
        /// 相对于整个波形区域。
        /// </summary>
        public Point ZoomBaseLocation
        {
            // Taken before zooming, in coordinates relative to the whole waveform area rather than
            // the zoomed rectangle.
            get { return zoomBaseLocation; }
        }

        /// <summary>
        /// 缩放后的新矩形。
        /// </summary>
        public Rectangle ZoomRect
        {
            get { return zoomRect; }
        }
    }
}
