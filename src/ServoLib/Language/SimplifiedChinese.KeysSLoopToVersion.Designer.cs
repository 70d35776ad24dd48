namespace ServoLib.Language {
    using System;
    
    
    internal partial class SimplifiedChinese {
        
        internal static string SLoop_SpeedInsFFGain {
            get {
                return ResourceManager.GetString("SLoop_SpeedInsFFGain", resourceCulture);
            }
        }
        
        internal static string SLoop_SpeedInsSource {
            get {
                return ResourceManager.GetString("SLoop_SpeedInsSource", resourceCulture);
            }
        }
        
        internal static string SLoopServo {
            get {
                return ResourceManager.GetString("SLoopServo", resourceCulture);
            }
        }
        
        internal static string SoftwareName {
            get {
                return ResourceManager.GetString("SoftwareName", resourceCulture);
            }
        }
        
        internal static string SpecifyEnterPointPn855 {
            get {
                return ResourceManager.GetString("SpecifyEnterPointPn855", resourceCulture);
            }
        }
        
        internal static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        internal static string SpeedLoop {
            get {
                return ResourceManager.GetString("SpeedLoop", resourceCulture);
            }
        }
        
        internal static string SpeedMode {
            get {
                return ResourceManager.GetString("SpeedMode", resourceCulture);
            }
        }
        
        internal static string SpeedModeSetSpeed {
            get {
                return ResourceManager.GetString("SpeedModeSetSpeed", resourceCulture);
            }
        }
        
        internal static string SpeedTorqueMode {
            get {
                return ResourceManager.GetString("SpeedTorqueMode", resourceCulture);
            }
        }
        
        internal static string SrvFileFilter {
            get {
                return ResourceManager.GetString("SrvFileFilter", resourceCulture);
            }
        }
        
        internal static string ST_SnSite {
            get {
                return ResourceManager.GetString("ST_SnSite", resourceCulture);
            }
        }
        
        internal static string Starting_Inertia {
            get {
                return ResourceManager.GetString("Starting_Inertia", resourceCulture);
            }
        }
        
        internal static string Starting_PoleAlignment {
            get {
                return ResourceManager.GetString("Starting_PoleAlignment", resourceCulture);
            }
        }
        
        internal static string Starting_Running {
            get {
                return ResourceManager.GetString("Starting_Running", resourceCulture);
            }
        }
        
        internal static string Starting_Trial {
            get {
                return ResourceManager.GetString("Starting_Trial", resourceCulture);
            }
        }
        
        internal static string StartMonitor {
            get {
                return ResourceManager.GetString("StartMonitor", resourceCulture);
            }
        }
        
        internal static string StartRotateEndStop {
            get {
                return ResourceManager.GetString("StartRotateEndStop", resourceCulture);
            }
        }
        
        internal static string StartRotateStopAfterFail {
            get {
                return ResourceManager.GetString("StartRotateStopAfterFail", resourceCulture);
            }
        }
        
        internal static string StartRotateStopBeforeFail {
            get {
                return ResourceManager.GetString("StartRotateStopBeforeFail", resourceCulture);
            }
        }
        
        internal static string StartSlope {
            get {
                return ResourceManager.GetString("StartSlope", resourceCulture);
            }
        }
        
        internal static string StartSpeed {
            get {
                return ResourceManager.GetString("StartSpeed", resourceCulture);
            }
        }
        
        internal static string StatusMonitor {
            get {
                return ResourceManager.GetString("StatusMonitor", resourceCulture);
            }
        }
        
        internal static string SteppingCompensation {
            get {
                return ResourceManager.GetString("SteppingCompensation", resourceCulture);
            }
        }
        
        internal static string SteppingCompensationBenchmark {
            get {
                return ResourceManager.GetString("SteppingCompensationBenchmark", resourceCulture);
            }
        }
        
        internal static string SteppingCompensationBenchmarkSpeed {
            get {
                return ResourceManager.GetString("SteppingCompensationBenchmarkSpeed", resourceCulture);
            }
        }
        
        internal static string StopCtlM {
            get {
                return ResourceManager.GetString("StopCtlM", resourceCulture);
            }
        }
        
        internal static string StopMode {
            get {
                return ResourceManager.GetString("StopMode", resourceCulture);
            }
        }
        
        internal static string StopMonitor {
            get {
                return ResourceManager.GetString("StopMonitor", resourceCulture);
            }
        }
        
        internal static string Stopped_Trial {
            get {
                return ResourceManager.GetString("Stopped_Trial", resourceCulture);
            }
        }
        
        internal static string SucceedDownloadCamDataPara {
            get {
                return ResourceManager.GetString("SucceedDownloadCamDataPara", resourceCulture);
            }
        }
        
        internal static string SucceedDownloadCamDataParaAndTable {
            get {
                return ResourceManager.GetString("SucceedDownloadCamDataParaAndTable", resourceCulture);
            }
        }
        
        internal static string SucceedDownloadCamDataTable {
            get {
                return ResourceManager.GetString("SucceedDownloadCamDataTable", resourceCulture);
            }
        }
        
        internal static string SucceedFormatCamData {
            get {
                return ResourceManager.GetString("SucceedFormatCamData", resourceCulture);
            }
        }
        
        internal static string SucceedUploadCamDataPara {
            get {
                return ResourceManager.GetString("SucceedUploadCamDataPara", resourceCulture);
            }
        }
        
        internal static string SucceedUploadCamDataParaAndTable {
            get {
                return ResourceManager.GetString("SucceedUploadCamDataParaAndTable", resourceCulture);
            }
        }
        
        internal static string SucceedUploadCamDataTable {
            get {
                return ResourceManager.GetString("SucceedUploadCamDataTable", resourceCulture);
            }
        }
        
        internal static string Success_DrvReboot {
            get {
                return ResourceManager.GetString("Success_DrvReboot", resourceCulture);
            }
        }
        
        internal static string Success_ExportMotorData {
            get {
                return ResourceManager.GetString("Success_ExportMotorData", resourceCulture);
            }
        }
        
        internal static string Success_GetEncodeOffset {
            get {
                return ResourceManager.GetString("Success_GetEncodeOffset", resourceCulture);
            }
        }
        
        internal static string Success_ImportMotorData {
            get {
                return ResourceManager.GetString("Success_ImportMotorData", resourceCulture);
            }
        }
        
        internal static string Success_MotionParamCalculate {
            get {
                return ResourceManager.GetString("Success_MotionParamCalculate", resourceCulture);
            }
        }
        
        internal static string Success_ReadLoadInertiaRatio {
            get {
                return ResourceManager.GetString("Success_ReadLoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string Success_ReadMotorConfigDataVerify {
            get {
                return ResourceManager.GetString("Success_ReadMotorConfigDataVerify", resourceCulture);
            }
        }
        
        internal static string Success_ReadNotchFilterData {
            get {
                return ResourceManager.GetString("Success_ReadNotchFilterData", resourceCulture);
            }
        }
        
        internal static string Success_ReadParam {
            get {
                return ResourceManager.GetString("Success_ReadParam", resourceCulture);
            }
        }
        
        internal static string Success_ReadRigidityLevel {
            get {
                return ResourceManager.GetString("Success_ReadRigidityLevel", resourceCulture);
            }
        }
        
        internal static string Success_SaveMotorDataToDrv {
            get {
                return ResourceManager.GetString("Success_SaveMotorDataToDrv", resourceCulture);
            }
        }
        
        internal static string Success_SetReadNotchFilterParam {
            get {
                return ResourceManager.GetString("Success_SetReadNotchFilterParam", resourceCulture);
            }
        }
        
        internal static string Success_TuningReadResultClickWriteDrv {
            get {
                return ResourceManager.GetString("Success_TuningReadResultClickWriteDrv", resourceCulture);
            }
        }
        
        internal static string Success_WriteCurrentLoopGain {
            get {
                return ResourceManager.GetString("Success_WriteCurrentLoopGain", resourceCulture);
            }
        }
        
        internal static string Success_WriteDataDefinedReadValue {
            get {
                return ResourceManager.GetString("Success_WriteDataDefinedReadValue", resourceCulture);
            }
        }
        
        internal static string Success_WriteLoadInertiaRatio {
            get {
                return ResourceManager.GetString("Success_WriteLoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string Success_WriteMotorSpecificationsDrvIntoWizard {
            get {
                return ResourceManager.GetString("Success_WriteMotorSpecificationsDrvIntoWizard", resourceCulture);
            }
        }
        
        internal static string Success_WriteNoLoadCurrentTuneResult {
            get {
                return ResourceManager.GetString("Success_WriteNoLoadCurrentTuneResult", resourceCulture);
            }
        }
        
        internal static string Success_WriteNotchFilterParam {
            get {
                return ResourceManager.GetString("Success_WriteNotchFilterParam", resourceCulture);
            }
        }
        
        internal static string Success_WriteParam {
            get {
                return ResourceManager.GetString("Success_WriteParam", resourceCulture);
            }
        }
        
        internal static string Success_WriteRigidityLevel {
            get {
                return ResourceManager.GetString("Success_WriteRigidityLevel", resourceCulture);
            }
        }
        
        internal static string Success_WriteRunCommandOscilloscopeResult {
            get {
                return ResourceManager.GetString("Success_WriteRunCommandOscilloscopeResult", resourceCulture);
            }
        }
        
        internal static string Success_WriteStopComm {
            get {
                return ResourceManager.GetString("Success_WriteStopComm", resourceCulture);
            }
        }
        
        internal static string Success_WriteVibSuppressOffComm {
            get {
                return ResourceManager.GetString("Success_WriteVibSuppressOffComm", resourceCulture);
            }
        }
        
        internal static string SuccessReadAllPara {
            get {
                return ResourceManager.GetString("SuccessReadAllPara", resourceCulture);
            }
        }
        
        internal static string SuccessWriteAllPara {
            get {
                return ResourceManager.GetString("SuccessWriteAllPara", resourceCulture);
            }
        }
        
        internal static string Switching_DrvEnableState {
            get {
                return ResourceManager.GetString("Switching_DrvEnableState", resourceCulture);
            }
        }
        
        internal static string SyncEndPhase {
            get {
                return ResourceManager.GetString("SyncEndPhase", resourceCulture);
            }
        }
        
        internal static string SyncEndPoint {
            get {
                return ResourceManager.GetString("SyncEndPoint", resourceCulture);
            }
        }
        
        internal static string SyncPoint {
            get {
                return ResourceManager.GetString("SyncPoint", resourceCulture);
            }
        }
        
        internal static string SyncSpeed {
            get {
                return ResourceManager.GetString("SyncSpeed", resourceCulture);
            }
        }
        
        internal static string SyncStartPhase {
            get {
                return ResourceManager.GetString("SyncStartPhase", resourceCulture);
            }
        }
        
        internal static string SyncStartPhaseNotGreaterThanEnd {
            get {
                return ResourceManager.GetString("SyncStartPhaseNotGreaterThanEnd", resourceCulture);
            }
        }
        
        internal static string SyncStartPhaseSmallerThanEnd {
            get {
                return ResourceManager.GetString("SyncStartPhaseSmallerThanEnd", resourceCulture);
            }
        }
        
        internal static string SyncStartPoint {
            get {
                return ResourceManager.GetString("SyncStartPoint", resourceCulture);
            }
        }
        
        internal static string Sys_CommError {
            get {
                return ResourceManager.GetString("Sys_CommError", resourceCulture);
            }
        }
        
        internal static string Sys_ValidAfterReboot {
            get {
                return ResourceManager.GetString("Sys_ValidAfterReboot", resourceCulture);
            }
        }
        
        internal static string Sys_WriteServoParameters_DbusCheckError {
            get {
                return ResourceManager.GetString("Sys_WriteServoParameters_DbusCheckError", resourceCulture);
            }
        }
        
        internal static string Sys_WriteServoParameters_Sucess {
            get {
                return ResourceManager.GetString("Sys_WriteServoParameters_Sucess", resourceCulture);
            }
        }
        
        internal static string SysCfgChkErr {
            get {
                return ResourceManager.GetString("SysCfgChkErr", resourceCulture);
            }
        }
        
        internal static string SystemParameter {
            get {
                return ResourceManager.GetString("SystemParameter", resourceCulture);
            }
        }
        
        internal static string TableStatus {
            get {
                return ResourceManager.GetString("TableStatus", resourceCulture);
            }
        }
        
        internal static string TargetAddr1 {
            get {
                return ResourceManager.GetString("TargetAddr1", resourceCulture);
            }
        }
        
        internal static string TargetAddr2 {
            get {
                return ResourceManager.GetString("TargetAddr2", resourceCulture);
            }
        }
        
        internal static string TargetCamTable {
            get {
                return ResourceManager.GetString("TargetCamTable", resourceCulture);
            }
        }
        
        internal static string TargetCamTableNo {
            get {
                return ResourceManager.GetString("TargetCamTableNo", resourceCulture);
            }
        }
        
        internal static string TargetDataBlock {
            get {
                return ResourceManager.GetString("TargetDataBlock", resourceCulture);
            }
        }
        
        internal static string TargetSpeed {
            get {
                return ResourceManager.GetString("TargetSpeed", resourceCulture);
            }
        }
        
        internal static string TargetSpeed1 {
            get {
                return ResourceManager.GetString("TargetSpeed1", resourceCulture);
            }
        }
        
        internal static string TargetSpeed2 {
            get {
                return ResourceManager.GetString("TargetSpeed2", resourceCulture);
            }
        }
        
        internal static string TargetSpeed3 {
            get {
                return ResourceManager.GetString("TargetSpeed3", resourceCulture);
            }
        }
        
        internal static string TargetTorque {
            get {
                return ResourceManager.GetString("TargetTorque", resourceCulture);
            }
        }
        
        internal static string ThreeAxisLineInterpolation {
            get {
                return ResourceManager.GetString("ThreeAxisLineInterpolation", resourceCulture);
            }
        }
        
        internal static string ThreeAxisSpiralInterpolation {
            get {
                return ResourceManager.GetString("ThreeAxisSpiralInterpolation", resourceCulture);
            }
        }
        
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        internal static string TimeAxis {
            get {
                return ResourceManager.GetString("TimeAxis", resourceCulture);
            }
        }
        
        internal static string TimeAxisPeriodPulseNo {
            get {
                return ResourceManager.GetString("TimeAxisPeriodPulseNo", resourceCulture);
            }
        }
        
        internal static string TimeFromBiasToMaxSpeed {
            get {
                return ResourceManager.GetString("TimeFromBiasToMaxSpeed", resourceCulture);
            }
        }
        
        internal static string TimeFromMaxToBiasSpeed {
            get {
                return ResourceManager.GetString("TimeFromMaxToBiasSpeed", resourceCulture);
            }
        }
        
        internal static string TLoop_AnalogInput {
            get {
                return ResourceManager.GetString("TLoop_AnalogInput", resourceCulture);
            }
        }
        
        internal static string TLoop_AnalogSpeedLimitMax {
            get {
                return ResourceManager.GetString("TLoop_AnalogSpeedLimitMax", resourceCulture);
            }
        }
        
        internal static string TLoop_AnalogTorqueInsMax {
            get {
                return ResourceManager.GetString("TLoop_AnalogTorqueInsMax", resourceCulture);
            }
        }
        
        internal static string TLoop_CtrlMode {
            get {
                return ResourceManager.GetString("TLoop_CtrlMode", resourceCulture);
            }
        }
        
        internal static string TLoop_CtrlSignal {
            get {
                return ResourceManager.GetString("TLoop_CtrlSignal", resourceCulture);
            }
        }
        
        internal static string TLoop_InnerSpeedLimit {
            get {
                return ResourceManager.GetString("TLoop_InnerSpeedLimit", resourceCulture);
            }
        }
        
        internal static string TLoop_MRSuppressionFilter1 {
            get {
                return ResourceManager.GetString("TLoop_MRSuppressionFilter1", resourceCulture);
            }
        }
        
        internal static string TLoop_MRSuppressionFilter2 {
            get {
                return ResourceManager.GetString("TLoop_MRSuppressionFilter2", resourceCulture);
            }
        }
        
        internal static string TLoop_PlcTorqueSet {
            get {
                return ResourceManager.GetString("TLoop_PlcTorqueSet", resourceCulture);
            }
        }
        
        internal static string TLoop_SLoopOutput {
            get {
                return ResourceManager.GetString("TLoop_SLoopOutput", resourceCulture);
            }
        }
        
        internal static string TLoop_SpeedLimitEn {
            get {
                return ResourceManager.GetString("TLoop_SpeedLimitEn", resourceCulture);
            }
        }
        
        internal static string TLoop_TLoop {
            get {
                return ResourceManager.GetString("TLoop_TLoop", resourceCulture);
            }
        }
        
        internal static string TLoop_TLoopGain {
            get {
                return ResourceManager.GetString("TLoop_TLoopGain", resourceCulture);
            }
        }
        
        internal static string TLoop_TLoopIntegGain {
            get {
                return ResourceManager.GetString("TLoop_TLoopIntegGain", resourceCulture);
            }
        }
        
        internal static string TLoop_TLoopOutput {
            get {
                return ResourceManager.GetString("TLoop_TLoopOutput", resourceCulture);
            }
        }
        
        internal static string TLoop_TorqueFeedback {
            get {
                return ResourceManager.GetString("TLoop_TorqueFeedback", resourceCulture);
            }
        }
        
        internal static string TLoop_TorqueInsFFFilter {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsFFFilter", resourceCulture);
            }
        }
        
        internal static string TLoop_TorqueInsFFGain {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsFFGain", resourceCulture);
            }
        }
        
        internal static string TLoop_TorqueInsLowpass {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsLowpass", resourceCulture);
            }
        }
        
        internal static string TLoop_TorqueInsLowpassFEnable {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsLowpassFEnable", resourceCulture);
            }
        }
        
        internal static string TLoop_TorqueInsLowpassFTimeConstant {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsLowpassFTimeConstant", resourceCulture);
            }
        }
        
        internal static string TLoop_TorqueInsSource {
            get {
                return ResourceManager.GetString("TLoop_TorqueInsSource", resourceCulture);
            }
        }
        
        internal static string TLoop_TorqueLimit {
            get {
                return ResourceManager.GetString("TLoop_TorqueLimit", resourceCulture);
            }
        }
        
        internal static string Tool {
            get {
                return ResourceManager.GetString("Tool", resourceCulture);
            }
        }
        
        internal static string TorqueLoop {
            get {
                return ResourceManager.GetString("TorqueLoop", resourceCulture);
            }
        }
        
        internal static string TorqueMode {
            get {
                return ResourceManager.GetString("TorqueMode", resourceCulture);
            }
        }
        
        internal static string TorqueModeSetSpeed {
            get {
                return ResourceManager.GetString("TorqueModeSetSpeed", resourceCulture);
            }
        }
        
        internal static string TorquePositionMode {
            get {
                return ResourceManager.GetString("TorquePositionMode", resourceCulture);
            }
        }
        
        internal static string TotalSpace {
            get {
                return ResourceManager.GetString("TotalSpace", resourceCulture);
            }
        }
        
        internal static string TransformSine {
            get {
                return ResourceManager.GetString("TransformSine", resourceCulture);
            }
        }
        
        internal static string TransformTrapezoid {
            get {
                return ResourceManager.GetString("TransformTrapezoid", resourceCulture);
            }
        }
        
        internal static string Trigger {
            get {
                return ResourceManager.GetString("Trigger", resourceCulture);
            }
        }
        
        internal static string TriggerLimit_Inverse {
            get {
                return ResourceManager.GetString("TriggerLimit_Inverse", resourceCulture);
            }
        }
        
        internal static string TriggerLimit_Positive {
            get {
                return ResourceManager.GetString("TriggerLimit_Positive", resourceCulture);
            }
        }
        
        internal static string TuneFree {
            get {
                return ResourceManager.GetString("TuneFree", resourceCulture);
            }
        }
        
        internal static string TuneFree_ActiveRigidityLevelV2 {
            get {
                return ResourceManager.GetString("TuneFree_ActiveRigidityLevelV2", resourceCulture);
            }
        }
        
        internal static string TuneFree_AdjustRigidityLevel {
            get {
                return ResourceManager.GetString("TuneFree_AdjustRigidityLevel", resourceCulture);
            }
        }
        
        internal static string TuneFree_AdjustRigidityLevelV2 {
            get {
                return ResourceManager.GetString("TuneFree_AdjustRigidityLevelV2", resourceCulture);
            }
        }
        
        internal static string TuneFree_Cancel {
            get {
                return ResourceManager.GetString("TuneFree_Cancel", resourceCulture);
            }
        }
        
        internal static string TuneFree_ExitWizard {
            get {
                return ResourceManager.GetString("TuneFree_ExitWizard", resourceCulture);
            }
        }
        
        internal static string TuneFree_NextStep {
            get {
                return ResourceManager.GetString("TuneFree_NextStep", resourceCulture);
            }
        }
        
        internal static string TuneFree_NoteA_V2 {
            get {
                return ResourceManager.GetString("TuneFree_NoteA_V2", resourceCulture);
            }
        }
        
        internal static string TuneFree_NoteB_V2 {
            get {
                return ResourceManager.GetString("TuneFree_NoteB_V2", resourceCulture);
            }
        }
        
        internal static string TuneFree_OK {
            get {
                return ResourceManager.GetString("TuneFree_OK", resourceCulture);
            }
        }
        
        internal static string TuneFree_OperationTipsV2 {
            get {
                return ResourceManager.GetString("TuneFree_OperationTipsV2", resourceCulture);
            }
        }
        
        internal static string TuneFree_PrevStep {
            get {
                return ResourceManager.GetString("TuneFree_PrevStep", resourceCulture);
            }
        }
        
        internal static string TuneFree_RigiditySet {
            get {
                return ResourceManager.GetString("TuneFree_RigiditySet", resourceCulture);
            }
        }
        
        internal static string TuneFree_SafetyWarning {
            get {
                return ResourceManager.GetString("TuneFree_SafetyWarning", resourceCulture);
            }
        }
        
        internal static string TuneFree_SelectMechanicType {
            get {
                return ResourceManager.GetString("TuneFree_SelectMechanicType", resourceCulture);
            }
        }
        
        internal static string TuneFree_Set {
            get {
                return ResourceManager.GetString("TuneFree_Set", resourceCulture);
            }
        }
        
        internal static string TuneFree_SetLoadInertiaRatio {
            get {
                return ResourceManager.GetString("TuneFree_SetLoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string TuneFree_Step1 {
            get {
                return ResourceManager.GetString("TuneFree_Step1", resourceCulture);
            }
        }
        
        internal static string TuneFree_Step2 {
            get {
                return ResourceManager.GetString("TuneFree_Step2", resourceCulture);
            }
        }
        
        internal static string TuneFree_StopVibrationDetect {
            get {
                return ResourceManager.GetString("TuneFree_StopVibrationDetect", resourceCulture);
            }
        }
        
        internal static string TuneFree_VabriationDectectIsRunning {
            get {
                return ResourceManager.GetString("TuneFree_VabriationDectectIsRunning", resourceCulture);
            }
        }
        
        internal static string TuneFree_VabriationDectectIsStopped {
            get {
                return ResourceManager.GetString("TuneFree_VabriationDectectIsStopped", resourceCulture);
            }
        }
        
        internal static string TuneFree_WriteStopVibrationDectectSuccess {
            get {
                return ResourceManager.GetString("TuneFree_WriteStopVibrationDectectSuccess", resourceCulture);
            }
        }
        
        internal static string TuneFree_WriteStopVibrationDection {
            get {
                return ResourceManager.GetString("TuneFree_WriteStopVibrationDection", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_Close {
            get {
                return ResourceManager.GetString("TuneFreeFinish_Close", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_DisableVibSuppress {
            get {
                return ResourceManager.GetString("TuneFreeFinish_DisableVibSuppress", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_EnableVibSuppress {
            get {
                return ResourceManager.GetString("TuneFreeFinish_EnableVibSuppress", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_Finish {
            get {
                return ResourceManager.GetString("TuneFreeFinish_Finish", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_Note {
            get {
                return ResourceManager.GetString("TuneFreeFinish_Note", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_NoteAdjustRigidityLevel {
            get {
                return ResourceManager.GetString("TuneFreeFinish_NoteAdjustRigidityLevel", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_NoteMotorMustRun {
            get {
                return ResourceManager.GetString("TuneFreeFinish_NoteMotorMustRun", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_OperationTips {
            get {
                return ResourceManager.GetString("TuneFreeFinish_OperationTips", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_RigidityLevel {
            get {
                return ResourceManager.GetString("TuneFreeFinish_RigidityLevel", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_SafeTips {
            get {
                return ResourceManager.GetString("TuneFreeFinish_SafeTips", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_ShowAdvanParam {
            get {
                return ResourceManager.GetString("TuneFreeFinish_ShowAdvanParam", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_UnitVib {
            get {
                return ResourceManager.GetString("TuneFreeFinish_UnitVib", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_VibSuppress {
            get {
                return ResourceManager.GetString("TuneFreeFinish_VibSuppress", resourceCulture);
            }
        }
        
        internal static string TuneFreeFinish_VibThreshold {
            get {
                return ResourceManager.GetString("TuneFreeFinish_VibThreshold", resourceCulture);
            }
        }
        
        internal static string TuneFreeInertia_InertiaIdentify {
            get {
                return ResourceManager.GetString("TuneFreeInertia_InertiaIdentify", resourceCulture);
            }
        }
        
        internal static string TuneFreeInertia_LoadInertiaRatio {
            get {
                return ResourceManager.GetString("TuneFreeInertia_LoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string TuneFreeInertia_OpenInertiaIdentifyWizard {
            get {
                return ResourceManager.GetString("TuneFreeInertia_OpenInertiaIdentifyWizard", resourceCulture);
            }
        }
        
        internal static string TuneFreeInertia_OperationTips1 {
            get {
                return ResourceManager.GetString("TuneFreeInertia_OperationTips1", resourceCulture);
            }
        }
        
        internal static string TuneFreeInertia_OperationTips2 {
            get {
                return ResourceManager.GetString("TuneFreeInertia_OperationTips2", resourceCulture);
            }
        }
        
        internal static string TuneFreeInertia_SetInertiaIdentify {
            get {
                return ResourceManager.GetString("TuneFreeInertia_SetInertiaIdentify", resourceCulture);
            }
        }
        
        internal static string TuneFreeInertia_UnitLoadInertiaRatio {
            get {
                return ResourceManager.GetString("TuneFreeInertia_UnitLoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string TuneFreeInertia_WriteDrv {
            get {
                return ResourceManager.GetString("TuneFreeInertia_WriteDrv", resourceCulture);
            }
        }
        
        internal static string Tuning_Complete {
            get {
                return ResourceManager.GetString("Tuning_Complete", resourceCulture);
            }
        }
        
        internal static string Tuning_Fault {
            get {
                return ResourceManager.GetString("Tuning_Fault", resourceCulture);
            }
        }
        
        internal static string TurnTime {
            get {
                return ResourceManager.GetString("TurnTime", resourceCulture);
            }
        }
        
        internal static string TwoAxisCurveInterpolation {
            get {
                return ResourceManager.GetString("TwoAxisCurveInterpolation", resourceCulture);
            }
        }
        
        internal static string TwoAxisLineInterpolation {
            get {
                return ResourceManager.GetString("TwoAxisLineInterpolation", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string UnableRun_DrvOnOtherModel {
            get {
                return ResourceManager.GetString("UnableRun_DrvOnOtherModel", resourceCulture);
            }
        }
        
        internal static string UnableRunInertiaIdentify_DrvDebugging {
            get {
                return ResourceManager.GetString("UnableRunInertiaIdentify_DrvDebugging", resourceCulture);
            }
        }
        
        internal static string UnableRunMechanical_DrvDebugging {
            get {
                return ResourceManager.GetString("UnableRunMechanical_DrvDebugging", resourceCulture);
            }
        }
        
        internal static string UnableRunMechanical_DrvDisc {
            get {
                return ResourceManager.GetString("UnableRunMechanical_DrvDisc", resourceCulture);
            }
        }
        
        internal static string UnableRunTrial_DrvOnOtherModel {
            get {
                return ResourceManager.GetString("UnableRunTrial_DrvOnOtherModel", resourceCulture);
            }
        }
        
        internal static string UndefinedMode {
            get {
                return ResourceManager.GetString("UndefinedMode", resourceCulture);
            }
        }
        
        internal static string Underway_Vibration {
            get {
                return ResourceManager.GetString("Underway_Vibration", resourceCulture);
            }
        }
        
        internal static string UnknownCommParams {
            get {
                return ResourceManager.GetString("UnknownCommParams", resourceCulture);
            }
        }
        
        internal static string UnknownDeviceModel {
            get {
                return ResourceManager.GetString("UnknownDeviceModel", resourceCulture);
            }
        }
        
        internal static string UnsupportedFile {
            get {
                return ResourceManager.GetString("UnsupportedFile", resourceCulture);
            }
        }
        
        internal static string UpdateSlaves {
            get {
                return ResourceManager.GetString("UpdateSlaves", resourceCulture);
            }
        }
        
        internal static string UpLevelFolder {
            get {
                return ResourceManager.GetString("UpLevelFolder", resourceCulture);
            }
        }
        
        internal static string Upload {
            get {
                return ResourceManager.GetString("Upload", resourceCulture);
            }
        }
        
        internal static string UploadAllServoPara {
            get {
                return ResourceManager.GetString("UploadAllServoPara", resourceCulture);
            }
        }
        
        internal static string UploadFromMemory {
            get {
                return ResourceManager.GetString("UploadFromMemory", resourceCulture);
            }
        }
        
        internal static string UploadWarning {
            get {
                return ResourceManager.GetString("UploadWarning", resourceCulture);
            }
        }
        
        internal static string UsedSmoothStartRestrainFluctuate {
            get {
                return ResourceManager.GetString("UsedSmoothStartRestrainFluctuate", resourceCulture);
            }
        }
        
        internal static string Valid {
            get {
                return ResourceManager.GetString("Valid", resourceCulture);
            }
        }
        
        internal static string ValidAfterReboot {
            get {
                return ResourceManager.GetString("ValidAfterReboot", resourceCulture);
            }
        }
        
        internal static string ValidAfterReboot_HasWriteError {
            get {
                return ResourceManager.GetString("ValidAfterReboot_HasWriteError", resourceCulture);
            }
        }
        
        internal static string ValidCamTable {
            get {
                return ResourceManager.GetString("ValidCamTable", resourceCulture);
            }
        }
        
        internal static string ValidNow {
            get {
                return ResourceManager.GetString("ValidNow", resourceCulture);
            }
        }
        
        internal static string ValidReboot {
            get {
                return ResourceManager.GetString("ValidReboot", resourceCulture);
            }
        }
        
        internal static string VariableGear {
            get {
                return ResourceManager.GetString("VariableGear", resourceCulture);
            }
        }
        
        internal static string VariableGearDenominator {
            get {
                return ResourceManager.GetString("VariableGearDenominator", resourceCulture);
            }
        }
        
        internal static string VariableGearNumerator {
            get {
                return ResourceManager.GetString("VariableGearNumerator", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
    }
}
