/*
 * Plain holder for one axis's identity: its index in the device, its internal and display names,
 * and the base address of its parameters. AxisData.Initialize fills everything except the display
 * text, which stays empty unless set elsewhere.
 */
using System;

namespace ServoLib.Data
{
    public class AxisInfo
    {
        /// <summary>
        /// 设备轴索引
        /// </summary>
        public int AxisIndex { get => axisIndex; set => axisIndex = value; }

        /// <summary>
        /// 轴名
        /// </summary>
        public string AxisName { get => axisName; set => axisName = value; }

        /// <summary>
        /// 轴显示名
        /// </summary>
        public string AxisText { get => axisText; set => axisText = value; }

        /// <summary>
        /// 参数地址基址
        /// </summary>
        public UInt16 PnAddrBase
        {
            get { return pnAddrBase; }
            set { pnAddrBase = value; }
        }

        #region private fields
        private int axisIndex = 0;
        private string axisName = "";
        private string axisText = "";
        /// <summary>
        /// Copied from the drive feature's PnAddrBase during AxisData.Initialize.
        /// </summary>
        private UInt16 pnAddrBase = 0;

        #endregion private fields
    }
}
