namespace ServoLib.ECam
{
    /// <summary>
    /// ECam data model
    /// </summary>
    public class ECamDataShip
    {
        // 轨迹插值点数
        private int count;
        // 坐标
        private double[] x;
        // 位移
        private double[] sY;
        // 速度
        private double[] vY;
        // 加速度
        private double[] aY;

        /// <summary>
        /// 轨迹插值点数
        /// </summary>
        public int Count
        {
            // Number of table points the generators wrote. Set only after a successful run; before
            // that it keeps whatever the caller left.
            get { return count; }
            set { count = value; }
        }

        /// <summary>
        /// 坐标
        /// </summary>
        public double[] X
        {
            // Master-axis positions for each table point. The generators only read this; the
            // caller has to fill it first.
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// 位移
        /// </summary>
        public double[] SY
        {
            // Output displacement table, written in place at the indices covered by the setting
            // points.
            get { return sY; }
            set { sY = value; }
        }

        /// <summary>
        /// 速度
        /// </summary>
        public double[] VY
        {
            // Output velocity table, with the same length and indexing as X.
            get { return vY; }
            set { vY = value; }
        }

        /// <summary>
        /// 加速度
        /// </summary>
        public double[] AY
        {
            // Output acceleration table, with the same length and indexing as X.
            get { return aY; }
            set { aY = value; }
        }
    }
}
