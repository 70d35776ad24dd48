namespace ServoLib.Language {
    internal partial class TraditionalChinese {
        
        internal static string CanMonitor_Index {
            get {
                return ResourceManager.GetString("CanMonitor_Index", resourceCulture);
            }
        }
        
        internal static string CanMonitor_Note {
            get {
                return ResourceManager.GetString("CanMonitor_Note", resourceCulture);
            }
        }
        
        internal static string CanMonitor_PnAddr {
            get {
                return ResourceManager.GetString("CanMonitor_PnAddr", resourceCulture);
            }
        }
        
        internal static string CanMonitor_SubIndex {
            get {
                return ResourceManager.GetString("CanMonitor_SubIndex", resourceCulture);
            }
        }
        
        internal static string CanNotOpenOccupiedFile {
            get {
                return ResourceManager.GetString("CanNotOpenOccupiedFile", resourceCulture);
            }
        }
        
        internal static string CANopenConfig {
            get {
                return ResourceManager.GetString("CANopenConfig", resourceCulture);
            }
        }
        
        internal static string CANopenMonitor {
            get {
                return ResourceManager.GetString("CANopenMonitor", resourceCulture);
            }
        }
        
        internal static string CantExeCmd {
            get {
                return ResourceManager.GetString("CantExeCmd", resourceCulture);
            }
        }
        
        internal static string ChangedDEBUSModel {
            get {
                return ResourceManager.GetString("ChangedDEBUSModel", resourceCulture);
            }
        }
        
        internal static string ChangeModel {
            get {
                return ResourceManager.GetString("ChangeModel", resourceCulture);
            }
        }
        
        internal static string ChangeModelWarningA {
            get {
                return ResourceManager.GetString("ChangeModelWarningA", resourceCulture);
            }
        }
        
        internal static string ChangeModelWarningB {
            get {
                return ResourceManager.GetString("ChangeModelWarningB", resourceCulture);
            }
        }
        
        internal static string ChangeModelWarningC {
            get {
                return ResourceManager.GetString("ChangeModelWarningC", resourceCulture);
            }
        }
        
        internal static string ChangeProjModel {
            get {
                return ResourceManager.GetString("ChangeProjModel", resourceCulture);
            }
        }
        
        internal static string ChaseCutMode {
            get {
                return ResourceManager.GetString("ChaseCutMode", resourceCulture);
            }
        }
        
        internal static string ChaseCutParaErrAdjustReturn {
            get {
                return ResourceManager.GetString("ChaseCutParaErrAdjustReturn", resourceCulture);
            }
        }
        
        internal static string ChaseCutParaErrAdjustSync {
            get {
                return ResourceManager.GetString("ChaseCutParaErrAdjustSync", resourceCulture);
            }
        }
        
        internal static string ChaseCutSet {
            get {
                return ResourceManager.GetString("ChaseCutSet", resourceCulture);
            }
        }
        
        internal static string CheckDBUSMasterServoTypeIsCompleted {
            get {
                return ResourceManager.GetString("CheckDBUSMasterServoTypeIsCompleted", resourceCulture);
            }
        }
        
        internal static string CheckingPortSetting {
            get {
                return ResourceManager.GetString("CheckingPortSetting", resourceCulture);
            }
        }
        
        internal static string ChooseDownloadContent {
            get {
                return ResourceManager.GetString("ChooseDownloadContent", resourceCulture);
            }
        }
        
        internal static string ChooseServoDir {
            get {
                return ResourceManager.GetString("ChooseServoDir", resourceCulture);
            }
        }
        
        internal static string ChooseUploadContent {
            get {
                return ResourceManager.GetString("ChooseUploadContent", resourceCulture);
            }
        }
        
        internal static string ClearAlarmRecords {
            get {
                return ResourceManager.GetString("ClearAlarmRecords", resourceCulture);
            }
        }
        
        internal static string ClearAlarmsAfterReboot {
            get {
                return ResourceManager.GetString("ClearAlarmsAfterReboot", resourceCulture);
            }
        }
        
        internal static string ClickToCreateCamTableShow {
            get {
                return ResourceManager.GetString("ClickToCreateCamTableShow", resourceCulture);
            }
        }
        
        internal static string ClockwiseDir {
            get {
                return ResourceManager.GetString("ClockwiseDir", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string CloseAll {
            get {
                return ResourceManager.GetString("CloseAll", resourceCulture);
            }
        }
        
        internal static string CloseCam {
            get {
                return ResourceManager.GetString("CloseCam", resourceCulture);
            }
        }
        
        internal static string CloseDoForce {
            get {
                return ResourceManager.GetString("CloseDoForce", resourceCulture);
            }
        }
        
        internal static string CloseProject {
            get {
                return ResourceManager.GetString("CloseProject", resourceCulture);
            }
        }
        
        internal static string CloseWindow {
            get {
                return ResourceManager.GetString("CloseWindow", resourceCulture);
            }
        }
        
        internal static string Closing_VibSuppress {
            get {
                return ResourceManager.GetString("Closing_VibSuppress", resourceCulture);
            }
        }
        
        internal static string Clutch {
            get {
                return ResourceManager.GetString("Clutch", resourceCulture);
            }
        }
        
        internal static string ClutchBreakedStatus {
            get {
                return ResourceManager.GetString("ClutchBreakedStatus", resourceCulture);
            }
        }
        
        internal static string ClutchBreakOfffsetPreposeState {
            get {
                return ResourceManager.GetString("ClutchBreakOfffsetPreposeState", resourceCulture);
            }
        }
        
        internal static string ClutchBreakType {
            get {
                return ResourceManager.GetString("ClutchBreakType", resourceCulture);
            }
        }
        
        internal static string ClutchEngageBreakOffset {
            get {
                return ResourceManager.GetString("ClutchEngageBreakOffset", resourceCulture);
            }
        }
        
        internal static string ClutchEngageCtlOffset {
            get {
                return ResourceManager.GetString("ClutchEngageCtlOffset", resourceCulture);
            }
        }
        
        internal static string ClutchEngageCtlPnElem {
            get {
                return ResourceManager.GetString("ClutchEngageCtlPnElem", resourceCulture);
            }
        }
        
        internal static string ClutchEngageType {
            get {
                return ResourceManager.GetString("ClutchEngageType", resourceCulture);
            }
        }
        
        internal static string ClutchPeriodEngageLead {
            get {
                return ResourceManager.GetString("ClutchPeriodEngageLead", resourceCulture);
            }
        }
        
        internal static string Comm_ErrorOccur {
            get {
                return ResourceManager.GetString("Comm_ErrorOccur", resourceCulture);
            }
        }
        
        internal static string Comm_ErrorOccurRetry {
            get {
                return ResourceManager.GetString("Comm_ErrorOccurRetry", resourceCulture);
            }
        }
        
        internal static string Comm_HasException {
            get {
                return ResourceManager.GetString("Comm_HasException", resourceCulture);
            }
        }
        
        internal static string Comm_MatchDriveInfoFail {
            get {
                return ResourceManager.GetString("Comm_MatchDriveInfoFail", resourceCulture);
            }
        }
        
        internal static string Comm_MatchDriveInfoOK {
            get {
                return ResourceManager.GetString("Comm_MatchDriveInfoOK", resourceCulture);
            }
        }
        
        internal static string Comm_MatchDriveInfoStart {
            get {
                return ResourceManager.GetString("Comm_MatchDriveInfoStart", resourceCulture);
            }
        }
        
        internal static string Comm_MonitorIsRunning {
            get {
                return ResourceManager.GetString("Comm_MonitorIsRunning", resourceCulture);
            }
        }
        
        internal static string Comm_MonitorStopped {
            get {
                return ResourceManager.GetString("Comm_MonitorStopped", resourceCulture);
            }
        }
        
        internal static string Comm_Read {
            get {
                return ResourceManager.GetString("Comm_Read", resourceCulture);
            }
        }
        
        internal static string Comm_ReadBack {
            get {
                return ResourceManager.GetString("Comm_ReadBack", resourceCulture);
            }
        }
        
        internal static string Comm_Success {
            get {
                return ResourceManager.GetString("Comm_Success", resourceCulture);
            }
        }
        
        internal static string Comm_Write {
            get {
                return ResourceManager.GetString("Comm_Write", resourceCulture);
            }
        }
        
        internal static string CommBusy {
            get {
                return ResourceManager.GetString("CommBusy", resourceCulture);
            }
        }
        
        internal static string CommCmdErr {
            get {
                return ResourceManager.GetString("CommCmdErr", resourceCulture);
            }
        }
        
        internal static string CommCmdTimeout {
            get {
                return ResourceManager.GetString("CommCmdTimeout", resourceCulture);
            }
        }
        
        internal static string CommDataCheckError {
            get {
                return ResourceManager.GetString("CommDataCheckError", resourceCulture);
            }
        }
        
        internal static string CommDataInvalid {
            get {
                return ResourceManager.GetString("CommDataInvalid", resourceCulture);
            }
        }
        
        internal static string CommDevMatchErr {
            get {
                return ResourceManager.GetString("CommDevMatchErr", resourceCulture);
            }
        }
        
        internal static string CommError {
            get {
                return ResourceManager.GetString("CommError", resourceCulture);
            }
        }
        
        internal static string CommError_BeforePoleAlignmentWriteEncoderFail {
            get {
                return ResourceManager.GetString("CommError_BeforePoleAlignmentWriteEncoderFail", resourceCulture);
            }
        }
        
        internal static string CommError_CanNotReadDeviceInfo {
            get {
                return ResourceManager.GetString("CommError_CanNotReadDeviceInfo", resourceCulture);
            }
        }
        
        internal static string CommError_CantMonitorTrialStatus {
            get {
                return ResourceManager.GetString("CommError_CantMonitorTrialStatus", resourceCulture);
            }
        }
        
        internal static string CommError_ConfirmControlCommandFail {
            get {
                return ResourceManager.GetString("CommError_ConfirmControlCommandFail", resourceCulture);
            }
        }
        
        internal static string CommError_ConfirmEnableStatus {
            get {
                return ResourceManager.GetString("CommError_ConfirmEnableStatus", resourceCulture);
            }
        }
        
        internal static string CommError_ConfirmWriteCurrentLoopFail {
            get {
                return ResourceManager.GetString("CommError_ConfirmWriteCurrentLoopFail", resourceCulture);
            }
        }
        
        internal static string CommError_ConfirmWriteEncoderFail {
            get {
                return ResourceManager.GetString("CommError_ConfirmWriteEncoderFail", resourceCulture);
            }
        }
        
        internal static string CommError_ConfirmWriteFail {
            get {
                return ResourceManager.GetString("CommError_ConfirmWriteFail", resourceCulture);
            }
        }
        
        internal static string CommError_ConfirmWriteMotorSpecificationsFail {
            get {
                return ResourceManager.GetString("CommError_ConfirmWriteMotorSpecificationsFail", resourceCulture);
            }
        }
        
        internal static string CommError_MonitorAutoTuning {
            get {
                return ResourceManager.GetString("CommError_MonitorAutoTuning", resourceCulture);
            }
        }
        
        internal static string CommError_PoleAlignmentRunning {
            get {
                return ResourceManager.GetString("CommError_PoleAlignmentRunning", resourceCulture);
            }
        }
        
        internal static string CommError_ReadAnaData {
            get {
                return ResourceManager.GetString("CommError_ReadAnaData", resourceCulture);
            }
        }
        
        internal static string CommError_ReadBackNotchFilterParam {
            get {
                return ResourceManager.GetString("CommError_ReadBackNotchFilterParam", resourceCulture);
            }
        }
        
        internal static string CommError_ReadEncodeOffsetFail {
            get {
                return ResourceManager.GetString("CommError_ReadEncodeOffsetFail", resourceCulture);
            }
        }
        
        internal static string CommError_ReadInertia {
            get {
                return ResourceManager.GetString("CommError_ReadInertia", resourceCulture);
            }
        }
        
        internal static string CommError_ReadInertiaRatio {
            get {
                return ResourceManager.GetString("CommError_ReadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string CommError_ReadLoadInertiaRatio {
            get {
                return ResourceManager.GetString("CommError_ReadLoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string CommError_ReadMotorConfigData {
            get {
                return ResourceManager.GetString("CommError_ReadMotorConfigData", resourceCulture);
            }
        }
        
        internal static string CommError_ReadMotorDataFail {
            get {
                return ResourceManager.GetString("CommError_ReadMotorDataFail", resourceCulture);
            }
        }
        
        internal static string CommError_ReadNotchFilterData {
            get {
                return ResourceManager.GetString("CommError_ReadNotchFilterData", resourceCulture);
            }
        }
        
        internal static string CommError_ReadParam {
            get {
                return ResourceManager.GetString("CommError_ReadParam", resourceCulture);
            }
        }
        
        internal static string CommError_ReadRigidityLevel {
            get {
                return ResourceManager.GetString("CommError_ReadRigidityLevel", resourceCulture);
            }
        }
        
        internal static string CommError_ReadStatus {
            get {
                return ResourceManager.GetString("CommError_ReadStatus", resourceCulture);
            }
        }
        
        internal static string CommError_ReadTuningResultFail {
            get {
                return ResourceManager.GetString("CommError_ReadTuningResultFail", resourceCulture);
            }
        }
        
        internal static string CommError_Retrying {
            get {
                return ResourceManager.GetString("CommError_Retrying", resourceCulture);
            }
        }
        
        internal static string CommError_SaveMotorDataFail {
            get {
                return ResourceManager.GetString("CommError_SaveMotorDataFail", resourceCulture);
            }
        }
        
        internal static string CommError_SwitchEnableStatus {
            get {
                return ResourceManager.GetString("CommError_SwitchEnableStatus", resourceCulture);
            }
        }
        
        internal static string CommError_UanbleMonitorRunStatus {
            get {
                return ResourceManager.GetString("CommError_UanbleMonitorRunStatus", resourceCulture);
            }
        }
        
        internal static string CommError_UnableMonitorInertia {
            get {
                return ResourceManager.GetString("CommError_UnableMonitorInertia", resourceCulture);
            }
        }
        
        internal static string CommError_UnableMonitorMecVibAna {
            get {
                return ResourceManager.GetString("CommError_UnableMonitorMecVibAna", resourceCulture);
            }
        }
        
        internal static string CommError_WriteAutoTuningParam {
            get {
                return ResourceManager.GetString("CommError_WriteAutoTuningParam", resourceCulture);
            }
        }
        
        internal static string CommError_WriteChecksum {
            get {
                return ResourceManager.GetString("CommError_WriteChecksum", resourceCulture);
            }
        }
        
        internal static string CommError_WriteControlCommand {
            get {
                return ResourceManager.GetString("CommError_WriteControlCommand", resourceCulture);
            }
        }
        
        internal static string CommError_WriteControlParam {
            get {
                return ResourceManager.GetString("CommError_WriteControlParam", resourceCulture);
            }
        }
        
        internal static string CommError_WriteCurrentLoopGain {
            get {
                return ResourceManager.GetString("CommError_WriteCurrentLoopGain", resourceCulture);
            }
        }
        
        internal static string CommError_WriteEncodeOffsetFail {
            get {
                return ResourceManager.GetString("CommError_WriteEncodeOffsetFail", resourceCulture);
            }
        }
        
        internal static string CommError_WriteInertiaParam {
            get {
                return ResourceManager.GetString("CommError_WriteInertiaParam", resourceCulture);
            }
        }
        
        internal static string CommError_WriteLoadInertiaRatio {
            get {
                return ResourceManager.GetString("CommError_WriteLoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string CommError_WriteMotorConfigData {
            get {
                return ResourceManager.GetString("CommError_WriteMotorConfigData", resourceCulture);
            }
        }
        
        internal static string CommError_WriteMotorSpecifications {
            get {
                return ResourceManager.GetString("CommError_WriteMotorSpecifications", resourceCulture);
            }
        }
        
        internal static string CommError_WriteNoLoadCurrentTuneResultFail {
            get {
                return ResourceManager.GetString("CommError_WriteNoLoadCurrentTuneResultFail", resourceCulture);
            }
        }
        
        internal static string CommError_WriteNotchFilterParam {
            get {
                return ResourceManager.GetString("CommError_WriteNotchFilterParam", resourceCulture);
            }
        }
        
        internal static string CommError_WriteParam {
            get {
                return ResourceManager.GetString("CommError_WriteParam", resourceCulture);
            }
        }
        
        internal static string CommError_WriteRebootComm {
            get {
                return ResourceManager.GetString("CommError_WriteRebootComm", resourceCulture);
            }
        }
        
        internal static string CommError_WriteRigidityLevel {
            get {
                return ResourceManager.GetString("CommError_WriteRigidityLevel", resourceCulture);
            }
        }
        
        internal static string CommError_WriteRunParam {
            get {
                return ResourceManager.GetString("CommError_WriteRunParam", resourceCulture);
            }
        }
        
        internal static string CommError_WriteStopComm {
            get {
                return ResourceManager.GetString("CommError_WriteStopComm", resourceCulture);
            }
        }
        
        internal static string CommError_WriteTrialParamFail {
            get {
                return ResourceManager.GetString("CommError_WriteTrialParamFail", resourceCulture);
            }
        }
        
        internal static string CommError_WriteVibSuppressOffComm {
            get {
                return ResourceManager.GetString("CommError_WriteVibSuppressOffComm", resourceCulture);
            }
        }
        
        internal static string CommIdle {
            get {
                return ResourceManager.GetString("CommIdle", resourceCulture);
            }
        }
        
        internal static string CommParams {
            get {
                return ResourceManager.GetString("CommParams", resourceCulture);
            }
        }
        
        internal static string CommPhyErr {
            get {
                return ResourceManager.GetString("CommPhyErr", resourceCulture);
            }
        }
        
        internal static string CommReady {
            get {
                return ResourceManager.GetString("CommReady", resourceCulture);
            }
        }
        
        internal static string CommServerBusy {
            get {
                return ResourceManager.GetString("CommServerBusy", resourceCulture);
            }
        }
        
        internal static string CommSetting {
            get {
                return ResourceManager.GetString("CommSetting", resourceCulture);
            }
        }
        
        internal static string CommSetting_CommTestResult {
            get {
                return ResourceManager.GetString("CommSetting_CommTestResult", resourceCulture);
            }
        }
        
        internal static string CommSetting_CreateNewProject {
            get {
                return ResourceManager.GetString("CommSetting_CreateNewProject", resourceCulture);
            }
        }
        
        internal static string CommSetting_CreateNewProjectNote {
            get {
                return ResourceManager.GetString("CommSetting_CreateNewProjectNote", resourceCulture);
            }
        }
        
        internal static string CommSettingUpdated {
            get {
                return ResourceManager.GetString("CommSettingUpdated", resourceCulture);
            }
        }
        
        internal static string CommSettting_Cancel {
            get {
                return ResourceManager.GetString("CommSettting_Cancel", resourceCulture);
            }
        }
        
        internal static string CompSymbolM {
            get {
                return ResourceManager.GetString("CompSymbolM", resourceCulture);
            }
        }
        
        internal static string CompWaitTime {
            get {
                return ResourceManager.GetString("CompWaitTime", resourceCulture);
            }
        }
        
        internal static string CompWaitTimeStart {
            get {
                return ResourceManager.GetString("CompWaitTimeStart", resourceCulture);
            }
        }
        
        internal static string ComTest {
            get {
                return ResourceManager.GetString("ComTest", resourceCulture);
            }
        }
        
        internal static string Confirming_ControlCommand {
            get {
                return ResourceManager.GetString("Confirming_ControlCommand", resourceCulture);
            }
        }
        
        internal static string Confirming_DrvEnableStatus {
            get {
                return ResourceManager.GetString("Confirming_DrvEnableStatus", resourceCulture);
            }
        }
        
        internal static string Confirming_MotorSpecificationParam {
            get {
                return ResourceManager.GetString("Confirming_MotorSpecificationParam", resourceCulture);
            }
        }
        
        internal static string Confirming_WriteCurrentLoopGain {
            get {
                return ResourceManager.GetString("Confirming_WriteCurrentLoopGain", resourceCulture);
            }
        }
        
        internal static string Confirming_WriteEncoderParam {
            get {
                return ResourceManager.GetString("Confirming_WriteEncoderParam", resourceCulture);
            }
        }
        
        internal static string Confirming_WriteParam {
            get {
                return ResourceManager.GetString("Confirming_WriteParam", resourceCulture);
            }
        }
        
        internal static string ConnectedToServoThroughAdapter {
            get {
                return ResourceManager.GetString("ConnectedToServoThroughAdapter", resourceCulture);
            }
        }
        
        internal static string ConnectedToServoThroughSerialPort {
            get {
                return ResourceManager.GetString("ConnectedToServoThroughSerialPort", resourceCulture);
            }
        }
        
        internal static string ConnectionOK {
            get {
                return ResourceManager.GetString("ConnectionOK", resourceCulture);
            }
        }
        
        internal static string Constant {
            get {
                return ResourceManager.GetString("Constant", resourceCulture);
            }
        }
        
        internal static string ConstantAcceleration {
            get {
                return ResourceManager.GetString("ConstantAcceleration", resourceCulture);
            }
        }
        
        internal static string ConstantSpeed {
            get {
                return ResourceManager.GetString("ConstantSpeed", resourceCulture);
            }
        }
        
        internal static string ControlParameter {
            get {
                return ResourceManager.GetString("ControlParameter", resourceCulture);
            }
        }
        
        internal static string ControlPoint {
            get {
                return ResourceManager.GetString("ControlPoint", resourceCulture);
            }
        }
        
        internal static string ControlPointCnt {
            get {
                return ResourceManager.GetString("ControlPointCnt", resourceCulture);
            }
        }
        
        internal static string CreateCamTable {
            get {
                return ResourceManager.GetString("CreateCamTable", resourceCulture);
            }
        }
        
        internal static string CreateNewProject {
            get {
                return ResourceManager.GetString("CreateNewProject", resourceCulture);
            }
        }
        
        internal static string CreateProjectSuccess {
            get {
                return ResourceManager.GetString("CreateProjectSuccess", resourceCulture);
            }
        }
        
        internal static string CreateTime {
            get {
                return ResourceManager.GetString("CreateTime", resourceCulture);
            }
        }
        
        internal static string CsvFileFilter {
            get {
                return ResourceManager.GetString("CsvFileFilter", resourceCulture);
            }
        }
        
        internal static string CurrentConfig {
            get {
                return ResourceManager.GetString("CurrentConfig", resourceCulture);
            }
        }
        
        internal static string CurrentDEBUSModel {
            get {
                return ResourceManager.GetString("CurrentDEBUSModel", resourceCulture);
            }
        }
        
        internal static string CurveAccDec {
            get {
                return ResourceManager.GetString("CurveAccDec", resourceCulture);
            }
        }
        
        internal static string CurveRatio {
            get {
                return ResourceManager.GetString("CurveRatio", resourceCulture);
            }
        }
        
        internal static string CurveType {
            get {
                return ResourceManager.GetString("CurveType", resourceCulture);
            }
        }
        
        internal static string Cycloid {
            get {
                return ResourceManager.GetString("Cycloid", resourceCulture);
            }
        }
        
        internal static string DataSetZero {
            get {
                return ResourceManager.GetString("DataSetZero", resourceCulture);
            }
        }
        
        internal static string Dbg_AccDecTimeError {
            get {
                return ResourceManager.GetString("Dbg_AccDecTimeError", resourceCulture);
            }
        }
        
        internal static string Dbg_AlarmToExitDebug {
            get {
                return ResourceManager.GetString("Dbg_AlarmToExitDebug", resourceCulture);
            }
        }
        
        internal static string Dbg_CommError {
            get {
                return ResourceManager.GetString("Dbg_CommError", resourceCulture);
            }
        }
        
        internal static string Dbg_DebugStopped {
            get {
                return ResourceManager.GetString("Dbg_DebugStopped", resourceCulture);
            }
        }
        
        internal static string Dbg_Executing {
            get {
                return ResourceManager.GetString("Dbg_Executing", resourceCulture);
            }
        }
        
        internal static string Dbg_InitialDirectionError {
            get {
                return ResourceManager.GetString("Dbg_InitialDirectionError", resourceCulture);
            }
        }
        
        internal static string Dbg_JogDirectionError {
            get {
                return ResourceManager.GetString("Dbg_JogDirectionError", resourceCulture);
            }
        }
        
        internal static string Dbg_JogSpeedError {
            get {
                return ResourceManager.GetString("Dbg_JogSpeedError", resourceCulture);
            }
        }
        
        internal static string Dbg_MaxSpeedError {
            get {
                return ResourceManager.GetString("Dbg_MaxSpeedError", resourceCulture);
            }
        }
        
        internal static string Dbg_NotExecuting {
            get {
                return ResourceManager.GetString("Dbg_NotExecuting", resourceCulture);
            }
        }
        
        internal static string Dbg_PositionInsError {
            get {
                return ResourceManager.GetString("Dbg_PositionInsError", resourceCulture);
            }
        }
        
        internal static string Dbg_ReverseTimeError {
            get {
                return ResourceManager.GetString("Dbg_ReverseTimeError", resourceCulture);
            }
        }
        
        internal static string Dbg_SpeedInsError {
            get {
                return ResourceManager.GetString("Dbg_SpeedInsError", resourceCulture);
            }
        }
        
        internal static string Dbg_StopBeforeStart {
            get {
                return ResourceManager.GetString("Dbg_StopBeforeStart", resourceCulture);
            }
        }
        
        internal static string Dbg_TorqueInsError {
            get {
                return ResourceManager.GetString("Dbg_TorqueInsError", resourceCulture);
            }
        }
        
        internal static string Dbg_UndefinedDebug {
            get {
                return ResourceManager.GetString("Dbg_UndefinedDebug", resourceCulture);
            }
        }
        
        internal static string DebugRun {
            get {
                return ResourceManager.GetString("DebugRun", resourceCulture);
            }
        }
        
        internal static string DecreaseStartSpeed {
            get {
                return ResourceManager.GetString("DecreaseStartSpeed", resourceCulture);
            }
        }
        
        internal static string DecTimeConstant {
            get {
                return ResourceManager.GetString("DecTimeConstant", resourceCulture);
            }
        }
        
        internal static string DefaultValue {
            get {
                return ResourceManager.GetString("DefaultValue", resourceCulture);
            }
        }
        
        internal static string Degree {
            get {
                return ResourceManager.GetString("Degree", resourceCulture);
            }
        }
        
        internal static string DeleteDevice {
            get {
                return ResourceManager.GetString("DeleteDevice", resourceCulture);
            }
        }
        
        internal static string DeleteLine {
            get {
                return ResourceManager.GetString("DeleteLine", resourceCulture);
            }
        }
        
        internal static string DeleteSelectedLine {
            get {
                return ResourceManager.GetString("DeleteSelectedLine", resourceCulture);
            }
        }
        
        internal static string DelSetPoint {
            get {
                return ResourceManager.GetString("DelSetPoint", resourceCulture);
            }
        }
        
        internal static string DeltaDoorTypeTrackAbsoluteLocation {
            get {
                return ResourceManager.GetString("DeltaDoorTypeTrackAbsoluteLocation", resourceCulture);
            }
        }
        
        internal static string DeltaDoorTypeTrackRelativeLocation {
            get {
                return ResourceManager.GetString("DeltaDoorTypeTrackRelativeLocation", resourceCulture);
            }
        }
        
        internal static string DeltaDoorTypeTrackTeachLocation {
            get {
                return ResourceManager.GetString("DeltaDoorTypeTrackTeachLocation", resourceCulture);
            }
        }
        
        internal static string DeltaEndExcuteAbsoluteLocation {
            get {
                return ResourceManager.GetString("DeltaEndExcuteAbsoluteLocation", resourceCulture);
            }
        }
        
        internal static string DeltaEndExcuteRelativeLocation {
            get {
                return ResourceManager.GetString("DeltaEndExcuteRelativeLocation", resourceCulture);
            }
        }
        
        internal static string DeltaEndExcuteTeachLocation {
            get {
                return ResourceManager.GetString("DeltaEndExcuteTeachLocation", resourceCulture);
            }
        }
        
        internal static string DeltaFirstHalfDoorTypeTrackAbsoluteLocation {
            get {
                return ResourceManager.GetString("DeltaFirstHalfDoorTypeTrackAbsoluteLocation", resourceCulture);
            }
        }
        
        internal static string DeltaFirstHalfDoorTypeTrackRelativeLocation {
            get {
                return ResourceManager.GetString("DeltaFirstHalfDoorTypeTrackRelativeLocation", resourceCulture);
            }
        }
        
        internal static string DeltaFirstHalfDoorTypeTrackTeachLocation {
            get {
                return ResourceManager.GetString("DeltaFirstHalfDoorTypeTrackTeachLocation", resourceCulture);
            }
        }
        
        internal static string DeltaLastHalfDoorTypeTrackAbsoluteLocation {
            get {
                return ResourceManager.GetString("DeltaLastHalfDoorTypeTrackAbsoluteLocation", resourceCulture);
            }
        }
        
        internal static string DeltaLastHalfDoorTypeTrackRelativeLocation {
            get {
                return ResourceManager.GetString("DeltaLastHalfDoorTypeTrackRelativeLocation", resourceCulture);
            }
        }
        
        internal static string DeltaLastHalfDoorTypeTrackTeachLocation {
            get {
                return ResourceManager.GetString("DeltaLastHalfDoorTypeTrackTeachLocation", resourceCulture);
            }
        }
        
        internal static string DeltaLineTrackAbsoluteLocation {
            get {
                return ResourceManager.GetString("DeltaLineTrackAbsoluteLocation", resourceCulture);
            }
        }
        
        internal static string DeltaLineTrackRelativeLocation {
            get {
                return ResourceManager.GetString("DeltaLineTrackRelativeLocation", resourceCulture);
            }
        }
        
        internal static string DeltaLineTrackTeachLocation {
            get {
                return ResourceManager.GetString("DeltaLineTrackTeachLocation", resourceCulture);
            }
        }
        
        internal static string Desktop {
            get {
                return ResourceManager.GetString("Desktop", resourceCulture);
            }
        }
        
        internal static string DeviceInfo {
            get {
                return ResourceManager.GetString("DeviceInfo", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_BuildDate {
            get {
                return ResourceManager.GetString("DeviceInfo_BuildDate", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_BusType {
            get {
                return ResourceManager.GetString("DeviceInfo_BusType", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_ControlType {
            get {
                return ResourceManager.GetString("DeviceInfo_ControlType", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_CPU_Version {
            get {
                return ResourceManager.GetString("DeviceInfo_CPU_Version", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_CurrentLevel {
            get {
                return ResourceManager.GetString("DeviceInfo_CurrentLevel", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_DiDoVoltage {
            get {
                return ResourceManager.GetString("DeviceInfo_DiDoVoltage", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_DriveInfo {
            get {
                return ResourceManager.GetString("DeviceInfo_DriveInfo", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_DriveSoftVersion {
            get {
                return ResourceManager.GetString("DeviceInfo_DriveSoftVersion", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_EcatSoftVersion {
            get {
                return ResourceManager.GetString("DeviceInfo_EcatSoftVersion", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_EncoderType {
            get {
                return ResourceManager.GetString("DeviceInfo_EncoderType", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_EncoderType_A {
            get {
                return ResourceManager.GetString("DeviceInfo_EncoderType_A", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_EncoderType_E {
            get {
                return ResourceManager.GetString("DeviceInfo_EncoderType_E", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_EncoderType_K {
            get {
                return ResourceManager.GetString("DeviceInfo_EncoderType_K", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_EncoderType_NA {
            get {
                return ResourceManager.GetString("DeviceInfo_EncoderType_NA", resourceCulture);
            }
        }
        
        internal static string DeviceInfo_EncoderType_P {
            get {
                return ResourceManager.GetString("DeviceInfo_EncoderType_P", resourceCulture);
            }
        }
    }
}
