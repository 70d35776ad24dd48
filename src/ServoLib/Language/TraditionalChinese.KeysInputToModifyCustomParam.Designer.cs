namespace ServoLib.Language {
    internal partial class TraditionalChinese {
        
        internal static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }
        
        internal static string InputAlias {
            get {
                return ResourceManager.GetString("InputAlias", resourceCulture);
            }
        }
        
        internal static string InsertLine {
            get {
                return ResourceManager.GetString("InsertLine", resourceCulture);
            }
        }
        
        internal static string InsertLinePosition {
            get {
                return ResourceManager.GetString("InsertLinePosition", resourceCulture);
            }
        }
        
        internal static string InsertSetPoint {
            get {
                return ResourceManager.GetString("InsertSetPoint", resourceCulture);
            }
        }
        
        internal static string InsPulseRateNumerator {
            get {
                return ResourceManager.GetString("InsPulseRateNumerator", resourceCulture);
            }
        }
        
        internal static string InterruptFirstSpeedLocation {
            get {
                return ResourceManager.GetString("InterruptFirstSpeedLocation", resourceCulture);
            }
        }
        
        internal static string InterruptSecondSpeedLocation {
            get {
                return ResourceManager.GetString("InterruptSecondSpeedLocation", resourceCulture);
            }
        }
        
        internal static string InterruptSyncLocation {
            get {
                return ResourceManager.GetString("InterruptSyncLocation", resourceCulture);
            }
        }
        
        internal static string Invalid {
            get {
                return ResourceManager.GetString("Invalid", resourceCulture);
            }
        }
        
        internal static string InvalidAndValidDI {
            get {
                return ResourceManager.GetString("InvalidAndValidDI", resourceCulture);
            }
        }
        
        internal static string InversionOutputTorque {
            get {
                return ResourceManager.GetString("InversionOutputTorque", resourceCulture);
            }
        }
        
        internal static string InversionRotate {
            get {
                return ResourceManager.GetString("InversionRotate", resourceCulture);
            }
        }
        
        internal static string InversionTorqueLimit {
            get {
                return ResourceManager.GetString("InversionTorqueLimit", resourceCulture);
            }
        }
        
        internal static string IsBakDev {
            get {
                return ResourceManager.GetString("IsBakDev", resourceCulture);
            }
        }
        
        internal static string IsCheckingDBUSMasterServoType {
            get {
                return ResourceManager.GetString("IsCheckingDBUSMasterServoType", resourceCulture);
            }
        }
        
        internal static string IsReadBak {
            get {
                return ResourceManager.GetString("IsReadBak", resourceCulture);
            }
        }
        
        internal static string IsReadingDBUSConfiguration {
            get {
                return ResourceManager.GetString("IsReadingDBUSConfiguration", resourceCulture);
            }
        }
        
        internal static string IsReadingDBUSServoParameters {
            get {
                return ResourceManager.GetString("IsReadingDBUSServoParameters", resourceCulture);
            }
        }
        
        internal static string IsWriteBak {
            get {
                return ResourceManager.GetString("IsWriteBak", resourceCulture);
            }
        }
        
        internal static string IsWriteDev {
            get {
                return ResourceManager.GetString("IsWriteDev", resourceCulture);
            }
        }
        
        internal static string IsWritingDBUSServoParameters {
            get {
                return ResourceManager.GetString("IsWritingDBUSServoParameters", resourceCulture);
            }
        }
        
        internal static string Jog {
            get {
                return ResourceManager.GetString("Jog", resourceCulture);
            }
        }
        
        internal static string Jog_Speed {
            get {
                return ResourceManager.GetString("Jog Speed", resourceCulture);
            }
        }
        
        internal static string JogDirection {
            get {
                return ResourceManager.GetString("JogDirection", resourceCulture);
            }
        }
        
        internal static string JogSpeed {
            get {
                return ResourceManager.GetString("JogSpeed", resourceCulture);
            }
        }
        
        internal static string LastBreakPhase {
            get {
                return ResourceManager.GetString("LastBreakPhase", resourceCulture);
            }
        }
        
        internal static string LeftHandMode {
            get {
                return ResourceManager.GetString("LeftHandMode", resourceCulture);
            }
        }
        
        internal static string LineAccDec {
            get {
                return ResourceManager.GetString("LineAccDec", resourceCulture);
            }
        }
        
        internal static string LineAccDecFilter {
            get {
                return ResourceManager.GetString("LineAccDecFilter", resourceCulture);
            }
        }
        
        internal static string LinearCompensation {
            get {
                return ResourceManager.GetString("LinearCompensation", resourceCulture);
            }
        }
        
        internal static string LoadCamTableTimeout {
            get {
                return ResourceManager.GetString("LoadCamTableTimeout", resourceCulture);
            }
        }
        
        internal static string LoadFromTargetDataAndUpload {
            get {
                return ResourceManager.GetString("LoadFromTargetDataAndUpload", resourceCulture);
            }
        }
        
        internal static string LoadProjectFail {
            get {
                return ResourceManager.GetString("LoadProjectFail", resourceCulture);
            }
        }
        
        internal static string LoadProjectSuccess {
            get {
                return ResourceManager.GetString("LoadProjectSuccess", resourceCulture);
            }
        }
        
        internal static string LocalDrive {
            get {
                return ResourceManager.GetString("LocalDrive", resourceCulture);
            }
        }
        
        internal static string LocalStation {
            get {
                return ResourceManager.GetString("LocalStation", resourceCulture);
            }
        }
        
        internal static string LocationIns {
            get {
                return ResourceManager.GetString("LocationIns", resourceCulture);
            }
        }
        
        internal static string LowpassFilter {
            get {
                return ResourceManager.GetString("LowpassFilter", resourceCulture);
            }
        }
        
        internal static string LowSpeedPort {
            get {
                return ResourceManager.GetString("LowSpeedPort", resourceCulture);
            }
        }
        
        internal static string MachineryZero {
            get {
                return ResourceManager.GetString("MachineryZero", resourceCulture);
            }
        }
        
        internal static string Main_ActiveMode {
            get {
                return ResourceManager.GetString("Main_ActiveMode", resourceCulture);
            }
        }
        
        internal static string Main_ActivePosition {
            get {
                return ResourceManager.GetString("Main_ActivePosition", resourceCulture);
            }
        }
        
        internal static string Main_ActiveSpeed {
            get {
                return ResourceManager.GetString("Main_ActiveSpeed", resourceCulture);
            }
        }
        
        internal static string Main_ActiveTorque {
            get {
                return ResourceManager.GetString("Main_ActiveTorque", resourceCulture);
            }
        }
        
        internal static string Main_AlarmState {
            get {
                return ResourceManager.GetString("Main_AlarmState", resourceCulture);
            }
        }
        
        internal static string Main_BakupRestore {
            get {
                return ResourceManager.GetString("Main_BakupRestore", resourceCulture);
            }
        }
        
        internal static string Main_ConfirmAlarm {
            get {
                return ResourceManager.GetString("Main_ConfirmAlarm", resourceCulture);
            }
        }
        
        internal static string Main_ConnectToDrive {
            get {
                return ResourceManager.GetString("Main_ConnectToDrive", resourceCulture);
            }
        }
        
        internal static string Main_DisconnectDrive {
            get {
                return ResourceManager.GetString("Main_DisconnectDrive", resourceCulture);
            }
        }
        
        internal static string Main_DriveInfo {
            get {
                return ResourceManager.GetString("Main_DriveInfo", resourceCulture);
            }
        }
        
        internal static string Main_DriveIsEMG {
            get {
                return ResourceManager.GetString("Main_DriveIsEMG", resourceCulture);
            }
        }
        
        internal static string Main_DriveQuitEMG {
            get {
                return ResourceManager.GetString("Main_DriveQuitEMG", resourceCulture);
            }
        }
        
        internal static string Main_EasyFFT {
            get {
                return ResourceManager.GetString("Main_EasyFFT", resourceCulture);
            }
        }
        
        internal static string Main_EmgReset {
            get {
                return ResourceManager.GetString("Main_EmgReset", resourceCulture);
            }
        }
        
        internal static string Main_EmgStop {
            get {
                return ResourceManager.GetString("Main_EmgStop", resourceCulture);
            }
        }
        
        internal static string Main_EncoderReset {
            get {
                return ResourceManager.GetString("Main_EncoderReset", resourceCulture);
            }
        }
        
        internal static string Main_EnsureAlarm {
            get {
                return ResourceManager.GetString("Main_EnsureAlarm", resourceCulture);
            }
        }
        
        internal static string Main_EnsureAlarmFinish {
            get {
                return ResourceManager.GetString("Main_EnsureAlarmFinish", resourceCulture);
            }
        }
        
        internal static string Main_EnsureDriveStatus {
            get {
                return ResourceManager.GetString("Main_EnsureDriveStatus", resourceCulture);
            }
        }
        
        internal static string Main_FailToEnsureAlarm {
            get {
                return ResourceManager.GetString("Main_FailToEnsureAlarm", resourceCulture);
            }
        }
        
        internal static string Main_FailToEnsureSon {
            get {
                return ResourceManager.GetString("Main_FailToEnsureSon", resourceCulture);
            }
        }
        
        internal static string Main_FailToReadDriveStatus {
            get {
                return ResourceManager.GetString("Main_FailToReadDriveStatus", resourceCulture);
            }
        }
        
        internal static string Main_FailToToggleSon {
            get {
                return ResourceManager.GetString("Main_FailToToggleSon", resourceCulture);
            }
        }
        
        internal static string Main_FailToWriteEMG {
            get {
                return ResourceManager.GetString("Main_FailToWriteEMG", resourceCulture);
            }
        }
        
        internal static string Main_FinishWriteEMG {
            get {
                return ResourceManager.GetString("Main_FinishWriteEMG", resourceCulture);
            }
        }
        
        internal static string Main_InertiaIdentify {
            get {
                return ResourceManager.GetString("Main_InertiaIdentify", resourceCulture);
            }
        }
        
        internal static string Main_InvalidMode {
            get {
                return ResourceManager.GetString("Main_InvalidMode", resourceCulture);
            }
        }
        
        internal static string Main_IsConnectToDrive {
            get {
                return ResourceManager.GetString("Main_IsConnectToDrive", resourceCulture);
            }
        }
        
        internal static string Main_IsEnsureSon {
            get {
                return ResourceManager.GetString("Main_IsEnsureSon", resourceCulture);
            }
        }
        
        internal static string Main_IsToggleSon {
            get {
                return ResourceManager.GetString("Main_IsToggleSon", resourceCulture);
            }
        }
        
        internal static string Main_Monitor {
            get {
                return ResourceManager.GetString("Main_Monitor", resourceCulture);
            }
        }
        
        internal static string Main_MonitorIsRunning {
            get {
                return ResourceManager.GetString("Main_MonitorIsRunning", resourceCulture);
            }
        }
        
        internal static string Main_MonitorStopped {
            get {
                return ResourceManager.GetString("Main_MonitorStopped", resourceCulture);
            }
        }
        
        internal static string Main_MotorLib {
            get {
                return ResourceManager.GetString("Main_MotorLib", resourceCulture);
            }
        }
        
        internal static string Main_OfflineNote {
            get {
                return ResourceManager.GetString("Main_OfflineNote", resourceCulture);
            }
        }
        
        internal static string Main_OnlineInfo {
            get {
                return ResourceManager.GetString("Main_OnlineInfo", resourceCulture);
            }
        }
        
        internal static string Main_OnlineRebootNote {
            get {
                return ResourceManager.GetString("Main_OnlineRebootNote", resourceCulture);
            }
        }
        
        internal static string Main_Option {
            get {
                return ResourceManager.GetString("Main_Option", resourceCulture);
            }
        }
        
        internal static string Main_PositionDebug {
            get {
                return ResourceManager.GetString("Main_PositionDebug", resourceCulture);
            }
        }
        
        internal static string Main_PositionMode {
            get {
                return ResourceManager.GetString("Main_PositionMode", resourceCulture);
            }
        }
        
        internal static string Main_ReadDriveStatus {
            get {
                return ResourceManager.GetString("Main_ReadDriveStatus", resourceCulture);
            }
        }
        
        internal static string Main_ReadingOnlineDeviceInfo {
            get {
                return ResourceManager.GetString("Main_ReadingOnlineDeviceInfo", resourceCulture);
            }
        }
        
        internal static string Main_ReadWritePn {
            get {
                return ResourceManager.GetString("Main_ReadWritePn", resourceCulture);
            }
        }
        
        internal static string Main_Reboot {
            get {
                return ResourceManager.GetString("Main_Reboot", resourceCulture);
            }
        }
        
        internal static string Main_RigiditySet {
            get {
                return ResourceManager.GetString("Main_RigiditySet", resourceCulture);
            }
        }
        
        internal static string Main_SonIsOff {
            get {
                return ResourceManager.GetString("Main_SonIsOff", resourceCulture);
            }
        }
        
        internal static string Main_SonIsSon {
            get {
                return ResourceManager.GetString("Main_SonIsSon", resourceCulture);
            }
        }
        
        internal static string Main_SonOff {
            get {
                return ResourceManager.GetString("Main_SonOff", resourceCulture);
            }
        }
        
        internal static string Main_SonOn {
            get {
                return ResourceManager.GetString("Main_SonOn", resourceCulture);
            }
        }
        
        internal static string Main_SonState {
            get {
                return ResourceManager.GetString("Main_SonState", resourceCulture);
            }
        }
        
        internal static string Main_SpeedMode {
            get {
                return ResourceManager.GetString("Main_SpeedMode", resourceCulture);
            }
        }
        
        internal static string Main_TorqueMode {
            get {
                return ResourceManager.GetString("Main_TorqueMode", resourceCulture);
            }
        }
        
        internal static string Main_WriteEmgCmd {
            get {
                return ResourceManager.GetString("Main_WriteEmgCmd", resourceCulture);
            }
        }
        
        internal static string MainAxis {
            get {
                return ResourceManager.GetString("MainAxis", resourceCulture);
            }
        }
        
        internal static string MainAxisPeriod {
            get {
                return ResourceManager.GetString("MainAxisPeriod", resourceCulture);
            }
        }
        
        internal static string MainAxisPeriodPulseCnt {
            get {
                return ResourceManager.GetString("MainAxisPeriodPulseCnt", resourceCulture);
            }
        }
        
        internal static string MainAxisPhaseCompensation {
            get {
                return ResourceManager.GetString("MainAxisPhaseCompensation", resourceCulture);
            }
        }
        
        internal static string MainAxisPhaseCompensationChangeTime {
            get {
                return ResourceManager.GetString("MainAxisPhaseCompensationChangeTime", resourceCulture);
            }
        }
        
        internal static string MainAxisPhaseCompensationChangeType {
            get {
                return ResourceManager.GetString("MainAxisPhaseCompensationChangeType", resourceCulture);
            }
        }
        
        internal static string MainAxisPhaseCompensationTrigger {
            get {
                return ResourceManager.GetString("MainAxisPhaseCompensationTrigger", resourceCulture);
            }
        }
        
        internal static string MainAxisPhaseCompensationValue {
            get {
                return ResourceManager.GetString("MainAxisPhaseCompensationValue", resourceCulture);
            }
        }
        
        internal static string MainAxisPos {
            get {
                return ResourceManager.GetString("MainAxisPos", resourceCulture);
            }
        }
        
        internal static string MainAxisSourceChoose {
            get {
                return ResourceManager.GetString("MainAxisSourceChoose", resourceCulture);
            }
        }
        
        internal static string MainForm_PulseType {
            get {
                return ResourceManager.GetString("MainForm_PulseType", resourceCulture);
            }
        }
        
        internal static string Manual {
            get {
                return ResourceManager.GetString("Manual", resourceCulture);
            }
        }
        
        internal static string ManualCreateTable {
            get {
                return ResourceManager.GetString("ManualCreateTable", resourceCulture);
            }
        }
        
        internal static string MasterStation {
            get {
                return ResourceManager.GetString("MasterStation", resourceCulture);
            }
        }
        
        internal static string Matching_ModelInfo {
            get {
                return ResourceManager.GetString("Matching_ModelInfo", resourceCulture);
            }
        }
        
        internal static string MaximalValue {
            get {
                return ResourceManager.GetString("MaximalValue", resourceCulture);
            }
        }
        
        internal static string MC_AbsoluteAddress {
            get {
                return ResourceManager.GetString("MC_AbsoluteAddress", resourceCulture);
            }
        }
        
        internal static string MC_AccSection {
            get {
                return ResourceManager.GetString("MC_AccSection", resourceCulture);
            }
        }
        
        internal static string MC_AccTime {
            get {
                return ResourceManager.GetString("MC_AccTime", resourceCulture);
            }
        }
        
        internal static string MC_BiasSpeed {
            get {
                return ResourceManager.GetString("MC_BiasSpeed", resourceCulture);
            }
        }
        
        internal static string MC_Busy {
            get {
                return ResourceManager.GetString("MC_Busy", resourceCulture);
            }
        }
        
        internal static string MC_CommError {
            get {
                return ResourceManager.GetString("MC_CommError", resourceCulture);
            }
        }
        
        internal static string MC_ConTime {
            get {
                return ResourceManager.GetString("MC_ConTime", resourceCulture);
            }
        }
        
        internal static string MC_CurrentAddress {
            get {
                return ResourceManager.GetString("MC_CurrentAddress", resourceCulture);
            }
        }
        
        internal static string MC_CurrentMode {
            get {
                return ResourceManager.GetString("MC_CurrentMode", resourceCulture);
            }
        }
        
        internal static string MC_CurrentSpeed {
            get {
                return ResourceManager.GetString("MC_CurrentSpeed", resourceCulture);
            }
        }
        
        internal static string MC_CurrentState {
            get {
                return ResourceManager.GetString("MC_CurrentState", resourceCulture);
            }
        }
        
        internal static string MC_CurrentValueDec {
            get {
                return ResourceManager.GetString("MC_CurrentValueDec", resourceCulture);
            }
        }
        
        internal static string MC_CurrentValueInc {
            get {
                return ResourceManager.GetString("MC_CurrentValueInc", resourceCulture);
            }
        }
        
        internal static string MC_DecSection {
            get {
                return ResourceManager.GetString("MC_DecSection", resourceCulture);
            }
        }
        
        internal static string MC_DecTime {
            get {
                return ResourceManager.GetString("MC_DecTime", resourceCulture);
            }
        }
        
        internal static string MC_DGBackEnd {
            get {
                return ResourceManager.GetString("MC_DGBackEnd", resourceCulture);
            }
        }
        
        internal static string MC_DGFrontEnd {
            get {
                return ResourceManager.GetString("MC_DGFrontEnd", resourceCulture);
            }
        }
        
        internal static string MC_DGInput {
            get {
                return ResourceManager.GetString("MC_DGInput", resourceCulture);
            }
        }
        
        internal static string MC_EnterOnlineDebug {
            get {
                return ResourceManager.GetString("MC_EnterOnlineDebug", resourceCulture);
            }
        }
        
        internal static string MC_ExitOnlineDebug {
            get {
                return ResourceManager.GetString("MC_ExitOnlineDebug", resourceCulture);
            }
        }
        
        internal static string MC_FirstSpeedPostition {
            get {
                return ResourceManager.GetString("MC_FirstSpeedPostition", resourceCulture);
            }
        }
        
        internal static string MC_GearRatio {
            get {
                return ResourceManager.GetString("MC_GearRatio", resourceCulture);
            }
        }
        
        internal static string MC_IntFirstSpeedPostition {
            get {
                return ResourceManager.GetString("MC_IntFirstSpeedPostition", resourceCulture);
            }
        }
        
        internal static string MC_IntSecondSpeedPostition {
            get {
                return ResourceManager.GetString("MC_IntSecondSpeedPostition", resourceCulture);
            }
        }
        
        internal static string MC_IntStopPostition {
            get {
                return ResourceManager.GetString("MC_IntStopPostition", resourceCulture);
            }
        }
        
        internal static string MC_IntSyncPreset {
            get {
                return ResourceManager.GetString("MC_IntSyncPreset", resourceCulture);
            }
        }
        
        internal static string MC_IntX0 {
            get {
                return ResourceManager.GetString("MC_IntX0", resourceCulture);
            }
        }
        
        internal static string MC_IntX1 {
            get {
                return ResourceManager.GetString("MC_IntX1", resourceCulture);
            }
        }
        
        internal static string MC_ISYNCPostition {
            get {
                return ResourceManager.GetString("MC_ISYNCPostition", resourceCulture);
            }
        }
        
        internal static string MC_MaxSpeed {
            get {
                return ResourceManager.GetString("MC_MaxSpeed", resourceCulture);
            }
        }
        
        internal static string MC_MIFSPostition {
            get {
                return ResourceManager.GetString("MC_MIFSPostition", resourceCulture);
            }
        }
        
        internal static string MC_MonitorRunning {
            get {
                return ResourceManager.GetString("MC_MonitorRunning", resourceCulture);
            }
        }
        
        internal static string MC_MonitorStopped {
            get {
                return ResourceManager.GetString("MC_MonitorStopped", resourceCulture);
            }
        }
        
        internal static string MC_MultipleRunMode {
            get {
                return ResourceManager.GetString("MC_MultipleRunMode", resourceCulture);
            }
        }
        
        internal static string MC_NegtiveJog {
            get {
                return ResourceManager.GetString("MC_NegtiveJog", resourceCulture);
            }
        }
        
        internal static string MC_NegtiveJogTip {
            get {
                return ResourceManager.GetString("MC_NegtiveJogTip", resourceCulture);
            }
        }
        
        internal static string MC_NPulseOut {
            get {
                return ResourceManager.GetString("MC_NPulseOut", resourceCulture);
            }
        }
        
        internal static string MC_P0Input {
            get {
                return ResourceManager.GetString("MC_P0Input", resourceCulture);
            }
        }
        
        internal static string MC_PortsState {
            get {
                return ResourceManager.GetString("MC_PortsState", resourceCulture);
            }
        }
        
        internal static string MC_POSCompleted {
            get {
                return ResourceManager.GetString("MC_POSCompleted", resourceCulture);
            }
        }
        
        internal static string MC_PositionCompleted {
            get {
                return ResourceManager.GetString("MC_PositionCompleted", resourceCulture);
            }
        }
        
        internal static string MC_PositiveJog {
            get {
                return ResourceManager.GetString("MC_PositiveJog", resourceCulture);
            }
        }
        
        internal static string MC_PositiveJogTip {
            get {
                return ResourceManager.GetString("MC_PositiveJogTip", resourceCulture);
            }
        }
        
        internal static string MC_PPulseOut {
            get {
                return ResourceManager.GetString("MC_PPulseOut", resourceCulture);
            }
        }
        
        internal static string MC_ReachLimit {
            get {
                return ResourceManager.GetString("MC_ReachLimit", resourceCulture);
            }
        }
        
        internal static string MC_ReadAllSettings {
            get {
                return ResourceManager.GetString("MC_ReadAllSettings", resourceCulture);
            }
        }
        
        internal static string MC_ReadingData {
            get {
                return ResourceManager.GetString("MC_ReadingData", resourceCulture);
            }
        }
        
        internal static string MC_ReadSetting {
            get {
                return ResourceManager.GetString("MC_ReadSetting", resourceCulture);
            }
        }
        
        internal static string MC_ReadSuccess {
            get {
                return ResourceManager.GetString("MC_ReadSuccess", resourceCulture);
            }
        }
        
        internal static string MC_Ready {
            get {
                return ResourceManager.GetString("MC_Ready", resourceCulture);
            }
        }
        
        internal static string MC_RelativeAddress {
            get {
                return ResourceManager.GetString("MC_RelativeAddress", resourceCulture);
            }
        }
        
        internal static string MC_RemainDistanceRun {
            get {
                return ResourceManager.GetString("MC_RemainDistanceRun", resourceCulture);
            }
        }
        
        internal static string MC_ResetError {
            get {
                return ResourceManager.GetString("MC_ResetError", resourceCulture);
            }
        }
        
        internal static string MC_ResetErrorTip {
            get {
                return ResourceManager.GetString("MC_ResetErrorTip", resourceCulture);
            }
        }
        
        internal static string MC_ReturnZero {
            get {
                return ResourceManager.GetString("MC_ReturnZero", resourceCulture);
            }
        }
        
        internal static string MC_ReturnZeroTip {
            get {
                return ResourceManager.GetString("MC_ReturnZeroTip", resourceCulture);
            }
        }
        
        internal static string MC_RFLIPostition {
            get {
                return ResourceManager.GetString("MC_RFLIPostition", resourceCulture);
            }
        }
        
        internal static string MC_RFLISSPostition {
            get {
                return ResourceManager.GetString("MC_RFLISSPostition", resourceCulture);
            }
        }
        
        internal static string MC_RunCommand {
            get {
                return ResourceManager.GetString("MC_RunCommand", resourceCulture);
            }
        }
        
        internal static string MC_RunSpeed {
            get {
                return ResourceManager.GetString("MC_RunSpeed", resourceCulture);
            }
        }
        
        internal static string MC_RunSpeed1 {
            get {
                return ResourceManager.GetString("MC_RunSpeed1", resourceCulture);
            }
        }
        
        internal static string MC_RunSpeed2 {
            get {
                return ResourceManager.GetString("MC_RunSpeed2", resourceCulture);
            }
        }
        
        internal static string MC_RunState {
            get {
                return ResourceManager.GetString("MC_RunState", resourceCulture);
            }
        }
        
        internal static string MC_RVVVAPostition {
            get {
                return ResourceManager.GetString("MC_RVVVAPostition", resourceCulture);
            }
        }
        
        internal static string MC_RZCompleted {
            get {
                return ResourceManager.GetString("MC_RZCompleted", resourceCulture);
            }
        }
        
        internal static string MC_SaveAllSettings {
            get {
                return ResourceManager.GetString("MC_SaveAllSettings", resourceCulture);
            }
        }
        
        internal static string MC_SaveSetting {
            get {
                return ResourceManager.GetString("MC_SaveSetting", resourceCulture);
            }
        }
        
        internal static string MC_SaveSuccess {
            get {
                return ResourceManager.GetString("MC_SaveSuccess", resourceCulture);
            }
        }
        
        internal static string MC_SavingData {
            get {
                return ResourceManager.GetString("MC_SavingData", resourceCulture);
            }
        }
        
        internal static string MC_SecondSpeedPostition {
            get {
                return ResourceManager.GetString("MC_SecondSpeedPostition", resourceCulture);
            }
        }
        
        internal static string MC_SetRangeError {
            get {
                return ResourceManager.GetString("MC_SetRangeError", resourceCulture);
            }
        }
        
        internal static string MC_Speed {
            get {
                return ResourceManager.GetString("MC_Speed", resourceCulture);
            }
        }
        
        internal static string MC_Start {
            get {
                return ResourceManager.GetString("MC_Start", resourceCulture);
            }
        }
        
        internal static string MC_StartMonitor {
            get {
                return ResourceManager.GetString("MC_StartMonitor", resourceCulture);
            }
        }
        
        internal static string MC_StartTip {
            get {
                return ResourceManager.GetString("MC_StartTip", resourceCulture);
            }
        }
        
        internal static string MC_Startup {
            get {
                return ResourceManager.GetString("MC_Startup", resourceCulture);
            }
        }
        
        internal static string MC_Stop {
            get {
                return ResourceManager.GetString("MC_Stop", resourceCulture);
            }
        }
        
        internal static string MC_StopMonitor {
            get {
                return ResourceManager.GetString("MC_StopMonitor", resourceCulture);
            }
        }
        
        internal static string MC_StopProcessing {
            get {
                return ResourceManager.GetString("MC_StopProcessing", resourceCulture);
            }
        }
        
        internal static string MC_StopTip1 {
            get {
                return ResourceManager.GetString("MC_StopTip1", resourceCulture);
            }
        }
        
        internal static string MC_StopTip2 {
            get {
                return ResourceManager.GetString("MC_StopTip2", resourceCulture);
            }
        }
        
        internal static string MC_SVOverflow {
            get {
                return ResourceManager.GetString("MC_SVOverflow", resourceCulture);
            }
        }
        
        internal static string MC_TargetAddress1 {
            get {
                return ResourceManager.GetString("MC_TargetAddress1", resourceCulture);
            }
        }
        
        internal static string MC_TargetAddress2 {
            get {
                return ResourceManager.GetString("MC_TargetAddress2", resourceCulture);
            }
        }
        
        internal static string MC_TargetAddress3 {
            get {
                return ResourceManager.GetString("MC_TargetAddress3", resourceCulture);
            }
        }
        
        internal static string MC_Time {
            get {
                return ResourceManager.GetString("MC_Time", resourceCulture);
            }
        }
        
        internal static string MC_UndefinedError {
            get {
                return ResourceManager.GetString("MC_UndefinedError", resourceCulture);
            }
        }
        
        internal static string MC_UndefinedMode {
            get {
                return ResourceManager.GetString("MC_UndefinedMode", resourceCulture);
            }
        }
        
        internal static string MC_VarSpeed {
            get {
                return ResourceManager.GetString("MC_VarSpeed", resourceCulture);
            }
        }
        
        internal static string MC_VarSpeedPostition {
            get {
                return ResourceManager.GetString("MC_VarSpeedPostition", resourceCulture);
            }
        }
        
        internal static string MC_WriteAllSettings {
            get {
                return ResourceManager.GetString("MC_WriteAllSettings", resourceCulture);
            }
        }
        
        internal static string MC_WriteSetting {
            get {
                return ResourceManager.GetString("MC_WriteSetting", resourceCulture);
            }
        }
        
        internal static string MC_WriteSuccess {
            get {
                return ResourceManager.GetString("MC_WriteSuccess", resourceCulture);
            }
        }
        
        internal static string MC_WritingData {
            get {
                return ResourceManager.GetString("MC_WritingData", resourceCulture);
            }
        }
        
        internal static string MC_X0Input {
            get {
                return ResourceManager.GetString("MC_X0Input", resourceCulture);
            }
        }
        
        internal static string MC_X1Input {
            get {
                return ResourceManager.GetString("MC_X1Input", resourceCulture);
            }
        }
        
        internal static string MCParaSet {
            get {
                return ResourceManager.GetString("MCParaSet", resourceCulture);
            }
        }
        
        internal static string MCSheet_RFI_CancelTargetAdress1 {
            get {
                return ResourceManager.GetString("MCSheet_RFI_CancelTargetAdress1", resourceCulture);
            }
        }
        
        internal static string MCSheet_RFI_CancelTargetAdress2 {
            get {
                return ResourceManager.GetString("MCSheet_RFI_CancelTargetAdress2", resourceCulture);
            }
        }
        
        internal static string MCSheet_RFI_EnsureTargetAdress1 {
            get {
                return ResourceManager.GetString("MCSheet_RFI_EnsureTargetAdress1", resourceCulture);
            }
        }
        
        internal static string MCSheet_RFI_EnsureTargetAdress2 {
            get {
                return ResourceManager.GetString("MCSheet_RFI_EnsureTargetAdress2", resourceCulture);
            }
        }
        
        internal static string MCSheet_RFI_TargetAdressError {
            get {
                return ResourceManager.GetString("MCSheet_RFI_TargetAdressError", resourceCulture);
            }
        }
        
        internal static string McTable {
            get {
                return ResourceManager.GetString("McTable", resourceCulture);
            }
        }
        
        internal static string MecVibAna_Error {
            get {
                return ResourceManager.GetString("MecVibAna_Error", resourceCulture);
            }
        }
        
        internal static string MecVibAna_Finish {
            get {
                return ResourceManager.GetString("MecVibAna_Finish", resourceCulture);
            }
        }
        
        internal static string MecVibAna_Running {
            get {
                return ResourceManager.GetString("MecVibAna_Running", resourceCulture);
            }
        }
        
        internal static string MecVibAna_RunningPreparing {
            get {
                return ResourceManager.GetString("MecVibAna_RunningPreparing", resourceCulture);
            }
        }
        
        internal static string MecVibAna_RunningRunning {
            get {
                return ResourceManager.GetString("MecVibAna_RunningRunning", resourceCulture);
            }
        }
        
        internal static string MecVibAna_Starting {
            get {
                return ResourceManager.GetString("MecVibAna_Starting", resourceCulture);
            }
        }
        
        internal static string Meg_Ignore {
            get {
                return ResourceManager.GetString("Meg_Ignore", resourceCulture);
            }
        }
        
        internal static string Millisecond {
            get {
                return ResourceManager.GetString("Millisecond", resourceCulture);
            }
        }
        
        internal static string MinimalValue {
            get {
                return ResourceManager.GetString("MinimalValue", resourceCulture);
            }
        }
        
        internal static string MinimizeAll {
            get {
                return ResourceManager.GetString("MinimizeAll", resourceCulture);
            }
        }
        
        internal static string ModeNotDefine {
            get {
                return ResourceManager.GetString("ModeNotDefine", resourceCulture);
            }
        }
        
        internal static string ModifiedDate {
            get {
                return ResourceManager.GetString("ModifiedDate", resourceCulture);
            }
        }
        
        internal static string ModifyCustomParam_Title {
            get {
                return ResourceManager.GetString("ModifyCustomParam_Title", resourceCulture);
            }
        }
    }
}
