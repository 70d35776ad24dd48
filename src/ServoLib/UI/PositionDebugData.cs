/*
 * Plain holder of settings for a position debug run, with no behaviour of its own. It holds the
 * axis object, five values grouped under the parameter numbers their regions name, and three
 * separate fields for values to write to Pn1046, Pn1200 and Pn1500.
 */
namespace ServoLib.UI
{
    public class PositionDebugData
    {
        #region 驱动器类型定义
        private ServoLib.Data.AxisInfo axisInfoObject = null;

        public ServoLib.Data.AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }
        #endregion

        #region Pn1046
        private ushort runMode = 0x00;

        public ushort RunMode
        {
            get { return runMode; }
            set { runMode = value; }
        }
        #endregion
        #region Pn1049
        /// <summary>
        /// AccDecTime, ToggleTime and RunSpeed start at 100, while RunMode and TargetPosition start
        /// at zero.
        /// </summary>
        private ushort accDecTime = 100;

        public ushort AccDecTime
        {
            get { return accDecTime; }
            set { accDecTime = value; }
        }
        #endregion
        #region Pn104E
        private ushort toggleTime = 100;

        public ushort ToggleTime
        {
            get { return toggleTime; }
            set { toggleTime = value; }
        }
        #endregion
        #region Pn1200 转速
        private ushort runSpeed = 100;

        public ushort RunSpeed
        {
            get { return runSpeed; }
            set { runSpeed = value; }
        }
        #endregion
        #region Pn1500 目标位置
        /// <summary>
        /// TargetPosition is the only signed 32-bit value here; every other value is an unsigned
        /// 16-bit field.
        /// </summary>
        private int targetPosition = 0;

        public int TargetPosition
        {
            get { return targetPosition; }
            set { targetPosition = value; }
        }
        #endregion

        #region 写Pn1046的值
        /// <summary>
        /// The write fields are independent of RunMode, RunSpeed and TargetPosition, so setting one
        /// never changes its counterpart.
        /// </summary>
        private ushort pn1046 = 0x0000;
        public ushort Pn1046
        {
            get { return pn1046; }
            set { pn1046 = value; }
        }
        #endregion
        #region 写Pn1200的值
        private ushort pn1200 = 0x0000;
        public ushort Pn1200
        {
            get { return pn1200; }
            set { pn1200 = value; }
        }
        #endregion
        #region 写Pn1500的值
        private ushort pn1500 = 0x0000;
        public ushort Pn1500
        {
            get { return pn1500; }
            set { pn1500 = value; }
        }
        #endregion
    }
}
