namespace ServoLib.Language {
    internal partial class TraditionalChinese {

        internal static string ParamVerifyOk {
            get {
                return ResourceManager.GetString("ParamVerifyOk", resourceCulture);
            }
        }

        internal static string ParamVerifyOk_ReadyWrite {
            get {
                return ResourceManager.GetString("ParamVerifyOk_ReadyWrite", resourceCulture);
            }
        }

        internal static string ParaReadFail {
            get {
                return ResourceManager.GetString("ParaReadFail", resourceCulture);
            }
        }

        internal static string ParaWriteFail {
            get {
                return ResourceManager.GetString("ParaWriteFail", resourceCulture);
            }
        }

        internal static string PDFoem_AccDecTimeNa {
            get {
                return ResourceManager.GetString("PDFoem_AccDecTimeNa", resourceCulture);
            }
        }

        internal static string PDFoem_AccDecTimeOK {
            get {
                return ResourceManager.GetString("PDFoem_AccDecTimeOK", resourceCulture);
            }
        }

        internal static string PDFoem_AccDecTimeRangeError {
            get {
                return ResourceManager.GetString("PDFoem_AccDecTimeRangeError", resourceCulture);
            }
        }

        internal static string PDFoem_AccDecTimeTypeError {
            get {
                return ResourceManager.GetString("PDFoem_AccDecTimeTypeError", resourceCulture);
            }
        }

        internal static string PDForm_AbsolutePosSvNa {
            get {
                return ResourceManager.GetString("PDForm_AbsolutePosSvNa", resourceCulture);
            }
        }

        internal static string PDForm_AbsolutePosSvNa1 {
            get {
                return ResourceManager.GetString("PDForm_AbsolutePosSvNa1", resourceCulture);
            }
        }

        internal static string PDForm_AbsolutePosSvOK {
            get {
                return ResourceManager.GetString("PDForm_AbsolutePosSvOK", resourceCulture);
            }
        }

        internal static string PDForm_AbsolutePosSvOK1 {
            get {
                return ResourceManager.GetString("PDForm_AbsolutePosSvOK1", resourceCulture);
            }
        }

        internal static string PDForm_AbsolutePosTypeError {
            get {
                return ResourceManager.GetString("PDForm_AbsolutePosTypeError", resourceCulture);
            }
        }

        internal static string PDForm_AbsolutePosTypeError1 {
            get {
                return ResourceManager.GetString("PDForm_AbsolutePosTypeError1", resourceCulture);
            }
        }

        internal static string PDForm_AbsPos1 {
            get {
                return ResourceManager.GetString("PDForm_AbsPos1", resourceCulture);
            }
        }

        internal static string PDForm_AbsPos11 {
            get {
                return ResourceManager.GetString("PDForm_AbsPos11", resourceCulture);
            }
        }

        internal static string PDForm_AbsPos2 {
            get {
                return ResourceManager.GetString("PDForm_AbsPos2", resourceCulture);
            }
        }

