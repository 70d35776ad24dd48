/*
 * Holds the settings and read-back values of a position-debug view for one axis, shared between
 * the UI and the worker that fills it. Most members are plain property and field pairs with
 * defaults. The worker reads AxisInfoObject to choose the axis and writes ActivePosition,
 * PositiveTargetPosition_ActiveRead, NegativeTargetPosition_ActiveRead and Pn1548 from drive
 * reads. No setter checks its value against the ranges its comment gives, so callers must keep
 * those ranges themselves.
 */
using System;

using ServoLib.Data;

namespace ServoLib.UI.PositionDebugX
{
    public class PositionDebugData
    {
        #region property

        /// <summary>
        /// 哪一軸
        /// </summary>
        public AxisInfo AxisInfoObject
        {
            // Null by default; the worker sends no drive request while it is null, and its
            // PnAddrBase offsets every parameter address the worker reads.
            get { return this.axisInfoObject; }
            set { this.axisInfoObject = value; }
        }

        #region "Settings"
        /// <summary>
        /// Pn1046:位置命令狀態監視設定
        /// </summary>
        public UInt16 Pn1046
        {
            get { return this.pn1046; }
            set { this.pn1046 = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// Pn1200:位置控制選項3
        /// </summary>
        public UInt16 Pn1200
        {
            get { return this.pn1200; }
            set { this.pn1200 = value; }
        }
        #endregion


        #region "Settings"
        /// <summary>
        /// Pn1500:位置指令選項1
        /// </summary>
        public UInt16 Pn1500
        {
            get { return this.pn1500; }
            set { this.pn1500 = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// 目標位置
        ///(將data writing);
        /// </summary>
        public int TargetPosition
        {
            get { return this.targetPosition; }
            set { this.targetPosition = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// 操作模式
        ///(將data writing)
        ///0x0:返回原點模式 
        ///0x1:連續位置模式 
        ///0x2:分段指令模式(PTSA) 
        ///0x3:分段指令模式(PTSB) 
        ///0x4:JOG運轉模式 
        ///0x5:尋找原點模式 
        ///0x6:DO指令模式 
        ///0x7:持續正轉模式
        ///0x8:持續逆轉模式
        ///0x9:自動發報位置模式
        /// </summary>
        public UInt16 RunMode
        {
            // Values outside 0–9 are stored unchanged, since neither the setter nor the field
            // restricts them.
            get { return this.runMode; }
            set { this.runMode = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// 加減速時間
        ///(將data writing)
        ///1ms ~ 1000ms; default:100ms
        /// </summary>
        public UInt16 AccDecTime
        {
            // Starts at 100, the documented default within 1–1000 ms.
            get { return this.accDecTime; }
            set { this.accDecTime = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// Jog加減速時間
        ///(將data writing)
        ///0ms：S形曲線加減速
        ///1ms ~ 1000ms
        /// </summary>
        public UInt16 JogAccDecTime
        {
            // Also starts at 100, so the S-curve choice (0) has to be set explicitly.
            get { return this.jogAccDecTime; }
            set { this.jogAccDecTime = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// 切換時間
        ///(將data writing)
        ///0ms~ 1000ms
        /// </summary>
        public UInt16 ToggleTime
        {
            get { return this.toggleTime; }
            set { this.toggleTime = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// 定位速度
        ///(將data writing)
        ///1rpm ~ 5000rpm
        /// </summary>
        public UInt16 RunSpeed
        {
            get { return this.runSpeed; }
            set { this.runSpeed = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// JOG速度
        ///(將data writing)
        ///1rpm ~ 3000rpm
        /// </summary>
        public UInt16 JogSpeed
        {
            get { return this.jogSpeed; }
            set { this.jogSpeed = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// 運轉No
        ///(將data writing)
        /// </summary>
        public UInt16 RunNumber
        {
            get { return this.runNumber; }
            set { this.runNumber = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// Jog方向
        ///(將data writing)
        ///0:正轉
        ///1:逆轉
        /// </summary>
        public UInt16 JogDirection
        {
            get { return this.jogDirection; }
            set { this.jogDirection = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// 移動方向限制
        ///(將data writing)
        ///0:雙方向精度手動定位
        ///1:正方向精度手動定位
        ///2:負方向精度手動定位
        ///3:雙方向慢速手動定位
        ///4:正方向慢速手動定位
        ///5:負方向慢速手動定位
        /// </summary>
        public UInt16 LimitDirection
        {
            get { return this.limitDirection; }
            set { this.limitDirection = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// 正方向移動限制
        ///(將data writing)
        ///0:不限制
        ///1~1073741823:定位命令可輸入之脈波限制量
        ///※此設定值應大於反轉側限制量
        /// </summary>
        public int PositiveTargetPosition
        {
            // Zero means no limit, so the default of 0 leaves the positive side unrestricted. The
            // upper bound 1073741823 is 2^30 − 1, and this value should stay above
            // NegativeTargetPosition, which nothing here enforces.
            get { return this.positiveTargetPosition; }
            set { this.positiveTargetPosition = value; }
        }
        #endregion

        #region "Settings"
        /// <summary>
        /// 負方向移動限制
        ///(將data writing)
        ///0:不限制
        ///-1073741823~-1:        
        ///定位命令可輸入之脈波限制量
        ///※此設定值應小於正轉側限制量
        /// </summary>
        public int NegativeTargetPosition
        {
            // Mirrors the positive limit: 0 means unrestricted, and the valid range runs from
            // -1073741823 to -1.
            get { return this.negativeTargetPosition; }
            set { this.negativeTargetPosition = value; }
        }

        /// <summary>
        /// Receives the value decoded from parameters 1545/1546 on each successful limit read. It
        /// is kept apart from NegativeTargetPosition, so polling never overwrites the entered
        /// setting.
        /// </summary>
        public int NegativeTargetPosition_ActiveRead
        {
            get => negativeTargetPosition_ActiveRead;
            set => negativeTargetPosition_ActiveRead = value;
        }

        /// <summary>
        /// Works the same way, for parameters 1543/1544 and PositiveTargetPosition.
        /// </summary>
        public int PositiveTargetPosition_ActiveRead
        {
            get => positiveTargetPosition_ActiveRead;
            set => positiveTargetPosition_ActiveRead = value;
        }
        #endregion

        #region "Read"
        /// <summary>
        /// 位置(命令 - 回授)
        ///(讀取)
        /// </summary>
        public int ActivePosition
        {
            // Updated from parameters 801/802 on every successful position read; after a failed
            // read it keeps its last value.
            get { return this.activePosition; }
            set { this.activePosition = value; }
        }

        public ushort Pn1548
        {
            // Holds the raw 16-bit value of parameter 1548, taken from the third instruction of
            // the limit read.
            get => pn1548;
            set => pn1548 = value;
        }

        public ushort ValidLimitPosition
        {
            // Starts at 0; the limit read fills Pn1548 rather than this property.
            get { return this.validLimitPosition; }
            set { this.validLimitPosition = value; }
        }
        #endregion
        #endregion

        #region data member
        AxisInfo axisInfoObject = null;
        /// <summary>
        /// Timing and speed fields start at 100 in their units (ms or rpm), each inside the ranges
        /// the property comments give. RunMode, RunNumber, JogDirection and LimitDirection start at
        /// 0, which by those comments means return-to-origin mode, forward jog and two-direction
        /// precision positioning.
        /// </summary>
        UInt16 runMode = 0;
        UInt16 accDecTime = 100;
        UInt16 jogAccDecTime = 100;
        UInt16 toggleTime = 100;

        UInt16 runSpeed = 100;
        UInt16 jogSpeed = 100;

        UInt16 runNumber = 0;
        UInt16 jogDirection = 0;

        UInt16 limitDirection = 0;

        UInt16 validLimitPosition = 0;
        Int32 targetPosition = 0;
        Int32 positiveTargetPosition = 0;
        Int32 negativeTargetPosition = 0;
        Int32 activePosition = 0;
        
        Int32 negativeTargetPosition_ActiveRead = 0;
        Int32 positiveTargetPosition_ActiveRead = 0;

        UInt16 pn1046 = 0;
        UInt16 pn1200 = 0;
        UInt16 pn1500 = 0;
        UInt16 pn1548 = 0;
        #endregion
    }
}
