namespace ServoLib.Language {
    internal partial class TraditionalChinese {
        
        /// <summary>
        ///   查詢類似 双手模式 的當地語系化字串。
        /// </summary>
        internal static string ScaraBothHandsMode {
            get {
                return ResourceManager.GetString("ScaraBothHandsMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SCARA控制模式选择 的當地語系化字串。
        /// </summary>
        internal static string ScaraGeneralMCIns {
            get {
                return ResourceManager.GetString("ScaraGeneralMCIns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 相对变换座标系 的當地語系化字串。
        /// </summary>
        internal static string SCARARelativeLocation {
            get {
                return ResourceManager.GetString("SCARARelativeLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 示教点模块 的當地語系化字串。
        /// </summary>
        internal static string SCARATeachLocation {
            get {
                return ResourceManager.GetString("SCARATeachLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 示波器 的當地語系化字串。
        /// </summary>
        internal static string Scope {
            get {
                return ResourceManager.GetString("Scope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 示波器:调试页 的當地語系化字串。
        /// </summary>
        internal static string ScopeDebug {
            get {
                return ResourceManager.GetString("ScopeDebug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 移位量 的當地語系化字串。
        /// </summary>
        internal static string SDisplacement {
            get {
                return ResourceManager.GetString("SDisplacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 设置的搜寻范围 的當地語系化字串。
        /// </summary>
        internal static string SearchRange {
            get {
                return ResourceManager.GetString("SearchRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 切分模式 的當地語系化字串。
        /// </summary>
        internal static string SegmentationMode {
            get {
                return ResourceManager.GetString("SegmentationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 根据轴的输出来选择 的當地語系化字串。
        /// </summary>
        internal static string SelectByOutSignal {
            get {
                return ResourceManager.GetString("SelectByOutSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 根据 Pn 元素号选择 的當地語系化字串。
        /// </summary>
        internal static string SelectPnElem {
            get {
                return ResourceManager.GetString("SelectPnElem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【功能】选择功能模式 的當地語系化字串。
        /// </summary>
        internal static string SelectPortFunction {
            get {
                return ResourceManager.GetString("SelectPortFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 请先选择关联的方案路径！ 的當地語系化字串。
        /// </summary>
        internal static string SelectProjectPath {
            get {
                return ResourceManager.GetString("SelectProjectPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 根据元素号选择 的當地語系化字串。
        /// </summary>
        internal static string SelectRElem {
            get {
                return ResourceManager.GetString("SelectRElem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 根据选择设置会形成 的當地語系化字串。
        /// </summary>
        internal static string SelectSetType {
            get {
                return ResourceManager.GetString("SelectSetType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 触发信号断开脉冲 的當地語系化字串。
        /// </summary>
        internal static string SendOFFPule {
            get {
                return ResourceManager.GetString("SendOFFPule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 发送触发信号 的當地語系化字串。
        /// </summary>
        internal static string SendONPule {
            get {
                return ResourceManager.GetString("SendONPule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 串行口 的當地語系化字串。
        /// </summary>
        internal static string SerialPort {
            get {
                return ResourceManager.GetString("SerialPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 波特率 的當地語系化字串。
        /// </summary>
        internal static string SerialPortBaudRate {
            get {
                return ResourceManager.GetString("SerialPortBaudRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 串口名称 的當地語系化字串。
        /// </summary>
        internal static string SerialPortName {
            get {
                return ResourceManager.GetString("SerialPortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 串口参数 的當地語系化字串。
        /// </summary>
        internal static string SerialPortParam {
            get {
                return ResourceManager.GetString("SerialPortParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩限制 的當地語系化字串。
        /// </summary>
        internal static string SerialPortTimeout {
            get {
                return ResourceManager.GetString("SerialPortTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 反转转矩限制(/%) 的當地語系化字串。
        /// </summary>
        internal static string ServoMaxTorqueAnticlockwise {
            get {
                return ResourceManager.GetString("ServoMaxTorqueAnticlockwise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 正转转矩限制(/%) 的當地語系化字串。
        /// </summary>
        internal static string ServoMaxTorqueClockwise {
            get {
                return ResourceManager.GetString("ServoMaxTorqueClockwise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 双向转矩限制(/%) 的當地語系化字串。
        /// </summary>
        internal static string ServoMaxTorqueTwoDir {
            get {
                return ResourceManager.GetString("ServoMaxTorqueTwoDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 设置逻辑地址 的當地語系化字串。
        /// </summary>
        internal static string SetAlias {
            get {
                return ResourceManager.GetString("SetAlias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 逻辑地址设置 的當地語系化字串。
        /// </summary>
        internal static string SetAxisAlias {
            get {
                return ResourceManager.GetString("SetAxisAlias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 設定曲线参数 的當地語系化字串。
        /// </summary>
        internal static string SetCamCurvePara {
            get {
                return ResourceManager.GetString("SetCamCurvePara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 曲线参数设置 的當地語系化字串。
        /// </summary>
        internal static string SetCurvePara {
            get {
                return ResourceManager.GetString("SetCurvePara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 设定位置补偿 的當地語系化字串。
        /// </summary>
        internal static string SetElemNoLocationComp {
            get {
                return ResourceManager.GetString("SetElemNoLocationComp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 设定停止 的當地語系化字串。
        /// </summary>
        internal static string SetElemNoStopIns {
            get {
                return ResourceManager.GetString("SetElemNoStopIns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 设置模型 的當地語系化字串。
        /// </summary>
        internal static string SetModel {
            get {
                return ResourceManager.GetString("SetModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Pn029.0=0 的當地語系化字串。
        /// </summary>
        internal static string SetMotorParam_Pn029_0 {
            get {
                return ResourceManager.GetString("SetMotorParam_Pn029_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Pn029.0=1 的當地語系化字串。
        /// </summary>
        internal static string SetMotorParam_Pn029_1 {
            get {
                return ResourceManager.GetString("SetMotorParam_Pn029_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 伺服 OFF 的當地語系化字串。
        /// </summary>
        internal static string SetOFF {
            get {
                return ResourceManager.GetString("SetOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 开始运行 的當地語系化字串。
        /// </summary>
        internal static string SetON {
            get {
                return ResourceManager.GetString("SetON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 位置环增益 的當地語系化字串。
        /// </summary>
        internal static string SetPLoopGain {
            get {
                return ResourceManager.GetString("SetPLoopGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 点位表设定 的當地語系化字串。
        /// </summary>
        internal static string SetPoint {
            get {
                return ResourceManager.GetString("SetPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 設定信号名 的當地語系化字串。
        /// </summary>
        internal static string SetSignificativeAlias {
            get {
                return ResourceManager.GetString("SetSignificativeAlias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环增益 的當地語系化字串。
        /// </summary>
        internal static string SetSpeedLoopGain {
            get {
                return ResourceManager.GetString("SetSpeedLoopGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环积分时间常数 的當地語系化字串。
        /// </summary>
        internal static string SetSpeedLoopTimeConstant {
            get {
                return ResourceManager.GetString("SetSpeedLoopTimeConstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 设定 的當地語系化字串。
        /// </summary>
        internal static string Setting {
            get {
                return ResourceManager.GetString("Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 设定错误 的當地語系化字串。
        /// </summary>
        internal static string SettingError {
            get {
                return ResourceManager.GetString("SettingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 【首速区】屏蔽打表插补  中断补偿(用于经停点穿越功能) 的當地語系化字串。
        /// </summary>
        internal static string ShieldInterruptFirstSpeedLocation {
            get {
                return ResourceManager.GetString("ShieldInterruptFirstSpeedLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 将改变的结果写入驱动器 的當地語系化字串。
        /// </summary>
        internal static string ShowChangedResult {
            get {
                return ResourceManager.GetString("ShowChangedResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 当前型号： 的當地語系化字串。
        /// </summary>
        internal static string ShowCurrentModel {
            get {
                return ResourceManager.GetString("ShowCurrentModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 显示触发线 的當地語系化字串。
        /// </summary>
        internal static string ShowTriggerLine {
            get {
                return ResourceManager.GetString("ShowTriggerLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 简谐振动 的當地語系化字串。
        /// </summary>
        internal static string SimpleHarmonic {
            get {
                return ResourceManager.GetString("SimpleHarmonic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 停齿的加减速曲线采用正弦曲线 的當地語系化字串。
        /// </summary>
        internal static string SingleStopTransformSine {
            get {
                return ResourceManager.GetString("SingleStopTransformSine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 停齿的加减速曲线采用梯形曲线（Ferguson硬加减速） 的當地語系化字串。
        /// </summary>
        internal static string SingleStopTransformTrapezoidFerguson {
            get {
                return ResourceManager.GetString("SingleStopTransformTrapezoidFerguson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 内存大小 的當地語系化字串。
        /// </summary>
        internal static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 加减速后速度 的當地語系化字串。
        /// </summary>
        internal static string SLoop_AccDecSpeed {
            get {
                return ResourceManager.GetString("SLoop_AccDecSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环在条件不满足时模拟输入量 的當地語系化字串。
        /// </summary>
        internal static string SLoop_AnalogInput {
            get {
                return ResourceManager.GetString("SLoop_AnalogInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 模拟量速度指令最大输入规定 的當地語系化字串。
        /// </summary>
        internal static string SLoop_AnalogSpeedInsMax {
            get {
                return ResourceManager.GetString("SLoop_AnalogSpeedInsMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环控制模式 的當地語系化字串。
        /// </summary>
        internal static string SLoop_CtrlMode {
            get {
                return ResourceManager.GetString("SLoop_CtrlMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环控制信号来源 的當地語系化字串。
        /// </summary>
        internal static string SLoop_CtrlSignal {
            get {
                return ResourceManager.GetString("SLoop_CtrlSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 反馈编码器一阶滤波阀值 的當地語系化字串。
        /// </summary>
        internal static string SLoop_EncoderFBFilter {
            get {
                return ResourceManager.GetString("SLoop_EncoderFBFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 编码器反馈速度 的當地語系化字串。
        /// </summary>
        internal static string SLoop_EncoderFBSpeed {
            get {
                return ResourceManager.GetString("SLoop_EncoderFBSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环内部速度指令 的當地語系化字串。
        /// </summary>
        internal static string SLoop_InnerSpeedSet {
            get {
                return ResourceManager.GetString("SLoop_InnerSpeedSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环PLC速度指令 的當地語系化字串。
        /// </summary>
        internal static string SLoop_PlcSpeedSet {
            get {
                return ResourceManager.GetString("SLoop_PlcSpeedSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 反向输出用监视 的當地語系化字串。
        /// </summary>
        internal static string SLoop_PLoopOutput {
            get {
                return ResourceManager.GetString("SLoop_PLoopOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环比例控制增益 的當地語系化字串。
        /// </summary>
        internal static string SLoop_SLoopGain {
            get {
                return ResourceManager.GetString("SLoop_SLoopGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环积分时间常数时间常数 的當地語系化字串。
        /// </summary>
        internal static string SLoop_SLoopIntegTime {
            get {
                return ResourceManager.GetString("SLoop_SLoopIntegTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环控制量 的當地語系化字串。
        /// </summary>
        internal static string SLoop_SLoopOuput {
            get {
                return ResourceManager.GetString("SLoop_SLoopOuput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环的积分比例时间 的當地語系化字串。
        /// </summary>
        internal static string SLoop_SLoopRateTime {
            get {
                return ResourceManager.GetString("SLoop_SLoopRateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度前馈滤波器时间常数 的當地語系化字串。
        /// </summary>
        internal static string Sloop_SpeedInsFFFilter {
            get {
                return ResourceManager.GetString("Sloop_SpeedInsFFFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度前馈增益 的當地語系化字串。
        /// </summary>
        internal static string SLoop_SpeedInsFFGain {
            get {
                return ResourceManager.GetString("SLoop_SpeedInsFFGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环速度指令来源 的當地語系化字串。
        /// </summary>
        internal static string SLoop_SpeedInsSource {
            get {
                return ResourceManager.GetString("SLoop_SpeedInsSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环驱动器设定 的當地語系化字串。
        /// </summary>
        internal static string SLoopServo {
            get {
                return ResourceManager.GetString("SLoopServo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 软件名称 的當地語系化字串。
        /// </summary>
        internal static string SoftwareName {
            get {
                return ResourceManager.GetString("SoftwareName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 指定跨越點模式的运行方式(Pn855) 的當地語系化字串。
        /// </summary>
        internal static string SpecifyEnterPointPn855 {
            get {
                return ResourceManager.GetString("SpecifyEnterPointPn855", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度 的當地語系化字串。
        /// </summary>
        internal static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度环 的當地語系化字串。
        /// </summary>
        internal static string SpeedLoop {
            get {
                return ResourceManager.GetString("SpeedLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 手动运行指令 的當地語系化字串。
        /// </summary>
        internal static string SpeedMode {
            get {
                return ResourceManager.GetString("SpeedMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 以设置速度运行 的當地語系化字串。
        /// </summary>
        internal static string SpeedModeSetSpeed {
            get {
                return ResourceManager.GetString("SpeedModeSetSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度转矩模式 的當地語系化字串。
        /// </summary>
        internal static string SpeedTorqueMode {
            get {
                return ResourceManager.GetString("SpeedTorqueMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 工程檔案（*.sproj）|*.sproj 的當地語系化字串。
        /// </summary>
        internal static string SrvFileFilter {
            get {
                return ResourceManager.GetString("SrvFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 点位寄存器m 的當地語系化字串。
        /// </summary>
        internal static string ST_SnSite {
            get {
                return ResourceManager.GetString("ST_SnSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 惯量辨识 的當地語系化字串。
        /// </summary>
        internal static string Starting_Inertia {
            get {
                return ResourceManager.GetString("Starting_Inertia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 极同步 的當地語系化字串。
        /// </summary>
        internal static string Starting_PoleAlignment {
            get {
                return ResourceManager.GetString("Starting_PoleAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 正常行驶 的當地語系化字串。
        /// </summary>
        internal static string Starting_Running {
            get {
                return ResourceManager.GetString("Starting_Running", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 轨道试运行 的當地語系化字串。
        /// </summary>
        internal static string Starting_Trial {
            get {
                return ResourceManager.GetString("Starting_Trial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 开始监控 的當地語系化字串。
        /// </summary>
        internal static string StartMonitor {
            get {
                return ResourceManager.GetString("StartMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 正常旋转停止（有条件的记录经停点） 的當地語系化字串。
        /// </summary>
        internal static string StartRotateEndStop {
            get {
                return ResourceManager.GetString("StartRotateEndStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 穿越经停点（后部所有点位均被取消状态） 的當地語系化字串。
        /// </summary>
        internal static string StartRotateStopAfterFail {
            get {
                return ResourceManager.GetString("StartRotateStopAfterFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 停止（有条件的记录经停点） 的當地語系化字串。
        /// </summary>
        internal static string StartRotateStopBeforeFail {
            get {
                return ResourceManager.GetString("StartRotateStopBeforeFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 起始速度变化率 的當地語系化字串。
        /// </summary>
        internal static string StartSlope {
            get {
                return ResourceManager.GetString("StartSlope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 起始速度 的當地語系化字串。
        /// </summary>
        internal static string StartSpeed {
            get {
                return ResourceManager.GetString("StartSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 状态监控 的當地語系化字串。
        /// </summary>
        internal static string StatusMonitor {
            get {
                return ResourceManager.GetString("StatusMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 步进补偿 的當地語系化字串。
        /// </summary>
        internal static string SteppingCompensation {
            get {
                return ResourceManager.GetString("SteppingCompensation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 步进补偿基准值 的當地語系化字串。
        /// </summary>
        internal static string SteppingCompensationBenchmark {
            get {
                return ResourceManager.GetString("SteppingCompensationBenchmark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 步进补偿基准速度 的當地語系化字串。
        /// </summary>
        internal static string SteppingCompensationBenchmarkSpeed {
            get {
                return ResourceManager.GetString("SteppingCompensationBenchmarkSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 电机准备就绪(M) 的當地語系化字串。
        /// </summary>
        internal static string StopCtlM {
            get {
                return ResourceManager.GetString("StopCtlM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 停止方式 的當地語系化字串。
        /// </summary>
        internal static string StopMode {
            get {
                return ResourceManager.GetString("StopMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 停止监控 的當地語系化字串。
        /// </summary>
        internal static string StopMonitor {
            get {
                return ResourceManager.GetString("StopMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 停止试运行 的當地語系化字串。
        /// </summary>
        internal static string Stopped_Trial {
            get {
                return ResourceManager.GetString("Stopped_Trial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功下载凸轮曲线数据 的當地語系化字串。
        /// </summary>
        internal static string SucceedDownloadCamDataPara {
            get {
                return ResourceManager.GetString("SucceedDownloadCamDataPara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功下载凸轮曲线数据和点表 的當地語系化字串。
        /// </summary>
        internal static string SucceedDownloadCamDataParaAndTable {
            get {
                return ResourceManager.GetString("SucceedDownloadCamDataParaAndTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功下载凸轮点表数据 的當地語系化字串。
        /// </summary>
        internal static string SucceedDownloadCamDataTable {
            get {
                return ResourceManager.GetString("SucceedDownloadCamDataTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功格式化闪存数据（凸轮曲线数据和点表数据） 的當地語系化字串。
        /// </summary>
        internal static string SucceedFormatCamData {
            get {
                return ResourceManager.GetString("SucceedFormatCamData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功上传凸轮曲线数据 的當地語系化字串。
        /// </summary>
        internal static string SucceedUploadCamDataPara {
            get {
                return ResourceManager.GetString("SucceedUploadCamDataPara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功上传凸轮曲线数据和点表 的當地語系化字串。
        /// </summary>
        internal static string SucceedUploadCamDataParaAndTable {
            get {
                return ResourceManager.GetString("SucceedUploadCamDataParaAndTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功上传凸轮点表数据 的當地語系化字串。
        /// </summary>
        internal static string SucceedUploadCamDataTable {
            get {
                return ResourceManager.GetString("SucceedUploadCamDataTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功重新控制 CM1 驱动器 的當地語系化字串。
        /// </summary>
        internal static string Success_DrvReboot {
            get {
                return ResourceManager.GetString("Success_DrvReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功導出：{0}！ 的當地語系化字串。
        /// </summary>
        internal static string Success_ExportMotorData {
            get {
                return ResourceManager.GetString("Success_ExportMotorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功读取编码器偏移量 的當地語系化字串。
        /// </summary>
        internal static string Success_GetEncodeOffset {
            get {
                return ResourceManager.GetString("Success_GetEncodeOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功導入：{0}！ 的當地語系化字串。
        /// </summary>
        internal static string Success_ImportMotorData {
            get {
                return ResourceManager.GetString("Success_ImportMotorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功获取到推荐参数！ 的當地語系化字串。
        /// </summary>
        internal static string Success_MotionParamCalculate {
            get {
                return ResourceManager.GetString("Success_MotionParamCalculate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功读取负载惯量比参数！ 的當地語系化字串。
        /// </summary>
        internal static string Success_ReadLoadInertiaRatio {
            get {
                return ResourceManager.GetString("Success_ReadLoadInertiaRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功读取电机配置数据校验值{0} 的當地語系化字串。
        /// </summary>
        internal static string Success_ReadMotorConfigDataVerify {
            get {
                return ResourceManager.GetString("Success_ReadMotorConfigDataVerify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 读取成功！ 的當地語系化字串。
        /// </summary>
        internal static string Success_ReadNotchFilterData {
            get {
                return ResourceManager.GetString("Success_ReadNotchFilterData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功读到 {0} 个参数！ 的當地語系化字串。
        /// </summary>
        internal static string Success_ReadParam {
            get {
                return ResourceManager.GetString("Success_ReadParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功读取刚性等级！ 的當地語系化字串。
        /// </summary>
        internal static string Success_ReadRigidityLevel {
            get {
                return ResourceManager.GetString("Success_ReadRigidityLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功将电机配置数据写入驱动器！ 的當地語系化字串。
        /// </summary>
        internal static string Success_SaveMotorDataToDrv {
            get {
                return ResourceManager.GetString("Success_SaveMotorDataToDrv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功下载陷波滤波器寄存器值 的當地語系化字串。
        /// </summary>
        internal static string Success_SetReadNotchFilterParam {
            get {
                return ResourceManager.GetString("Success_SetReadNotchFilterParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 读取成功！ 点击 确认 键将所有值写入驱动器！ 的當地語系化字串。
        /// </summary>
        internal static string Success_TuningReadResultClickWriteDrv {
            get {
                return ResourceManager.GetString("Success_TuningReadResultClickWriteDrv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功！ 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteCurrentLoopGain {
            get {
                return ResourceManager.GetString("Success_WriteCurrentLoopGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功写入 {0} 个数值！ 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteDataDefinedReadValue {
            get {
                return ResourceManager.GetString("Success_WriteDataDefinedReadValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功写入驱动器负载惯量比！ 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteLoadInertiaRatio {
            get {
                return ResourceManager.GetString("Success_WriteLoadInertiaRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功将驱动器电机规格写入向导 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteMotorSpecificationsDrvIntoWizard {
            get {
                return ResourceManager.GetString("Success_WriteMotorSpecificationsDrvIntoWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功写入空载电流 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteNoLoadCurrentTuneResult {
            get {
                return ResourceManager.GetString("Success_WriteNoLoadCurrentTuneResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功写入陷波滤波器数据！ 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteNotchFilterParam {
            get {
                return ResourceManager.GetString("Success_WriteNotchFilterParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功写入 {0} 个参数！ 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteParam {
            get {
                return ResourceManager.GetString("Success_WriteParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功写入刚性等级！ 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteRigidityLevel {
            get {
                return ResourceManager.GetString("Success_WriteRigidityLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功写执行操作指令和示波器调试D区数据结果 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteRunCommandOscilloscopeResult {
            get {
                return ResourceManager.GetString("Success_WriteRunCommandOscilloscopeResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功发送停止指令！ 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteStopComm {
            get {
                return ResourceManager.GetString("Success_WriteStopComm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功关闭振动抑制功能！ 的當地語系化字串。
        /// </summary>
        internal static string Success_WriteVibSuppressOffComm {
            get {
                return ResourceManager.GetString("Success_WriteVibSuppressOffComm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功读取驱动器所有参数！ 的當地語系化字串。
        /// </summary>
        internal static string SuccessReadAllPara {
            get {
                return ResourceManager.GetString("SuccessReadAllPara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功写驱动器所有参数到电机中！ 的當地語系化字串。
        /// </summary>
        internal static string SuccessWriteAllPara {
            get {
                return ResourceManager.GetString("SuccessWriteAllPara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 切换驱动器使能状态 的當地語系化字串。
        /// </summary>
        internal static string Switching_DrvEnableState {
            get {
                return ResourceManager.GetString("Switching_DrvEnableState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 同步结束角度 的當地語系化字串。
        /// </summary>
        internal static string SyncEndPhase {
            get {
                return ResourceManager.GetString("SyncEndPhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 同步结束点 的當地語系化字串。
        /// </summary>
        internal static string SyncEndPoint {
            get {
                return ResourceManager.GetString("SyncEndPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 同步点 的當地語系化字串。
        /// </summary>
        internal static string SyncPoint {
            get {
                return ResourceManager.GetString("SyncPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 同步速度 的當地語系化字串。
        /// </summary>
        internal static string SyncSpeed {
            get {
                return ResourceManager.GetString("SyncSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 同步开始角度 的當地語系化字串。
        /// </summary>
        internal static string SyncStartPhase {
            get {
                return ResourceManager.GetString("SyncStartPhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 同步开始角度不能大于结束角度! 的當地語系化字串。
        /// </summary>
        internal static string SyncStartPhaseNotGreaterThanEnd {
            get {
                return ResourceManager.GetString("SyncStartPhaseNotGreaterThanEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 同步开始角度要小于结束角度! 的當地語系化字串。
        /// </summary>
        internal static string SyncStartPhaseSmallerThanEnd {
            get {
                return ResourceManager.GetString("SyncStartPhaseSmallerThanEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 同步开始点 的當地語系化字串。
        /// </summary>
        internal static string SyncStartPoint {
            get {
                return ResourceManager.GetString("SyncStartPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 系统配置通讯异常！ 的當地語系化字串。
        /// </summary>
        internal static string Sys_CommError {
            get {
                return ResourceManager.GetString("Sys_CommError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 修改重启后生效！ 的當地語系化字串。
        /// </summary>
        internal static string Sys_ValidAfterReboot {
            get {
                return ResourceManager.GetString("Sys_ValidAfterReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 系统正在运行或伺服未开启！ 的當地語系化字串。
        /// </summary>
        internal static string Sys_WriteServoParameters_DbusCheckError {
            get {
                return ResourceManager.GetString("Sys_WriteServoParameters_DbusCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 成功将驱动器参数写入伺服！ 的當地語系化字串。
        /// </summary>
        internal static string Sys_WriteServoParameters_Sucess {
            get {
                return ResourceManager.GetString("Sys_WriteServoParameters_Sucess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 系统配置箱校验错误！ 的當地語系化字串。
        /// </summary>
        internal static string SysCfgChkErr {
            get {
                return ResourceManager.GetString("SysCfgChkErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 通用参数 的當地語系化字串。
        /// </summary>
        internal static string SystemParameter {
            get {
                return ResourceManager.GetString("SystemParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 点位内部状态 的當地語系化字串。
        /// </summary>
        internal static string TableStatus {
            get {
                return ResourceManager.GetString("TableStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标地址1 的當地語系化字串。
        /// </summary>
        internal static string TargetAddr1 {
            get {
                return ResourceManager.GetString("TargetAddr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标地址2 的當地語系化字串。
        /// </summary>
        internal static string TargetAddr2 {
            get {
                return ResourceManager.GetString("TargetAddr2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标点位表号(凸轮曲线) 的當地語系化字串。
        /// </summary>
        internal static string TargetCamTable {
            get {
                return ResourceManager.GetString("TargetCamTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标点位表号 的當地語系化字串。
        /// </summary>
        internal static string TargetCamTableNo {
            get {
                return ResourceManager.GetString("TargetCamTableNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标数据块 的當地語系化字串。
        /// </summary>
        internal static string TargetDataBlock {
            get {
                return ResourceManager.GetString("TargetDataBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标转速 的當地語系化字串。
        /// </summary>
        internal static string TargetSpeed {
            get {
                return ResourceManager.GetString("TargetSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标速度1 的當地語系化字串。
        /// </summary>
        internal static string TargetSpeed1 {
            get {
                return ResourceManager.GetString("TargetSpeed1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标速度2 的當地語系化字串。
        /// </summary>
        internal static string TargetSpeed2 {
            get {
                return ResourceManager.GetString("TargetSpeed2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标速度3 的當地語系化字串。
        /// </summary>
        internal static string TargetSpeed3 {
            get {
                return ResourceManager.GetString("TargetSpeed3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 目标力矩 的當地語系化字串。
        /// </summary>
        internal static string TargetTorque {
            get {
                return ResourceManager.GetString("TargetTorque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 三轴直线插补 的當地語系化字串。
        /// </summary>
        internal static string ThreeAxisLineInterpolation {
            get {
                return ResourceManager.GetString("ThreeAxisLineInterpolation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 三轴螺旋插补 的當地語系化字串。
        /// </summary>
        internal static string ThreeAxisSpiralInterpolation {
            get {
                return ResourceManager.GetString("ThreeAxisSpiralInterpolation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 示波器:时间 的當地語系化字串。
        /// </summary>
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 时间轴 的當地語系化字串。
        /// </summary>
        internal static string TimeAxis {
            get {
                return ResourceManager.GetString("TimeAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 时间轴位置脉冲数 的當地語系化字串。
        /// </summary>
        internal static string TimeAxisPeriodPulseNo {
            get {
                return ResourceManager.GetString("TimeAxisPeriodPulseNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 从偏置速度到最大速度的移动时间 的當地語系化字串。
        /// </summary>
        internal static string TimeFromBiasToMaxSpeed {
            get {
                return ResourceManager.GetString("TimeFromBiasToMaxSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 从最大速度到偏置速度的移动时间 的當地語系化字串。
        /// </summary>
        internal static string TimeFromMaxToBiasSpeed {
            get {
                return ResourceManager.GetString("TimeFromMaxToBiasSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩环在条件不满足时模拟输入量 的當地語系化字串。
        /// </summary>
        internal static string TLoop_AnalogInput {
            get {
                return ResourceManager.GetString("TLoop_AnalogInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 模拟量速度限制输入规定 的當地語系化字串。
        /// </summary>
        internal static string TLoop_AnalogSpeedLimitMax {
            get {
                return ResourceManager.GetString("TLoop_AnalogSpeedLimitMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 模拟量转矩指令最大输入规定 的當地語系化字串。
        /// </summary>
        internal static string TLoop_AnalogTorqueInsMax {
            get {
                return ResourceManager.GetString("TLoop_AnalogTorqueInsMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩环控制模式 的當地語系化字串。
        /// </summary>
        internal static string TLoop_CtrlMode {
            get {
                return ResourceManager.GetString("TLoop_CtrlMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩环控制信号来源 的當地語系化字串。
        /// </summary>
        internal static string TLoop_CtrlSignal {
            get {
                return ResourceManager.GetString("TLoop_CtrlSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩限制选择时的内部速度限制值 的當地語系化字串。
        /// </summary>
        internal static string TLoop_InnerSpeedLimit {
            get {
                return ResourceManager.GetString("TLoop_InnerSpeedLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩指令滤波器时间常数2 的當地語系化字串。
        /// </summary>
        internal static string TLoop_MRSuppressionFilter1 {
            get {
                return ResourceManager.GetString("TLoop_MRSuppressionFilter1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩指令滤波器时间常数1 的當地語系化字串。
        /// </summary>
        internal static string TLoop_MRSuppressionFilter2 {
            get {
                return ResourceManager.GetString("TLoop_MRSuppressionFilter2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩环PLC转矩指令 的當地語系化字串。
        /// </summary>
        internal static string TLoop_PlcTorqueSet {
            get {
                return ResourceManager.GetString("TLoop_PlcTorqueSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 反向输出用监视 的當地語系化字串。
        /// </summary>
        internal static string TLoop_SLoopOutput {
            get {
                return ResourceManager.GetString("TLoop_SLoopOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度限制值选择 的當地語系化字串。
        /// </summary>
        internal static string TLoop_SpeedLimitEn {
            get {
                return ResourceManager.GetString("TLoop_SpeedLimitEn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 单轴的转矩环 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TLoop {
            get {
                return ResourceManager.GetString("TLoop_TLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度循环调节器增益 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TLoopGain {
            get {
                return ResourceManager.GetString("TLoop_TLoopGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 速度循环调节器积分时间常数 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TLoopIntegGain {
            get {
                return ResourceManager.GetString("TLoop_TLoopIntegGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 反向输出用监视 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TLoopOutput {
            get {
                return ResourceManager.GetString("TLoop_TLoopOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 反馈转矩限制 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TorqueFeedback {
            get {
                return ResourceManager.GetString("TLoop_TorqueFeedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩指令前馈滤波器 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TorqueInsFFFilter {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsFFFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩指令前馈增益 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TorqueInsFFGain {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsFFGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩指令滤波器启用 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TorqueInsLowpass {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsLowpass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩指令滤波器启用 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TorqueInsLowpassFEnable {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsLowpassFEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩指令滤波器时间常数 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TorqueInsLowpassFTimeConstant {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsLowpassFTimeConstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩指令来源 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TorqueInsSource {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩限制 的當地語系化字串。
        /// </summary>
        internal static string TLoop_TorqueLimit {
            get {
                return ResourceManager.GetString("TLoop_TorqueLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 工具 的當地語系化字串。
        /// </summary>
        internal static string Tool {
            get {
                return ResourceManager.GetString("Tool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩环 的當地語系化字串。
        /// </summary>
        internal static string TorqueLoop {
            get {
                return ResourceManager.GetString("TorqueLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩模式 的當地語系化字串。
        /// </summary>
        internal static string TorqueMode {
            get {
                return ResourceManager.GetString("TorqueMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 以设置速度运行 的當地語系化字串。
        /// </summary>
        internal static string TorqueModeSetSpeed {
            get {
                return ResourceManager.GetString("TorqueModeSetSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 转矩位置模式 的當地語系化字串。
        /// </summary>
        internal static string TorquePositionMode {
            get {
                return ResourceManager.GetString("TorquePositionMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 总空间 的當地語系化字串。
        /// </summary>
        internal static string TotalSpace {
            get {
                return ResourceManager.GetString("TotalSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 切换 S 曲线 的當地語系化字串。
        /// </summary>
        internal static string TransformSine {
            get {
                return ResourceManager.GetString("TransformSine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 切换梯形 的當地語系化字串。
        /// </summary>
        internal static string TransformTrapezoid {
            get {
                return ResourceManager.GetString("TransformTrapezoid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 示波器:触发配置 的當地語系化字串。
        /// </summary>
        internal static string Trigger {
            get {
                return ResourceManager.GetString("Trigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 触发限制反方向值 的當地語系化字串。
        /// </summary>
        internal static string TriggerLimit_Inverse {
            get {
                return ResourceManager.GetString("TriggerLimit_Inverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 触发限制正方向值 的當地語系化字串。
        /// </summary>
        internal static string TriggerLimit_Positive {
            get {
                return ResourceManager.GetString("TriggerLimit_Positive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 自由调节 的當地語系化字串。
        /// </summary>
        internal static string TuneFree {
            get {
                return ResourceManager.GetString("TuneFree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 执行刚性等级确认及写入…… 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_ActiveRigidityLevelV2 {
            get {
                return ResourceManager.GetString("TuneFree_ActiveRigidityLevelV2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 调节刚性等级 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_AdjustRigidityLevel {
            get {
                return ResourceManager.GetString("TuneFree_AdjustRigidityLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 调节刚性等级 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_AdjustRigidityLevelV2 {
            get {
                return ResourceManager.GetString("TuneFree_AdjustRigidityLevelV2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 取消 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_Cancel {
            get {
                return ResourceManager.GetString("TuneFree_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 退出向导 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_ExitWizard {
            get {
                return ResourceManager.GetString("TuneFree_ExitWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 下一步 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_NextStep {
            get {
                return ResourceManager.GetString("TuneFree_NextStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 1.请您务必确认当前已经调整好陷波滤波器，否则跳过此步骤。 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_NoteA_V2 {
            get {
                return ResourceManager.GetString("TuneFree_NoteA_V2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 2.此功能需要在 RUN=0 的情况下使用，具体操作参考如下说明。 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_NoteB_V2 {
            get {
                return ResourceManager.GetString("TuneFree_NoteB_V2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 确认 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_OK {
            get {
                return ResourceManager.GetString("TuneFree_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 操作提示 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_OperationTipsV2 {
            get {
                return ResourceManager.GetString("TuneFree_OperationTipsV2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 上一步 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_PrevStep {
            get {
                return ResourceManager.GetString("TuneFree_PrevStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 机械硬件 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_RigiditySet {
            get {
                return ResourceManager.GetString("TuneFree_RigiditySet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 安 全 注 意 事 项 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_SafetyWarning {
            get {
                return ResourceManager.GetString("TuneFree_SafetyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 选择业务配置 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_SelectMechanicType {
            get {
                return ResourceManager.GetString("TuneFree_SelectMechanicType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 设置 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_Set {
            get {
                return ResourceManager.GetString("TuneFree_Set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 设置负载惯量比 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_SetLoadInertiaRatio {
            get {
                return ResourceManager.GetString("TuneFree_SetLoadInertiaRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 步骤1：模式选择 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_Step1 {
            get {
                return ResourceManager.GetString("TuneFree_Step1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 步骤3：运行调整 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_Step2 {
            get {
                return ResourceManager.GetString("TuneFree_Step2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 停止震动 的當地語系化字串。
        /// </summary>
        internal static string TuneFree_StopVibrationDetect {
            get {
                return ResourceManager.GetString("TuneFree_StopVibrationDetect", resourceCulture);
            }
        }
    }
}
