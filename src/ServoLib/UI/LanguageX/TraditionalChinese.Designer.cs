namespace ServoLib.UI.LanguageX {
    /// <summary>
    ///   一個強型別的資源類別，用於查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動產生的，透過如 ResGen 或 Visual Studio 的工具
    // 類別。若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (使用 /str 選項)，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TraditionalChinese {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TraditionalChinese() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ServoLib.UI.LanguageX.TraditionalChinese", typeof(TraditionalChinese).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是所有
        ///   使用這個強型別資源類別的資源查閱。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Comm_CanNotOpenOccupiedFile {
            get {
                return ResourceManager.GetString("Comm_CanNotOpenOccupiedFile", resourceCulture);
            }
        }
        
        internal static string Comm_DirectionCommunicationError {
            get {
                return ResourceManager.GetString("Comm_DirectionCommunicationError", resourceCulture);
            }
        }
        
        internal static string Comm_DrvAlarmUnableRunMotorWizardError {
            get {
                return ResourceManager.GetString("Comm_DrvAlarmUnableRunMotorWizardError", resourceCulture);
            }
        }
        
        internal static string Comm_DrvDiscUnableRunError {
            get {
                return ResourceManager.GetString("Comm_DrvDiscUnableRunError", resourceCulture);
            }
        }
        
        internal static string Comm_DrvRebooting {
            get {
                return ResourceManager.GetString("Comm_DrvRebooting", resourceCulture);
            }
        }
        
        internal static string Comm_DrvRebootSuccess {
            get {
                return ResourceManager.GetString("Comm_DrvRebootSuccess", resourceCulture);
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
        
        internal static string Comm_ExportFailed {
            get {
                return ResourceManager.GetString("Comm_ExportFailed", resourceCulture);
            }
        }
        
        internal static string Comm_ExportSuccess {
            get {
                return ResourceManager.GetString("Comm_ExportSuccess", resourceCulture);
            }
        }
        
        internal static string Comm_FileExistAndCantOverwrite {
            get {
                return ResourceManager.GetString("Comm_FileExistAndCantOverwrite", resourceCulture);
            }
        }
        
        internal static string Comm_FileNotExist {
            get {
                return ResourceManager.GetString("Comm_FileNotExist", resourceCulture);
            }
        }
        
        internal static string Comm_HasException {
            get {
                return ResourceManager.GetString("Comm_HasException", resourceCulture);
            }
        }
        
        internal static string Comm_IdentificationStateHasException {
            get {
                return ResourceManager.GetString("Comm_IdentificationStateHasException", resourceCulture);
            }
        }
        
        internal static string Comm_ImportDataFail {
            get {
                return ResourceManager.GetString("Comm_ImportDataFail", resourceCulture);
            }
        }
        
        internal static string Comm_ImportDataSuccess {
            get {
                return ResourceManager.GetString("Comm_ImportDataSuccess", resourceCulture);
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
        
        internal static string Comm_ModelNotMatchImportFail {
            get {
                return ResourceManager.GetString("Comm_ModelNotMatchImportFail", resourceCulture);
            }
        }
        
        internal static string Comm_Read {
            get {
                return ResourceManager.GetString("Comm_Read", resourceCulture);
            }
        }
        
        internal static string Comm_ReadDrvStatusFailed {
            get {
                return ResourceManager.GetString("Comm_ReadDrvStatusFailed", resourceCulture);
            }
        }
        
        internal static string Comm_ReadFileInfoFail {
            get {
                return ResourceManager.GetString("Comm_ReadFileInfoFail", resourceCulture);
            }
        }
        
        internal static string Comm_ReadingDrvStatus {
            get {
                return ResourceManager.GetString("Comm_ReadingDrvStatus", resourceCulture);
            }
        }
        
        internal static string Comm_Success {
            get {
                return ResourceManager.GetString("Comm_Success", resourceCulture);
            }
        }
        
        internal static string Comm_UnsupportedFile {
            get {
                return ResourceManager.GetString("Comm_UnsupportedFile", resourceCulture);
            }
        }
        
        internal static string Comm_Write {
            get {
                return ResourceManager.GetString("Comm_Write", resourceCulture);
            }
        }
        
        internal static string Comm_WriteParamFailed {
            get {
                return ResourceManager.GetString("Comm_WriteParamFailed", resourceCulture);
            }
        }
        
        internal static string Comm_WritingMotorParam {
            get {
                return ResourceManager.GetString("Comm_WritingMotorParam", resourceCulture);
            }
        }
        
        internal static string Comm_WritingParam {
            get {
                return ResourceManager.GetString("Comm_WritingParam", resourceCulture);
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
        
        internal static string CommIdle {
            get {
                return ResourceManager.GetString("CommIdle", resourceCulture);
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
        
        internal static string Current_KiUnit {
            get {
                return ResourceManager.GetString("Current_KiUnit", resourceCulture);
            }
        }
        
        internal static string Current_KpUnit {
            get {
                return ResourceManager.GetString("Current_KpUnit", resourceCulture);
            }
        }
        
        internal static string Current_OutTimeUnit {
            get {
                return ResourceManager.GetString("Current_OutTimeUnit", resourceCulture);
            }
        }
        
        internal static string Current_TargetTorqueUnit {
            get {
                return ResourceManager.GetString("Current_TargetTorqueUnit", resourceCulture);
            }
        }
        
        internal static string Ecoder_BISS_C {
            get {
                return ResourceManager.GetString("Ecoder_BISS-C", resourceCulture);
            }
        }
        
        internal static string Ecoder_EnDAT {
            get {
                return ResourceManager.GetString("Ecoder_EnDAT", resourceCulture);
            }
        }
        
        internal static string Ecoder_Incremental {
            get {
                return ResourceManager.GetString("Ecoder_Incremental", resourceCulture);
            }
        }
        
        internal static string Ecoder_IncrementalSaving {
            get {
                return ResourceManager.GetString("Ecoder_IncrementalSaving", resourceCulture);
            }
        }
        
        internal static string Ecoder_IncrementalSingleHALL {
            get {
                return ResourceManager.GetString("Ecoder_IncrementalSingleHALL", resourceCulture);
            }
        }
        
        internal static string Ecoder_KELI_Abs {
            get {
                return ResourceManager.GetString("Ecoder_KELI_Abs", resourceCulture);
            }
        }
        
        internal static string Ecoder_KELI_MultiAbs {
            get {
                return ResourceManager.GetString("Ecoder_KELI_MultiAbs", resourceCulture);
            }
        }
        
        internal static string Ecoder_KELI_SingleAbs {
            get {
                return ResourceManager.GetString("Ecoder_KELI_SingleAbs", resourceCulture);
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
        
        internal static string MC_ActiveInsIdx {
            get {
                return ResourceManager.GetString("MC_ActiveInsIdx", resourceCulture);
            }
        }
        
        internal static string MC_ActivePosition {
            get {
                return ResourceManager.GetString("MC_ActivePosition", resourceCulture);
            }
        }
        
        internal static string MC_ActiveSpeed {
            get {
                return ResourceManager.GetString("MC_ActiveSpeed", resourceCulture);
            }
        }
        
        internal static string MC_ClearIns {
            get {
                return ResourceManager.GetString("MC_ClearIns", resourceCulture);
            }
        }
        
        internal static string MC_Comm_MonitorIsRunning {
            get {
                return ResourceManager.GetString("MC_Comm_MonitorIsRunning", resourceCulture);
            }
        }
        
        internal static string MC_Comm_MonitorStopped {
            get {
                return ResourceManager.GetString("MC_Comm_MonitorStopped", resourceCulture);
            }
        }
        
        internal static string MC_Comm_ReadingMcTable {
            get {
                return ResourceManager.GetString("MC_Comm_ReadingMcTable", resourceCulture);
            }
        }
        
        internal static string MC_Comm_ReadMcTableSuccess {
            get {
                return ResourceManager.GetString("MC_Comm_ReadMcTableSuccess", resourceCulture);
            }
        }
        
        internal static string MC_Comm_WriteMcTableSuccess {
            get {
                return ResourceManager.GetString("MC_Comm_WriteMcTableSuccess", resourceCulture);
            }
        }
        
        internal static string MC_Comm_WriteMonitorCommdFailed {
            get {
                return ResourceManager.GetString("MC_Comm_WriteMonitorCommdFailed", resourceCulture);
            }
        }
        
        internal static string MC_Comm_WritingMcTable {
            get {
                return ResourceManager.GetString("MC_Comm_WritingMcTable", resourceCulture);
            }
        }
        
        internal static string MC_Export {
            get {
                return ResourceManager.GetString("MC_Export", resourceCulture);
            }
        }
        
        internal static string MC_File_NoFindHelpFileError {
            get {
                return ResourceManager.GetString("MC_File_NoFindHelpFileError", resourceCulture);
            }
        }
        
        internal static string MC_File_OpenHelpFileSuccess {
            get {
                return ResourceManager.GetString("MC_File_OpenHelpFileSuccess", resourceCulture);
            }
        }
        
        internal static string MC_Import {
            get {
                return ResourceManager.GetString("MC_Import", resourceCulture);
            }
        }
        
        internal static string MC_Ins_AbsPosition {
            get {
                return ResourceManager.GetString("MC_Ins_AbsPosition", resourceCulture);
            }
        }
        
        internal static string MC_Ins_AccDecTime {
            get {
                return ResourceManager.GetString("MC_Ins_AccDecTime", resourceCulture);
            }
        }
        
        internal static string MC_Ins_ContinuousOption {
            get {
                return ResourceManager.GetString("MC_Ins_ContinuousOption", resourceCulture);
            }
        }
        
        internal static string MC_Ins_disabled {
            get {
                return ResourceManager.GetString("MC_Ins_disabled", resourceCulture);
            }
        }
        
        internal static string MC_Ins_Enabled {
            get {
                return ResourceManager.GetString("MC_Ins_Enabled", resourceCulture);
            }
        }
        
        internal static string MC_Ins_EnabledControl {
            get {
                return ResourceManager.GetString("MC_Ins_EnabledControl", resourceCulture);
            }
        }
        
        internal static string MC_Ins_FinishDelay {
            get {
                return ResourceManager.GetString("MC_Ins_FinishDelay", resourceCulture);
            }
        }
        
        internal static string MC_Ins_FinishOption {
            get {
                return ResourceManager.GetString("MC_Ins_FinishOption", resourceCulture);
            }
        }
        
        internal static string MC_Ins_InterruptOption {
            get {
                return ResourceManager.GetString("MC_Ins_InterruptOption", resourceCulture);
            }
        }
        
        internal static string MC_Ins_JumpIdx {
            get {
                return ResourceManager.GetString("MC_Ins_JumpIdx", resourceCulture);
            }
        }
        
        internal static string MC_Ins_JumpOption {
            get {
                return ResourceManager.GetString("MC_Ins_JumpOption", resourceCulture);
            }
        }

        internal static string MC_Ins_LocateMode {
            get {
                return ResourceManager.GetString("MC_Ins_LocateMode", resourceCulture);
            }
        }
        
        internal static string MC_Ins_No {
            get {
                return ResourceManager.GetString("MC_Ins_No", resourceCulture);
            }
        }
        
        internal static string MC_Ins_PulseIssent {
            get {
                return ResourceManager.GetString("MC_Ins_PulseIssent", resourceCulture);
            }
        }
        
        internal static string MC_Ins_RelaPosition {
            get {
                return ResourceManager.GetString("MC_Ins_RelaPosition", resourceCulture);
            }
        }
        
        internal static string MC_Ins_RepeatCount {
            get {
                return ResourceManager.GetString("MC_Ins_RepeatCount", resourceCulture);
            }
        }
        
        internal static string MC_Ins_RetentionPulseLessPn417 {
            get {
                return ResourceManager.GetString("MC_Ins_RetentionPulseLessPn417", resourceCulture);
            }
        }
        
        internal static string MC_Ins_SegmentNumber {
            get {
                return ResourceManager.GetString("MC_Ins_SegmentNumber", resourceCulture);
            }
        }
        
        internal static string MC_Ins_TargetPosition {
            get {
                return ResourceManager.GetString("MC_Ins_TargetPosition", resourceCulture);
            }
        }
        
        internal static string MC_Ins_TargetVelocity {
            get {
                return ResourceManager.GetString("MC_Ins_TargetVelocity", resourceCulture);
            }
        }
        
        internal static string MC_Ins_Yes {
            get {
                return ResourceManager.GetString("MC_Ins_Yes", resourceCulture);
            }
        }
        
        internal static string MC_MoveDownIns {
            get {
                return ResourceManager.GetString("MC_MoveDownIns", resourceCulture);
            }
        }
        
        internal static string MC_MoveUpIns {
            get {
                return ResourceManager.GetString("MC_MoveUpIns", resourceCulture);
            }
        }
        
        internal static string MC_Read {
            get {
                return ResourceManager.GetString("MC_Read", resourceCulture);
            }
        }
        
        internal static string MC_RunMonitor {
            get {
                return ResourceManager.GetString("MC_RunMonitor", resourceCulture);
            }
        }
        
        internal static string MC_StopMonitor {
            get {
                return ResourceManager.GetString("MC_StopMonitor", resourceCulture);
            }
        }
        
        internal static string MC_UserManual {
            get {
                return ResourceManager.GetString("MC_UserManual", resourceCulture);
            }
        }
        
        internal static string MC_Write {
            get {
                return ResourceManager.GetString("MC_Write", resourceCulture);
            }
        }
        
        internal static string Motor_BCM {
            get {
                return ResourceManager.GetString("Motor_BCM", resourceCulture);
            }
        }
        
        internal static string Motor_Binary {
            get {
                return ResourceManager.GetString("Motor_Binary", resourceCulture);
            }
        }
        
        internal static string Motor_BLDCM {
            get {
                return ResourceManager.GetString("Motor_BLDCM", resourceCulture);
            }
        }
        
        internal static string Motor_BrakeEnableSwitch {
            get {
                return ResourceManager.GetString("Motor_BrakeEnableSwitch", resourceCulture);
            }
        }
        
        internal static string Motor_Calibration {
            get {
                return ResourceManager.GetString("Motor_Calibration", resourceCulture);
            }
        }
        
        internal static string Motor_CalibrationException {
            get {
                return ResourceManager.GetString("Motor_CalibrationException", resourceCulture);
            }
        }
        
        internal static string Motor_CanceledReset {
            get {
                return ResourceManager.GetString("Motor_CanceledReset", resourceCulture);
            }
        }
        
        internal static string Motor_Cancelled {
            get {
                return ResourceManager.GetString("Motor_Cancelled", resourceCulture);
            }
        }
        
        internal static string Motor_CancelledIdentification {
            get {
                return ResourceManager.GetString("Motor_CancelledIdentification", resourceCulture);
            }
        }
        
        internal static string Motor_ClockFrequency {
            get {
                return ResourceManager.GetString("Motor_ClockFrequency", resourceCulture);
            }
        }
        
        internal static string Motor_CodedFormat {
            get {
                return ResourceManager.GetString("Motor_CodedFormat", resourceCulture);
            }
        }
        
        internal static string Motor_CoilInductance {
            get {
                return ResourceManager.GetString("Motor_CoilInductance", resourceCulture);
            }
        }
        
        internal static string Motor_CoilResistance {
            get {
                return ResourceManager.GetString("Motor_CoilResistance", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_ConfirmingMotorSpecificationParam {
            get {
                return ResourceManager.GetString("Motor_Comm_ConfirmingMotorSpecificationParam", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_ConfirmWriteMotorSpecificationsFail {
            get {
                return ResourceManager.GetString("Motor_Comm_ConfirmWriteMotorSpecificationsFail", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_ParamVerifyError {
            get {
                return ResourceManager.GetString("Motor_Comm_ParamVerifyError", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_ParamVerifyOk {
            get {
                return ResourceManager.GetString("Motor_Comm_ParamVerifyOk", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_PoleCalibrationError {
            get {
                return ResourceManager.GetString("Motor_Comm_PoleCalibrationError", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_ReadingMotorConfigDataNowValue {
            get {
                return ResourceManager.GetString("Motor_Comm_ReadingMotorConfigDataNowValue", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_ReadingMotorConfigDataSource {
            get {
                return ResourceManager.GetString("Motor_Comm_ReadingMotorConfigDataSource", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_ReadMotorConfigDataError {
            get {
                return ResourceManager.GetString("Motor_Comm_ReadMotorConfigDataError", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_ReadMotorConfigDataVerifySuccess {
            get {
                return ResourceManager.GetString("Motor_Comm_ReadMotorConfigDataVerifySuccess", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_ResetException {
            get {
                return ResourceManager.GetString("Motor_Comm_ResetException", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_SentReset {
            get {
                return ResourceManager.GetString("Motor_Comm_SentReset", resourceCulture);
            }
        }
        
        internal static string Motor_Comm_VerifyMotorConfigDataError {
            get {
                return ResourceManager.GetString("Motor_Comm_VerifyMotorConfigDataError", resourceCulture);
            }
        }
        
        internal static string Motor_ConfirmParamException {
            get {
                return ResourceManager.GetString("Motor_ConfirmParamException", resourceCulture);
            }
        }
        
        internal static string Motor_ConfirmParamPoleCalibrationSuccess {
            get {
                return ResourceManager.GetString("Motor_ConfirmParamPoleCalibrationSuccess", resourceCulture);
            }
        }
        
        internal static string Motor_CurrentIntegral {
            get {
                return ResourceManager.GetString("Motor_CurrentIntegral", resourceCulture);
            }
        }
        
        internal static string Motor_CurrentLoopSuccess {
            get {
                return ResourceManager.GetString("Motor_CurrentLoopSuccess", resourceCulture);
            }
        }
        
        internal static string Motor_CurrentLoopTune {
            get {
                return ResourceManager.GetString("Motor_CurrentLoopTune", resourceCulture);
            }
        }
        
        internal static string Motor_CurrentProportional {
            get {
                return ResourceManager.GetString("Motor_CurrentProportional", resourceCulture);
            }
        }
        
        internal static string Motor_CurrentPulseOutputDuration {
            get {
                return ResourceManager.GetString("Motor_CurrentPulseOutputDuration", resourceCulture);
            }
        }
        
        internal static string Motor_CurrentPulseOutputModel {
            get {
                return ResourceManager.GetString("Motor_CurrentPulseOutputModel", resourceCulture);
            }
        }
        
        internal static string Motor_CurrentState {
            get {
                return ResourceManager.GetString("Motor_CurrentState", resourceCulture);
            }
        }
        
        internal static string Motor_DirectionIdentification {
            get {
                return ResourceManager.GetString("Motor_DirectionIdentification", resourceCulture);
            }
        }
        
        internal static string Motor_DrvAlarmUnableRun {
            get {
                return ResourceManager.GetString("Motor_DrvAlarmUnableRun", resourceCulture);
            }
        }
        
        internal static string Motor_DrvDebugUnableRun {
            get {
                return ResourceManager.GetString("Motor_DrvDebugUnableRun", resourceCulture);
            }
        }
        
        internal static string Motor_DrvEnUnableWriteError {
            get {
                return ResourceManager.GetString("Motor_DrvEnUnableWriteError", resourceCulture);
            }
        }
        
        internal static string Motor_EMF {
            get {
                return ResourceManager.GetString("Motor_EMF", resourceCulture);
            }
        }
        
        internal static string Motor_EnableDirectionIdentification {
            get {
                return ResourceManager.GetString("Motor_EnableDirectionIdentification", resourceCulture);
            }
        }
        
        internal static string Motor_EnableHallSelfLearn {
            get {
                return ResourceManager.GetString("Motor_EnableHallSelfLearn", resourceCulture);
            }
        }
        
        internal static string Motor_EncoderParam {
            get {
                return ResourceManager.GetString("Motor_EncoderParam", resourceCulture);
            }
        }
        
        internal static string Motor_EncoderResolution {
            get {
                return ResourceManager.GetString("Motor_EncoderResolution", resourceCulture);
            }
        }
        
        internal static string Motor_EncoderTerminalNote {
            get {
                return ResourceManager.GetString("Motor_EncoderTerminalNote", resourceCulture);
            }
        }
        
        internal static string Motor_EncoderTurns {
            get {
                return ResourceManager.GetString("Motor_EncoderTurns", resourceCulture);
            }
        }
        
        internal static string Motor_EncoderType {
            get {
                return ResourceManager.GetString("Motor_EncoderType", resourceCulture);
            }
        }
        
        internal static string Motor_ExcitationFrequency {
            get {
                return ResourceManager.GetString("Motor_ExcitationFrequency", resourceCulture);
            }
        }
        
        internal static string Motor_ExporMotorDataDefined {
            get {
                return ResourceManager.GetString("Motor_ExporMotorDataDefined", resourceCulture);
            }
        }
        
        internal static string Motor_ExportParam {
            get {
                return ResourceManager.GetString("Motor_ExportParam", resourceCulture);
            }
        }
        
        internal static string Motor_GainParam {
            get {
                return ResourceManager.GetString("Motor_GainParam", resourceCulture);
            }
        }
        
        internal static string Motor_GrayCode {
            get {
                return ResourceManager.GetString("Motor_GrayCode", resourceCulture);
            }
        }
        
        internal static string Motor_HALLState {
            get {
                return ResourceManager.GetString("Motor_HALLState", resourceCulture);
            }
        }
        
        internal static string Motor_HALLState_Round {
            get {
                return ResourceManager.GetString("Motor_HALLState_Round", resourceCulture);
            }
        }
        
        internal static string Motor_Idle {
            get {
                return ResourceManager.GetString("Motor_Idle", resourceCulture);
            }
        }
        
        internal static string Motor_ImportFromFile {
            get {
                return ResourceManager.GetString("Motor_ImportFromFile", resourceCulture);
            }
        }
        
        internal static string Motor_ImportParam {
            get {
                return ResourceManager.GetString("Motor_ImportParam", resourceCulture);
            }
        }
        
        internal static string Motor_InputGainParam {
            get {
                return ResourceManager.GetString("Motor_InputGainParam", resourceCulture);
            }
        }
        
        internal static string Motor_JumpToThridRing {
            get {
                return ResourceManager.GetString("Motor_JumpToThridRing", resourceCulture);
            }
        }
        
        internal static string Motor_kpkiTips {
            get {
                return ResourceManager.GetString("Motor_kpkiTips", resourceCulture);
            }
        }
        
        internal static string Motor_LinearM {
            get {
                return ResourceManager.GetString("Motor_LinearM", resourceCulture);
            }
        }
        
        internal static string Motor_MagneticPoleOffset {
            get {
                return ResourceManager.GetString("Motor_MagneticPoleOffset", resourceCulture);
            }
        }
        
        internal static string Motor_MakeSureMotorTurningForward {
            get {
                return ResourceManager.GetString("Motor_MakeSureMotorTurningForward", resourceCulture);
            }
        }
        
        internal static string Motor_MaximumSpeed {
            get {
                return ResourceManager.GetString("Motor_MaximumSpeed", resourceCulture);
            }
        }
        
        internal static string Motor_MeetsDemandOtherwiseReturn {
            get {
                return ResourceManager.GetString("Motor_MeetsDemandOtherwiseReturn", resourceCulture);
            }
        }
        
        internal static string Motor_MessageContentIfForward {
            get {
                return ResourceManager.GetString("Motor_MessageContentIfForward", resourceCulture);
            }
        }
        
        internal static string Motor_MessageContentObserveDirection {
            get {
                return ResourceManager.GetString("Motor_MessageContentObserveDirection", resourceCulture);
            }
        }
        
        internal static string Motor_MessageTitleDirection {
            get {
                return ResourceManager.GetString("Motor_MessageTitleDirection", resourceCulture);
            }
        }
        
        internal static string Motor_MonitorParam {
            get {
                return ResourceManager.GetString("Motor_MonitorParam", resourceCulture);
            }
        }
        
        internal static string Motor_MonitorParamFailed {
            get {
                return ResourceManager.GetString("Motor_MonitorParamFailed", resourceCulture);
            }
        }
        
        internal static string Motor_MonitorParamStop {
            get {
                return ResourceManager.GetString("Motor_MonitorParamStop", resourceCulture);
            }
        }
        
        internal static string Motor_MonitorStart {
            get {
                return ResourceManager.GetString("Motor_MonitorStart", resourceCulture);
            }
        }
        
        internal static string Motor_MonitorStop {
            get {
                return ResourceManager.GetString("Motor_MonitorStop", resourceCulture);
            }
        }
        
        internal static string Motor_MotorFile {
            get {
                return ResourceManager.GetString("Motor_MotorFile", resourceCulture);
            }
        }
        
        internal static string Motor_MotorParam {
            get {
                return ResourceManager.GetString("Motor_MotorParam", resourceCulture);
            }
        }
        
        internal static string Motor_MotorType {
            get {
                return ResourceManager.GetString("Motor_MotorType", resourceCulture);
            }
        }
        
        internal static string Motor_MotorWizard {
            get {
                return ResourceManager.GetString("Motor_MotorWizard", resourceCulture);
            }
        }
        
        internal static string Motor_MouseZoom {
            get {
                return ResourceManager.GetString("Motor_MouseZoom", resourceCulture);
            }
        }
        
        internal static string Motor_MultiturnDigits {
            get {
                return ResourceManager.GetString("Motor_MultiturnDigits", resourceCulture);
            }
        }
        
        internal static string Motor_MultTurnWatch {
            get {
                return ResourceManager.GetString("Motor_MultTurnWatch", resourceCulture);
            }
        }
        
        internal static string Motor_NextStep {
            get {
                return ResourceManager.GetString("Motor_NextStep", resourceCulture);
            }
        }
        
        internal static string Motor_NextStepAndWriteParam {
            get {
                return ResourceManager.GetString("Motor_NextStepAndWriteParam", resourceCulture);
            }
        }
        
        internal static string Motor_NoteCoilInductance {
            get {
                return ResourceManager.GetString("Motor_NoteCoilInductance", resourceCulture);
            }
        }
        
        internal static string Motor_NoteCoilResistance {
            get {
                return ResourceManager.GetString("Motor_NoteCoilResistance", resourceCulture);
            }
        }
        
        internal static string Motor_NoteEMF {
            get {
                return ResourceManager.GetString("Motor_NoteEMF", resourceCulture);
            }
        }
        
        internal static string Motor_NoteEncoderResolution {
            get {
                return ResourceManager.GetString("Motor_NoteEncoderResolution", resourceCulture);
            }
        }
        
        internal static string Motor_NoteHAllSelfLearn {
            get {
                return ResourceManager.GetString("Motor_NoteHAllSelfLearn", resourceCulture);
            }
        }
        
        internal static string Motor_NotePeakCurrent {
            get {
                return ResourceManager.GetString("Motor_NotePeakCurrent", resourceCulture);
            }
        }
        
        internal static string Motor_NotePeakSpeed {
            get {
                return ResourceManager.GetString("Motor_NotePeakSpeed", resourceCulture);
            }
        }
        
        internal static string Motor_NotePolePair {
            get {
                return ResourceManager.GetString("Motor_NotePolePair", resourceCulture);
            }
        }
        
        internal static string Motor_NoteRatedCurrent {
            get {
                return ResourceManager.GetString("Motor_NoteRatedCurrent", resourceCulture);
            }
        }
        
        internal static string Motor_NoteRatedSpeed {
            get {
                return ResourceManager.GetString("Motor_NoteRatedSpeed", resourceCulture);
            }
        }
        
        internal static string Motor_NoteRotorInertia {
            get {
                return ResourceManager.GetString("Motor_NoteRotorInertia", resourceCulture);
            }
        }
        
        internal static string Motor_NoteSingleTurnBit {
            get {
                return ResourceManager.GetString("Motor_NoteSingleTurnBit", resourceCulture);
            }
        }
        
        internal static string Motor_NoteTorqueConstant {
            get {
                return ResourceManager.GetString("Motor_NoteTorqueConstant", resourceCulture);
            }
        }
        
        internal static string Motor_NoteTurnsBit {
            get {
                return ResourceManager.GetString("Motor_NoteTurnsBit", resourceCulture);
            }
        }
        
        internal static string Motor_ObserveWave {
            get {
                return ResourceManager.GetString("Motor_ObserveWave", resourceCulture);
            }
        }
        
        internal static string Motor_OneClickCalibration {
            get {
                return ResourceManager.GetString("Motor_OneClickCalibration", resourceCulture);
            }
        }
        
        internal static string Motor_OpenOscilloscope {
            get {
                return ResourceManager.GetString("Motor_OpenOscilloscope", resourceCulture);
            }
        }
        
        internal static string Motor_OperationTip {
            get {
                return ResourceManager.GetString("Motor_OperationTip", resourceCulture);
            }
        }
        
        internal static string Motor_OptionalArgumentCollapse {
            get {
                return ResourceManager.GetString("Motor_OptionalArgumentCollapse", resourceCulture);
            }
        }
        
        internal static string Motor_OptionalArgumentExpand {
            get {
                return ResourceManager.GetString("Motor_OptionalArgumentExpand", resourceCulture);
            }
        }
        
        internal static string Motor_OutputTorque {
            get {
                return ResourceManager.GetString("Motor_OutputTorque", resourceCulture);
            }
        }
        
        internal static string Motor_PeakCurrent {
            get {
                return ResourceManager.GetString("Motor_PeakCurrent", resourceCulture);
            }
        }
        
        internal static string Motor_Percentage {
            get {
                return ResourceManager.GetString("Motor_Percentage", resourceCulture);
            }
        }
        
        internal static string Motor_PMSM {
            get {
                return ResourceManager.GetString("Motor_PMSM", resourceCulture);
            }
        }
        
        internal static string Motor_Pn029_0 {
            get {
                return ResourceManager.GetString("Motor_Pn029_0", resourceCulture);
            }
        }
        
        internal static string Motor_Pn029_1 {
            get {
                return ResourceManager.GetString("Motor_Pn029_1", resourceCulture);
            }
        }
        
        internal static string Motor_PoleCalibration_Finish {
            get {
                return ResourceManager.GetString("Motor_PoleCalibration_Finish", resourceCulture);
            }
        }
        
        internal static string Motor_PoleCalibration_Initial {
            get {
                return ResourceManager.GetString("Motor_PoleCalibration_Initial", resourceCulture);
            }
        }
        
        internal static string Motor_PoleCalibration_Negative {
            get {
                return ResourceManager.GetString("Motor_PoleCalibration_Negative", resourceCulture);
            }
        }
        
        internal static string Motor_PoleCalibration_NegativeZp {
            get {
                return ResourceManager.GetString("Motor_PoleCalibration_NegativeZp", resourceCulture);
            }
        }
        
        internal static string Motor_PoleCalibration_Positive {
            get {
                return ResourceManager.GetString("Motor_PoleCalibration_Positive", resourceCulture);
            }
        }
        
        internal static string Motor_PoleCalibration_PositiveZp {
            get {
                return ResourceManager.GetString("Motor_PoleCalibration_PositiveZp", resourceCulture);
            }
        }
        
        internal static string Motor_PoleCalibrationCancel {
            get {
                return ResourceManager.GetString("Motor_PoleCalibrationCancel", resourceCulture);
            }
        }
        
        internal static string Motor_PoleCalibrationFailed {
            get {
                return ResourceManager.GetString("Motor_PoleCalibrationFailed", resourceCulture);
            }
        }
        
        internal static string Motor_PolePairs {
            get {
                return ResourceManager.GetString("Motor_PolePairs", resourceCulture);
            }
        }
        
        internal static string Motor_PolePairs_Formula {
            get {
                return ResourceManager.GetString("Motor_PolePairs_Formula", resourceCulture);
            }
        }
        
        internal static string Motor_PolePairs_Judge {
            get {
                return ResourceManager.GetString("Motor_PolePairs_Judge", resourceCulture);
            }
        }
        
        internal static string Motor_PrevStep {
            get {
                return ResourceManager.GetString("Motor_PrevStep", resourceCulture);
            }
        }
        
        internal static string Motor_RatedCurrent {
            get {
                return ResourceManager.GetString("Motor_RatedCurrent", resourceCulture);
            }
        }
        
        internal static string Motor_RatedSpeed {
            get {
                return ResourceManager.GetString("Motor_RatedSpeed", resourceCulture);
            }
        }
        
        internal static string Motor_ReadingConfirmParam {
            get {
                return ResourceManager.GetString("Motor_ReadingConfirmParam", resourceCulture);
            }
        }
        
        internal static string Motor_ReadingEncoderOffset {
            get {
                return ResourceManager.GetString("Motor_ReadingEncoderOffset", resourceCulture);
            }
        }
        
        internal static string Motor_ReadingEncoderOffsetFailed {
            get {
                return ResourceManager.GetString("Motor_ReadingEncoderOffsetFailed", resourceCulture);
            }
        }
        
        internal static string Motor_ReadParam {
            get {
                return ResourceManager.GetString("Motor_ReadParam", resourceCulture);
            }
        }
        
        internal static string Motor_Reset {
            get {
                return ResourceManager.GetString("Motor_Reset", resourceCulture);
            }
        }
        
        internal static string Motor_ResetSuccess {
            get {
                return ResourceManager.GetString("Motor_ResetSuccess", resourceCulture);
            }
        }
        
        internal static string Motor_Resolution {
            get {
                return ResourceManager.GetString("Motor_Resolution", resourceCulture);
            }
        }
        
        internal static string Motor_RotorInertia {
            get {
                return ResourceManager.GetString("Motor_RotorInertia", resourceCulture);
            }
        }
        
        internal static string Motor_Run {
            get {
                return ResourceManager.GetString("Motor_Run", resourceCulture);
            }
        }
        
        internal static string Motor_RunningDirectionIdentification {
            get {
                return ResourceManager.GetString("Motor_RunningDirectionIdentification", resourceCulture);
            }
        }
        
        internal static string Motor_SaveSuccess {
            get {
                return ResourceManager.GetString("Motor_SaveSuccess", resourceCulture);
            }
        }
        
        internal static string Motor_SaveToMotorLib {
            get {
                return ResourceManager.GetString("Motor_SaveToMotorLib", resourceCulture);
            }
        }
        
        internal static string Motor_SavingParameterToMotorLib {
            get {
                return ResourceManager.GetString("Motor_SavingParameterToMotorLib", resourceCulture);
            }
        }
        
        internal static string Motor_SetOscParamAndRun {
            get {
                return ResourceManager.GetString("Motor_SetOscParamAndRun", resourceCulture);
            }
        }
        
        internal static string Motor_SetTestParam {
            get {
                return ResourceManager.GetString("Motor_SetTestParam", resourceCulture);
            }
        }
        
        internal static string Motor_Shaft {
            get {
                return ResourceManager.GetString("Motor_Shaft", resourceCulture);
            }
        }
        
        internal static string Motor_ShowMagneticPoleOffset {
            get {
                return ResourceManager.GetString("Motor_ShowMagneticPoleOffset", resourceCulture);
            }
        }
        
        internal static string Motor_SingleTurnAbsPosition {
            get {
                return ResourceManager.GetString("Motor_SingleTurnAbsPosition", resourceCulture);
            }
        }
        
        internal static string Motor_SingleTurnBit {
            get {
                return ResourceManager.GetString("Motor_SingleTurnBit", resourceCulture);
            }
        }
        
        internal static string Motor_StartingPole {
            get {
                return ResourceManager.GetString("Motor_StartingPole", resourceCulture);
            }
        }
        
        internal static string Motor_StateCalibrationComplete {
            get {
                return ResourceManager.GetString("Motor_StateCalibrationComplete", resourceCulture);
            }
        }
        
        internal static string Motor_StateFindZpNegative {
            get {
                return ResourceManager.GetString("Motor_StateFindZpNegative", resourceCulture);
            }
        }
        
        internal static string Motor_StateFindZpPositive {
            get {
                return ResourceManager.GetString("Motor_StateFindZpPositive", resourceCulture);
            }
        }
        
        internal static string Motor_StateInitialize {
            get {
                return ResourceManager.GetString("Motor_StateInitialize", resourceCulture);
            }
        }
        
        internal static string Motor_StateRunNegative {
            get {
                return ResourceManager.GetString("Motor_StateRunNegative", resourceCulture);
            }
        }
        
        internal static string Motor_StateRunPositive {
            get {
                return ResourceManager.GetString("Motor_StateRunPositive", resourceCulture);
            }
        }
        
        internal static string Motor_StepFour {
            get {
                return ResourceManager.GetString("Motor_StepFour", resourceCulture);
            }
        }
        
        internal static string Motor_StepOne {
            get {
                return ResourceManager.GetString("Motor_StepOne", resourceCulture);
            }
        }
        
        internal static string Motor_StepThree {
            get {
                return ResourceManager.GetString("Motor_StepThree", resourceCulture);
            }
        }
        
        internal static string Motor_StepTwo {
            get {
                return ResourceManager.GetString("Motor_StepTwo", resourceCulture);
            }
        }
        
        internal static string Motor_StopCalibration {
            get {
                return ResourceManager.GetString("Motor_StopCalibration", resourceCulture);
            }
        }
        
        internal static string Motor_TestParam {
            get {
                return ResourceManager.GetString("Motor_TestParam", resourceCulture);
            }
        }
        
        internal static string Motor_TorqueConstant {
            get {
                return ResourceManager.GetString("Motor_TorqueConstant", resourceCulture);
            }
        }
        
        internal static string Motor_Unit_bit {
            get {
                return ResourceManager.GetString("Motor_Unit_bit", resourceCulture);
            }
        }
        
        internal static string Motor_Unit_PLS {
            get {
                return ResourceManager.GetString("Motor_Unit_PLS", resourceCulture);
            }
        }
        
        internal static string Motor_Unitμs {
            get {
                return ResourceManager.GetString("Motor_Unitμs", resourceCulture);
            }
        }
        
        internal static string Motor_VCM {
            get {
                return ResourceManager.GetString("Motor_VCM", resourceCulture);
            }
        }
        
        internal static string Motor_VectorIntensity {
            get {
                return ResourceManager.GetString("Motor_VectorIntensity", resourceCulture);
            }
        }
        
        internal static string Motor_VectorIntensityTip1 {
            get {
                return ResourceManager.GetString("Motor_VectorIntensityTip1", resourceCulture);
            }
        }
        
        internal static string Motor_VectorIntensityTip2 {
            get {
                return ResourceManager.GetString("Motor_VectorIntensityTip2", resourceCulture);
            }
        }
        
        internal static string Motor_WaitSample {
            get {
                return ResourceManager.GetString("Motor_WaitSample", resourceCulture);
            }
        }
        
        internal static string Motor_WillReset {
            get {
                return ResourceManager.GetString("Motor_WillReset", resourceCulture);
            }
        }
        
        internal static string Motor_WriteHiddenParamSuccess {
            get {
                return ResourceManager.GetString("Motor_WriteHiddenParamSuccess", resourceCulture);
            }
        }
        
        internal static string Motor_WriteParam {
            get {
                return ResourceManager.GetString("Motor_WriteParam", resourceCulture);
            }
        }
        
        internal static string Motor_WritingHiddenParam {
            get {
                return ResourceManager.GetString("Motor_WritingHiddenParam", resourceCulture);
            }
        }
        
        internal static string Motor_WritingRefreshParam {
            get {
                return ResourceManager.GetString("Motor_WritingRefreshParam", resourceCulture);
            }
        }
        
        internal static string OD_Add {
            get {
                return ResourceManager.GetString("OD_Add", resourceCulture);
            }
        }
        
        internal static string OD_AddItem {
            get {
                return ResourceManager.GetString("OD_AddItem", resourceCulture);
            }
        }
        
        internal static string OD_AddSelected {
            get {
                return ResourceManager.GetString("OD_AddSelected", resourceCulture);
            }
        }
        
        internal static string OD_AlreadyAdd {
            get {
                return ResourceManager.GetString("OD_AlreadyAdd", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_ControlWord {
            get {
                return ResourceManager.GetString("OD_CiA402_ControlWord", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_DigitalInputs {
            get {
                return ResourceManager.GetString("OD_CiA402_DigitalInputs", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_DigitalOutputBitmask {
            get {
                return ResourceManager.GetString("OD_CiA402_DigitalOutputBitmask", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_DigitalOutputMaxSubIndex {
            get {
                return ResourceManager.GetString("OD_CiA402_DigitalOutputMaxSubIndex", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_DIOC {
            get {
                return ResourceManager.GetString("OD_CiA402_DIOC", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_DisableOperationOptionCode {
            get {
                return ResourceManager.GetString("OD_CiA402_DisableOperationOptionCode", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_DisplacementOfInterpolation {
            get {
                return ResourceManager.GetString("OD_CiA402_DisplacementOfInterpolation", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_ErrorCode {
            get {
                return ResourceManager.GetString("OD_CiA402_ErrorCode", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_FaultReactionOptionCode {
            get {
                return ResourceManager.GetString("OD_CiA402_FaultReactionOptionCode", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_FollowingErrorTimeOut {
            get {
                return ResourceManager.GetString("OD_CiA402_FollowingErrorTimeOut", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_FollowingErrorWindow {
            get {
                return ResourceManager.GetString("OD_CiA402_FollowingErrorWindow", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_ForwardTorqueLimitation {
            get {
                return ResourceManager.GetString("OD_CiA402_ForwardTorqueLimitation", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_GearDenom {
            get {
                return ResourceManager.GetString("OD_CiA402_GearDenom", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_GearMolecule {
            get {
                return ResourceManager.GetString("OD_CiA402_GearMolecule", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_GearRatioMaxIndex {
            get {
                return ResourceManager.GetString("OD_CiA402_GearRatioMaxIndex", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_HomeOffset {
            get {
                return ResourceManager.GetString("OD_CiA402_HomeOffset", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_HomingAcceleration {
            get {
                return ResourceManager.GetString("OD_CiA402_HomingAcceleration", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_HomingHighSpeed {
            get {
                return ResourceManager.GetString("OD_CiA402_HomingHighSpeed", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_HomingLowSpeed {
            get {
                return ResourceManager.GetString("OD_CiA402_HomingLowSpeed", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_HomingMethod {
            get {
                return ResourceManager.GetString("OD_CiA402_HomingMethod", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_HomingSpeedsMaxSubIndex {
            get {
                return ResourceManager.GetString("OD_CiA402_HomingSpeedsMaxSubIndex", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_InterpolateTheCycleTimeConstant {
            get {
                return ResourceManager.GetString("OD_CiA402_InterpolateTheCycleTimeConstant", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_InterpolationCycleTimeUnit {
            get {
                return ResourceManager.GetString("OD_CiA402_InterpolationCycleTimeUnit", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_InterpolationDataRecordMaxSubIndex {
            get {
                return ResourceManager.GetString("OD_CiA402_InterpolationDataRecordMaxSubIndex", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_InterpolationTimePeriodMaxSubIndex {
            get {
                return ResourceManager.GetString("OD_CiA402_InterpolationTimePeriodMaxSubIndex", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_MaxAcceleration {
            get {
                return ResourceManager.GetString("OD_CiA402_MaxAcceleration", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_MaxDeceleration {
            get {
                return ResourceManager.GetString("OD_CiA402_MaxDeceleration", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_MaxMotorSpeed {
            get {
                return ResourceManager.GetString("OD_CiA402_MaxMotorSpeed", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_MaxProfileVelocity {
            get {
                return ResourceManager.GetString("OD_CiA402_MaxProfileVelocity", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_MaxSoftwarePositionLimit {
            get {
                return ResourceManager.GetString("OD_CiA402_MaxSoftwarePositionLimit", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_MaxTorque {
            get {
                return ResourceManager.GetString("OD_CiA402_MaxTorque", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_MinSoftwarePositionLimit {
            get {
                return ResourceManager.GetString("OD_CiA402_MinSoftwarePositionLimit", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_ModesOfOperation {
            get {
                return ResourceManager.GetString("OD_CiA402_ModesOfOperation", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_ModesOfOperationDisplay {
            get {
                return ResourceManager.GetString("OD_CiA402_ModesOfOperationDisplay", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_MotionProfileType {
            get {
                return ResourceManager.GetString("OD_CiA402_MotionProfileType", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_Polarity {
            get {
                return ResourceManager.GetString("OD_CiA402_Polarity", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_PositionActualValue {
            get {
                return ResourceManager.GetString("OD_CiA402_PositionActualValue", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_PositionOffset {
            get {
                return ResourceManager.GetString("OD_CiA402_PositionOffset", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_PositionWindow {
            get {
                return ResourceManager.GetString("OD_CiA402_PositionWindow", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_PositionWindowTime {
            get {
                return ResourceManager.GetString("OD_CiA402_PositionWindowTime", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_ProfileAcceleration {
            get {
                return ResourceManager.GetString("OD_CiA402_ProfileAcceleration", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_ProfileDeceleration {
            get {
                return ResourceManager.GetString("OD_CiA402_ProfileDeceleration", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_ProfileVelocity {
            get {
                return ResourceManager.GetString("OD_CiA402_ProfileVelocity", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_QuickStopDeceleration {
            get {
                return ResourceManager.GetString("OD_CiA402_QuickStopDeceleration", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_QuickStopOptionCode {
            get {
                return ResourceManager.GetString("OD_CiA402_QuickStopOptionCode", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_ReverseTorqueLimitation {
            get {
                return ResourceManager.GetString("OD_CiA402_ReverseTorqueLimitation", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_SoftwarePositionLimit {
            get {
                return ResourceManager.GetString("OD_CiA402_SoftwarePositionLimit", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_StatusWord {
            get {
                return ResourceManager.GetString("OD_CiA402_StatusWord", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_SupportedDriveModes {
            get {
                return ResourceManager.GetString("OD_CiA402_SupportedDriveModes", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TargetPosition {
            get {
                return ResourceManager.GetString("OD_CiA402_TargetPosition", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TargetTorque {
            get {
                return ResourceManager.GetString("OD_CiA402_TargetTorque", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TargetVelocity {
            get {
                return ResourceManager.GetString("OD_CiA402_TargetVelocity", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TorqueActualValue {
            get {
                return ResourceManager.GetString("OD_CiA402_TorqueActualValue", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TorqueOffset {
            get {
                return ResourceManager.GetString("OD_CiA402_TorqueOffset", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TorqueSlope {
            get {
                return ResourceManager.GetString("OD_CiA402_TorqueSlope", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TouchProbeFunction {
            get {
                return ResourceManager.GetString("OD_CiA402_TouchProbeFunction", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TouchProbePos1NegValue {
            get {
                return ResourceManager.GetString("OD_CiA402_TouchProbePos1NegValue", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TouchProbePos1PosValue {
            get {
                return ResourceManager.GetString("OD_CiA402_TouchProbePos1PosValue", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TouchProbePos2NegValue {
            get {
                return ResourceManager.GetString("OD_CiA402_TouchProbePos2NegValue", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TouchProbePos2PosValue {
            get {
                return ResourceManager.GetString("OD_CiA402_TouchProbePos2PosValue", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_TouchProbeStatus {
            get {
                return ResourceManager.GetString("OD_CiA402_TouchProbeStatus", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_VelocityActualValue {
            get {
                return ResourceManager.GetString("OD_CiA402_VelocityActualValue", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_VelocityOffset {
            get {
                return ResourceManager.GetString("OD_CiA402_VelocityOffset", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_VelocityThreshold {
            get {
                return ResourceManager.GetString("OD_CiA402_VelocityThreshold", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_VelocityThresholdTime {
            get {
                return ResourceManager.GetString("OD_CiA402_VelocityThresholdTime", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_VelocityWindow {
            get {
                return ResourceManager.GetString("OD_CiA402_VelocityWindow", resourceCulture);
            }
        }
        
        internal static string OD_CiA402_VelocityWindowTime {
            get {
                return ResourceManager.GetString("OD_CiA402_VelocityWindowTime", resourceCulture);
            }
        }
        
        internal static string OD_Common_AllocatingObjectIndexes {
            get {
                return ResourceManager.GetString("OD_Common_AllocatingObjectIndexes", resourceCulture);
            }
        }
        
        internal static string OD_Common_communicationErrorsNMTCase {
            get {
                return ResourceManager.GetString("OD_Common_communicationErrorsNMTCase", resourceCulture);
            }
        }
        
        internal static string OD_Common_CommuniParameters {
            get {
                return ResourceManager.GetString("OD_Common_CommuniParameters", resourceCulture);
            }
        }
        
        internal static string OD_Common_DeviceCode {
            get {
                return ResourceManager.GetString("OD_Common_DeviceCode", resourceCulture);
            }
        }
        
        internal static string OD_Common_DeviceRevisionNumber {
            get {
                return ResourceManager.GetString("OD_Common_DeviceRevisionNumber", resourceCulture);
            }
        }
        
        internal static string OD_Common_DeviceType {
            get {
                return ResourceManager.GetString("OD_Common_DeviceType", resourceCulture);
            }
        }
        
        internal static string OD_Common_EmergencyMessageCOBID {
            get {
                return ResourceManager.GetString("OD_Common_EmergencyMessageCOBID", resourceCulture);
            }
        }
        
        internal static string OD_Common_EmergencyPacketBanTime {
            get {
                return ResourceManager.GetString("OD_Common_EmergencyPacketBanTime", resourceCulture);
            }
        }
        
        internal static string OD_Common_ErrorField {
            get {
                return ResourceManager.GetString("OD_Common_ErrorField", resourceCulture);
            }
        }
        
        internal static string OD_Common_ErrorRegister {
            get {
                return ResourceManager.GetString("OD_Common_ErrorRegister", resourceCulture);
            }
        }
        
        internal static string OD_Common_EventTimer {
            get {
                return ResourceManager.GetString("OD_Common_EventTimer", resourceCulture);
            }
        }
        
        internal static string OD_Common_ForbiddenTime {
            get {
                return ResourceManager.GetString("OD_Common_ForbiddenTime", resourceCulture);
            }
        }
        
        internal static string OD_Common_HardwareVersion {
            get {
                return ResourceManager.GetString("OD_Common_HardwareVersion", resourceCulture);
            }
        }
        
        internal static string OD_Common_heartbeatAndNodeGuardErrorNMTCase {
            get {
                return ResourceManager.GetString("OD_Common_heartbeatAndNodeGuardErrorNMTCase", resourceCulture);
            }
        }
        
        internal static string OD_Common_HeartbeatConsumptionEvent {
            get {
                return ResourceManager.GetString("OD_Common_HeartbeatConsumptionEvent", resourceCulture);
            }
        }
        
        internal static string OD_Common_HeartbeatProductionTime {
            get {
                return ResourceManager.GetString("OD_Common_HeartbeatProductionTime", resourceCulture);
            }
        }
        
        internal static string OD_Common_ManufacturerEquipmentName {
            get {
                return ResourceManager.GetString("OD_Common_ManufacturerEquipmentName", resourceCulture);
            }
        }
        
        internal static string OD_Common_MapEntry {
            get {
                return ResourceManager.GetString("OD_Common_MapEntry", resourceCulture);
            }
        }
        
        internal static string OD_Common_MappingObject {
            get {
                return ResourceManager.GetString("OD_Common_MappingObject", resourceCulture);
            }
        }
        
        internal static string OD_Common_MappingParameter {
            get {
                return ResourceManager.GetString("OD_Common_MappingParameter", resourceCulture);
            }
        }
        
        internal static string OD_Common_MaxSubindex {
            get {
                return ResourceManager.GetString("OD_Common_MaxSubindex", resourceCulture);
            }
        }
        
        internal static string OD_Common_NodeGuardLifetimeFactor {
            get {
                return ResourceManager.GetString("OD_Common_NodeGuardLifetimeFactor", resourceCulture);
            }
        }
        
        internal static string OD_Common_NodeGuardTime {
            get {
                return ResourceManager.GetString("OD_Common_NodeGuardTime", resourceCulture);
            }
        }
        
        internal static string OD_Common_NumberOfMappingObjects {
            get {
                return ResourceManager.GetString("OD_Common_NumberOfMappingObjects", resourceCulture);
            }
        }
        
        internal static string OD_Common_NumberOfMappings {
            get {
                return ResourceManager.GetString("OD_Common_NumberOfMappings", resourceCulture);
            }
        }
        
        internal static string OD_Common_QuantityAllotted {
            get {
                return ResourceManager.GetString("OD_Common_QuantityAllotted", resourceCulture);
            }
        }
        
        internal static string OD_Common_serialNumber {
            get {
                return ResourceManager.GetString("OD_Common_serialNumber", resourceCulture);
            }
        }
        
        internal static string OD_Common_ServoErrorNMTCase {
            get {
                return ResourceManager.GetString("OD_Common_ServoErrorNMTCase", resourceCulture);
            }
        }
        
        internal static string OD_Common_SoftwareVersion {
            get {
                return ResourceManager.GetString("OD_Common_SoftwareVersion", resourceCulture);
            }
        }
        
        internal static string OD_Common_TransportType {
            get {
                return ResourceManager.GetString("OD_Common_TransportType", resourceCulture);
            }
        }
        
        internal static string OD_Common_VendorID {
            get {
                return ResourceManager.GetString("OD_Common_VendorID", resourceCulture);
            }
        }
        
        internal static string OD_CurrentValue {
            get {
                return ResourceManager.GetString("OD_CurrentValue", resourceCulture);
            }
        }
        
        internal static string OD_DataType {
            get {
                return ResourceManager.GetString("OD_DataType", resourceCulture);
            }
        }
        
        internal static string OD_Decimal {
            get {
                return ResourceManager.GetString("OD_Decimal", resourceCulture);
            }
        }
        
        internal static string OD_DefaultValue {
            get {
                return ResourceManager.GetString("OD_DefaultValue", resourceCulture);
            }
        }
        
        internal static string OD_DeleteItem {
            get {
                return ResourceManager.GetString("OD_DeleteItem", resourceCulture);
            }
        }
        
        internal static string OD_DownItem {
            get {
                return ResourceManager.GetString("OD_DownItem", resourceCulture);
            }
        }
        
        internal static string OD_Hexadecimal {
            get {
                return ResourceManager.GetString("OD_Hexadecimal", resourceCulture);
            }
        }
        
        internal static string OD_Index {
            get {
                return ResourceManager.GetString("OD_Index", resourceCulture);
            }
        }
        
        internal static string OD_IndexFormatInvalid {
            get {
                return ResourceManager.GetString("OD_IndexFormatInvalid", resourceCulture);
            }
        }
        
        internal static string OD_IndexHex {
            get {
                return ResourceManager.GetString("OD_IndexHex", resourceCulture);
            }
        }
        
        internal static string OD_MonitorIsRunning {
            get {
                return ResourceManager.GetString("OD_MonitorIsRunning", resourceCulture);
            }
        }
        
        internal static string OD_MonitorItemBranch {
            get {
                return ResourceManager.GetString("OD_MonitorItemBranch", resourceCulture);
            }
        }
        
        internal static string OD_MonitorListIsExist {
            get {
                return ResourceManager.GetString("OD_MonitorListIsExist", resourceCulture);
            }
        }
        
        internal static string OD_MonitorStopped {
            get {
                return ResourceManager.GetString("OD_MonitorStopped", resourceCulture);
            }
        }
        
        internal static string OD_NotAdd {
            get {
                return ResourceManager.GetString("OD_NotAdd", resourceCulture);
            }
        }
        
        internal static string OD_NotSelectedParam {
            get {
                return ResourceManager.GetString("OD_NotSelectedParam", resourceCulture);
            }
        }
        
        internal static string OD_ODListForm {
            get {
                return ResourceManager.GetString("OD_ODListForm", resourceCulture);
            }
        }
        
        internal static string OD_ODListIsNotExistParam {
            get {
                return ResourceManager.GetString("OD_ODListIsNotExistParam", resourceCulture);
            }
        }
        
        internal static string OD_ParamName {
            get {
                return ResourceManager.GetString("OD_ParamName", resourceCulture);
            }
        }
        
        internal static string OD_PnIdex {
            get {
                return ResourceManager.GetString("OD_PnIdex", resourceCulture);
            }
        }
        
        internal static string OD_RowIdx {
            get {
                return ResourceManager.GetString("OD_RowIdx", resourceCulture);
            }
        }
        
        internal static string OD_ShowForm {
            get {
                return ResourceManager.GetString("OD_ShowForm", resourceCulture);
            }
        }
        
        internal static string OD_StartMonitor {
            get {
                return ResourceManager.GetString("OD_StartMonitor", resourceCulture);
            }
        }
        
        internal static string OD_StopMonitor {
            get {
                return ResourceManager.GetString("OD_StopMonitor", resourceCulture);
            }
        }
        
        internal static string OD_SubIdx {
            get {
                return ResourceManager.GetString("OD_SubIdx", resourceCulture);
            }
        }
        
        internal static string OD_SubIndexHex {
            get {
                return ResourceManager.GetString("OD_SubIndexHex", resourceCulture);
            }
        }
        
        internal static string OD_Tip_Add {
            get {
                return ResourceManager.GetString("OD_Tip_Add", resourceCulture);
            }
        }
        
        internal static string OD_Tip_IndexAdd {
            get {
                return ResourceManager.GetString("OD_Tip_IndexAdd", resourceCulture);
            }
        }
        
        internal static string OD_UpItem {
            get {
                return ResourceManager.GetString("OD_UpItem", resourceCulture);
            }
        }
        
        internal static string Osc_CommonParamGroup {
            get {
                return ResourceManager.GetString("Osc_CommonParamGroup", resourceCulture);
            }
        }
        
        internal static string Osc_CurrentLoopTuneParamGroup {
            get {
                return ResourceManager.GetString("Osc_CurrentLoopTuneParamGroup", resourceCulture);
            }
        }
        
        internal static string Osc_FoldWindows {
            get {
                return ResourceManager.GetString("Osc_FoldWindows", resourceCulture);
            }
        }
        
        internal static string Osc_ParamGroup {
            get {
                return ResourceManager.GetString("Osc_ParamGroup", resourceCulture);
            }
        }
        
        internal static string Osc_PleaseSelectDesiredCombination {
            get {
                return ResourceManager.GetString("Osc_PleaseSelectDesiredCombination", resourceCulture);
            }
        }
        
        internal static string Osc_PositionParamGroup {
            get {
                return ResourceManager.GetString("Osc_PositionParamGroup", resourceCulture);
            }
        }
        
        internal static string Osc_RestoreWindows {
            get {
                return ResourceManager.GetString("Osc_RestoreWindows", resourceCulture);
            }
        }
        
        internal static string Osc_SpeedParamGroup {
            get {
                return ResourceManager.GetString("Osc_SpeedParamGroup", resourceCulture);
            }
        }
        
        internal static string Osc_TorqueParamGroup {
            get {
                return ResourceManager.GetString("Osc_TorqueParamGroup", resourceCulture);
            }
        }
        
        internal static string Osc_UseParamGroup {
            get {
                return ResourceManager.GetString("Osc_UseParamGroup", resourceCulture);
            }
        }
        
        internal static string Osci_0_1Hz {
            get {
                return ResourceManager.GetString("Osci_0.1Hz", resourceCulture);
            }
        }
        
        internal static string Osci_1_20000_0_1Hz {
            get {
                return ResourceManager.GetString("Osci_1_20000_0.1Hz", resourceCulture);
            }
        }
        
        internal static string Osci_1_50000_10μs {
            get {
                return ResourceManager.GetString("Osci_1_50000_10μs", resourceCulture);
            }
        }
        
        internal static string Osci_10μs {
            get {
                return ResourceManager.GetString("Osci_10μs", resourceCulture);
            }
        }
        
        internal static string Osci_125μs {
            get {
                return ResourceManager.GetString("Osci_125μs", resourceCulture);
            }
        }
        
        internal static string Osci_Abs1 {
            get {
                return ResourceManager.GetString("Osci_Abs1", resourceCulture);
            }
        }
        
        internal static string Osci_Abs2 {
            get {
                return ResourceManager.GetString("Osci_Abs2", resourceCulture);
            }
        }
        
        internal static string Osci_AccDecTime {
            get {
                return ResourceManager.GetString("Osci_AccDecTime", resourceCulture);
            }
        }
        
        internal static string Osci_ActivePosition {
            get {
                return ResourceManager.GetString("Osci_ActivePosition", resourceCulture);
            }
        }
        
        internal static string Osci_AutoControlScope {
            get {
                return ResourceManager.GetString("Osci_AutoControlScope", resourceCulture);
            }
        }
        
        internal static string Osci_AutoWriteGain {
            get {
                return ResourceManager.GetString("Osci_AutoWriteGain", resourceCulture);
            }
        }
        
        internal static string Osci_CurrentKi {
            get {
                return ResourceManager.GetString("Osci_CurrentKi", resourceCulture);
            }
        }
        
        internal static string Osci_CurrentKp {
            get {
                return ResourceManager.GetString("Osci_CurrentKp", resourceCulture);
            }
        }
        
        internal static string Osci_DebugStopWaitRun {
            get {
                return ResourceManager.GetString("Osci_DebugStopWaitRun", resourceCulture);
            }
        }
        
        internal static string Osci_DrvAlarm {
            get {
                return ResourceManager.GetString("Osci_DrvAlarm", resourceCulture);
            }
        }
        
        internal static string Osci_DrvDisconn {
            get {
                return ResourceManager.GetString("Osci_DrvDisconn", resourceCulture);
            }
        }
        
        internal static string Osci_DrvOnNotDebug {
            get {
                return ResourceManager.GetString("Osci_DrvOnNotDebug", resourceCulture);
            }
        }
        
        internal static string Osci_DrvOnOtherModelUnableJogDebug {
            get {
                return ResourceManager.GetString("Osci_DrvOnOtherModelUnableJogDebug", resourceCulture);
            }
        }
        
        internal static string Osci_DrvOnOtherModelUnableJogDebugStop {
            get {
                return ResourceManager.GetString("Osci_DrvOnOtherModelUnableJogDebugStop", resourceCulture);
            }
        }
        
        internal static string Osci_DrvOnOtherModelUnablePositionDebug {
            get {
                return ResourceManager.GetString("Osci_DrvOnOtherModelUnablePositionDebug", resourceCulture);
            }
        }
        
        internal static string Osci_DrvOnOtherModelUnableSpeedDebug {
            get {
                return ResourceManager.GetString("Osci_DrvOnOtherModelUnableSpeedDebug", resourceCulture);
            }
        }
        
        internal static string Osci_DrvOnOtherModelUnableTorqueDebug {
            get {
                return ResourceManager.GetString("Osci_DrvOnOtherModelUnableTorqueDebug", resourceCulture);
            }
        }
        
        internal static string Osci_FailToGetStateCmd {
            get {
                return ResourceManager.GetString("Osci_FailToGetStateCmd", resourceCulture);
            }
        }
        
        internal static string Osci_FailToReadAbsPosition {
            get {
                return ResourceManager.GetString("Osci_FailToReadAbsPosition", resourceCulture);
            }
        }
        
        internal static string Osci_FailToWriteRunCommand {
            get {
                return ResourceManager.GetString("Osci_FailToWriteRunCommand", resourceCulture);
            }
        }
        
        internal static string Osci_FailToWriteStopCmd {
            get {
                return ResourceManager.GetString("Osci_FailToWriteStopCmd", resourceCulture);
            }
        }
        
        internal static string Osci_FrowardJogRun {
            get {
                return ResourceManager.GetString("Osci_FrowardJogRun", resourceCulture);
            }
        }
        
        internal static string Osci_GainParamFailed {
            get {
                return ResourceManager.GetString("Osci_GainParamFailed", resourceCulture);
            }
        }
        
        internal static string Osci_GainSetting {
            get {
                return ResourceManager.GetString("Osci_GainSetting", resourceCulture);
            }
        }
        
        internal static string Osci_Hundred__ {
            get {
                return ResourceManager.GetString("Osci_Hundred_%", resourceCulture);
            }
        }
        
        internal static string Osci_InitialDirection {
            get {
                return ResourceManager.GetString("Osci_InitialDirection", resourceCulture);
            }
        }
        
        internal static string Osci_Int32 {
            get {
                return ResourceManager.GetString("Osci_Int32", resourceCulture);
            }
        }
        
        internal static string Osci_IntegTimeConst1 {
            get {
                return ResourceManager.GetString("Osci_IntegTimeConst1", resourceCulture);
            }
        }
        
        internal static string Osci_JogAccDecTime {
            get {
                return ResourceManager.GetString("Osci_JogAccDecTime", resourceCulture);
            }
        }
        
        internal static string Osci_JogDebug {
            get {
                return ResourceManager.GetString("Osci_JogDebug", resourceCulture);
            }
        }
        
        internal static string Osci_JogForward {
            get {
                return ResourceManager.GetString("Osci_JogForward", resourceCulture);
            }
        }
        
        internal static string Osci_JogOpera {
            get {
                return ResourceManager.GetString("Osci_JogOpera", resourceCulture);
            }
        }
        
        internal static string Osci_JogParam {
            get {
                return ResourceManager.GetString("Osci_JogParam", resourceCulture);
            }
        }
        
        internal static string Osci_JogReverse {
            get {
                return ResourceManager.GetString("Osci_JogReverse", resourceCulture);
            }
        }
        
        internal static string Osci_JogSpeed {
            get {
                return ResourceManager.GetString("Osci_JogSpeed", resourceCulture);
            }
        }
        
        internal static string Osci_MonitorDrvAlarm {
            get {
                return ResourceManager.GetString("Osci_MonitorDrvAlarm", resourceCulture);
            }
        }
        
        internal static string Osci_MonitorDrvDisconn {
            get {
                return ResourceManager.GetString("Osci_MonitorDrvDisconn", resourceCulture);
            }
        }
        
        internal static string Osci_MonitorStart {
            get {
                return ResourceManager.GetString("Osci_MonitorStart", resourceCulture);
            }
        }
        
        internal static string Osci_MotionMode {
            get {
                return ResourceManager.GetString("Osci_MotionMode", resourceCulture);
            }
        }
        
        internal static string Osci_MS {
            get {
                return ResourceManager.GetString("Osci_MS", resourceCulture);
            }
        }
        
        internal static string Osci_NegativeDirection {
            get {
                return ResourceManager.GetString("Osci_NegativeDirection", resourceCulture);
            }
        }
        
        internal static string Osci_NotZeroUInt16 {
            get {
                return ResourceManager.GetString("Osci_NotZeroUInt16", resourceCulture);
            }
        }
        
        internal static string Osci_NotZeroUInt16_0_1Hz {
            get {
                return ResourceManager.GetString("Osci_NotZeroUInt16_0.1Hz", resourceCulture);
            }
        }
        
        internal static string Osci_OneWayAbsMotion {
            get {
                return ResourceManager.GetString("Osci_OneWayAbsMotion", resourceCulture);
            }
        }
        
        internal static string Osci_OneWayRelMotion {
            get {
                return ResourceManager.GetString("Osci_OneWayRelMotion", resourceCulture);
            }
        }
        
        internal static string Osci_ParamGroup {
            get {
                return ResourceManager.GetString("Osci_ParamGroup", resourceCulture);
            }
        }
        
        internal static string Osci_ParamVerifyError {
            get {
                return ResourceManager.GetString("Osci_ParamVerifyError", resourceCulture);
            }
        }
        
        internal static string Osci_percent {
            get {
                return ResourceManager.GetString("Osci_percent", resourceCulture);
            }
        }
        
        internal static string Osci_PositionDebug {
            get {
                return ResourceManager.GetString("Osci_PositionDebug", resourceCulture);
            }
        }
        
        internal static string Osci_PositionDebugging {
            get {
                return ResourceManager.GetString("Osci_PositionDebugging", resourceCulture);
            }
        }
        
        internal static string Osci_PositionGain1 {
            get {
                return ResourceManager.GetString("Osci_PositionGain1", resourceCulture);
            }
        }
        
        internal static string Osci_PositionGainParameters {
            get {
                return ResourceManager.GetString("Osci_PositionGainParameters", resourceCulture);
            }
        }
        
        internal static string Osci_PositionOpera {
            get {
                return ResourceManager.GetString("Osci_PositionOpera", resourceCulture);
            }
        }
        
        internal static string Osci_PositionParam {
            get {
                return ResourceManager.GetString("Osci_PositionParam", resourceCulture);
            }
        }
        
        internal static string Osci_PositiveDirection {
            get {
                return ResourceManager.GetString("Osci_PositiveDirection", resourceCulture);
            }
        }
        
        internal static string Osci_ReadAbsPosition {
            get {
                return ResourceManager.GetString("Osci_ReadAbsPosition", resourceCulture);
            }
        }
        
        internal static string Osci_ReadAbsPosition1OK {
            get {
                return ResourceManager.GetString("Osci_ReadAbsPosition1OK", resourceCulture);
            }
        }
        
        internal static string Osci_ReadAbsPosition2OK {
            get {
                return ResourceManager.GetString("Osci_ReadAbsPosition2OK", resourceCulture);
            }
        }
        
        internal static string Osci_ReadDriveState {
            get {
                return ResourceManager.GetString("Osci_ReadDriveState", resourceCulture);
            }
        }
        
        internal static string Osci_ReadDriveStateError {
            get {
                return ResourceManager.GetString("Osci_ReadDriveStateError", resourceCulture);
            }
        }
        
        internal static string Osci_ReverseJogRun {
            get {
                return ResourceManager.GetString("Osci_ReverseJogRun", resourceCulture);
            }
        }
        
        internal static string Osci_ReverseTime {
            get {
                return ResourceManager.GetString("Osci_ReverseTime", resourceCulture);
            }
        }
        
        internal static string Osci_RPM {
            get {
                return ResourceManager.GetString("Osci_RPM", resourceCulture);
            }
        }
        
        internal static string Osci_Run {
            get {
                return ResourceManager.GetString("Osci_Run", resourceCulture);
            }
        }
        
        internal static string Osci_RunNumber {
            get {
                return ResourceManager.GetString("Osci_RunNumber", resourceCulture);
            }
        }
        
        internal static string Osci_RunSpeed {
            get {
                return ResourceManager.GetString("Osci_RunSpeed", resourceCulture);
            }
        }
        
        internal static string Osci_SetAbs1 {
            get {
                return ResourceManager.GetString("Osci_SetAbs1", resourceCulture);
            }
        }
        
        internal static string Osci_SetAbs2 {
            get {
                return ResourceManager.GetString("Osci_SetAbs2", resourceCulture);
            }
        }
        
        internal static string Osci_SetActivePositionAsAbsolutePosition1 {
            get {
                return ResourceManager.GetString("Osci_SetActivePositionAsAbsolutePosition1", resourceCulture);
            }
        }
        
        internal static string Osci_SetActivePositionAsAbsolutePosition2 {
            get {
                return ResourceManager.GetString("Osci_SetActivePositionAsAbsolutePosition2", resourceCulture);
            }
        }
        
        internal static string Osci_SpeedDebug {
            get {
                return ResourceManager.GetString("Osci_SpeedDebug", resourceCulture);
            }
        }
        
        internal static string Osci_SpeedDebugging {
            get {
                return ResourceManager.GetString("Osci_SpeedDebugging", resourceCulture);
            }
        }
        
        internal static string Osci_SpeedGain1 {
            get {
                return ResourceManager.GetString("Osci_SpeedGain1", resourceCulture);
            }
        }
        
        internal static string Osci_SpeedGainParameters {
            get {
                return ResourceManager.GetString("Osci_SpeedGainParameters", resourceCulture);
            }
        }
        
        internal static string Osci_SpeedIns {
            get {
                return ResourceManager.GetString("Osci_SpeedIns", resourceCulture);
            }
        }
        
        internal static string Osci_SpeedOpera {
            get {
                return ResourceManager.GetString("Osci_SpeedOpera", resourceCulture);
            }
        }
        
        internal static string Osci_SpeedParam {
            get {
                return ResourceManager.GetString("Osci_SpeedParam", resourceCulture);
            }
        }
        
        internal static string Osci_Start {
            get {
                return ResourceManager.GetString("Osci_Start", resourceCulture);
            }
        }
        
        internal static string Osci_Stop {
            get {
                return ResourceManager.GetString("Osci_Stop", resourceCulture);
            }
        }
        
        internal static string Osci_TargetPosition {
            get {
                return ResourceManager.GetString("Osci_TargetPosition", resourceCulture);
            }
        }
        
        internal static string Osci_ToggleTime {
            get {
                return ResourceManager.GetString("Osci_ToggleTime", resourceCulture);
            }
        }
        
        internal static string Osci_TorqueDebug {
            get {
                return ResourceManager.GetString("Osci_TorqueDebug", resourceCulture);
            }
        }
        
        internal static string Osci_TorqueDebugging {
            get {
                return ResourceManager.GetString("Osci_TorqueDebugging", resourceCulture);
            }
        }
        
        internal static string Osci_TorqueGainParameters {
            get {
                return ResourceManager.GetString("Osci_TorqueGainParameters", resourceCulture);
            }
        }
        
        internal static string Osci_TorqueIns {
            get {
                return ResourceManager.GetString("Osci_TorqueIns", resourceCulture);
            }
        }
        
        internal static string Osci_TorqueOpera {
            get {
                return ResourceManager.GetString("Osci_TorqueOpera", resourceCulture);
            }
        }
        
        internal static string Osci_TorqueParam {
            get {
                return ResourceManager.GetString("Osci_TorqueParam", resourceCulture);
            }
        }
        
        internal static string Osci_TwoWayAbsMotion {
            get {
                return ResourceManager.GetString("Osci_TwoWayAbsMotion", resourceCulture);
            }
        }
        
        internal static string Osci_TwoWayCheckpointMotion {
            get {
                return ResourceManager.GetString("Osci_TwoWayCheckpointMotion", resourceCulture);
            }
        }
        
        internal static string Osci_TwoWayRelMotion {
            get {
                return ResourceManager.GetString("Osci_TwoWayRelMotion", resourceCulture);
            }
        }
        
        internal static string Osci_UInt16 {
            get {
                return ResourceManager.GetString("Osci_UInt16", resourceCulture);
            }
        }
        
        internal static string Osci_UInt16_125μs {
            get {
                return ResourceManager.GetString("Osci_UInt16_125μs", resourceCulture);
            }
        }
        
        internal static string Osci_WriteGainParameters {
            get {
                return ResourceManager.GetString("Osci_WriteGainParameters", resourceCulture);
            }
        }
        
        internal static string Osci_WriteRunCommand {
            get {
                return ResourceManager.GetString("Osci_WriteRunCommand", resourceCulture);
            }
        }
        
        internal static string Osci_WriteRunCommandOK {
            get {
                return ResourceManager.GetString("Osci_WriteRunCommandOK", resourceCulture);
            }
        }
        
        internal static string Osci_WriteStopCmdOK {
            get {
                return ResourceManager.GetString("Osci_WriteStopCmdOK", resourceCulture);
            }
        }
        
        internal static string Osci_WriteStopCommand {
            get {
                return ResourceManager.GetString("Osci_WriteStopCommand", resourceCulture);
            }
        }
        
        internal static string Osci_WritingPositionGain {
            get {
                return ResourceManager.GetString("Osci_WritingPositionGain", resourceCulture);
            }
        }
        
        internal static string Osci_WritingSpeedGain {
            get {
                return ResourceManager.GetString("Osci_WritingSpeedGain", resourceCulture);
            }
        }
        
        internal static string Osci_WritingTorqueGain {
            get {
                return ResourceManager.GetString("Osci_WritingTorqueGain", resourceCulture);
            }
        }
        
        internal static string OutputCurrentPulse_Forward {
            get {
                return ResourceManager.GetString("OutputCurrentPulse_Forward", resourceCulture);
            }
        }
        
        internal static string OutputCurrentPulse_ForwardReverse {
            get {
                return ResourceManager.GetString("OutputCurrentPulse_ForwardReverse", resourceCulture);
            }
        }
        
        internal static string OutputCurrentPulse_Reverse {
            get {
                return ResourceManager.GetString("OutputCurrentPulse_Reverse", resourceCulture);
            }
        }
        
        internal static string OutputCurrentPulse_ReverseForward {
            get {
                return ResourceManager.GetString("OutputCurrentPulse_ReverseForward", resourceCulture);
            }
        }
        
        internal static string PDForm_MaintainAbsPositionRelation {
            get {
                return ResourceManager.GetString("PDForm_MaintainAbsPositionRelation", resourceCulture);
            }
        }
        
        internal static string Terminal__5V {
            get {
                return ResourceManager.GetString("Terminal_+5V", resourceCulture);
            }
        }
        
        internal static string Terminal_GND {
            get {
                return ResourceManager.GetString("Terminal_GND", resourceCulture);
            }
        }
        
        internal static string Terminal_HALL_A {
            get {
                return ResourceManager.GetString("Terminal_HALL_A", resourceCulture);
            }
        }
        
        internal static string Terminal_HALL_B {
            get {
                return ResourceManager.GetString("Terminal_HALL_B", resourceCulture);
            }
        }
        
        internal static string Terminal_HALL_C {
            get {
                return ResourceManager.GetString("Terminal_HALL_C", resourceCulture);
            }
        }
        
        internal static string Terminal_PE {
            get {
                return ResourceManager.GetString("Terminal_PE", resourceCulture);
            }
        }
        
        internal static string WriteError_DrvPn0290CantWrite {
            get {
                return ResourceManager.GetString("WriteError_DrvPn0290CantWrite", resourceCulture);
            }
        }
    }
}
