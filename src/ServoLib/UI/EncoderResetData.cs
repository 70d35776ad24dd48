/*
 * Holds the settings and readings for one encoder reset as plain get/set properties, with no
 * checks and no behaviour of its own. Fields start at zero, false or null until a caller assigns
 * them.
 */
using System;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class EncoderResetData
    {
        /// <summary>
        /// Stays null until assigned. No property here sets it from the other values.
        /// </summary>
        private AxisInfo axisInfoObject = null;

        /// <summary>
        /// 轴信息
        /// </summary>
        public AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }

        /// <summary>
        /// A UInt16, so the value stored for Pn1046 is limited to 0 through 65535.
        /// </summary>
        private UInt16 pn1046 = 0;

        /// <summary>
        /// 写入到Pn1046中的数值
        /// </summary>
        public UInt16 Pn1046
        {
            get { return pn1046; }
            set { pn1046 = value; }
        }
        /// <summary>
        /// These two flags are independent, and nothing here stops both from being true at once.
        /// </summary>
        private bool resetError = false;

        /// <summary>
        /// 清除报警
        /// </summary>
        public bool ResetErrorCMD
        {
            get { return resetError; }
            set { resetError = value; }
        }
        private bool resetTurnsNumber = false;

        /// <summary>
        /// 清除编码器圈数
        /// </summary>
        public bool ResetTurnsNumberCMD
        {
            get { return resetTurnsNumber; }
            set { resetTurnsNumber = value; }
        }
        private UInt16 dataSource = 0;

        /// <summary>
        /// 数据源位置
        /// </summary>
        public UInt16 DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
        /// <summary>
        /// Signed, unlike the turns bit count and the resolution, so a negative turn count can be
        /// held.
        /// </summary>
        private int turnsNumber = 0;

        /// <summary>
        /// 多圈位置
        /// </summary>
        public int TurnsNumber
        {
            get { return turnsNumber; }
            set { turnsNumber = value; }
        }
        /// <summary>
        /// Nothing here checks this bit count against TurnsNumber.
        /// </summary>
        private UInt16 turnsBitNumber = 0;

        /// <summary>
        /// 多圈编码器位数
        /// </summary>
        public UInt16 TurnsBitNumber
        {
            get { return turnsBitNumber; }
            set { turnsBitNumber = value; }
        }
        /// <summary>
        /// Same UInt16 type as the codes used by EncoderHelper.EncoderTypeText and
        /// EncoderSupportResetCMD, so it can be passed to them directly.
        /// </summary>
        private UInt16 encoderType = 0;

        /// <summary>
        /// 编码器类型
        /// </summary>
        public UInt16 EncoderType
        {
            get { return encoderType; }
            set { encoderType = value; }
        }
        /// <summary>
        /// An int, so it tops out at 2147483647, while Resolution is a UInt32 that can go up to
        /// 4294967295.
        /// </summary>
        private int singleAbsPosition = 0;

        /// <summary>
        /// 编码器绝对位置。
        /// </summary>
        public int SingleAbsPosition
        {
            get { return singleAbsPosition; }
            set { singleAbsPosition = value; }
        }
        private UInt32 resolution = 0;

        /// <summary>
        /// 编码器分辨率
        /// </summary>
        public UInt32 Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }
        /// <summary>
        /// Signed int, so it can hold negative values.
        /// </summary>
        private int motorSpeed = 0;

        /// <summary>
        /// 马达速度
        /// </summary>
        public int MotorSpeed
        {
            get { return motorSpeed; }
            set { motorSpeed = value; }
        }
    }
}
