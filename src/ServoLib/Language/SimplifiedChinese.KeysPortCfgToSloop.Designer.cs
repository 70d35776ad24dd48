namespace ServoLib.Language {
    /// <summary>
    ///   一个强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class SimplifiedChinese {
        
        /// <summary>
        ///   查找类似 参数 的本地化字符串。
        /// </summary>
        internal static string PortCfg_WriteCfgOK {
            get {
                return ResourceManager.GetString("PortCfg_WriteCfgOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 端口功能配置 的本地化字符串。
        /// </summary>
        internal static string PortFuncSetting {
            get {
                return ResourceManager.GetString("PortFuncSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未选择U盘文件和Scara抓取信号线端口。 的本地化字符串。
        /// </summary>
        internal static string PortImport_No_FileNoPort {
            get {
                return ResourceManager.GetString("PortImport_No_FileNoPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未选择项目文件和Scara抓取信号线端口。 的本地化字符串。
        /// </summary>
        internal static string PortImport_No_ProjNoPort {
            get {
                return ResourceManager.GetString("PortImport_No_ProjNoPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前型号驱动器不支持此功能。 的本地化字符串。
        /// </summary>
        internal static string PortImport_NotSupport {
            get {
                return ResourceManager.GetString("PortImport_NotSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 此功能只支持RSⅡ型号伺服。 的本地化字符串。
        /// </summary>
        internal static string PortImport_Yes {
            get {
                return ResourceManager.GetString("PortImport_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 控制端 的本地化字符串。
        /// </summary>
        internal static string PortMonitor_Control {
            get {
                return ResourceManager.GetString("PortMonitor_Control", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 功能 的本地化字符串。
        /// </summary>
        internal static string PortMonitor_Function {
            get {
                return ResourceManager.GetString("PortMonitor_Function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 输入电平 的本地化字符串。
        /// </summary>
        internal static string PortMonitor_InputVoltage {
            get {
                return ResourceManager.GetString("PortMonitor_InputVoltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 检测状态 的本地化字符串。
        /// </summary>
        internal static string PortMonitor_Status {
            get {
                return ResourceManager.GetString("PortMonitor_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 端口名称 的本地化字符串。
        /// </summary>
        internal static string PortName {
            get {
                return ResourceManager.GetString("PortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 端口号 的本地化字符串。
        /// </summary>
        internal static string PortNo {
            get {
                return ResourceManager.GetString("PortNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 参数 的本地化字符串。
        /// </summary>
        internal static string PortParameter {
            get {
                return ResourceManager.GetString("PortParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 负动作 的本地化字符串。
        /// </summary>
        internal static string PortPolarity_ActiveOff {
            get {
                return ResourceManager.GetString("PortPolarity_ActiveOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正动作 的本地化字符串。
        /// </summary>
        internal static string PortPolarity_ActiveOn {
            get {
                return ResourceManager.GetString("PortPolarity_ActiveOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 输入信号错误： 的本地化字符串。
        /// </summary>
        internal static string PortSettingError {
            get {
                return ResourceManager.GetString("PortSettingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 修改下列功能选择将在系统重启后生效： 的本地化字符串。
        /// </summary>
        internal static string PortSettingValidAfterReboot {
            get {
                return ResourceManager.GetString("PortSettingValidAfterReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 两侧一致： 的本地化字符串。
        /// </summary>
        internal static string PortsImport_Consistent {
            get {
                return ResourceManager.GetString("PortsImport_Consistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 继续导入 的本地化字符串。
        /// </summary>
        internal static string PortsImport_ContinueToImport {
            get {
                return ResourceManager.GetString("PortsImport_ContinueToImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 导入将覆盖全部数据 的本地化字符串。
        /// </summary>
        internal static string PortsImport_ContinueToImportNote {
            get {
                return ResourceManager.GetString("PortsImport_ContinueToImportNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 退出导入 的本地化字符串。
        /// </summary>
        internal static string PortsImport_Exit {
            get {
                return ResourceManager.GetString("PortsImport_Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [U盘文件] 梳理当前端口 检测当前端口 覆盖数据 的本地化字符串。
        /// </summary>
        internal static string PortsImport_ImportPreview {
            get {
                return ResourceManager.GetString("PortsImport_ImportPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不一致： 的本地化字符串。
        /// </summary>
        internal static string PortsImport_Inconsistent {
            get {
                return ResourceManager.GetString("PortsImport_Inconsistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 开始同步： 的本地化字符串。
        /// </summary>
        internal static string PortsImport_LeftCaption {
            get {
                return ResourceManager.GetString("PortsImport_LeftCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 将U盘文件写入端口 （使用通信设备） 的本地化字符串。
        /// </summary>
        internal static string PortsImport_RightCaption {
            get {
                return ResourceManager.GetString("PortsImport_RightCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 导入U盘端口配置 的本地化字符串。
        /// </summary>
        internal static string PortsImport_Title {
            get {
                return ResourceManager.GetString("PortsImport_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 退出 的本地化字符串。
        /// </summary>
        internal static string PortsSync_Exit {
            get {
                return ResourceManager.GetString("PortsSync_Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示当前端口配置 的本地化字符串。
        /// </summary>
        internal static string PortsSync_FromParamEditor {
            get {
                return ResourceManager.GetString("PortsSync_FromParamEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示选中针脚（单一选中情况）详细端口配置 的本地化字符串。
        /// </summary>
        internal static string PortsSync_FromParamEditorNote {
            get {
                return ResourceManager.GetString("PortsSync_FromParamEditorNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 端口参数显示： 的本地化字符串。
        /// </summary>
        internal static string PortsSync_LeftCaption {
            get {
                return ResourceManager.GetString("PortsSync_LeftCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 驱动器端口 只适用于ⅡN和ⅡP型驱动器。 的本地化字符串。
        /// </summary>
        internal static string PortsSync_RightCaption {
            get {
                return ResourceManager.GetString("PortsSync_RightCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 同步端口配置 的本地化字符串。
        /// </summary>
        internal static string PortsSync_Title {
            get {
                return ResourceManager.GetString("PortsSync_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 更改端口 的本地化字符串。
        /// </summary>
        internal static string PortsSync_ToParamEditor {
            get {
                return ResourceManager.GetString("PortsSync_ToParamEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 将选中端口设置为输入和功能 的本地化字符串。
        /// </summary>
        internal static string PortsSync_ToParamEditorNote {
            get {
                return ResourceManager.GetString("PortsSync_ToParamEditorNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 端口参数窗口修改成功 的本地化字符串。
        /// </summary>
        internal static string PortSync_FromParamEditorCompleted {
            get {
                return ResourceManager.GetString("PortSync_FromParamEditorCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 伺服参数写入成功 的本地化字符串。
        /// </summary>
        internal static string PortSync_ToParamEditorCompleted {
            get {
                return ResourceManager.GetString("PortSync_ToParamEditorCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 端口属性 的本地化字符串。
        /// </summary>
        internal static string PortType {
            get {
                return ResourceManager.GetString("PortType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Ecam分母 的本地化字符串。
        /// </summary>
        internal static string PosInsEcamDenominator {
            get {
                return ResourceManager.GetString("PosInsEcamDenominator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Ecam分子 的本地化字符串。
        /// </summary>
        internal static string PosInsEcamNumerator {
            get {
                return ResourceManager.GetString("PosInsEcamNumerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度控制（内部位置环） 的本地化字符串。
        /// </summary>
        internal static string PositionDebug {
            get {
                return ResourceManager.GetString("PositionDebug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 脉冲数看门狗 的本地化字符串。
        /// </summary>
        internal static string PositionInsPulse {
            get {
                return ResourceManager.GetString("PositionInsPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 位置环 的本地化字符串。
        /// </summary>
        internal static string PositionLoop {
            get {
                return ResourceManager.GetString("PositionLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 参数写入超时 的本地化字符串。
        /// </summary>
        internal static string PositionLoop_TimeOut {
            get {
                return ResourceManager.GetString("PositionLoop_TimeOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 位置控制 的本地化字符串。
        /// </summary>
        internal static string PositionMode {
            get {
                return ResourceManager.GetString("PositionMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度控制（内部位置环） 的本地化字符串。
        /// </summary>
        internal static string PositionSpeedMode {
            get {
                return ResourceManager.GetString("PositionSpeedMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正方向 的本地化字符串。
        /// </summary>
        internal static string PositiveDirection {
            get {
                return ResourceManager.GetString("PositiveDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 A超前B为正 的本地化字符串。
        /// </summary>
        internal static string PositiveLogicAB {
            get {
                return ResourceManager.GetString("PositiveLogicAB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 方向为正 的本地化字符串。
        /// </summary>
        internal static string PositiveLogicDir {
            get {
                return ResourceManager.GetString("PositiveLogicDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正转指令为正 的本地化字符串。
        /// </summary>
        internal static string PositiveLogicForwardInverse {
            get {
                return ResourceManager.GetString("PositiveLogicForwardInverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 项目 的本地化字符串。
        /// </summary>
        internal static string Project {
            get {
                return ResourceManager.GetString("Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 项目已关闭 的本地化字符串。
        /// </summary>
        internal static string ProjectClosed {
            get {
                return ResourceManager.GetString("ProjectClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 项目名称 的本地化字符串。
        /// </summary>
        internal static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 项目名不能包含下列任何字符： 的本地化字符串。
        /// </summary>
        internal static string ProjectNameHasIlegalChar {
            get {
                return ResourceManager.GetString("ProjectNameHasIlegalChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 项目路径 的本地化字符串。
        /// </summary>
        internal static string ProjectPath {
            get {
                return ResourceManager.GetString("ProjectPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 路径名不能包含下列任何字符： 的本地化字符串。
        /// </summary>
        internal static string ProjectPathHasIlegalChar {
            get {
                return ResourceManager.GetString("ProjectPathHasIlegalChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 属性 的本地化字符串。
        /// </summary>
        internal static string Property {
            get {
                return ResourceManager.GetString("Property", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 运转诊断： 的本地化字符串。
        /// </summary>
        internal static string PSTLoop_MonitorRunning {
            get {
                return ResourceManager.GetString("PSTLoop_MonitorRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 主轴诊断停止 的本地化字符串。
        /// </summary>
        internal static string PSTLoop_MonitorStopped {
            get {
                return ResourceManager.GetString("PSTLoop_MonitorStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取全部伺服参数 的本地化字符串。
        /// </summary>
        internal static string PSTLoop_ReadAll {
            get {
                return ResourceManager.GetString("PSTLoop_ReadAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 写入全部伺服参数 的本地化字符串。
        /// </summary>
        internal static string PSTLoop_WriteAll {
            get {
                return ResourceManager.GetString("PSTLoop_WriteAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 驱动器上下电运行检测向导 的本地化字符串。
        /// </summary>
        internal static string PSTLoopWizard {
            get {
                return ResourceManager.GetString("PSTLoopWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 脉冲 的本地化字符串。
        /// </summary>
        internal static string Pulse {
            get {
                return ResourceManager.GetString("Pulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 脉冲/秒 的本地化字符串。
        /// </summary>
        internal static string PulsePerSecond {
            get {
                return ResourceManager.GetString("PulsePerSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 快升高度 的本地化字符串。
        /// </summary>
        internal static string RaiseHeight {
            get {
                return ResourceManager.GetString("RaiseHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取 的本地化字符串。
        /// </summary>
        internal static string Read {
            get {
                return ResourceManager.GetString("Read", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取备份设置 的本地化字符串。
        /// </summary>
        internal static string ReadBak {
            get {
                return ResourceManager.GetString("ReadBak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 感知备份： 的本地化字符串。
        /// </summary>
        internal static string ReadBakDev {
            get {
                return ResourceManager.GetString("ReadBakDev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取感知备份成功 的本地化字符串。
        /// </summary>
        internal static string ReadBakDevSuccess {
            get {
                return ResourceManager.GetString("ReadBakDevSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取感知备份参数？ 的本地化字符串。
        /// </summary>
        internal static string ReadBakDevTip {
            get {
                return ResourceManager.GetString("ReadBakDevTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取备份设置成功 的本地化字符串。
        /// </summary>
        internal static string ReadBakSuccess {
            get {
                return ResourceManager.GetString("ReadBakSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取电子齿轮开放和伺服参数？ 的本地化字符串。
        /// </summary>
        internal static string ReadBakTip {
            get {
                return ResourceManager.GetString("ReadBakTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  备份完成  Dbus电子齿轮比参数备份： 的本地化字符串。
        /// </summary>
        internal static string ReadCheckDBUS_ReadShowAll {
            get {
                return ResourceManager.GetString("ReadCheckDBUS_ReadShowAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  写入完成 。 的本地化字符串。
        /// </summary>
        internal static string ReadCheckDBUS_WriteAll {
            get {
                return ResourceManager.GetString("ReadCheckDBUS_WriteAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取配置 的本地化字符串。
        /// </summary>
        internal static string ReadConfig {
            get {
                return ResourceManager.GetString("ReadConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 电子齿轮配置参数读取完成 的本地化字符串。
        /// </summary>
        internal static string ReadDBUSConfigurationIsCompleted {
            get {
                return ResourceManager.GetString("ReadDBUSConfigurationIsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最新配置参数读取完成 的本地化字符串。
        /// </summary>
        internal static string ReadDBUSServoParametersIsCompleted {
            get {
                return ResourceManager.GetString("ReadDBUSServoParametersIsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 电机配置能力参数读取失败! 的本地化字符串。
        /// </summary>
        internal static string ReadFileInfoFail {
            get {
                return ResourceManager.GetString("ReadFileInfoFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取模拟数据... 的本地化字符串。
        /// </summary>
        internal static string Reading_AnaData {
            get {
                return ResourceManager.GetString("Reading_AnaData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取驱动器状态... 的本地化字符串。
        /// </summary>
        internal static string Reading_DrvStatus {
            get {
                return ResourceManager.GetString("Reading_DrvStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取编码器偏移... 的本地化字符串。
        /// </summary>
        internal static string Reading_EncoderOffset {
            get {
                return ResourceManager.GetString("Reading_EncoderOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取当前惯量比... 的本地化字符串。
        /// </summary>
        internal static string Reading_InertiaRatio {
            get {
                return ResourceManager.GetString("Reading_InertiaRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取父轴、从轴惯量比... 的本地化字符串。
        /// </summary>
        internal static string Reading_LoadInertiaRatio {
            get {
                return ResourceManager.GetString("Reading_LoadInertiaRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取机械特性分析完成! 的本地化字符串。
        /// </summary>
        internal static string Reading_MecVibAnaComplete {
            get {
                return ResourceManager.GetString("Reading_MecVibAnaComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取机械特性分析数据... 的本地化字符串。
        /// </summary>
        internal static string Reading_MecVibAnaData {
            get {
                return ResourceManager.GetString("Reading_MecVibAnaData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在读取电机配置能力参数当前值。 的本地化字符串。
        /// </summary>
        internal static string Reading_MotorConfigDataNowValue {
            get {
                return ResourceManager.GetString("Reading_MotorConfigDataNowValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在读取电机配置能力参数来源（Pn029）... 的本地化字符串。
        /// </summary>
        internal static string Reading_MotorConfigDataPn029 {
            get {
                return ResourceManager.GetString("Reading_MotorConfigDataPn029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在获取电机配置能力参数来源... 的本地化字符串。
        /// </summary>
        internal static string Reading_MotorConfigDataSource {
            get {
                return ResourceManager.GetString("Reading_MotorConfigDataSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取编码器数据等... 的本地化字符串。
        /// </summary>
        internal static string Reading_MotorData {
            get {
                return ResourceManager.GetString("Reading_MotorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在读取控制参数... 的本地化字符串。
        /// </summary>
        internal static string Reading_Param {
            get {
                return ResourceManager.GetString("Reading_Param", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取刚性等级... 的本地化字符串。
        /// </summary>
        internal static string Reading_RigidityLevel {
            get {
                return ResourceManager.GetString("Reading_RigidityLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取自动调谐的结果... 的本地化字符串。
        /// </summary>
        internal static string Reading_TuningResult {
            get {
                return ResourceManager.GetString("Reading_TuningResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取伺服返回伺服电机配置能力参数当前值。 的本地化字符串。
        /// </summary>
        internal static string ReadingBack_MotorConfigDataNowValue {
            get {
                return ResourceManager.GetString("ReadingBack_MotorConfigDataNowValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读取伺服返回陷波参数... 的本地化字符串。
        /// </summary>
        internal static string ReadingBack_NotchFilterData {
            get {
                return ResourceManager.GetString("ReadingBack_NotchFilterData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在获取CAM曲线数据 ... 的本地化字符串。
        /// </summary>
        internal static string ReadingCamData {
            get {
                return ResourceManager.GetString("ReadingCamData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在读取配置... 的本地化字符串。
        /// </summary>
        internal static string ReadingConfig {
            get {
                return ResourceManager.GetString("ReadingConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在读取陷波参数... 的本地化字符串。
        /// </summary>
        internal static string ReadingNotchFilterData {
            get {
                return ResourceManager.GetString("ReadingNotchFilterData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 品牌,正在读取端口设置,请稍等。 的本地化字符串。
        /// </summary>
        internal static string ReadingPortSetting {
            get {
                return ResourceManager.GetString("ReadingPortSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 只读 的本地化字符串。
        /// </summary>
        internal static string ReadOnly {
            get {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读端口设置失败 的本地化字符串。
        /// </summary>
        internal static string ReadPortSettingFail {
            get {
                return ResourceManager.GetString("ReadPortSettingFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读端口设置成功 的本地化字符串。
        /// </summary>
        internal static string ReadPortSettingSuccess {
            get {
                return ResourceManager.GetString("ReadPortSettingSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读写Pn 的本地化字符串。
        /// </summary>
        internal static string ReadWritePn {
            get {
                return ResourceManager.GetString("ReadWritePn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 就绪 的本地化字符串。
        /// </summary>
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最近的项目 的本地化字符串。
        /// </summary>
        internal static string RecentProject {
            get {
                return ResourceManager.GetString("RecentProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 刷新 的本地化字符串。
        /// </summary>
        internal static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 相对当前位置尺寸 的本地化字符串。
        /// </summary>
        internal static string RelativeFirstSpeedLocation {
            get {
                return ResourceManager.GetString("RelativeFirstSpeedLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 相对尺寸 的本地化字符串。
        /// </summary>
        internal static string RelativeFixedLengthInterruptLocation {
            get {
                return ResourceManager.GetString("RelativeFixedLengthInterruptLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 相对尺寸后速度 的本地化字符串。
        /// </summary>
        internal static string RelativeFixedLengthInterruptSecondSpeedLocation {
            get {
                return ResourceManager.GetString("RelativeFixedLengthInterruptSecondSpeedLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 相对尺寸预停止 的本地化字符串。
        /// </summary>
        internal static string RelativeInterruptLocation {
            get {
                return ResourceManager.GetString("RelativeInterruptLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 相对尺寸后速度 的本地化字符串。
        /// </summary>
        internal static string RelativeSecondSpeedLocation {
            get {
                return ResourceManager.GetString("RelativeSecondSpeedLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 相关尺寸变量速度寻址 的本地化字符串。
        /// </summary>
        internal static string RelativeVariableSpeedAddrLocation {
            get {
                return ResourceManager.GetString("RelativeVariableSpeedAddrLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 监听站号 的本地化字符串。
        /// </summary>
        internal static string RemoteStation {
            get {
                return ResourceManager.GetString("RemoteStation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可移动驱动器 的本地化字符串。
        /// </summary>
        internal static string RemoveableDrive {
            get {
                return ResourceManager.GetString("RemoveableDrive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重复次数 的本地化字符串。
        /// </summary>
        internal static string RepeatCountInsTrigger {
            get {
                return ResourceManager.GetString("RepeatCountInsTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重复循环控制 的本地化字符串。
        /// </summary>
        internal static string RepeatCtl {
            get {
                return ResourceManager.GetString("RepeatCtl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统重启后生效 的本地化字符串。
        /// </summary>
        internal static string ResetAfterReboot {
            get {
                return ResourceManager.GetString("ResetAfterReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度环共振抑制 的本地化字符串。
        /// </summary>
        internal static string Resonance_SpeedLoop {
            get {
                return ResourceManager.GetString("Resonance_SpeedLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重启 的本地化字符串。
        /// </summary>
        internal static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 返回速度 的本地化字符串。
        /// </summary>
        internal static string ReturnSpeed {
            get {
                return ResourceManager.GetString("ReturnSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 返回初始点 的本地化字符串。
        /// </summary>
        internal static string ReturnStartPoint {
            get {
                return ResourceManager.GetString("ReturnStartPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 归零高速 的本地化字符串。
        /// </summary>
        internal static string ReturnZeroHigh {
            get {
                return ResourceManager.GetString("ReturnZeroHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 归零低速 的本地化字符串。
        /// </summary>
        internal static string ReturnZeroLow {
            get {
                return ResourceManager.GetString("ReturnZeroLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 反转 的本地化字符串。
        /// </summary>
        internal static string ReverseCross {
            get {
                return ResourceManager.GetString("ReverseCross", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 反方向 的本地化字符串。
        /// </summary>
        internal static string ReverseDirection {
            get {
                return ResourceManager.GetString("ReverseDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 手动 的本地化字符串。
        /// </summary>
        internal static string RightHandMode {
            get {
                return ResourceManager.GetString("RightHandMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 机器人参数 的本地化字符串。
        /// </summary>
        internal static string RobotParameter {
            get {
                return ResourceManager.GetString("RobotParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 旋转后快升 的本地化字符串。
        /// </summary>
        internal static string RotateAfterRaiseTurn {
            get {
                return ResourceManager.GetString("RotateAfterRaiseTurn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 旋转后快升结束角度 的本地化字符串。
        /// </summary>
        internal static string RotateAfterRaiseTurnEnd {
            get {
                return ResourceManager.GetString("RotateAfterRaiseTurnEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 八分之一转时 的本地化字符串。
        /// </summary>
        internal static string RotateAtEighth {
            get {
                return ResourceManager.GetString("RotateAtEighth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 四分之一转时 的本地化字符串。
        /// </summary>
        internal static string RotateAtQuarter {
            get {
                return ResourceManager.GetString("RotateAtQuarter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 旋转前快升 的本地化字符串。
        /// </summary>
        internal static string RotateBeforeRaiseTurn {
            get {
                return ResourceManager.GetString("RotateBeforeRaiseTurn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 旋转前快升结束角度 的本地化字符串。
        /// </summary>
        internal static string RotateBeforeRaiseTurnEnd {
            get {
                return ResourceManager.GetString("RotateBeforeRaiseTurnEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正向旋转 的本地化字符串。
        /// </summary>
        internal static string RotationDirection_Positive {
            get {
                return ResourceManager.GetString("RotationDirection_Positive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 反向旋转 的本地化字符串。
        /// </summary>
        internal static string RotationDirection_Reverse {
            get {
                return ResourceManager.GetString("RotationDirection_Reverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 运行模式 的本地化字符串。
        /// </summary>
        internal static string RunMode {
            get {
                return ResourceManager.GetString("RunMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在磁极检测 的本地化字符串。
        /// </summary>
        internal static string Running_PoleAlignment {
            get {
                return ResourceManager.GetString("Running_PoleAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在转矩辨识 的本地化字符串。
        /// </summary>
        internal static string Running_TorqueDebugging {
            get {
                return ResourceManager.GetString("Running_TorqueDebugging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 地址 的本地化字符串。
        /// </summary>
        internal static string RwPn_Addr {
            get {
                return ResourceManager.GetString("RwPn_Addr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 通信错误 的本地化字符串。
        /// </summary>
        internal static string RwPn_CommError {
            get {
                return ResourceManager.GetString("RwPn_CommError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 十进制 的本地化字符串。
        /// </summary>
        internal static string RwPn_Decimal {
            get {
                return ResourceManager.GetString("RwPn_Decimal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 十六进制 的本地化字符串。
        /// </summary>
        internal static string RwPn_Hexadecimal {
            get {
                return ResourceManager.GetString("RwPn_Hexadecimal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 序号 的本地化字符串。
        /// </summary>
        internal static string RwPn_Index {
            get {
                return ResourceManager.GetString("RwPn_Index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Pn地址 的本地化字符串。
        /// </summary>
        internal static string RwPn_PnAddr {
            get {
                return ResourceManager.GetString("RwPn_PnAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Pn地址超限 的本地化字符串。
        /// </summary>
        internal static string RwPn_PnAddrError {
            get {
                return ResourceManager.GetString("RwPn_PnAddrError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设定值 的本地化字符串。
        /// </summary>
        internal static string RwPn_SetValue {
            get {
                return ResourceManager.GetString("RwPn_SetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设定值超限 的本地化字符串。
        /// </summary>
        internal static string RwPn_SetValueError {
            get {
                return ResourceManager.GetString("RwPn_SetValueError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 写 的本地化字符串。
        /// </summary>
        internal static string RwPn_Write {
            get {
                return ResourceManager.GetString("RwPn_Write", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 写入成功 的本地化字符串。
        /// </summary>
        internal static string RwPn_WriteSuccess {
            get {
                return ResourceManager.GetString("RwPn_WriteSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 读写Pn参数 的本地化字符串。
        /// </summary>
        internal static string RwPn_WrRdPn {
            get {
                return ResourceManager.GetString("RwPn_WrRdPn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 另存为项目 的本地化字符串。
        /// </summary>
        internal static string SaveAsProject {
            get {
                return ResourceManager.GetString("SaveAsProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保存CAM表超时 的本地化字符串。
        /// </summary>
        internal static string SaveCamTableTimeout {
            get {
                return ResourceManager.GetString("SaveCamTableTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保存失败： 的本地化字符串。
        /// </summary>
        internal static string SaveDevError {
            get {
                return ResourceManager.GetString("SaveDevError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保存项目 的本地化字符串。
        /// </summary>
        internal static string SaveProject {
            get {
                return ResourceManager.GetString("SaveProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保存项目失败! 的本地化字符串。
        /// </summary>
        internal static string SaveProjectFail {
            get {
                return ResourceManager.GetString("SaveProjectFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保存项目成功! 的本地化字符串。
        /// </summary>
        internal static string SaveProjectSuccess {
            get {
                return ResourceManager.GetString("SaveProjectSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在保存电机配置能力参数... 的本地化字符串。
        /// </summary>
        internal static string Saving_MotorConfigData {
            get {
                return ResourceManager.GetString("Saving_MotorConfigData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在保存电机参数... 的本地化字符串。
        /// </summary>
        internal static string Saving_MotorData {
            get {
                return ResourceManager.GetString("Saving_MotorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 绝对位置尺寸 的本地化字符串。
        /// </summary>
        internal static string SCARAAbsoluteLocation {
            get {
                return ResourceManager.GetString("SCARAAbsoluteLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 双手模式 的本地化字符串。
        /// </summary>
        internal static string ScaraBothHandsMode {
            get {
                return ResourceManager.GetString("ScaraBothHandsMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SCARA通用机型 的本地化字符串。
        /// </summary>
        internal static string ScaraGeneralMCIns {
            get {
                return ResourceManager.GetString("ScaraGeneralMCIns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 相对位置尺寸 的本地化字符串。
        /// </summary>
        internal static string SCARARelativeLocation {
            get {
                return ResourceManager.GetString("SCARARelativeLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 特定尺寸 的本地化字符串。
        /// </summary>
        internal static string SCARATeachLocation {
            get {
                return ResourceManager.GetString("SCARATeachLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 示波器 的本地化字符串。
        /// </summary>
        internal static string Scope {
            get {
                return ResourceManager.GetString("Scope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 示波器 的本地化字符串。
        /// </summary>
        internal static string ScopeDebug {
            get {
                return ResourceManager.GetString("ScopeDebug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 位移 的本地化字符串。
        /// </summary>
        internal static string SDisplacement {
            get {
                return ResourceManager.GetString("SDisplacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 搜索范围 的本地化字符串。
        /// </summary>
        internal static string SearchRange {
            get {
                return ResourceManager.GetString("SearchRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分段模式 的本地化字符串。
        /// </summary>
        internal static string SegmentationMode {
            get {
                return ResourceManager.GetString("SegmentationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择按输出信号 的本地化字符串。
        /// </summary>
        internal static string SelectByOutSignal {
            get {
                return ResourceManager.GetString("SelectByOutSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择一个P端口元素 的本地化字符串。
        /// </summary>
        internal static string SelectPnElem {
            get {
                return ResourceManager.GetString("SelectPnElem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择端口功能 的本地化字符串。
        /// </summary>
        internal static string SelectPortFunction {
            get {
                return ResourceManager.GetString("SelectPortFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择项目路径 的本地化字符串。
        /// </summary>
        internal static string SelectProjectPath {
            get {
                return ResourceManager.GetString("SelectProjectPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择一个R元素 的本地化字符串。
        /// </summary>
        internal static string SelectRElem {
            get {
                return ResourceManager.GetString("SelectRElem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择设置类型 的本地化字符串。
        /// </summary>
        internal static string SelectSetType {
            get {
                return ResourceManager.GetString("SelectSetType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 发送OFF脉冲 的本地化字符串。
        /// </summary>
        internal static string SendOFFPule {
            get {
                return ResourceManager.GetString("SendOFFPule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 发送ON脉冲 的本地化字符串。
        /// </summary>
        internal static string SendONPule {
            get {
                return ResourceManager.GetString("SendONPule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 串口 的本地化字符串。
        /// </summary>
        internal static string SerialPort {
            get {
                return ResourceManager.GetString("SerialPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 串口波特率 的本地化字符串。
        /// </summary>
        internal static string SerialPortBaudRate {
            get {
                return ResourceManager.GetString("SerialPortBaudRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 串口名 的本地化字符串。
        /// </summary>
        internal static string SerialPortName {
            get {
                return ResourceManager.GetString("SerialPortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 串口参数 的本地化字符串。
        /// </summary>
        internal static string SerialPortParam {
            get {
                return ResourceManager.GetString("SerialPortParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 串口超时时间 的本地化字符串。
        /// </summary>
        internal static string SerialPortTimeout {
            get {
                return ResourceManager.GetString("SerialPortTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 逆时针双向最大转矩 的本地化字符串。
        /// </summary>
        internal static string ServoMaxTorqueAnticlockwise {
            get {
                return ResourceManager.GetString("ServoMaxTorqueAnticlockwise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 顺时针双向最大转矩 的本地化字符串。
        /// </summary>
        internal static string ServoMaxTorqueClockwise {
            get {
                return ResourceManager.GetString("ServoMaxTorqueClockwise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 双向最大转矩 的本地化字符串。
        /// </summary>
        internal static string ServoMaxTorqueTwoDir {
            get {
                return ResourceManager.GetString("ServoMaxTorqueTwoDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置别名 的本地化字符串。
        /// </summary>
        internal static string SetAlias {
            get {
                return ResourceManager.GetString("SetAlias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置轴别名 的本地化字符串。
        /// </summary>
        internal static string SetAxisAlias {
            get {
                return ResourceManager.GetString("SetAxisAlias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置CAM曲线参数 的本地化字符串。
        /// </summary>
        internal static string SetCamCurvePara {
            get {
                return ResourceManager.GetString("SetCamCurvePara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置曲线参数 的本地化字符串。
        /// </summary>
        internal static string SetCurvePara {
            get {
                return ResourceManager.GetString("SetCurvePara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度终点无限定 的本地化字符串。
        /// </summary>
        internal static string SetElemNoLocationComp {
            get {
                return ResourceManager.GetString("SetElemNoLocationComp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无视预停止中断 的本地化字符串。
        /// </summary>
        internal static string SetElemNoStopIns {
            get {
                return ResourceManager.GetString("SetElemNoStopIns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置型号 的本地化字符串。
        /// </summary>
        internal static string SetModel {
            get {
                return ResourceManager.GetString("SetModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 第一电机 的本地化字符串。
        /// </summary>
        internal static string SetMotorParam_Pn029_0 {
            get {
                return ResourceManager.GetString("SetMotorParam_Pn029_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 接收电机配置能力参数中 的本地化字符串。
        /// </summary>
        internal static string SetMotorParam_Pn029_1 {
            get {
                return ResourceManager.GetString("SetMotorParam_Pn029_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 置OFF 的本地化字符串。
        /// </summary>
        internal static string SetOFF {
            get {
                return ResourceManager.GetString("SetOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 置ON 的本地化字符串。
        /// </summary>
        internal static string SetON {
            get {
                return ResourceManager.GetString("SetON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 位置环增益 的本地化字符串。
        /// </summary>
        internal static string SetPLoopGain {
            get {
                return ResourceManager.GetString("SetPLoopGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置值 的本地化字符串。
        /// </summary>
        internal static string SetPoint {
            get {
                return ResourceManager.GetString("SetPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置端口有效别名 的本地化字符串。
        /// </summary>
        internal static string SetSignificativeAlias {
            get {
                return ResourceManager.GetString("SetSignificativeAlias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度环增益 的本地化字符串。
        /// </summary>
        internal static string SetSpeedLoopGain {
            get {
                return ResourceManager.GetString("SetSpeedLoopGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度环中遍常数 的本地化字符串。
        /// </summary>
        internal static string SetSpeedLoopTimeConstant {
            get {
                return ResourceManager.GetString("SetSpeedLoopTimeConstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设定 的本地化字符串。
        /// </summary>
        internal static string Setting {
            get {
                return ResourceManager.GetString("Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设定错误 的本地化字符串。
        /// </summary>
        internal static string SettingError {
            get {
                return ResourceManager.GetString("SettingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 中断定长后速度 的本地化字符串。
        /// </summary>
        internal static string ShieldInterruptFirstSpeedLocation {
            get {
                return ResourceManager.GetString("ShieldInterruptFirstSpeedLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示对比结果 的本地化字符串。
        /// </summary>
        internal static string ShowChangedResult {
            get {
                return ResourceManager.GetString("ShowChangedResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示当前设备型号 的本地化字符串。
        /// </summary>
        internal static string ShowCurrentModel {
            get {
                return ResourceManager.GetString("ShowCurrentModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示触发线 的本地化字符串。
        /// </summary>
        internal static string ShowTriggerLine {
            get {
                return ResourceManager.GetString("ShowTriggerLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正弦波 的本地化字符串。
        /// </summary>
        internal static string SimpleHarmonic {
            get {
                return ResourceManager.GetString("SimpleHarmonic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单向起停 正弦曲线 的本地化字符串。
        /// </summary>
        internal static string SingleStopTransformSine {
            get {
                return ResourceManager.GetString("SingleStopTransformSine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单向起停 Ferguson梯形 的本地化字符串。
        /// </summary>
        internal static string SingleStopTransformTrapezoidFerguson {
            get {
                return ResourceManager.GetString("SingleStopTransformTrapezoidFerguson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 大小 的本地化字符串。
        /// </summary>
        internal static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加减速度 的本地化字符串。
        /// </summary>
        internal static string SLoop_AccDecSpeed {
            get {
                return ResourceManager.GetString("SLoop_AccDecSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 模拟量输入 的本地化字符串。
        /// </summary>
        internal static string SLoop_AnalogInput {
            get {
                return ResourceManager.GetString("SLoop_AnalogInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 模拟量速度命令最大值 的本地化字符串。
        /// </summary>
        internal static string SLoop_AnalogSpeedInsMax {
            get {
                return ResourceManager.GetString("SLoop_AnalogSpeedInsMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 控制模式 的本地化字符串。
        /// </summary>
        internal static string SLoop_CtrlMode {
            get {
                return ResourceManager.GetString("SLoop_CtrlMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 控制信号 的本地化字符串。
        /// </summary>
        internal static string SLoop_CtrlSignal {
            get {
                return ResourceManager.GetString("SLoop_CtrlSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码器反馈转速滤波 的本地化字符串。
        /// </summary>
        internal static string SLoop_EncoderFBFilter {
            get {
                return ResourceManager.GetString("SLoop_EncoderFBFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码器反馈速度 的本地化字符串。
        /// </summary>
        internal static string SLoop_EncoderFBSpeed {
            get {
                return ResourceManager.GetString("SLoop_EncoderFBSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 内部速度设定 的本地化字符串。
        /// </summary>
        internal static string SLoop_InnerSpeedSet {
            get {
                return ResourceManager.GetString("SLoop_InnerSpeedSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PLC速度命令 的本地化字符串。
        /// </summary>
        internal static string SLoop_PlcSpeedSet {
            get {
                return ResourceManager.GetString("SLoop_PlcSpeedSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 位置环输出 的本地化字符串。
        /// </summary>
        internal static string SLoop_PLoopOutput {
            get {
                return ResourceManager.GetString("SLoop_PLoopOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度环增益 的本地化字符串。
        /// </summary>
        internal static string SLoop_SLoopGain {
            get {
                return ResourceManager.GetString("SLoop_SLoopGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度环积分 的本地化字符串。
        /// </summary>
        internal static string SLoop_SLoopIntegTime {
            get {
                return ResourceManager.GetString("SLoop_SLoopIntegTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度环输出 的本地化字符串。
        /// </summary>
        internal static string SLoop_SLoopOuput {
            get {
                return ResourceManager.GetString("SLoop_SLoopOuput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度环微分 的本地化字符串。
        /// </summary>
        internal static string SLoop_SLoopRateTime {
            get {
                return ResourceManager.GetString("SLoop_SLoopRateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 速度命令加速度FF滤波 的本地化字符串。
        /// </summary>
        internal static string Sloop_SpeedInsFFFilter {
            get {
                return ResourceManager.GetString("Sloop_SpeedInsFFFilter", resourceCulture);
            }
        }
    }
}
