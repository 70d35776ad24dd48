namespace ServoLib.ECam
{
    /// <summary>
    /// 整体插值函数参数
    /// </summary>
    public class ECamMonolithicFuncParam : ECamFuncParam
    {
        private bool headTailIsContinuous = true;
        private double startSlope;
        private double endSlope;

        /// <summary>
        /// 首尾连续
        /// </summary>
        public bool HeadTailIsContinuous
        {
            // True closes the spline periodically (first and last slope shared); false uses
            // StartSlope and EndSlope as end conditions.
            get { return headTailIsContinuous; }
            set { headTailIsContinuous = value; }
        }

        /// <summary>
        /// 起始斜率
        /// </summary>
        public double StartSlope
        {
            get { return startSlope; }
            set { startSlope = value; }
        }

        /// <summary>
        /// 终止斜率
        /// </summary>
        public double EndSlope
        {
            get { return endSlope; }
            set { endSlope = value; }
        }
    }
}
