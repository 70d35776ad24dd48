/*
 * Stores one Scara motion instruction as plain settable fields, and no method checks them or
 * relates them to each other. The instruction code, the target address mode, the two output
 * controls and the finish-delay start point hold codes from separate constant classes. The three
 * flag addresses use 65535 for none. A new instruction is disabled, has empty texts and NA codes,
 * drives no outputs and has no flags.
 */
using System;

namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// Scara运动指令
    /// </summary>
    public class ScaraIns {
        /// <summary>
        /// 是否定义
        /// </summary>
        public bool Enable { get { return enable; } set { enable = value; } }
        /// <summary>
        /// 名称
        /// </summary>
        public String Name { get { return name; } set { name = value; } }
        /// <summary>
        /// 描述
        /// </summary>
        public String Note { get { return note; } set { note = value; } }

        /// <summary>
        /// 指令码, ScaraInsCode
        /// </summary>
        public int InsCode { get { return insCode; } set { insCode = value; } }
        /// <summary>
        /// 目标点地址类型, ScaraInsTargetPtAddrMode
        /// </summary>
        public int TargetPointAddrMode { get { return targetPointAddrMode; } set { targetPointAddrMode = value; } }
        /// <summary>
        /// 目标点编号
        /// </summary>
        public int TargetNo { get { return targetNo; } set { targetNo = value; } }
        /// <summary>
        /// Pallet 行
        /// </summary>
        public int PalletRowNo { get { return palletRowNo; } set { palletRowNo = value; } }
        /// <summary>
        /// Pallet 列
        /// </summary>
        public int PalletColumnNo { get { return palletColumnNo; } set { palletColumnNo = value; } }

        /// <summary>
        /// The motion profile values are raw ushorts from 0 to 65535; this class fixes no units or
        /// scaling.
        /// </summary>
        public ushort Acc { get { return acc; } set { acc = value; } }
        public ushort Dec { get { return dec; } set { dec = value; } }
        public ushort Velocity { get { return velocity; } set { velocity = value; } }
        public ushort Jerk { get { return jerk; } set { jerk = value; } }

        /// <summary>
        /// Jump Z动作参数
        /// </summary>
        public ushort JumpZDepartAcc { get { return jumpZDepartAcc; } set { jumpZDepartAcc = value; } }
        /// <summary>
        /// Depart and approach each have an acceleration, a deceleration and a distance. The rates
        /// are ushort, but the distances are int, so a distance can also hold a negative value.
        /// </summary>
        public ushort JumpZDepartDec { get { return jumpZDepartDec; } set { jumpZDepartDec = value; } }
        public int JumpZDepartDistance { get { return jumpZDepartDistance; } set { jumpZDepartDistance = value; } }
        public ushort JumpZApproachAcc { get { return jumpZApproachAcc; } set { jumpZApproachAcc = value; } }
        public ushort JumpZApproachDec { get { return jumpZApproachDec; } set { jumpZApproachDec = value; } }
        public int JumpZApproachDistance { get { return jumpZApproachDistance; } set { jumpZApproachDistance = value; } }
        /// <summary>
        /// These two jump settings are stored raw, like the values above, with no range check.
        /// </summary>
        public ushort JumpPreSpan { get { return jumpPreSpan; } set { jumpPreSpan = value; } }
        public ushort JumpPreZApproach { get { return jumpPreZApproach; } set { jumpPreZApproach = value; } }

        /// <summary>
        /// 通用输出控制, ScaraInsRDOControl
        /// </summary>
        public ushort RDO1Control { get { return rdo1Control; } set { rdo1Control = value; } }
        /// <summary>
        /// The second output takes the same ScaraInsRDOControl codes as RDO1Control.
        /// </summary>
        public ushort RDO2Control { get { return rdo2Control; } set { rdo2Control = value; } }

        /// <summary>
        /// 完成延时起始点, ScaraInsFinishDelayStartPoint
        /// </summary>
        public ushort FinishDelayStartPoint { get { return finishDelayStartPoint; } set { finishDelayStartPoint = value; } }
        /// <summary>
        /// 完成延时, ms
        /// </summary>
        public ushort FinishDelayTime { get { return finishDelayTime; } set { finishDelayTime = value; } }

        /// <summary>
        /// 完成/定位完成/错误标志的元件地址 (0~3071), 65535: 无
        /// </summary>
        public ushort FinishFlag { get { return finishFlag; } set { finishFlag = value; } }
        /// <summary>
        /// These two flags share FinishFlag's range of 0 to 3071 and its 65535 marker for none.
        /// </summary>
        public ushort InPosFlag { get { return inPosFlag; } set { inPosFlag = value; } }
        public ushort ErrorFlag { get { return errorFlag; } set { errorFlag = value; } }

        /// <summary>
        /// 连接指令
        /// </summary>
        public ushort LinkIns { get { return linkIns; } set { linkIns = value; } }

        private bool enable;
        private String name = "";
        private String note = "";
        /// <summary>
        /// Together with enable false, the NA code and the NA address mode mark an instruction as
        /// unset.
        /// </summary>
        private int insCode = ScaraInsCode.NA;
        private int targetPointAddrMode = ScaraInsTargetPtAddrMode.NA;
        private int targetNo;
        private int palletRowNo;
        private int palletColumnNo;
        private ushort acc;
        private ushort dec;
        private ushort velocity;
        private ushort jerk;
        private ushort jumpZDepartAcc;
        private ushort jumpZDepartDec;
        private int jumpZDepartDistance;
        private ushort jumpZApproachAcc;
        private ushort jumpZApproachDec;
        private int jumpZApproachDistance;
        private ushort jumpPreSpan;
        private ushort jumpPreZApproach;
        /// <summary>
        /// The NoAction default means a new instruction drives neither output.
        /// </summary>
        private ushort rdo1Control = ScaraInsRDOControl.NoAction;
        private ushort rdo2Control = ScaraInsRDOControl.NoAction;
        /// <summary>
        /// The default start point is AfterInnerPulseFinish; with finishDelayTime at 0 ms, the
        /// delay is zero.
        /// </summary>
        private ushort finishDelayStartPoint = ScaraInsFinishDelayStartPoint.AfterInnerPulseFinish;
        private ushort finishDelayTime;
        /// <summary>
        /// 65535 is outside 0 to 3071, so a new instruction names no flag device.
        /// </summary>
        private ushort finishFlag = 65535;
        private ushort inPosFlag = 65535;
        private ushort errorFlag = 65535;
        private ushort linkIns;
    }
}
