namespace ServoLib.Language {
    internal partial class TraditionalChinese {
        
        internal static string Ecoder_KELI_SingleAbs1 {
            get {
                return ResourceManager.GetString("Ecoder_KELI_SingleAbs1", resourceCulture);
            }
        }
        
        internal static string Ecoder_Nikon {
            get {
                return ResourceManager.GetString("Ecoder_Nikon", resourceCulture);
            }
        }
        
        internal static string Ecoder_REAGLE_SingleAbs {
            get {
                return ResourceManager.GetString("Ecoder_REAGLE_SingleAbs", resourceCulture);
            }
        }
        
        internal static string Ecoder_Rotary {
            get {
                return ResourceManager.GetString("Ecoder_Rotary", resourceCulture);
            }
        }
        
        internal static string Ecoder_SSI {
            get {
                return ResourceManager.GetString("Ecoder_SSI", resourceCulture);
            }
        }
        
        internal static string Ecoder_TAMAGAWA_MultiAbs {
            get {
                return ResourceManager.GetString("Ecoder_TAMAGAWA_MultiAbs", resourceCulture);
            }
        }
        
        internal static string Ecoder_TAMAGAWA_SingleAbs {
            get {
                return ResourceManager.GetString("Ecoder_TAMAGAWA_SingleAbs", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string ElemDisplay {
            get {
                return ResourceManager.GetString("ElemDisplay", resourceCulture);
            }
        }
        
        internal static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        internal static string EnableAxisMotionCtlTable {
            get {
                return ResourceManager.GetString("EnableAxisMotionCtlTable", resourceCulture);
            }
        }
        
        internal static string EncoderFBSpeedFilterTimeConstant {
            get {
                return ResourceManager.GetString("EncoderFBSpeedFilterTimeConstant", resourceCulture);
            }
        }
        
        internal static string EncoderReset_ActiveAbsPos {
            get {
                return ResourceManager.GetString("EncoderReset_ActiveAbsPos", resourceCulture);
            }
        }
        
        internal static string EncoderReset_Caution {
            get {
                return ResourceManager.GetString("EncoderReset_Caution", resourceCulture);
            }
        }
        
        internal static string EncoderReset_EncoderInfo {
            get {
                return ResourceManager.GetString("EncoderReset_EncoderInfo", resourceCulture);
            }
        }
        
        internal static string EncoderReset_EnsureInfoError {
            get {
                return ResourceManager.GetString("EncoderReset_EnsureInfoError", resourceCulture);
            }
        }
        
        internal static string EncoderReset_ReadInfo {
            get {
                return ResourceManager.GetString("EncoderReset_ReadInfo", resourceCulture);
            }
        }
        
        internal static string EncoderReset_ReadInfoError {
            get {
                return ResourceManager.GetString("EncoderReset_ReadInfoError", resourceCulture);
            }
        }
        
        internal static string EncoderReset_ReadInfoOK {
            get {
                return ResourceManager.GetString("EncoderReset_ReadInfoOK", resourceCulture);
            }
        }
        
        internal static string EncoderReset_ReadInfoX {
            get {
                return ResourceManager.GetString("EncoderReset_ReadInfoX", resourceCulture);
            }
        }
        
        internal static string EncoderReset_ResetError {
            get {
                return ResourceManager.GetString("EncoderReset_ResetError", resourceCulture);
            }
        }
        
        internal static string EncoderReset_ResetErrorTurns {
            get {
                return ResourceManager.GetString("EncoderReset_ResetErrorTurns", resourceCulture);
            }
        }
        
        internal static string EncoderReset_Resolution {
            get {
                return ResourceManager.GetString("EncoderReset_Resolution", resourceCulture);
            }
        }
        
        internal static string EncoderReset_Title {
            get {
                return ResourceManager.GetString("EncoderReset_Title", resourceCulture);
            }
        }
        
        internal static string EncoderReset_TurnsBitNumber {
            get {
                return ResourceManager.GetString("EncoderReset_TurnsBitNumber", resourceCulture);
            }
        }
        
        internal static string EncoderReset_TurnsNumber {
            get {
                return ResourceManager.GetString("EncoderReset_TurnsNumber", resourceCulture);
            }
        }
        
        internal static string EncoderReset_Type {
            get {
                return ResourceManager.GetString("EncoderReset_Type", resourceCulture);
            }
        }
        
        internal static string EncoderReset_WriteResetCmd {
            get {
                return ResourceManager.GetString("EncoderReset_WriteResetCmd", resourceCulture);
            }
        }
        
        internal static string EncoderReset_WriteResetCmdError {
            get {
                return ResourceManager.GetString("EncoderReset_WriteResetCmdError", resourceCulture);
            }
        }
        
        internal static string EncoderReset_WriteResetCmdOK {
            get {
                return ResourceManager.GetString("EncoderReset_WriteResetCmdOK", resourceCulture);
            }
        }
        
        internal static string EndSlope {
            get {
                return ResourceManager.GetString("EndSlope", resourceCulture);
            }
        }
        
        internal static string Engage {
            get {
                return ResourceManager.GetString("Engage", resourceCulture);
            }
        }
        
        internal static string EnProjectSave {
            get {
                return ResourceManager.GetString("EnProjectSave", resourceCulture);
            }
        }
        
        internal static string EnsureAlarm {
            get {
                return ResourceManager.GetString("EnsureAlarm", resourceCulture);
            }
        }
        
        internal static string EnsureBeforeReset {
            get {
                return ResourceManager.GetString("EnsureBeforeReset", resourceCulture);
            }
        }
        
        internal static string EnterDoForce {
            get {
                return ResourceManager.GetString("EnterDoForce", resourceCulture);
            }
        }
        
        internal static string EntiretyMode {
            get {
                return ResourceManager.GetString("EntiretyMode", resourceCulture);
            }
        }
        
        internal static string EntiretySet {
            get {
                return ResourceManager.GetString("EntiretySet", resourceCulture);
            }
        }
        
        internal static string ERR_CtlPointDisPlacementTooLarge {
            get {
                return ResourceManager.GetString("ERR_CtlPointDisPlacementTooLarge", resourceCulture);
            }
        }
        
        internal static string ERR_SetPointCntErr {
            get {
                return ResourceManager.GetString("ERR_SetPointCntErr", resourceCulture);
            }
        }
        
        internal static string ERR_SetPointTooFewEntirety4 {
            get {
                return ResourceManager.GetString("ERR_SetPointTooFewEntirety4", resourceCulture);
            }
        }
        
        internal static string ERR_SetPointTooFewSegmentation2 {
            get {
                return ResourceManager.GetString("ERR_SetPointTooFewSegmentation2", resourceCulture);
            }
        }
        
        internal static string ERR_SyncEndPhaseSetErr {
            get {
                return ResourceManager.GetString("ERR_SyncEndPhaseSetErr", resourceCulture);
            }
        }
        
        internal static string ERR_SyncStartPhaseSetErr {
            get {
                return ResourceManager.GetString("ERR_SyncStartPhaseSetErr", resourceCulture);
            }
        }
        
        internal static string Error_CannotAutoTuning {
            get {
                return ResourceManager.GetString("Error_CannotAutoTuning", resourceCulture);
            }
        }
        
        internal static string Error_CanNotIdentifyDeviceModel {
            get {
                return ResourceManager.GetString("Error_CanNotIdentifyDeviceModel", resourceCulture);
            }
        }
        
        internal static string Error_CanNotIdentifyDeviceVersion {
            get {
                return ResourceManager.GetString("Error_CanNotIdentifyDeviceVersion", resourceCulture);
            }
        }
        
        internal static string Error_DrvAlarmUnableRun {
            get {
                return ResourceManager.GetString("Error_DrvAlarmUnableRun", resourceCulture);
            }
        }
        
        internal static string Error_DrvAlarmUnableRunAutoTuning {
            get {
                return ResourceManager.GetString("Error_DrvAlarmUnableRunAutoTuning", resourceCulture);
            }
        }
        
        internal static string Error_DrvAlarmUnableRunInertia {
            get {
                return ResourceManager.GetString("Error_DrvAlarmUnableRunInertia", resourceCulture);
            }
        }
        
        internal static string Error_DrvAlarmUnableRunMecVobAna {
            get {
                return ResourceManager.GetString("Error_DrvAlarmUnableRunMecVobAna", resourceCulture);
            }
        }
        
        internal static string Error_DrvAlarmUnableRunMotorWizard {
            get {
                return ResourceManager.GetString("Error_DrvAlarmUnableRunMotorWizard", resourceCulture);
            }
        }
        
        internal static string Error_DrvAlarmUnableRunPoleAlignment {
            get {
                return ResourceManager.GetString("Error_DrvAlarmUnableRunPoleAlignment", resourceCulture);
            }
        }
        
        internal static string Error_DrvAlarmUnableRunPositionDebug {
            get {
                return ResourceManager.GetString("Error_DrvAlarmUnableRunPositionDebug", resourceCulture);
            }
        }
        
        internal static string Error_DrvAlarmUnableRunPositionDebug1 {
            get {
                return ResourceManager.GetString("Error_DrvAlarmUnableRunPositionDebug1", resourceCulture);
            }
        }
        
        internal static string Error_DrvDebugUnableRunPoleAlignment {
            get {
                return ResourceManager.GetString("Error_DrvDebugUnableRunPoleAlignment", resourceCulture);
            }
        }
        
        internal static string Error_DrvDiscUnableRun {
            get {
                return ResourceManager.GetString("Error_DrvDiscUnableRun", resourceCulture);
            }
        }
        
        internal static string Error_DrvDiscUnableRunAutoTuning {
            get {
                return ResourceManager.GetString("Error_DrvDiscUnableRunAutoTuning", resourceCulture);
            }
        }
        
        internal static string Error_DrvDiscUnableRunInertia {
            get {
                return ResourceManager.GetString("Error_DrvDiscUnableRunInertia", resourceCulture);
            }
        }
        
        internal static string Error_DrvDiscUnableRunPositionDebug {
            get {
                return ResourceManager.GetString("Error_DrvDiscUnableRunPositionDebug", resourceCulture);
            }
        }
        
        internal static string Error_DrvDiscUnableRunPositionDebug1 {
            get {
                return ResourceManager.GetString("Error_DrvDiscUnableRunPositionDebug1", resourceCulture);
            }
        }
        
        internal static string Error_DrvOnOtherModelUnableRunPositionDebug {
            get {
                return ResourceManager.GetString("Error_DrvOnOtherModelUnableRunPositionDebug", resourceCulture);
            }
        }
        
        internal static string Error_DrvOnOtherModelUnableRunPositionDebug1 {
            get {
                return ResourceManager.GetString("Error_DrvOnOtherModelUnableRunPositionDebug1", resourceCulture);
            }
        }
        
        internal static string Error_InertiaIdentifyCalculate {
            get {
                return ResourceManager.GetString("Error_InertiaIdentifyCalculate", resourceCulture);
            }
        }
        
        internal static string Error_MotorRunCantReboot {
            get {
                return ResourceManager.GetString("Error_MotorRunCantReboot", resourceCulture);
            }
        }
        
        internal static string Error_RebootMatchModelFail {
            get {
                return ResourceManager.GetString("Error_RebootMatchModelFail", resourceCulture);
            }
        }
        
        internal static string Error_SaveMotorConfigData {
            get {
                return ResourceManager.GetString("Error_SaveMotorConfigData", resourceCulture);
            }
        }
        
        internal static string Error_VerifyMotorConfigData {
            get {
                return ResourceManager.GetString("Error_VerifyMotorConfigData", resourceCulture);
            }
        }
        
        internal static string EtherCATMonitor {
            get {
                return ResourceManager.GetString("EtherCATMonitor", resourceCulture);
            }
        }
        
        internal static string ExceptionOccurs {
            get {
                return ResourceManager.GetString("ExceptionOccurs", resourceCulture);
            }
        }
        
        internal static string ExecuteChange {
            get {
                return ResourceManager.GetString("ExecuteChange", resourceCulture);
            }
        }
        
        internal static string ExecutionNotMet {
            get {
                return ResourceManager.GetString("ExecutionNotMet", resourceCulture);
            }
        }
        
        internal static string ExIoPort {
            get {
                return ResourceManager.GetString("ExIoPort", resourceCulture);
            }
        }
        
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        internal static string ExitDbgRetry {
            get {
                return ResourceManager.GetString("ExitDbgRetry", resourceCulture);
            }
        }
        
        internal static string ExitDebugBeforeDoForce {
            get {
                return ResourceManager.GetString("ExitDebugBeforeDoForce", resourceCulture);
            }
        }
        
        internal static string ExporMotorData_Defined {
            get {
                return ResourceManager.GetString("ExporMotorData_Defined", resourceCulture);
            }
        }
        
        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        internal static string ExportEcamSet {
            get {
                return ResourceManager.GetString("ExportEcamSet", resourceCulture);
            }
        }
        
        internal static string ExportFail {
            get {
                return ResourceManager.GetString("ExportFail", resourceCulture);
            }
        }
        
        internal static string ExportSuccess {
            get {
                return ResourceManager.GetString("ExportSuccess", resourceCulture);
            }
        }
        
        internal static string Fail {
            get {
                return ResourceManager.GetString("Fail", resourceCulture);
            }
        }
        
        internal static string Fail_ExportMotorData {
            get {
                return ResourceManager.GetString("Fail_ExportMotorData", resourceCulture);
            }
        }
        
        internal static string Fail_ImportMotorData {
            get {
                return ResourceManager.GetString("Fail_ImportMotorData", resourceCulture);
            }
        }
        
        internal static string Fail_MotionParamCalculate {
            get {
                return ResourceManager.GetString("Fail_MotionParamCalculate", resourceCulture);
            }
        }
        
        internal static string FailFormatCamData {
            get {
                return ResourceManager.GetString("FailFormatCamData", resourceCulture);
            }
        }
        
        internal static string FeedBackSmoothResBad {
            get {
                return ResourceManager.GetString("FeedBackSmoothResBad", resourceCulture);
            }
        }
        
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        internal static string FileCheckError {
            get {
                return ResourceManager.GetString("FileCheckError", resourceCulture);
            }
        }
        
        internal static string FileExistAndCantOverwrite {
            get {
                return ResourceManager.GetString("FileExistAndCantOverwrite", resourceCulture);
            }
        }
        
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        internal static string FileNameHasInvalidChars {
            get {
                return ResourceManager.GetString("FileNameHasInvalidChars", resourceCulture);
            }
        }
        
        internal static string FileNotExist {
            get {
                return ResourceManager.GetString("FileNotExist", resourceCulture);
            }
        }
        
        internal static string FileNotIdentified {
            get {
                return ResourceManager.GetString("FileNotIdentified", resourceCulture);
            }
        }
        
        internal static string FileType {
            get {
                return ResourceManager.GetString("FileType", resourceCulture);
            }
        }
        
        internal static string FilterEnable {
            get {
                return ResourceManager.GetString("FilterEnable", resourceCulture);
            }
        }
        
        internal static string FilterTime {
            get {
                return ResourceManager.GetString("FilterTime", resourceCulture);
            }
        }
        
        internal static string FilterType {
            get {
                return ResourceManager.GetString("FilterType", resourceCulture);
            }
        }
        
        internal static string FlyCutMode {
            get {
                return ResourceManager.GetString("FlyCutMode", resourceCulture);
            }
        }
        
        internal static string FlyCutSet {
            get {
                return ResourceManager.GetString("FlyCutSet", resourceCulture);
            }
        }
        
        internal static string Folder {
            get {
                return ResourceManager.GetString("Folder", resourceCulture);
            }
        }
        
        internal static string Foreward {
            get {
                return ResourceManager.GetString("Foreward", resourceCulture);
            }
        }
        
        internal static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        internal static string FormatALlCamDataBlock {
            get {
                return ResourceManager.GetString("FormatALlCamDataBlock", resourceCulture);
            }
        }
        
        internal static string FormatEcamData {
            get {
                return ResourceManager.GetString("FormatEcamData", resourceCulture);
            }
        }
        
        internal static string FormatingCamData {
            get {
                return ResourceManager.GetString("FormatingCamData", resourceCulture);
            }
        }
        
        internal static string FormatSpecifiedCamDataBlock {
            get {
                return ResourceManager.GetString("FormatSpecifiedCamDataBlock", resourceCulture);
            }
        }
        
        internal static string ForwardCCW {
            get {
                return ResourceManager.GetString("ForwardCCW", resourceCulture);
            }
        }
        
        internal static string ForwardCross {
            get {
                return ResourceManager.GetString("ForwardCross", resourceCulture);
            }
        }
        
        internal static string ForwardCW {
            get {
                return ResourceManager.GetString("ForwardCW", resourceCulture);
            }
        }
        
        internal static string ForwardOutputTorque {
            get {
                return ResourceManager.GetString("ForwardOutputTorque", resourceCulture);
            }
        }
        
        internal static string ForwardRotate {
            get {
                return ResourceManager.GetString("ForwardRotate", resourceCulture);
            }
        }
        
        internal static string ForwardTorqueLimit {
            get {
                return ResourceManager.GetString("ForwardTorqueLimit", resourceCulture);
            }
        }
        
        internal static string FullCloseLoop {
            get {
                return ResourceManager.GetString("FullCloseLoop", resourceCulture);
            }
        }
        
        internal static string FullCloseLoopPulse {
            get {
                return ResourceManager.GetString("FullCloseLoopPulse", resourceCulture);
            }
        }
        
        internal static string Function {
            get {
                return ResourceManager.GetString("Function", resourceCulture);
            }
        }
        
        internal static string Gain {
            get {
                return ResourceManager.GetString("Gain", resourceCulture);
            }
        }
        
        internal static string GainConfig {
            get {
                return ResourceManager.GetString("GainConfig", resourceCulture);
            }
        }
        
        internal static string GainFilterParameter {
            get {
                return ResourceManager.GetString("GainFilterParameter", resourceCulture);
            }
        }
        
        internal static string GainSwitch {
            get {
                return ResourceManager.GetString("GainSwitch", resourceCulture);
            }
        }
        
        internal static string GearRatio {
            get {
                return ResourceManager.GetString("GearRatio", resourceCulture);
            }
        }
        
        internal static string GivenByEcam {
            get {
                return ResourceManager.GetString("GivenByEcam", resourceCulture);
            }
        }
        
        internal static string GivenByPluseNumber {
            get {
                return ResourceManager.GetString("GivenByPluseNumber", resourceCulture);
            }
        }
        
        internal static string HeadTailContinuous {
            get {
                return ResourceManager.GetString("HeadTailContinuous", resourceCulture);
            }
        }
        
        internal static string HeadTailSlopeSet {
            get {
                return ResourceManager.GetString("HeadTailSlopeSet", resourceCulture);
            }
        }
        
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        internal static string HighPosCapCmp {
            get {
                return ResourceManager.GetString("HighPosCapCmp", resourceCulture);
            }
        }
        
        internal static string HighSpeedPort {
            get {
                return ResourceManager.GetString("HighSpeedPort", resourceCulture);
            }
        }
        
        internal static string HorizontalArrange {
            get {
                return ResourceManager.GetString("HorizontalArrange", resourceCulture);
            }
        }
        
        internal static string HotReboot {
            get {
                return ResourceManager.GetString("HotReboot", resourceCulture);
            }
        }
        
        internal static string IfSet0RatedSpeed {
            get {
                return ResourceManager.GetString("IfSet0RatedSpeed", resourceCulture);
            }
        }
        
        internal static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        internal static string ImportantNote {
            get {
                return ResourceManager.GetString("ImportantNote", resourceCulture);
            }
        }
        
        internal static string ImportEcamSet {
            get {
                return ResourceManager.GetString("ImportEcamSet", resourceCulture);
            }
        }
        
        internal static string ImportFail {
            get {
                return ResourceManager.GetString("ImportFail", resourceCulture);
            }
        }
        
        internal static string ImportFail_ModelNotMatch {
            get {
                return ResourceManager.GetString("ImportFail_ModelNotMatch", resourceCulture);
            }
        }
        
        internal static string ImportMotorData_Defined {
            get {
                return ResourceManager.GetString("ImportMotorData_Defined", resourceCulture);
            }
        }
        
        internal static string ImportSuccess {
            get {
                return ResourceManager.GetString("ImportSuccess", resourceCulture);
            }
        }
        
        internal static string IncreaseSetCauseVibration {
            get {
                return ResourceManager.GetString("IncreaseSetCauseVibration", resourceCulture);
            }
        }
        
        internal static string IncreaseStartSpeed {
            get {
                return ResourceManager.GetString("IncreaseStartSpeed", resourceCulture);
            }
        }
        
        internal static string InertiaId {
            get {
                return ResourceManager.GetString("InertiaId", resourceCulture);
            }
        }
        
        internal static string InertiaId_CommError {
            get {
                return ResourceManager.GetString("InertiaId_CommError", resourceCulture);
            }
        }
        
        internal static string InertiaId_ConveyBelt {
            get {
                return ResourceManager.GetString("InertiaId_ConveyBelt", resourceCulture);
            }
        }
        
        internal static string InertiaId_EnableVerticalLoad {
            get {
                return ResourceManager.GetString("InertiaId_EnableVerticalLoad", resourceCulture);
            }
        }
        
        internal static string InertiaId_IdentificationRun {
            get {
                return ResourceManager.GetString("InertiaId_IdentificationRun", resourceCulture);
            }
        }
        
        internal static string InertiaId_LeadScrew {
            get {
                return ResourceManager.GetString("InertiaId_LeadScrew", resourceCulture);
            }
        }
        
        internal static string InertiaId_ReadBackParam {
            get {
                return ResourceManager.GetString("InertiaId_ReadBackParam", resourceCulture);
            }
        }
        
        internal static string InertiaId_ReadBackParamFail {
            get {
                return ResourceManager.GetString("InertiaId_ReadBackParamFail", resourceCulture);
            }
        }
        
        internal static string InertiaId_ReadBackParamOK {
            get {
                return ResourceManager.GetString("InertiaId_ReadBackParamOK", resourceCulture);
            }
        }
        
        internal static string InertiaId_RigidBody {
            get {
                return ResourceManager.GetString("InertiaId_RigidBody", resourceCulture);
            }
        }
        
        internal static string InertiaId_Run {
            get {
                return ResourceManager.GetString("InertiaId_Run", resourceCulture);
            }
        }
        
        internal static string InertiaId_RunNote {
            get {
                return ResourceManager.GetString("InertiaId_RunNote", resourceCulture);
            }
        }
        
        internal static string InertiaId_SKiActive {
            get {
                return ResourceManager.GetString("InertiaId_SKiActive", resourceCulture);
            }
        }
        
        internal static string InertiaId_SKiNew {
            get {
                return ResourceManager.GetString("InertiaId_SKiNew", resourceCulture);
            }
        }
        
        internal static string InertiaId_SKiNote {
            get {
                return ResourceManager.GetString("InertiaId_SKiNote", resourceCulture);
            }
        }
        
        internal static string InertiaId_SKpActive {
            get {
                return ResourceManager.GetString("InertiaId_SKpActive", resourceCulture);
            }
        }
        
        internal static string InertiaId_SKpNew {
            get {
                return ResourceManager.GetString("InertiaId_SKpNew", resourceCulture);
            }
        }
        
        internal static string InertiaId_SKpNote {
            get {
                return ResourceManager.GetString("InertiaId_SKpNote", resourceCulture);
            }
        }
        
        internal static string InertiaId_WriteEnableVerticalLoad {
            get {
                return ResourceManager.GetString("InertiaId_WriteEnableVerticalLoad", resourceCulture);
            }
        }
        
        internal static string InertiaId_WriteEnableVerticalLoadOK {
            get {
                return ResourceManager.GetString("InertiaId_WriteEnableVerticalLoadOK", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify {
            get {
                return ResourceManager.GetString("InertiaIdentify", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_Cancel {
            get {
                return ResourceManager.GetString("InertiaIdentify_Cancel", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_Completed {
            get {
                return ResourceManager.GetString("InertiaIdentify_Completed", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_Exit {
            get {
                return ResourceManager.GetString("InertiaIdentify_Exit", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_Fail {
            get {
                return ResourceManager.GetString("InertiaIdentify_Fail", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_NextStep {
            get {
                return ResourceManager.GetString("InertiaIdentify_NextStep", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_Prepare {
            get {
                return ResourceManager.GetString("InertiaIdentify_Prepare", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_PrevStep {
            get {
                return ResourceManager.GetString("InertiaIdentify_PrevStep", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_RunInertiaIdentify {
            get {
                return ResourceManager.GetString("InertiaIdentify_RunInertiaIdentify", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_Running {
            get {
                return ResourceManager.GetString("InertiaIdentify_Running", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_RunningPrepare {
            get {
                return ResourceManager.GetString("InertiaIdentify_RunningPrepare", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_RunningPrepare1Round {
            get {
                return ResourceManager.GetString("InertiaIdentify_RunningPrepare1Round", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_RunningPrepare2Round {
            get {
                return ResourceManager.GetString("InertiaIdentify_RunningPrepare2Round", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_RunningPrepare3Round {
            get {
                return ResourceManager.GetString("InertiaIdentify_RunningPrepare3Round", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_SetSpeedLoop {
            get {
                return ResourceManager.GetString("InertiaIdentify_SetSpeedLoop", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_Step1 {
            get {
                return ResourceManager.GetString("InertiaIdentify_Step1", resourceCulture);
            }
        }
        
        internal static string InertiaIdentify_Step2 {
            get {
                return ResourceManager.GetString("InertiaIdentify_Step2", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyParam_OperationTips {
            get {
                return ResourceManager.GetString("InertiaIdentifyParam_OperationTips", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyParam_SetSpeedLoop {
            get {
                return ResourceManager.GetString("InertiaIdentifyParam_SetSpeedLoop", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyParam_SLoopGain {
            get {
                return ResourceManager.GetString("InertiaIdentifyParam_SLoopGain", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyParam_UnitHz {
            get {
                return ResourceManager.GetString("InertiaIdentifyParam_UnitHz", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyParam_WriteDrv {
            get {
                return ResourceManager.GetString("InertiaIdentifyParam_WriteDrv", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_CyclesTime {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_CyclesTime", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_EnableOnOff {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_EnableOnOff", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_ForwardOnce {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_ForwardOnce", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_ForwardReverse {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_ForwardReverse", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_InertiaRatioAfter {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_InertiaRatioAfter", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_InertiaRatioBefore {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_InertiaRatioBefore", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_InvertOnce {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_InvertOnce", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_MoveAcc {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_MoveAcc", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_MoveDist {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_MoveDist", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_MoveSpeed {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_MoveSpeed", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_OperationTips {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_OperationTips", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_RangeCycles {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_RangeCycles", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_SafeTips {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_SafeTips", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_SelectScheme {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_SelectScheme", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_Stop {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_Stop", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_SwitchDrvEnable {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_SwitchDrvEnable", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_UnitAcc {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_UnitAcc", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_UnitDistance {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_UnitDistance", resourceCulture);
            }
        }
        
        internal static string InertiaIdentifyRun_UnitSpeed {
            get {
                return ResourceManager.GetString("InertiaIdentifyRun_UnitSpeed", resourceCulture);
            }
        }
        
        internal static string InertiaMotionCurve {
            get {
                return ResourceManager.GetString("InertiaMotionCurve", resourceCulture);
            }
        }
        
        internal static string InitialDir {
            get {
                return ResourceManager.GetString("InitialDir", resourceCulture);
            }
        }
        
        internal static string InnaSpeedIns {
            get {
                return ResourceManager.GetString("InnaSpeedIns", resourceCulture);
            }
        }
        
        internal static string InnerLocationPulseComp {
            get {
                return ResourceManager.GetString("InnerLocationPulseComp", resourceCulture);
            }
        }
        
        internal static string InnerSpeedLimit {
            get {
                return ResourceManager.GetString("InnerSpeedLimit", resourceCulture);
            }
        }
        
        internal static string InnerTorqueLimit {
            get {
                return ResourceManager.GetString("InnerTorqueLimit", resourceCulture);
            }
        }
    }
}
