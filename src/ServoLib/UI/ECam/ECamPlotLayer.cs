using System;
using System.Drawing;
using ServoLib.Data.ECamModel;

namespace ServoLib.UI.ECam
{
    /// <summary>
    /// One plotted curve: a copy of its data points, the range to show and the screen points the
    /// controller last computed from them.
    /// </summary>
    public class ECamPlotLayer
    {
        private double[] ix = new double[0];
        private double[] iy = new double[0];
        private ECamDataRange visibleRange = new ECamDataRange();
        private Point[] drawPoints;

        /// <summary>
        /// Copies the first length points.
        /// </summary>
        public void Data_Update(double[] x, double[] y, int length)
        {
            ix = new double[length];
            iy = new double[length];
            Array.Copy(x, ix, length);
            Array.Copy(y, iy, length);
        }

        public int DataCount
        {
            get { return ix.Length; }
        }

        public double GetIX(int index)
        {
            return ix[index];
        }

        public double GetIY(int index)
        {
            return iy[index];
        }

        /// <summary>
        /// Set by the controller's range updates and read when screen points are computed.
        /// </summary>
        public ECamDataRange VisibleRange
        {
            get { return visibleRange; }
        }

        public Point[] DrawPoints
        {
            get { return drawPoints; }
            set { drawPoints = value; }
        }
    }
}