        internal static string PDForm_AbsPos21 {
            get {
                return ResourceManager.GetString("PDForm_AbsPos21", resourceCulture);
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

        internal static string PDForm_ActivePosition1 {
            get {
                return ResourceManager.GetString("PDForm_ActivePosition1", resourceCulture);
            }
        }

        internal static string PDForm_ActivePositionStart {
            get {
                return ResourceManager.GetString("PDForm_ActivePositionStart", resourceCulture);
            }
        }

        internal static string PDForm_ActivePositionStart1 {
            get {
                return ResourceManager.GetString("PDForm_ActivePositionStart1", resourceCulture);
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

        internal static string PDForm_FailToGetActivePositionCmd1 {
            get {
                return ResourceManager.GetString("PDForm_FailToGetActivePositionCmd1", resourceCulture);
            }
        }

        internal static string PDForm_FailToReadDebugStatus {
            get {
                return ResourceManager.GetString("PDForm_FailToReadDebugStatus", resourceCulture);
            }
        }

        internal static string PDForm_FailToReadDebugStatus1 {
            get {
                return ResourceManager.GetString("PDForm_FailToReadDebugStatus1", resourceCulture);
            }
        }

        internal static string PDForm_FailToReadLimitPosition {
            get {
                return ResourceManager.GetString("PDForm_FailToReadLimitPosition", resourceCulture);
            }
        }

        internal static string PDForm_FailToReadLimitPosition1 {
            get {
                return ResourceManager.GetString("PDForm_FailToReadLimitPosition1", resourceCulture);
            }
        }

        internal static string PDForm_FailToWriteDebugCmd {
            get {
                return ResourceManager.GetString("PDForm_FailToWriteDebugCmd", resourceCulture);
            }
        }

        internal static string PDForm_FailToWriteDebugCmd1 {
            get {
                return ResourceManager.GetString("PDForm_FailToWriteDebugCmd1", resourceCulture);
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

        internal static string PDForm_ForwardJog1 {
            get {
                return ResourceManager.GetString("PDForm_ForwardJog1", resourceCulture);
            }
        }

        internal static string PDForm_FrowardJogRun {
            get {
                return ResourceManager.GetString("PDForm_FrowardJogRun", resourceCulture);
            }
        }

        internal static string PDForm_FrowardJogRun1 {
            get {
                return ResourceManager.GetString("PDForm_FrowardJogRun1", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTime {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTime", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTime1 {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTime1", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTimeNa {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeNa", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTimeNa1 {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeNa1", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTimeOK {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeOK", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTimeOK1 {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeOK1", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTimeRangeError {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeRangeError", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTimeRangeError1 {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeRangeError1", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTimeTypeError {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeTypeError", resourceCulture);
            }
        }

        internal static string PDForm_JogAccDecTimeTypeError1 {
            get {
                return ResourceManager.GetString("PDForm_JogAccDecTimeTypeError1", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeed {
            get {
                return ResourceManager.GetString("PDForm_JogSpeed", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeed1 {
            get {
                return ResourceManager.GetString("PDForm_JogSpeed1", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedNote {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedNote", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedNote1 {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedNote1", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedSvNa {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvNa", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedSvNa1 {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvNa1", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedSvOk {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvOk", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedSvOk1 {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvOk1", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedSvRangeError {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvRangeError", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedSvRangeError1 {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvRangeError1", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedSvTypeError {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvTypeError", resourceCulture);
            }
        }

        internal static string PDForm_JogSpeedSvTypeError1 {
            get {
                return ResourceManager.GetString("PDForm_JogSpeedSvTypeError1", resourceCulture);
            }
        }

        internal static string PDForm_JogTab {
            get {
                return ResourceManager.GetString("PDForm_JogTab", resourceCulture);
            }
        }

        internal static string PDForm_JogTab1 {
            get {
                return ResourceManager.GetString("PDForm_JogTab1", resourceCulture);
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

        internal static string PDForm_MaintainLimitPositionRelation1 {
            get {
                return ResourceManager.GetString("PDForm_MaintainLimitPositionRelation1", resourceCulture);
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

        internal static string PDForm_ReadLimitPosition1 {
            get {
                return ResourceManager.GetString("PDForm_ReadLimitPosition1", resourceCulture);
            }
        }

        internal static string PDForm_ReadLimitSign {
            get {
                return ResourceManager.GetString("PDForm_ReadLimitSign", resourceCulture);
            }
        }

        internal static string PDForm_ReadLimitSign1 {
            get {
                return ResourceManager.GetString("PDForm_ReadLimitSign1", resourceCulture);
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

        internal static string PDForm_ReadNegativeLimitOK1 {
            get {
                return ResourceManager.GetString("PDForm_ReadNegativeLimitOK1", resourceCulture);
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

        internal static string PDForm_ReadPositiveLimitOK1 {
            get {
                return ResourceManager.GetString("PDForm_ReadPositiveLimitOK1", resourceCulture);
            }
        }

        internal static string PDForm_ReverseJog {
            get {
                return ResourceManager.GetString("PDForm_ReverseJog", resourceCulture);
            }
        }

        internal static string PDForm_ReverseJog1 {
            get {
                return ResourceManager.GetString("PDForm_ReverseJog1", resourceCulture);
            }
        }

        internal static string PDForm_ReverseJogRun {
            get {
                return ResourceManager.GetString("PDForm_ReverseJogRun", resourceCulture);
            }
        }

        internal static string PDForm_ReverseJogRun1 {
            get {
                return ResourceManager.GetString("PDForm_ReverseJogRun1", resourceCulture);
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

        internal static string PDForm_RunNumber1 {
            get {
                return ResourceManager.GetString("PDForm_RunNumber1", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberNote {
            get {
                return ResourceManager.GetString("PDForm_RunNumberNote", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberNote1 {
            get {
                return ResourceManager.GetString("PDForm_RunNumberNote1", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberSvNa {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvNa", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberSvNa1 {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvNa1", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberSvOk {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvOk", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberSvOk1 {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvOk1", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberSvRangeError {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvRangeError", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberSvRangeError1 {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvRangeError1", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberSvTypeError {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvTypeError", resourceCulture);
            }
        }

        internal static string PDForm_RunNumberSvTypeError1 {
            get {
                return ResourceManager.GetString("PDForm_RunNumberSvTypeError1", resourceCulture);
            }
        }

        internal static string PDForm_RunParamTab {
            get {
                return ResourceManager.GetString("PDForm_RunParamTab", resourceCulture);
            }
        }

        internal static string PDForm_RunParamTab1 {
            get {
                return ResourceManager.GetString("PDForm_RunParamTab1", resourceCulture);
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

        internal static string PDForm_RunToLimitPositionAndOperationStop1 {
            get {
                return ResourceManager.GetString("PDForm_RunToLimitPositionAndOperationStop1", resourceCulture);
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

        internal static string PDForm_SetAbsPos111 {
            get {
                return ResourceManager.GetString("PDForm_SetAbsPos111", resourceCulture);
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

        internal static string PDForm_SetAbsPos211 {
            get {
                return ResourceManager.GetString("PDForm_SetAbsPos211", resourceCulture);
            }
        }

        internal static string PDForm_SetLimitPositionOk {
            get {
                return ResourceManager.GetString("PDForm_SetLimitPositionOk", resourceCulture);
            }
        }

        internal static string PDForm_SetLimitPositionOk1 {
            get {
                return ResourceManager.GetString("PDForm_SetLimitPositionOk1", resourceCulture);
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

        internal static string PDForm_SetNegativeLimitPosition1 {
            get {
                return ResourceManager.GetString("PDForm_SetNegativeLimitPosition1", resourceCulture);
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

        internal static string PDForm_SetPositiveLimitPosition1 {
            get {
                return ResourceManager.GetString("PDForm_SetPositiveLimitPosition1", resourceCulture);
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

        internal static string PDForm_TargetPositionNote1 {
            get {
                return ResourceManager.GetString("PDForm_TargetPositionNote1", resourceCulture);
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
    }
}
