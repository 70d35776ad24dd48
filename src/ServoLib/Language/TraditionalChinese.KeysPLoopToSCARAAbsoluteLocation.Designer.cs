namespace ServoLib.Language {
    internal partial class TraditionalChinese {
        
        internal static string PLoop_PlcModeCtrl {
            get {
                return ResourceManager.GetString("PLoop_PlcModeCtrl", resourceCulture);
            }
        }
        
        internal static string PLoop_PosInsFFFilter {
            get {
                return ResourceManager.GetString("PLoop_PosInsFFFilter", resourceCulture);
            }
        }
        
        internal static string PLoop_PosInsFFGain {
            get {
                return ResourceManager.GetString("PLoop_PosInsFFGain", resourceCulture);
            }
        }
        
        internal static string PLoop_PosInsFilter {
            get {
                return ResourceManager.GetString("PLoop_PosInsFilter", resourceCulture);
            }
        }
        
        internal static string PLoop_PosInsFilterSmooth {
            get {
                return ResourceManager.GetString("PLoop_PosInsFilterSmooth", resourceCulture);
            }
        }
        
        internal static string PLoop_PosInsFilterTimeConst {
            get {
                return ResourceManager.GetString("PLoop_PosInsFilterTimeConst", resourceCulture);
            }
        }
        
        internal static string PLoop_PosInsPulseHandleFilter {
            get {
                return ResourceManager.GetString("PLoop_PosInsPulseHandleFilter", resourceCulture);
            }
        }
        
        internal static string PLoop_PosLoopGain {
            get {
                return ResourceManager.GetString("PLoop_PosLoopGain", resourceCulture);
            }
        }
        
        internal static string PLoop_PosLoopOutput {
            get {
                return ResourceManager.GetString("PLoop_PosLoopOutput", resourceCulture);
            }
        }
        
        internal static string PLoop_RotateDirection {
            get {
                return ResourceManager.GetString("PLoop_RotateDirection", resourceCulture);
            }
        }
        
        internal static string PluseNumberServoRotation {
            get {
                return ResourceManager.GetString("PluseNumberServoRotation", resourceCulture);
            }
        }
        
        internal static string PN413Valid {
            get {
                return ResourceManager.GetString("PN413Valid", resourceCulture);
            }
        }
        
        internal static string Pn843CtlBreak {
            get {
                return ResourceManager.GetString("Pn843CtlBreak", resourceCulture);
            }
        }
        
        internal static string Pn843CtlEngage {
            get {
                return ResourceManager.GetString("Pn843CtlEngage", resourceCulture);
            }
        }
        
        internal static string PnAddr_ViewMode {
            get {
                return ResourceManager.GetString("PnAddr_ViewMode", resourceCulture);
            }
        }
        
        internal static string PnAddr_ViewMode_Absolute {
            get {
                return ResourceManager.GetString("PnAddr_ViewMode_Absolute", resourceCulture);
            }
        }
        
        internal static string PnAddr_ViewMode_Offset {
            get {
                return ResourceManager.GetString("PnAddr_ViewMode_Offset", resourceCulture);
            }
        }
        
        internal static string PnMonitor {
            get {
                return ResourceManager.GetString("PnMonitor", resourceCulture);
            }
        }
        
        internal static string PoleAlignment_Cancel {
            get {
                return ResourceManager.GetString("PoleAlignment_Cancel", resourceCulture);
            }
        }
        
        internal static string PoleAlignment_FailChangeUVWOutput {
            get {
                return ResourceManager.GetString("PoleAlignment_FailChangeUVWOutput", resourceCulture);
            }
        }
        
        internal static string PoleAlignment_Finish {
            get {
                return ResourceManager.GetString("PoleAlignment_Finish", resourceCulture);
            }
        }
        
        internal static string PolesAlign {
            get {
                return ResourceManager.GetString("PolesAlign", resourceCulture);
            }
        }
        
        internal static string PortCfg_ActivatePortMonitor {
            get {
                return ResourceManager.GetString("PortCfg_ActivatePortMonitor", resourceCulture);
            }
        }
        
        internal static string PortCfg_AI {
            get {
                return ResourceManager.GetString("PortCfg_AI", resourceCulture);
            }
        }
        
        internal static string PortCfg_Check {
            get {
                return ResourceManager.GetString("PortCfg_Check", resourceCulture);
            }
        }
        
        internal static string PortCfg_CheckConfig {
            get {
                return ResourceManager.GetString("PortCfg_CheckConfig", resourceCulture);
            }
        }
        
        internal static string PortCfg_ConfigDataFile {
            get {
                return ResourceManager.GetString("PortCfg_ConfigDataFile", resourceCulture);
            }
        }
        
        internal static string PortCfg_ConfigError {
            get {
                return ResourceManager.GetString("PortCfg_ConfigError", resourceCulture);
            }
        }
        
        internal static string PortCfg_DeadZone {
            get {
                return ResourceManager.GetString("PortCfg_DeadZone", resourceCulture);
            }
        }
        
        internal static string PortCfg_DiInput {
            get {
                return ResourceManager.GetString("PortCfg_DiInput", resourceCulture);
            }
        }
        
        internal static string PortCfg_DoOutput {
            get {
                return ResourceManager.GetString("PortCfg_DoOutput", resourceCulture);
            }
        }
        
        internal static string PortCfg_Export {
            get {
                return ResourceManager.GetString("PortCfg_Export", resourceCulture);
            }
        }
        
        internal static string PortCfg_ExportConfig {
            get {
                return ResourceManager.GetString("PortCfg_ExportConfig", resourceCulture);
            }
        }
        
        internal static string PortCfg_ExportConfigFail {
            get {
                return ResourceManager.GetString("PortCfg_ExportConfigFail", resourceCulture);
            }
        }
        
        internal static string PortCfg_ExportConfigOK {
            get {
                return ResourceManager.GetString("PortCfg_ExportConfigOK", resourceCulture);
            }
        }
        
        internal static string PortCfg_FilterTime {
            get {
                return ResourceManager.GetString("PortCfg_FilterTime", resourceCulture);
            }
        }
        
        internal static string PortCfg_FuncP {
            get {
                return ResourceManager.GetString("PortCfg_FuncP", resourceCulture);
            }
        }
        
        internal static string PortCfg_FuncPlcX {
            get {
                return ResourceManager.GetString("PortCfg_FuncPlcX", resourceCulture);
            }
        }
        
        internal static string PortCfg_FuncPlcY {
            get {
                return ResourceManager.GetString("PortCfg_FuncPlcY", resourceCulture);
            }
        }
        
        internal static string PortCfg_FuncPST {
            get {
                return ResourceManager.GetString("PortCfg_FuncPST", resourceCulture);
            }
        }
        
        internal static string PortCfg_FuncS {
            get {
                return ResourceManager.GetString("PortCfg_FuncS", resourceCulture);
            }
        }
        
        internal static string PortCfg_FuncT {
            get {
                return ResourceManager.GetString("PortCfg_FuncT", resourceCulture);
            }
        }
        
        internal static string PortCfg_Import {
            get {
                return ResourceManager.GetString("PortCfg_Import", resourceCulture);
            }
        }
        
        internal static string PortCfg_ImportConfig {
            get {
                return ResourceManager.GetString("PortCfg_ImportConfig", resourceCulture);
            }
        }
        
        internal static string PortCfg_ImportConfigFail {
            get {
                return ResourceManager.GetString("PortCfg_ImportConfigFail", resourceCulture);
            }
        }
        
        internal static string PortCfg_ImportConfigOK {
            get {
                return ResourceManager.GetString("PortCfg_ImportConfigOK", resourceCulture);
            }
        }
        
        internal static string PortCfg_Note {
            get {
                return ResourceManager.GetString("PortCfg_Note", resourceCulture);
            }
        }
        
        internal static string PortCfg_OffsetVoltage {
            get {
                return ResourceManager.GetString("PortCfg_OffsetVoltage", resourceCulture);
            }
        }
        
        internal static string PortCfg_PlcXNote {
            get {
                return ResourceManager.GetString("PortCfg_PlcXNote", resourceCulture);
            }
        }
        
        internal static string PortCfg_PlcYNote {
            get {
                return ResourceManager.GetString("PortCfg_PlcYNote", resourceCulture);
            }
        }
        
        internal static string PortCfg_Polarity {
            get {
                return ResourceManager.GetString("PortCfg_Polarity", resourceCulture);
            }
        }
        
        internal static string PortCfg_Port {
            get {
                return ResourceManager.GetString("PortCfg_Port", resourceCulture);
            }
        }
        
        internal static string PortCfg_Read {
            get {
                return ResourceManager.GetString("PortCfg_Read", resourceCulture);
            }
        }
        
        internal static string PortCfg_ReadCfg {
            get {
                return ResourceManager.GetString("PortCfg_ReadCfg", resourceCulture);
            }
        }
        
        internal static string PortCfg_ReadCfgError {
            get {
                return ResourceManager.GetString("PortCfg_ReadCfgError", resourceCulture);
            }
        }
        
        internal static string PortCfg_ReadCfgOK {
            get {
                return ResourceManager.GetString("PortCfg_ReadCfgOK", resourceCulture);
            }
        }
        
        internal static string PortCfg_SyncToParamEditor {
            get {
                return ResourceManager.GetString("PortCfg_SyncToParamEditor", resourceCulture);
            }
        }
        
        internal static string PortCfg_VDI {
            get {
                return ResourceManager.GetString("PortCfg_VDI", resourceCulture);
            }
        }
        
        internal static string PortCfg_VDO {
            get {
                return ResourceManager.GetString("PortCfg_VDO", resourceCulture);
            }
        }
        
        internal static string PortCfg_Write {
            get {
                return ResourceManager.GetString("PortCfg_Write", resourceCulture);
            }
        }
        
        internal static string PortCfg_WriteCfg {
            get {
                return ResourceManager.GetString("PortCfg_WriteCfg", resourceCulture);
            }
        }
        
        internal static string PortCfg_WriteCfgError {
            get {
                return ResourceManager.GetString("PortCfg_WriteCfgError", resourceCulture);
            }
        }
        
        internal static string PortCfg_WriteCfgOK {
            get {
                return ResourceManager.GetString("PortCfg_WriteCfgOK", resourceCulture);
            }
        }
        
        internal static string PortFuncSetting {
            get {
                return ResourceManager.GetString("PortFuncSetting", resourceCulture);
            }
        }
        
        internal static string PortImport_No_FileNoPort {
            get {
                return ResourceManager.GetString("PortImport_No_FileNoPort", resourceCulture);
            }
        }
        
        internal static string PortImport_No_ProjNoPort {
            get {
                return ResourceManager.GetString("PortImport_No_ProjNoPort", resourceCulture);
            }
        }
        
        internal static string PortImport_NotSupport {
            get {
                return ResourceManager.GetString("PortImport_NotSupport", resourceCulture);
            }
        }
        
        internal static string PortImport_Yes {
            get {
                return ResourceManager.GetString("PortImport_Yes", resourceCulture);
            }
        }
        
        internal static string PortMonitor_Control {
            get {
                return ResourceManager.GetString("PortMonitor_Control", resourceCulture);
            }
        }
        
        internal static string PortMonitor_Function {
            get {
                return ResourceManager.GetString("PortMonitor_Function", resourceCulture);
            }
        }
        
        internal static string PortMonitor_InputVoltage {
            get {
                return ResourceManager.GetString("PortMonitor_InputVoltage", resourceCulture);
            }
        }
        
        internal static string PortMonitor_Status {
            get {
                return ResourceManager.GetString("PortMonitor_Status", resourceCulture);
            }
        }
        
        internal static string PortName {
            get {
                return ResourceManager.GetString("PortName", resourceCulture);
            }
        }
        
        internal static string PortNo {
            get {
                return ResourceManager.GetString("PortNo", resourceCulture);
            }
        }
        
        internal static string PortParameter {
            get {
                return ResourceManager.GetString("PortParameter", resourceCulture);
            }
        }
        
        internal static string PortPolarity_ActiveOff {
            get {
                return ResourceManager.GetString("PortPolarity_ActiveOff", resourceCulture);
            }
        }
        
        internal static string PortPolarity_ActiveOn {
            get {
                return ResourceManager.GetString("PortPolarity_ActiveOn", resourceCulture);
            }
        }
        
        internal static string PortSettingError {
            get {
                return ResourceManager.GetString("PortSettingError", resourceCulture);
            }
        }
        
        internal static string PortSettingValidAfterReboot {
            get {
                return ResourceManager.GetString("PortSettingValidAfterReboot", resourceCulture);
            }
        }
        
        internal static string PortsImport_Consistent {
            get {
                return ResourceManager.GetString("PortsImport_Consistent", resourceCulture);
            }
        }
        
        internal static string PortsImport_ContinueToImport {
            get {
                return ResourceManager.GetString("PortsImport_ContinueToImport", resourceCulture);
            }
        }
        
        internal static string PortsImport_ContinueToImportNote {
            get {
                return ResourceManager.GetString("PortsImport_ContinueToImportNote", resourceCulture);
            }
        }
        
        internal static string PortsImport_Exit {
            get {
                return ResourceManager.GetString("PortsImport_Exit", resourceCulture);
            }
        }
        
        internal static string PortsImport_ImportPreview {
            get {
                return ResourceManager.GetString("PortsImport_ImportPreview", resourceCulture);
            }
        }
        
        internal static string PortsImport_Inconsistent {
            get {
                return ResourceManager.GetString("PortsImport_Inconsistent", resourceCulture);
            }
        }
        
        internal static string PortsImport_LeftCaption {
            get {
                return ResourceManager.GetString("PortsImport_LeftCaption", resourceCulture);
            }
        }
        
        internal static string PortsImport_RightCaption {
            get {
                return ResourceManager.GetString("PortsImport_RightCaption", resourceCulture);
            }
        }
        
        internal static string PortsImport_Title {
            get {
                return ResourceManager.GetString("PortsImport_Title", resourceCulture);
            }
        }
        
        internal static string PortsSync_Exit {
            get {
                return ResourceManager.GetString("PortsSync_Exit", resourceCulture);
            }
        }
        
        internal static string PortsSync_FromParamEditor {
            get {
                return ResourceManager.GetString("PortsSync_FromParamEditor", resourceCulture);
            }
        }
        
        internal static string PortsSync_FromParamEditorNote {
            get {
                return ResourceManager.GetString("PortsSync_FromParamEditorNote", resourceCulture);
            }
        }
        
        internal static string PortsSync_LeftCaption {
            get {
                return ResourceManager.GetString("PortsSync_LeftCaption", resourceCulture);
            }
        }
        
        internal static string PortsSync_RightCaption {
            get {
                return ResourceManager.GetString("PortsSync_RightCaption", resourceCulture);
            }
        }
        
        internal static string PortsSync_Title {
            get {
                return ResourceManager.GetString("PortsSync_Title", resourceCulture);
            }
        }
        
        internal static string PortsSync_ToParamEditor {
            get {
                return ResourceManager.GetString("PortsSync_ToParamEditor", resourceCulture);
            }
        }
        
        internal static string PortsSync_ToParamEditorNote {
            get {
                return ResourceManager.GetString("PortsSync_ToParamEditorNote", resourceCulture);
            }
        }
        
        internal static string PortSync_FromParamEditorCompleted {
            get {
                return ResourceManager.GetString("PortSync_FromParamEditorCompleted", resourceCulture);
            }
        }
        
        internal static string PortSync_ToParamEditorCompleted {
            get {
                return ResourceManager.GetString("PortSync_ToParamEditorCompleted", resourceCulture);
            }
        }
        
        internal static string PortType {
            get {
                return ResourceManager.GetString("PortType", resourceCulture);
            }
        }
        
        internal static string PosInsEcamDenominator {
            get {
                return ResourceManager.GetString("PosInsEcamDenominator", resourceCulture);
            }
        }
        
        internal static string PosInsEcamNumerator {
            get {
                return ResourceManager.GetString("PosInsEcamNumerator", resourceCulture);
            }
        }
        
        internal static string PositionDebug {
            get {
                return ResourceManager.GetString("PositionDebug", resourceCulture);
            }
        }
        
        internal static string PositionInsPulse {
            get {
                return ResourceManager.GetString("PositionInsPulse", resourceCulture);
            }
        }
        
        internal static string PositionLoop {
            get {
                return ResourceManager.GetString("PositionLoop", resourceCulture);
            }
        }
        
        internal static string PositionLoop_TimeOut {
            get {
                return ResourceManager.GetString("PositionLoop_TimeOut", resourceCulture);
            }
        }
        
        internal static string PositionMode {
            get {
                return ResourceManager.GetString("PositionMode", resourceCulture);
            }
        }
        
        internal static string PositionSpeedMode {
            get {
                return ResourceManager.GetString("PositionSpeedMode", resourceCulture);
            }
        }
        
        internal static string PositiveDirection {
            get {
                return ResourceManager.GetString("PositiveDirection", resourceCulture);
            }
        }
        
        internal static string PositiveLogicAB {
            get {
                return ResourceManager.GetString("PositiveLogicAB", resourceCulture);
            }
        }
        
        internal static string PositiveLogicDir {
            get {
                return ResourceManager.GetString("PositiveLogicDir", resourceCulture);
            }
        }
        
        internal static string PositiveLogicForwardInverse {
            get {
                return ResourceManager.GetString("PositiveLogicForwardInverse", resourceCulture);
            }
        }
        
        internal static string Project {
            get {
                return ResourceManager.GetString("Project", resourceCulture);
            }
        }
        
        internal static string ProjectClosed {
            get {
                return ResourceManager.GetString("ProjectClosed", resourceCulture);
            }
        }
        
        internal static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", resourceCulture);
            }
        }
        
        internal static string ProjectNameHasIlegalChar {
            get {
                return ResourceManager.GetString("ProjectNameHasIlegalChar", resourceCulture);
            }
        }
        
        internal static string ProjectPath {
            get {
                return ResourceManager.GetString("ProjectPath", resourceCulture);
            }
        }
        
        internal static string ProjectPathHasIlegalChar {
            get {
                return ResourceManager.GetString("ProjectPathHasIlegalChar", resourceCulture);
            }
        }
        
        internal static string Property {
            get {
                return ResourceManager.GetString("Property", resourceCulture);
            }
        }
        
        internal static string PSTLoop_MonitorRunning {
            get {
                return ResourceManager.GetString("PSTLoop_MonitorRunning", resourceCulture);
            }
        }
        
        internal static string PSTLoop_MonitorStopped {
            get {
                return ResourceManager.GetString("PSTLoop_MonitorStopped", resourceCulture);
            }
        }
        
        internal static string PSTLoop_ReadAll {
            get {
                return ResourceManager.GetString("PSTLoop_ReadAll", resourceCulture);
            }
        }
        
        internal static string PSTLoop_WriteAll {
            get {
                return ResourceManager.GetString("PSTLoop_WriteAll", resourceCulture);
            }
        }
        
        internal static string PSTLoopWizard {
            get {
                return ResourceManager.GetString("PSTLoopWizard", resourceCulture);
            }
        }
        
        internal static string Pulse {
            get {
                return ResourceManager.GetString("Pulse", resourceCulture);
            }
        }
        
        internal static string PulsePerSecond {
            get {
                return ResourceManager.GetString("PulsePerSecond", resourceCulture);
            }
        }
        
        internal static string RaiseHeight {
            get {
                return ResourceManager.GetString("RaiseHeight", resourceCulture);
            }
        }
        
        internal static string Read {
            get {
                return ResourceManager.GetString("Read", resourceCulture);
            }
        }
        
        internal static string ReadBak {
            get {
                return ResourceManager.GetString("ReadBak", resourceCulture);
            }
        }
        
        internal static string ReadBakDev {
            get {
                return ResourceManager.GetString("ReadBakDev", resourceCulture);
            }
        }
        
        internal static string ReadBakDevSuccess {
            get {
                return ResourceManager.GetString("ReadBakDevSuccess", resourceCulture);
            }
        }
        
        internal static string ReadBakDevTip {
            get {
                return ResourceManager.GetString("ReadBakDevTip", resourceCulture);
            }
        }
        
        internal static string ReadBakSuccess {
            get {
                return ResourceManager.GetString("ReadBakSuccess", resourceCulture);
            }
        }
        
        internal static string ReadBakTip {
            get {
                return ResourceManager.GetString("ReadBakTip", resourceCulture);
            }
        }
        
        internal static string ReadCheckDBUS_ReadShowAll {
            get {
                return ResourceManager.GetString("ReadCheckDBUS_ReadShowAll", resourceCulture);
            }
        }
        
        internal static string ReadCheckDBUS_WriteAll {
            get {
                return ResourceManager.GetString("ReadCheckDBUS_WriteAll", resourceCulture);
            }
        }
        
        internal static string ReadConfig {
            get {
                return ResourceManager.GetString("ReadConfig", resourceCulture);
            }
        }
        
        internal static string ReadDBUSConfigurationIsCompleted {
            get {
                return ResourceManager.GetString("ReadDBUSConfigurationIsCompleted", resourceCulture);
            }
        }
        
        internal static string ReadDBUSServoParametersIsCompleted {
            get {
                return ResourceManager.GetString("ReadDBUSServoParametersIsCompleted", resourceCulture);
            }
        }
        
        internal static string ReadFileInfoFail {
            get {
                return ResourceManager.GetString("ReadFileInfoFail", resourceCulture);
            }
        }
        
        internal static string Reading_AnaData {
            get {
                return ResourceManager.GetString("Reading_AnaData", resourceCulture);
            }
        }
        
        internal static string Reading_DrvStatus {
            get {
                return ResourceManager.GetString("Reading_DrvStatus", resourceCulture);
            }
        }
        
        internal static string Reading_EncoderOffset {
            get {
                return ResourceManager.GetString("Reading_EncoderOffset", resourceCulture);
            }
        }
        
        internal static string Reading_InertiaRatio {
            get {
                return ResourceManager.GetString("Reading_InertiaRatio", resourceCulture);
            }
        }
        
        internal static string Reading_LoadInertiaRatio {
            get {
                return ResourceManager.GetString("Reading_LoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string Reading_MecVibAnaComplete {
            get {
                return ResourceManager.GetString("Reading_MecVibAnaComplete", resourceCulture);
            }
        }
        
        internal static string Reading_MecVibAnaData {
            get {
                return ResourceManager.GetString("Reading_MecVibAnaData", resourceCulture);
            }
        }
        
        internal static string Reading_MotorConfigDataNowValue {
            get {
                return ResourceManager.GetString("Reading_MotorConfigDataNowValue", resourceCulture);
            }
        }
        
        internal static string Reading_MotorConfigDataPn029 {
            get {
                return ResourceManager.GetString("Reading_MotorConfigDataPn029", resourceCulture);
            }
        }
        
        internal static string Reading_MotorConfigDataSource {
            get {
                return ResourceManager.GetString("Reading_MotorConfigDataSource", resourceCulture);
            }
        }
        
        internal static string Reading_MotorData {
            get {
                return ResourceManager.GetString("Reading_MotorData", resourceCulture);
            }
        }
        
        internal static string Reading_Param {
            get {
                return ResourceManager.GetString("Reading_Param", resourceCulture);
            }
        }
        
        internal static string Reading_RigidityLevel {
            get {
                return ResourceManager.GetString("Reading_RigidityLevel", resourceCulture);
            }
        }
        
        internal static string Reading_TuningResult {
            get {
                return ResourceManager.GetString("Reading_TuningResult", resourceCulture);
            }
        }
        
        internal static string ReadingBack_MotorConfigDataNowValue {
            get {
                return ResourceManager.GetString("ReadingBack_MotorConfigDataNowValue", resourceCulture);
            }
        }
        
        internal static string ReadingBack_NotchFilterData {
            get {
                return ResourceManager.GetString("ReadingBack_NotchFilterData", resourceCulture);
            }
        }
        
        internal static string ReadingCamData {
            get {
                return ResourceManager.GetString("ReadingCamData", resourceCulture);
            }
        }
        
        internal static string ReadingConfig {
            get {
                return ResourceManager.GetString("ReadingConfig", resourceCulture);
            }
        }
        
        internal static string ReadingNotchFilterData {
            get {
                return ResourceManager.GetString("ReadingNotchFilterData", resourceCulture);
            }
        }
        
        internal static string ReadingPortSetting {
            get {
                return ResourceManager.GetString("ReadingPortSetting", resourceCulture);
            }
        }
        
        internal static string ReadOnly {
            get {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }
        
        internal static string ReadPortSettingFail {
            get {
                return ResourceManager.GetString("ReadPortSettingFail", resourceCulture);
            }
        }
        
        internal static string ReadPortSettingSuccess {
            get {
                return ResourceManager.GetString("ReadPortSettingSuccess", resourceCulture);
            }
        }
        
        internal static string ReadWritePn {
            get {
                return ResourceManager.GetString("ReadWritePn", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string RecentProject {
            get {
                return ResourceManager.GetString("RecentProject", resourceCulture);
            }
        }
        
        internal static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        internal static string RelativeFirstSpeedLocation {
            get {
                return ResourceManager.GetString("RelativeFirstSpeedLocation", resourceCulture);
            }
        }
        
        internal static string RelativeFixedLengthInterruptLocation {
            get {
                return ResourceManager.GetString("RelativeFixedLengthInterruptLocation", resourceCulture);
            }
        }
        
        internal static string RelativeFixedLengthInterruptSecondSpeedLocation {
            get {
                return ResourceManager.GetString("RelativeFixedLengthInterruptSecondSpeedLocation", resourceCulture);
            }
        }
        
        internal static string RelativeInterruptLocation {
            get {
                return ResourceManager.GetString("RelativeInterruptLocation", resourceCulture);
            }
        }
        
        internal static string RelativeSecondSpeedLocation {
            get {
                return ResourceManager.GetString("RelativeSecondSpeedLocation", resourceCulture);
            }
        }
        
        internal static string RelativeVariableSpeedAddrLocation {
            get {
                return ResourceManager.GetString("RelativeVariableSpeedAddrLocation", resourceCulture);
            }
        }
        
        internal static string RemoteStation {
            get {
                return ResourceManager.GetString("RemoteStation", resourceCulture);
            }
        }
        
        internal static string RemoveableDrive {
            get {
                return ResourceManager.GetString("RemoveableDrive", resourceCulture);
            }
        }
        
        internal static string RepeatCountInsTrigger {
            get {
                return ResourceManager.GetString("RepeatCountInsTrigger", resourceCulture);
            }
        }
        
        internal static string RepeatCtl {
            get {
                return ResourceManager.GetString("RepeatCtl", resourceCulture);
            }
        }
        
        internal static string ResetAfterReboot {
            get {
                return ResourceManager.GetString("ResetAfterReboot", resourceCulture);
            }
        }
        
        internal static string Resonance_SpeedLoop {
            get {
                return ResourceManager.GetString("Resonance_SpeedLoop", resourceCulture);
            }
        }
        
        internal static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }
        
        internal static string ReturnSpeed {
            get {
                return ResourceManager.GetString("ReturnSpeed", resourceCulture);
            }
        }
        
        internal static string ReturnStartPoint {
            get {
                return ResourceManager.GetString("ReturnStartPoint", resourceCulture);
            }
        }
        
        internal static string ReturnZeroHigh {
            get {
                return ResourceManager.GetString("ReturnZeroHigh", resourceCulture);
            }
        }
        
        internal static string ReturnZeroLow {
            get {
                return ResourceManager.GetString("ReturnZeroLow", resourceCulture);
            }
        }
        
        internal static string ReverseCross {
            get {
                return ResourceManager.GetString("ReverseCross", resourceCulture);
            }
        }
        
        internal static string ReverseDirection {
            get {
                return ResourceManager.GetString("ReverseDirection", resourceCulture);
            }
        }
        
        internal static string RightHandMode {
            get {
                return ResourceManager.GetString("RightHandMode", resourceCulture);
            }
        }
        
        internal static string RobotParameter {
            get {
                return ResourceManager.GetString("RobotParameter", resourceCulture);
            }
        }
        
        internal static string RotateAfterRaiseTurn {
            get {
                return ResourceManager.GetString("RotateAfterRaiseTurn", resourceCulture);
            }
        }
        
        internal static string RotateAfterRaiseTurnEnd {
            get {
                return ResourceManager.GetString("RotateAfterRaiseTurnEnd", resourceCulture);
            }
        }
        
        internal static string RotateAtEighth {
            get {
                return ResourceManager.GetString("RotateAtEighth", resourceCulture);
            }
        }
        
        internal static string RotateAtQuarter {
            get {
                return ResourceManager.GetString("RotateAtQuarter", resourceCulture);
            }
        }
        
        internal static string RotateBeforeRaiseTurn {
            get {
                return ResourceManager.GetString("RotateBeforeRaiseTurn", resourceCulture);
            }
        }
        
        internal static string RotateBeforeRaiseTurnEnd {
            get {
                return ResourceManager.GetString("RotateBeforeRaiseTurnEnd", resourceCulture);
            }
        }
        
        internal static string RotationDirection_Positive {
            get {
                return ResourceManager.GetString("RotationDirection_Positive", resourceCulture);
            }
        }
        
        internal static string RotationDirection_Reverse {
            get {
                return ResourceManager.GetString("RotationDirection_Reverse", resourceCulture);
            }
        }
        
        internal static string RunMode {
            get {
                return ResourceManager.GetString("RunMode", resourceCulture);
            }
        }
        
        internal static string Running_PoleAlignment {
            get {
                return ResourceManager.GetString("Running_PoleAlignment", resourceCulture);
            }
        }
        
        internal static string Running_TorqueDebugging {
            get {
                return ResourceManager.GetString("Running_TorqueDebugging", resourceCulture);
            }
        }
        
        internal static string RwPn_Addr {
            get {
                return ResourceManager.GetString("RwPn_Addr", resourceCulture);
            }
        }
        
        internal static string RwPn_CommError {
            get {
                return ResourceManager.GetString("RwPn_CommError", resourceCulture);
            }
        }
        
        internal static string RwPn_Decimal {
            get {
                return ResourceManager.GetString("RwPn_Decimal", resourceCulture);
            }
        }
        
        internal static string RwPn_Hexadecimal {
            get {
                return ResourceManager.GetString("RwPn_Hexadecimal", resourceCulture);
            }
        }
        
        internal static string RwPn_Index {
            get {
                return ResourceManager.GetString("RwPn_Index", resourceCulture);
            }
        }
        
        internal static string RwPn_PnAddr {
            get {
                return ResourceManager.GetString("RwPn_PnAddr", resourceCulture);
            }
        }
        
        internal static string RwPn_PnAddrError {
            get {
                return ResourceManager.GetString("RwPn_PnAddrError", resourceCulture);
            }
        }
        
        internal static string RwPn_SetValue {
            get {
                return ResourceManager.GetString("RwPn_SetValue", resourceCulture);
            }
        }
        
        internal static string RwPn_SetValueError {
            get {
                return ResourceManager.GetString("RwPn_SetValueError", resourceCulture);
            }
        }
        
        internal static string RwPn_Write {
            get {
                return ResourceManager.GetString("RwPn_Write", resourceCulture);
            }
        }
        
        internal static string RwPn_WriteSuccess {
            get {
                return ResourceManager.GetString("RwPn_WriteSuccess", resourceCulture);
            }
        }
        
        internal static string RwPn_WrRdPn {
            get {
                return ResourceManager.GetString("RwPn_WrRdPn", resourceCulture);
            }
        }
        
        internal static string SaveAsProject {
            get {
                return ResourceManager.GetString("SaveAsProject", resourceCulture);
            }
        }
        
        internal static string SaveCamTableTimeout {
            get {
                return ResourceManager.GetString("SaveCamTableTimeout", resourceCulture);
            }
        }
        
        internal static string SaveDevError {
            get {
                return ResourceManager.GetString("SaveDevError", resourceCulture);
            }
        }
        
        internal static string SaveProject {
            get {
                return ResourceManager.GetString("SaveProject", resourceCulture);
            }
        }
        
        internal static string SaveProjectFail {
            get {
                return ResourceManager.GetString("SaveProjectFail", resourceCulture);
            }
        }
        
        internal static string SaveProjectSuccess {
            get {
                return ResourceManager.GetString("SaveProjectSuccess", resourceCulture);
            }
        }
        
        internal static string Saving_MotorConfigData {
            get {
                return ResourceManager.GetString("Saving_MotorConfigData", resourceCulture);
            }
        }
        
        internal static string Saving_MotorData {
            get {
                return ResourceManager.GetString("Saving_MotorData", resourceCulture);
            }
        }
        
        internal static string SCARAAbsoluteLocation {
            get {
                return ResourceManager.GetString("SCARAAbsoluteLocation", resourceCulture);
            }
        }
    }
}
