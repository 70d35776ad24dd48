namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 状态或错误代码
    /// </summary>
    /// <remarks>
    /// 0:正常
    /// 大于0，出错
    /// 小于0，警告
    /// LFLFLF，out of range，
    /// /FL/FL/FL，very close to the limit，
    /// Jn_ALARM，J1 alarm
    /// Jn_ERROR，J1 error
    /// JGS_TOUT，Jog start time-out
    /// HJS_TOUT，Home Joint Start TimeOut
    /// HJS_TERR,Home Joint Error execution
    /// HS0S_TOUT,Home Sensor0 TimeOut
    /// HS0S_TERR,Home Sensor0 Error execution
    /// </remarks>
    public static class ScaraStatus {
        /// <summary>
        /// 正常
        /// </summary>
        public const ushort OK = 0;

        /// <summary>
        /// 0xFFFF is the top of the ushort range, so NA is positive and falls under the remarks'
        /// rule that values above 0 are errors. Being ushort, no constant here can be negative, so
        /// the warning range in the remarks is never used by these constants.
        /// </summary>
        public const ushort NA = 0xFFFF;

        /// <summary>
        /// 点位计算失败
        /// </summary>
        public const ushort PCalcFail = 5;

        /// <summary>
        /// 逆运动计算失败
        /// </summary>
        public const ushort RCalcFail = 6;

        /// <summary>
        /// 启动动作指令失败
        /// </summary>
        public const ushort InsStartFail = 7;

        /// <summary>
        /// 正在执行运动指令
        /// </summary>
        public const ushort ExecutingIns = 10;

        /// <summary>
        /// JOG指令不可执行
        /// </summary>
        public const ushort JogCmdNa = 11;

        /// <summary>
        /// JOG速度不可执行
        /// </summary>
        public const ushort JogSpeedNa = 12;

        /// <summary>
        /// JOG移动量不可执行
        /// </summary>
        public const ushort JogInchDistanceNa = 13;

        /// <summary>
        /// JOG角度不可执行
        /// </summary>
        public const ushort JogInchAngleNa = 14;

        /// <summary>
        /// 底座参数错误：L1
        /// </summary>
        public const ushort BodyL1Error = 20;
        /// <summary>
        /// 底座参数错误：L2
        /// </summary>
        public const ushort BodyL2Error = 21;
        /// <summary>
        /// 底座参数错误：J3丝杠螺距
        /// </summary>
        public const ushort BodyScrewPitchError = 22;
        /// <summary>
        /// 底座参数错误： J1,J3附加座臂的长度
        /// </summary>
        public const ushort BodyJ3J4CoupleLenError = 23;

        /// <summary>
        /// 指令不存在
        /// </summary>
        public const ushort InsNa = 40;

        /// <summary>
        /// 指令执行异常
        /// </summary>
        public const ushort InsExeEception = 41;

        /// <summary>
        /// 指令序号不存在
        /// </summary>
        public const ushort InsNoNa = 42;

        /// <summary>
        /// CP起始终止点机器人工具机臂模式不一致(左手系、右手系)
        /// </summary>
        public const ushort InsCPStartEndPtArmModeNa = 43;

        /// <summary>
        /// 指令执行超过最大轴速
        /// </summary>
        public const ushort InsSetOverSpeed = 44;

        /// <summary>
        /// 指令引导InPosition超时
        /// </summary>
        public const ushort InsInPosCompareTimeOut = 45;

        /// <summary>
        /// 指令目标地址模式不存在
        /// </summary>
        public const ushort InsTargetPtAddrModeNa = 46;

        /// <summary>
        /// 点不存在
        /// </summary>
        public const ushort PtNa = 50;

        /// <summary>
        /// 点名称不存在
        /// </summary>
        public const ushort PtNoNa = 51;

        /// <summary>
        /// 点面向的UCSID不存在
        /// </summary>
        public const ushort PtUcsIdNa = 52;

        /// <summary>
        /// 点面向的TCSID不存在
        /// </summary>
        public const ushort PtTcsIdNa = 53;

        /// <summary>
        /// 点的地址模式不存在
        /// </summary>
        public const ushort PtAddrModeNa = 54;

        /// <summary>
        /// D元素不存在
        /// </summary>
        public const ushort DElemNoNa = 55;

        /// <summary>
        /// 地垛不存在
        /// </summary>
        public const ushort PalletNa = 56;

        /// <summary>
        /// 地垛的地垛号不存在
        /// </summary>
        public const ushort PalletNoNa = 57;

        /// <summary>
        /// 地垛的P1不存在
        /// </summary>
        public const ushort PalletP1Na = 58;

        /// <summary>
        /// 地垛的P2不存在
        /// </summary>
        public const ushort PalletP2Na = 59;

        /// <summary>
        /// 地垛的P3不存在
        /// </summary>
        public const ushort PalletP3Na = 60;

        /// <summary>
        /// 地垛的行号不存在或者超出范围
        /// </summary>
        public const ushort PalletRowNoNa = 61;

        /// <summary>
        /// 地垛的列号不存在或者超出范围
        /// </summary>
        public const ushort PalletColumnNoNa = 62;

        /// <summary>
        /// 地垛的行数错误
        /// </summary>
        public const ushort PalletRowCountNa = 63;

        /// <summary>
        /// 地垛的列数错误
        /// </summary>
        public const ushort PalletColumnCountNa = 64;
        /// <summary>
        /// 地垛的UCSID错误
        /// </summary>
        public const ushort PalletUcsIdNa = 65;
        /// <summary>
        /// 地垛的TCSID错误
        /// </summary>
        public const ushort PalletTcsIdNa = 66;
        /// <summary>
        /// 地垛的机器人臂工具模式错误
        /// </summary>
        public const ushort PalletArmModeNa = 67;

        /// <summary>
        /// 校准点P1不存在
        /// </summary>
        public const ushort Calibrate_P1Na = 901;

        /// <summary>
        /// 校准点P2不存在
        /// </summary>
        public const ushort Calibrate_P2Na = 902;

        /// <summary>
        /// 校准点P3不存在
        /// </summary>
        public const ushort Calibrate_P3Na = 903;

        /// <summary>
        /// 校准点P4不存在
        /// </summary>
        public const ushort Calibrate_P4Na = 904;

        /// <summary>
        /// 拍摄参考物体宽度不存在
        /// </summary>
        public const ushort Calibrate_RefWidthNa = 910;

        /// <summary>
        /// 拍摄参考物体长度不存在
        /// </summary>
        public const ushort Calibrate_RefHeightNa = 911;

        /// <summary>
        /// 计算PPS校准的J2Zp失败
        /// </summary>
        public const ushort Calibrate_CalcJ2ZpFail = 912;

        /// <summary>
        /// 计算L1/L2校准失败
        /// </summary>
        public const ushort Calibrate_CalcL1L2Fail = 913;

        /// <summary>
        /// 校准点P1，P2，P3，P4不存在
        /// </summary>
        public const ushort Calibrate_DataNa = 914;

        /// <summary>
        /// UCS的P0不存在
        /// </summary>
        public const ushort UCS_P0Na = 941;

        /// <summary>
        /// 用户UCS的Px不存在
        /// </summary>
        public const ushort UCS_PxNa = 942;

        /// <summary>
        /// UCS的Py不存在
        /// </summary>
        public const ushort UCS_PyNa = 943;

        /// <summary>
        /// UCS计算失败
        /// </summary>
        public const ushort UCS_CalcFail = 945;

        /// <summary>
        /// UCSID不存在
        /// </summary>
        public const ushort UCS_IDNa = 946;

        /// <summary>
        /// UCS数据不存在
        /// </summary>
        public const ushort UCS_DataNa = 947;

        /// <summary>
        /// UCS的P0Px距离太近
        /// </summary>
        public const ushort UCS_P0PxDistanceNa = 948;

        /// <summary>
        /// UCS的P0Py距离太近
        /// </summary>
        public const ushort UCS_P0PyDistanceNa = 949;

        /// <summary>
        /// UCS的Px,Py和UCSTYPE=2手系不匹配
        /// </summary>
        public const ushort UCS_XYAngleNa = 950;

        /// <summary>
        /// UCSID不是右手系
        /// </summary>
        public const ushort UCS_NotRightyCS = 951;

        /// <summary>
        /// 示教的点数据不存在
        /// </summary>
        public const ushort TeachPtDataNa = 960;

        /// <summary>
        /// J1超出运动范围
        /// </summary>
        public const ushort J1_Alarm = 1200;

        /// <summary>
        /// J2超出运动范围
        /// </summary>
        public const ushort J2_Alarm = 2200;

        /// <summary>
        /// J3超出运动范围
        /// </summary>
        public const ushort J3_Alarm = 3200;

        /// <summary>
        /// J4超出运动范围
        /// </summary>
        public const ushort J4_Alarm = 4200;
    }
}
