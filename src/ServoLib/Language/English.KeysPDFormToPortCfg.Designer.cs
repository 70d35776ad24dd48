namespace ServoLib.Language {
    internal partial class English {
        
        internal static string PDForm_AbsolutePosSvNa {
            get {
                return ResourceManager.GetString("PDForm_AbsolutePosSvNa", resourceCulture);
            }
        }
        
        internal static string PDForm_AbsolutePosSvOK {
            get {
                return ResourceManager.GetString("PDForm_AbsolutePosSvOK", resourceCulture);
            }
        }
        
        internal static string PDForm_AbsolutePosTypeError {
            get {
                return ResourceManager.GetString("PDForm_AbsolutePosTypeError", resourceCulture);
            }
        }
        
        internal static string PDForm_AbsPos1 {
            get {
                return ResourceManager.GetString("PDForm_AbsPos1", resourceCulture);
            }
        }
        
        internal static string PDForm_AbsPos2 {
            get {
                return ResourceManager.GetString("PDForm_AbsPos2", resourceCulture);
            }
        }
        
        internal static string PDForm_AccDecTime {
            get {
                return ResourceManager.GetString("PDForm_AccDecTime", resourceCulture);
            }
        }
        
        internal static string PDForm_AccDecTimeNote {
            get {
                return ResourceManager.GetString("PDForm_AccDecTimeNote", resourceCulture);
            }
        }
        
        internal static string PDForm_ActivePosition {
            get {
                return ResourceManager.GetString("PDForm_ActivePosition", resourceCulture);
            }
        }
        
        internal static string PDForm_ActivePositionStart {
            get {
                return ResourceManager.GetString("PDForm_ActivePositionStart", resourceCulture);
            }
        }
        
        internal static string PDForm_DriveSonIsOff {
            get {
                return ResourceManager.GetString("PDForm_DriveSonIsOff", resourceCulture);
            }
        }
        
        internal static string PDForm_DriveSonIsOn {
            get {
                return ResourceManager.GetString("PDForm_DriveSonIsOn", resourceCulture);
            }
        }
        
        internal static string PDForm_EnsureDriveSonState {
            get {
                return ResourceManager.GetString("PDForm_EnsureDriveSonState", resourceCulture);
            }
        }
        
        internal static string PDForm_FailToEnsureDriveSonState {
            get {
                return ResourceManager.GetString("PDForm_FailToEnsureDriveSonState", resourceCulture);
            }
        }
        
        internal static string PDForm_FailToGetActivePositionCmd {
            get {
                return ResourceManager.GetString("PDForm_FailToGetActivePositionCmd", resourceCulture);
            }
        }
        
        internal static string PDForm_FailToReadDebugStatus {
            get {
                return ResourceManager.GetString("PDForm_FailToReadDebugStatus", resourceCulture);
            }
        }
        
        internal static string PDForm_FailToReadLimitPosition {
            get {
                return ResourceManager.GetString("PDForm_FailToReadLimitPosition", resourceCulture);
            }
        }
        
        internal static string PDForm_FailToWriteDebugCmd {
            get {
                return ResourceManager.GetString("PDForm_FailToWriteDebugCmd", resourceCulture);
            }
        }
        
        internal static string PDForm_FailToWriteRunCommand {
            get {
                return ResourceManager.GetString("PDForm_FailToWriteRunCommand", resourceCulture);
            }
        }
        
        internal static string PDForm_FailToWriteStopCmd {
            get {
                return ResourceManager.GetString("PDForm_FailToWriteStopCmd", resourceCulture);
            }
        }
        
        internal static string PDForm_ForwardJog {
            get {
                return ResourceManager.GetString("PDForm_ForwardJog", resourceCulture);
            }
        }
        
        internal static string PDForm_FrowardJogRun {
            get {
                return ResourceManager.GetString("PDForm_FrowardJogRun", resourceCulture);
            }
        }
        
        internal static string PDForm_JogAccDecTime {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTime", resourceCulture);
            }
        }
        
        internal static string PDForm_JogAccDecTimeNa {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeNa", resourceCulture);
            }
        }
        
        internal static string PDForm_JogAccDecTimeOK {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeOK", resourceCulture);
            }
        }
        
        internal static string PDForm_JogAccDecTimeRangeError {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeRangeError", resourceCulture);
            }
        }
        
        internal static string PDForm_JogAccDecTimeTypeError {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeTypeError", resourceCulture);
            }
        }
        
        internal static string PDForm_JogSpeed {
            get {
                return ResourceManager.GetString("PDForm_JogSpeed", resourceCulture);
            }
        }
        
        internal static string PDForm_JogSpeedNote {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedNote", resourceCulture);
            }
        }
        
        internal static string PDForm_JogSpeedSvNa {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvNa", resourceCulture);
            }
        }
        
        internal static string PDForm_JogSpeedSvOk {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvOk", resourceCulture);
            }
        }
        
        internal static string PDForm_JogSpeedSvRangeError {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvRangeError", resourceCulture);
            }
        }
        
        internal static string PDForm_JogSpeedSvTypeError {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvTypeError", resourceCulture);
            }
        }
        
        internal static string PDForm_JogTab {
            get {
                return ResourceManager.GetString("PDForm_JogTab", resourceCulture);
            }
        }
        
        internal static string PDForm_LimitPosSvNa {
            get {
                return ResourceManager.GetString("PDForm_LimitPosSvNa", resourceCulture);
            }
        }
        
        internal static string PDForm_LimitPosSvOK {
            get {
                return ResourceManager.GetString("PDForm_LimitPosSvOK", resourceCulture);
            }
        }
        
        internal static string PDForm_LimitPosTypeError {
            get {
                return ResourceManager.GetString("PDForm_LimitPosTypeError", resourceCulture);
            }
        }
        
        internal static string PDForm_MaintainLimit2PositionRelation {
            get {
                return ResourceManager.GetString("PDForm_MaintainLimit2PositionRelation", resourceCulture);
            }
        }
        
        internal static string PDForm_MaintainLimitPositionRelation {
            get {
                return ResourceManager.GetString("PDForm_MaintainLimitPositionRelation", resourceCulture);
            }
        }
        
        internal static string PDForm_MotionMode {
            get {
                return ResourceManager.GetString("PDForm_MotionMode", resourceCulture);
            }
        }
        
        internal static string PDForm_MotionModeCheckOK {
            get {
                return ResourceManager.GetString("PDForm_MotionModeCheckOK", resourceCulture);
            }
        }
        
        internal static string PDForm_NegativeLimit {
            get {
                return ResourceManager.GetString("PDForm_NegativeLimit", resourceCulture);
            }
        }
        
        internal static string PDForm_OneWayAbsMotion {
            get {
                return ResourceManager.GetString("PDForm_OneWayAbsMotion", resourceCulture);
            }
        }
        
        internal static string PDForm_OneWayRelMotion {
            get {
                return ResourceManager.GetString("PDForm_OneWayRelMotion", resourceCulture);
            }
        }
        
        internal static string PDForm_OperateNote {
            get {
                return ResourceManager.GetString("PDForm_OperateNote", resourceCulture);
            }
        }
        
        internal static string PDForm_PositiveLimit {
            get {
                return ResourceManager.GetString("PDForm_PositiveLimit", resourceCulture);
            }
        }
        
        internal static string PDForm_ReadDriveState {
            get {
                return ResourceManager.GetString("PDForm_ReadDriveState", resourceCulture);
            }
        }
        
        internal static string PDForm_ReadDriveStateError {
            get {
                return ResourceManager.GetString("PDForm_ReadDriveStateError", resourceCulture);
            }
        }
        
        internal static string PDForm_ReadLimit2Position {
            get {
                return ResourceManager.GetString("PDForm_ReadLimit2Position", resourceCulture);
            }
        }
        
        internal static string PDForm_ReadLimitPosition {
            get {
                return ResourceManager.GetString("PDForm_ReadLimitPosition", resourceCulture);
            }
        }
        
        internal static string PDForm_ReadLimitSign {
            get {
                return ResourceManager.GetString("PDForm_ReadLimitSign", resourceCulture);
            }
        }
        
        internal static string PDForm_ReadNegative2LimitOK {
            get {
                return ResourceManager.GetString("PDForm_ReadNegative2LimitOK", resourceCulture);
            }
        }
        
        internal static string PDForm_ReadNegativeLimitOK {
            get {
                return ResourceManager.GetString("PDForm_ReadNegativeLimitOK", resourceCulture);
            }
        }
        
        internal static string PDForm_ReadPositiveLimit2OK {
            get {
                return ResourceManager.GetString("PDForm_ReadPositiveLimit2OK", resourceCulture);
            }
        }
        
        internal static string PDForm_ReadPositiveLimitOK {
            get {
                return ResourceManager.GetString("PDForm_ReadPositiveLimitOK", resourceCulture);
            }
        }
        
        internal static string PDForm_ReverseJog {
            get {
                return ResourceManager.GetString("PDForm_ReverseJog", resourceCulture);
            }
        }
        
        internal static string PDForm_ReverseJogRun {
            get {
                return ResourceManager.GetString("PDForm_ReverseJogRun", resourceCulture);
            }
        }
        
        internal static string PDForm_Run {
            get {
                return ResourceManager.GetString("PDForm_Run", resourceCulture);
            }
        }
        
        internal static string PDForm_RunNumber {
            get {
                return ResourceManager.GetString("PDForm_RunNumber", resourceCulture);
            }
        }
        
        internal static string PDForm_RunNumberNote {
            get {
                return ResourceManager.GetString("PDForm_RunNumberNote", resourceCulture);
            }
        }
        
        internal static string PDForm_RunNumberSvNa {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvNa", resourceCulture);
            }
        }
        
        internal static string PDForm_RunNumberSvOk {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvOk", resourceCulture);
            }
        }
        
        internal static string PDForm_RunNumberSvRangeError {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvRangeError", resourceCulture);
            }
        }
        
        internal static string PDForm_RunNumberSvTypeError {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvTypeError", resourceCulture);
            }
        }
        
        internal static string PDForm_RunParamTab {
            get {
                return ResourceManager.GetString("PDForm_RunParamTab", resourceCulture);
            }
        }
        
        internal static string PDForm_RunSpeed {
            get {
                return ResourceManager.GetString("PDForm_RunSpeed", resourceCulture);
            }
        }
        
        internal static string PDForm_RunSpeedNote {
            get {
                return ResourceManager.GetString("PDForm_RunSpeedNote", resourceCulture);
            }
        }
        
        internal static string PDForm_RunSpeedSvNa {
            get {
                return ResourceManager.GetString("PDForm_RunSpeedSvNa", resourceCulture);
            }
        }
        
        internal static string PDForm_RunSpeedSvOK {
            get {
                return ResourceManager.GetString("PDForm_RunSpeedSvOK", resourceCulture);
            }
        }
        
        internal static string PDForm_RunSpeedSvRangeError {
            get {
                return ResourceManager.GetString("PDForm_RunSpeedSvRangeError", resourceCulture);
            }
        }
        
        internal static string PDForm_RunSpeedSvTypeError {
            get {
                return ResourceManager.GetString("PDForm_RunSpeedSvTypeError", resourceCulture);
            }
        }
        
        internal static string PDForm_RunToLimitPositionAndOperationStop {
            get {
                return ResourceManager.GetString("PDForm_RunToLimitPositionAndOperationStop", resourceCulture);
            }
        }
        
        internal static string PDForm_SetAbsPos1 {
            get {
                return ResourceManager.GetString("PDForm_SetAbsPos1", resourceCulture);
            }
        }
        
        internal static string PDForm_SetAbsPos11 {
            get {
                return ResourceManager.GetString("PDForm_SetAbsPos11", resourceCulture);
            }
        }
        
        internal static string PDForm_SetAbsPos2 {
            get {
                return ResourceManager.GetString("PDForm_SetAbsPos2", resourceCulture);
            }
        }
        
        internal static string PDForm_SetAbsPos21 {
            get {
                return ResourceManager.GetString("PDForm_SetAbsPos21", resourceCulture);
            }
        }
        
        internal static string PDForm_SetLimitPositionOk {
            get {
                return ResourceManager.GetString("PDForm_SetLimitPositionOk", resourceCulture);
            }
        }
        
        internal static string PDForm_SetNegativeLimit {
            get {
                return ResourceManager.GetString("PDForm_SetNegativeLimit", resourceCulture);
            }
        }
        
        internal static string PDForm_SetNegativeLimitPosition {
            get {
                return ResourceManager.GetString("PDForm_SetNegativeLimitPosition", resourceCulture);
            }
        }
        
        internal static string PDForm_SetPositiveLimit {
            get {
                return ResourceManager.GetString("PDForm_SetPositiveLimit", resourceCulture);
            }
        }
        
        internal static string PDForm_SetPositiveLimitPosition {
            get {
                return ResourceManager.GetString("PDForm_SetPositiveLimitPosition", resourceCulture);
            }
        }
        
        internal static string PDForm_SonNote {
            get {
                return ResourceManager.GetString("PDForm_SonNote", resourceCulture);
            }
        }
        
        internal static string PDForm_Stop {
            get {
                return ResourceManager.GetString("PDForm_Stop", resourceCulture);
            }
        }
        
        internal static string PDForm_TargetPos {
            get {
                return ResourceManager.GetString("PDForm_TargetPos", resourceCulture);
            }
        }
        
        internal static string PDForm_TargetPositionNote {
            get {
                return ResourceManager.GetString("PDForm_TargetPositionNote", resourceCulture);
            }
        }
        
        internal static string PDForm_TargetPosNote {
            get {
                return ResourceManager.GetString("PDForm_TargetPosNote", resourceCulture);
            }
        }
        
        internal static string PDForm_TargetPosSvNa {
            get {
                return ResourceManager.GetString("PDForm_TargetPosSvNa", resourceCulture);
            }
        }
        
        internal static string PDForm_TargetPosSvOK {
            get {
                return ResourceManager.GetString("PDForm_TargetPosSvOK", resourceCulture);
            }
        }
        
        internal static string PDForm_TargetPosTypeError {
            get {
                return ResourceManager.GetString("PDForm_TargetPosTypeError", resourceCulture);
            }
        }
        
        internal static string PDForm_ToggleDriveSonState {
            get {
                return ResourceManager.GetString("PDForm_ToggleDriveSonState", resourceCulture);
            }
        }
        
        internal static string PDForm_ToggleDriveSonStateError {
            get {
                return ResourceManager.GetString("PDForm_ToggleDriveSonStateError", resourceCulture);
            }
        }
        
        internal static string PDForm_ToggleSon {
            get {
                return ResourceManager.GetString("PDForm_ToggleSon", resourceCulture);
            }
        }
        
        internal static string PDForm_ToggleTime {
            get {
                return ResourceManager.GetString("PDForm_ToggleTime", resourceCulture);
            }
        }
        
        internal static string PDForm_ToggleTimeNa {
            get {
                return ResourceManager.GetString("PDForm_ToggleTimeNa", resourceCulture);
            }
        }
        
        internal static string PDForm_ToggleTimeNote {
            get {
                return ResourceManager.GetString("PDForm_ToggleTimeNote", resourceCulture);
            }
        }
        
        internal static string PDForm_ToggleTimeOK {
            get {
                return ResourceManager.GetString("PDForm_ToggleTimeOK", resourceCulture);
            }
        }
        
        internal static string PDForm_ToggleTimeTypeError {
            get {
                return ResourceManager.GetString("PDForm_ToggleTimeTypeError", resourceCulture);
            }
        }
        
        internal static string PDForm_TwoWayAbsMotion {
            get {
                return ResourceManager.GetString("PDForm_TwoWayAbsMotion", resourceCulture);
            }
        }
        
        internal static string PDForm_TwoWayCheckpointMotion {
            get {
                return ResourceManager.GetString("PDForm_TwoWayCheckpointMotion", resourceCulture);
            }
        }
        
        internal static string PDForm_TwoWayRelMotion {
            get {
                return ResourceManager.GetString("PDForm_TwoWayRelMotion", resourceCulture);
            }
        }
        
        internal static string PDForm_WarnInfo {
            get {
                return ResourceManager.GetString("PDForm_WarnInfo", resourceCulture);
            }
        }
        
        internal static string PDForm_WriteRunCommand {
            get {
                return ResourceManager.GetString("PDForm_WriteRunCommand", resourceCulture);
            }
        }
        
        internal static string PDForm_WriteRunCommandOK {
            get {
                return ResourceManager.GetString("PDForm_WriteRunCommandOK", resourceCulture);
            }
        }
        
        internal static string PDForm_WriteStopCmdOK {
            get {
                return ResourceManager.GetString("PDForm_WriteStopCmdOK", resourceCulture);
            }
        }
        
        internal static string PDForm_WriteStopCommand {
            get {
                return ResourceManager.GetString("PDForm_WriteStopCommand", resourceCulture);
            }
        }
        
        internal static string PDGraph_AccDecTime {
            get {
                return ResourceManager.GetString("PDGraph_AccDecTime", resourceCulture);
            }
        }
        
        internal static string PDGraph_RunSpeed {
            get {
                return ResourceManager.GetString("PDGraph_RunSpeed", resourceCulture);
            }
        }
        
        internal static string PDGraph_Speed {
            get {
                return ResourceManager.GetString("PDGraph_Speed", resourceCulture);
            }
        }
        
        internal static string PDGraph_Time {
            get {
                return ResourceManager.GetString("PDGraph_Time", resourceCulture);
            }
        }
        
        internal static string PDGraph_Title {
            get {
                return ResourceManager.GetString("PDGraph_Title", resourceCulture);
            }
        }
        
        internal static string PDGraph_ToggleTime {
            get {
                return ResourceManager.GetString("PDGraph_ToggleTime", resourceCulture);
            }
        }
        
        internal static string PE_ClearAGroupParameters {
            get {
                return ResourceManager.GetString("PE_ClearAGroupParameters", resourceCulture);
            }
        }
        
        internal static string PE_ClearAllParameters {
            get {
                return ResourceManager.GetString("PE_ClearAllParameters", resourceCulture);
            }
        }
        
        internal static string PE_ReadAllParameters {
            get {
                return ResourceManager.GetString("PE_ReadAllParameters", resourceCulture);
            }
        }
        
        internal static string PE_ResetDevice {
            get {
                return ResourceManager.GetString("PE_ResetDevice", resourceCulture);
            }
        }
        
        internal static string PE_WriteAGroupParameters {
            get {
                return ResourceManager.GetString("PE_WriteAGroupParameters", resourceCulture);
            }
        }
        
        internal static string PE_WriteAllParameters {
            get {
                return ResourceManager.GetString("PE_WriteAllParameters", resourceCulture);
            }
        }
        
        internal static string PedFileFilter {
            get {
                return ResourceManager.GetString("PedFileFilter", resourceCulture);
            }
        }
        
        internal static string PhaseCompareOutput {
            get {
                return ResourceManager.GetString("PhaseCompareOutput", resourceCulture);
            }
        }
        
        internal static string PhaseCompOutputRuleOFF {
            get {
                return ResourceManager.GetString("PhaseCompOutputRuleOFF", resourceCulture);
            }
        }
        
        internal static string PhaseCompOutputRuleON {
            get {
                return ResourceManager.GetString("PhaseCompOutputRuleON", resourceCulture);
            }
        }
        
        internal static string PhaseUnit {
            get {
                return ResourceManager.GetString("PhaseUnit", resourceCulture);
            }
        }
        
        internal static string PLCCtlCapMode {
            get {
                return ResourceManager.GetString("PLCCtlCapMode", resourceCulture);
            }
        }
        
        internal static string PLCCtlCompareMode {
            get {
                return ResourceManager.GetString("PLCCtlCompareMode", resourceCulture);
            }
        }
        
        internal static string PLCCtlEcamMode {
            get {
                return ResourceManager.GetString("PLCCtlEcamMode", resourceCulture);
            }
        }
        
        internal static string PLCCtlMsg {
            get {
                return ResourceManager.GetString("PLCCtlMsg", resourceCulture);
            }
        }
        
        internal static string PLCCtlPosMode {
            get {
                return ResourceManager.GetString("PLCCtlPosMode", resourceCulture);
            }
        }
        
        internal static string PLCCtlSpeedGivenMode {
            get {
                return ResourceManager.GetString("PLCCtlSpeedGivenMode", resourceCulture);
            }
        }
        
        internal static string PLCCtlTorqueGivenMode {
            get {
                return ResourceManager.GetString("PLCCtlTorqueGivenMode", resourceCulture);
            }
        }
        
        internal static string PLCMotionCtlMode {
            get {
                return ResourceManager.GetString("PLCMotionCtlMode", resourceCulture);
            }
        }
        
        internal static string PLCParameter {
            get {
                return ResourceManager.GetString("PLCParameter", resourceCulture);
            }
        }
        
        internal static string PLCTargetSpeedSPeedMode {
            get {
                return ResourceManager.GetString("PLCTargetSpeedSPeedMode", resourceCulture);
            }
        }
        
        internal static string PLCTargetTorqueGivenMode {
            get {
                return ResourceManager.GetString("PLCTargetTorqueGivenMode", resourceCulture);
            }
        }
        
        internal static string PLoop_CtrlMode {
            get {
                return ResourceManager.GetString("PLoop_CtrlMode", resourceCulture);
            }
        }
        
        internal static string PLoop_Ecam {
            get {
                return ResourceManager.GetString("PLoop_Ecam", resourceCulture);
            }
        }
        
        internal static string PLoop_EncoderFBPos {
            get {
                return ResourceManager.GetString("PLoop_EncoderFBPos", resourceCulture);
            }
        }
        
        internal static string PLoop_HsPulsePort {
            get {
                return ResourceManager.GetString("PLoop_HsPulsePort", resourceCulture);
            }
        }
        
        internal static string PLoop_InsPulseInputPort {
            get {
                return ResourceManager.GetString("PLoop_InsPulseInputPort", resourceCulture);
            }
        }
        
        internal static string PLoop_InsPulseInputType {
            get {
                return ResourceManager.GetString("PLoop_InsPulseInputType", resourceCulture);
            }
        }
        
        internal static string PLoop_LsPulsePort {
            get {
                return ResourceManager.GetString("PLoop_LsPulsePort", resourceCulture);
            }
        }
        
        internal static string PLoop_McFunc {
            get {
                return ResourceManager.GetString("PLoop_McFunc", resourceCulture);
            }
        }
        
        internal static string PLoop_MotorPulseCntPerRotate {
            get {
                return ResourceManager.GetString("PLoop_MotorPulseCntPerRotate", resourceCulture);
            }
        }
        
        internal static string PLoop_MotorPulseType {
            get {
                return ResourceManager.GetString("PLoop_MotorPulseType", resourceCulture);
            }
        }
        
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
    }
}
