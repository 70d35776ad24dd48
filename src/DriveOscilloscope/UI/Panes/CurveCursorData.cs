using System.Drawing;

namespace DriveOscilloscope.UI.Panes
{
    /// <summary>
    /// Where the data cursor is: the mouse position, the sample under it and that sample's point
    /// on the curve.
    /// </summary>
    public class CurveCursorData
    {
        public Point MouseLocation
        {
            get { return this.mouseLocation; }
            set { this.mouseLocation = value; }
        }

        /// <summary>
        /// -1 means no sample is under the cursor; Clear restores this value.
        /// </summary>
        public int SamplePtIdx
        {
            get { return this.samplePtIdx; }
            set { this.samplePtIdx = value; }
        }

        public Point DrawPt
        {
            get { return this.drawPt; }
            set { this.drawPt = value; }
        }

        public void Clear()
        {
            this.samplePtIdx = -1;
        }

        private int samplePtIdx = -1;
        private Point mouseLocation;
        private Point drawPt;
    }
}
