namespace ServoLib.Language
{
    internal partial class SimplifiedChinese
    {
          internal static string MotorConfig_ImportMotorData {
            get {
                return ResourceManager.GetString("MotorConfig_ImportMotorData", resourceCulture);
            }
          }
          
          internal static string MotorConfig_Motorconfiguration {
            get {
                return ResourceManager.GetString("MotorConfig_Motorconfiguration", resourceCulture);
            }
          }

          internal static string MotorConfig_MotorLib {
            get {
                return ResourceManager.GetString("MotorConfig_MotorLib", resourceCulture);
            }
          }

          internal static string MotorConfig_MotorModel {
            get {
                return ResourceManager.GetString("MotorConfig_MotorModel", resourceCulture);
            }
          }

          internal static string MotorConfig_OperationTips {
            get {
                return ResourceManager.GetString("MotorConfig_OperationTips", resourceCulture);
            }
          }

          internal static string MotorConfig_Pn029_0 {
            get {
                return ResourceManager.GetString("MotorConfig_Pn029_0", resourceCulture);
            }
          }

          internal static string MotorConfig_ReadMotorData {
            get {
                return ResourceManager.GetString("MotorConfig_ReadMotorData", resourceCulture);
            }
          }
          
          internal static string MotorConfig_WriteMotorData {
            get {
                return ResourceManager.GetString("MotorConfig_WriteMotorData", resourceCulture);
            }
          }

          internal static string MotorFile {
            get {
                return ResourceManager.GetString("MotorFile", resourceCulture);
            }
          }

          internal static string MotorInfo_ParamName {
            get {
                return ResourceManager.GetString("MotorInfo_ParamName", resourceCulture);
            }
          }

          internal static string MotorInfo_ParamNote {
            get {
                return ResourceManager.GetString("MotorInfo_ParamNote", resourceCulture);
            }
          }

          internal static string MotorInfo_ParamUnit {
            get {
                return ResourceManager.GetString("MotorInfo_ParamUnit", resourceCulture);
            }
          }

          internal static string MotorInfo_ParamValue {
            get {
                return ResourceManager.GetString("MotorInfo_ParamValue", resourceCulture);
            }
          }

          internal static string MotorInfo_ReadError {
            get {
                return ResourceManager.GetString("MotorInfo_ReadError", resourceCulture);
            }
          }

          internal static string MotorInfo_ReadOkCheckError {
            get {
                return ResourceManager.GetString("MotorInfo_ReadOkCheckError", resourceCulture);
            }
          }

          internal static string MotorInfo_ReadSuccess {
            get {
                return ResourceManager.GetString("MotorInfo_ReadSuccess", resourceCulture);
            }
          }

          internal static string MotorLib {
            get {
                return ResourceManager.GetString("MotorLib", resourceCulture);
            }
          }

          internal static string MotorLib_ClDefinedValue {
            get {
                return ResourceManager.GetString("MotorLib_ClDefinedValue", resourceCulture);
            }
          }

          internal static string MotorLib_ClParamName {
            get {
                return ResourceManager.GetString("MotorLib_ClParamName", resourceCulture);
            }
          }

          internal static string MotorLib_DeleteMotor {
            get {
                return ResourceManager.GetString("MotorLib_DeleteMotor", resourceCulture);
            }
          }

          internal static string MotorLib_DeleteMotorLib {
            get {
                return ResourceManager.GetString("MotorLib_DeleteMotorLib", resourceCulture);
            }
          }

          internal static string MotorLib_ExportMotor {
            get {
                return ResourceManager.GetString("MotorLib_ExportMotor", resourceCulture);
            }
          }

          internal static string MotorLib_ExportMotorLib {
            get {
                return ResourceManager.GetString("MotorLib_ExportMotorLib", resourceCulture);
            }
          }

          internal static string MotorLib_ImportMotor {
            get {
                return ResourceManager.GetString("MotorLib_ImportMotor", resourceCulture);
            }
          }

          internal static string MotorLib_ImportMotorLib {
            get {
                return ResourceManager.GetString("MotorLib_ImportMotorLib", resourceCulture);
            }
          }

          internal static string MotorLib_Motor {
            get {
                return ResourceManager.GetString("MotorLib_Motor", resourceCulture);
            }
          }

          internal static string MotorLib_MotorLib {
            get {
                return ResourceManager.GetString("MotorLib_MotorLib", resourceCulture);
            }
          }

          internal static string MotorLib_MotorLibManager {
            get {
                return ResourceManager.GetString("MotorLib_MotorLibManager", resourceCulture);
            }
          }

          internal static string MotorLib_MotorLibPath {
            get {
                return ResourceManager.GetString("MotorLib_MotorLibPath", resourceCulture);
            }
          }

          internal static string MotorLib_NewMotorLib {
            get {
                return ResourceManager.GetString("MotorLib_NewMotorLib", resourceCulture);
            }
          }

          internal static string MotorLib_Operation {
            get {
                return ResourceManager.GetString("MotorLib_Operation", resourceCulture);
            }
          }

          internal static string MotorLib_ParamNote {
            get {
                return ResourceManager.GetString("MotorLib_ParamNote", resourceCulture);
            }
          }

          internal static string MotorLib_Set {
            get {
                return ResourceManager.GetString("MotorLib_Set", resourceCulture);
            }
          }

          internal static string MotorModel_Custom {
            get {
                return ResourceManager.GetString("MotorModel_Custom", resourceCulture);
            }
          }

          internal static string MotorWizadDrive_CurrentLoop {
            get {
                return ResourceManager.GetString("MotorWizadDrive_CurrentLoop", resourceCulture);
            }
          }

          internal static string MotorWizadDrive_OperationTips {
            get {
                return ResourceManager.GetString("MotorWizadDrive_OperationTips", resourceCulture);
            }
          }

          internal static string MotorWizadDrive_SafeTips {
            get {
                return ResourceManager.GetString("MotorWizadDrive_SafeTips", resourceCulture);
            }
          }

          internal static string MotorWizard {
            get {
                return ResourceManager.GetString("MotorWizard", resourceCulture);
            }
          }

          internal static string MotorWizard_Cancel {
            get {
                return ResourceManager.GetString("MotorWizard_Cancel", resourceCulture);
            }
          }

          internal static string MotorWizard_CurentLoopSetting {
            get {
                return ResourceManager.GetString("MotorWizard_CurentLoopSetting", resourceCulture);
            }
          }

          internal static string MotorWizard_ExitWizard {
            get {
                return ResourceManager.GetString("MotorWizard_ExitWizard", resourceCulture);
            }
          }

          internal static string MotorWizard_MotorInstallGuide {
            get {
                return ResourceManager.GetString("MotorWizard_MotorInstallGuide", resourceCulture);
            }
          }

          internal static string MotorWizard_MotorNoLoadCurrentSetting {
            get {
                return ResourceManager.GetString("MotorWizard_MotorNoLoadCurrentSetting", resourceCulture);
            }
          }

          internal static string MotorWizard_MotorTestRun {
            get {
                return ResourceManager.GetString("MotorWizard_MotorTestRun", resourceCulture);
            }
          }

          internal static string MotorWizard_NewMotorInfoSave {
            get {
                return ResourceManager.GetString("MotorWizard_NewMotorInfoSave", resourceCulture);
            }
          }

          internal static string MotorWizard_NextStep {
            get {
                return ResourceManager.GetString("MotorWizard_NextStep", resourceCulture);
            }
          }

          internal static string MotorWizard_PrevStep {
            get {
                return ResourceManager.GetString("MotorWizard_PrevStep", resourceCulture);
            }
          }

          internal static string MotorWizard_SetDrvCurrentLoop {
            get {
                return ResourceManager.GetString("MotorWizard_SetDrvCurrentLoop", resourceCulture);
            }
          }

          internal static string MotorWizard_SetMotorEncoderParam {
            get {
                return ResourceManager.GetString("MotorWizard_SetMotorEncoderParam", resourceCulture);
            }
          }

          internal static string MotorWizard_SetMotorSpecificationParam {
            get {
                return ResourceManager.GetString("MotorWizard_SetMotorSpecificationParam", resourceCulture);
            }
          }

          internal static string MotorWizard_Step1 {
            get {
                return ResourceManager.GetString("MotorWizard_Step1", resourceCulture);
            }
          }

          internal static string MotorWizard_Step2 {
            get {
                return ResourceManager.GetString("MotorWizard_Step2", resourceCulture);
            }
          }

          internal static string MotorWizard_Step3 {
            get {
                return ResourceManager.GetString("MotorWizard_Step3", resourceCulture);
            }
          }

          internal static string MotorWizard_Step4 {
            get {
                return ResourceManager.GetString("MotorWizard_Step4", resourceCulture);
            }
          }

          internal static string MotorWizard_Step5 {
            get {
                return ResourceManager.GetString("MotorWizard_Step5", resourceCulture);
            }
          }

          internal static string MotorWizard_Step6 {
            get {
                return ResourceManager.GetString("MotorWizard_Step6", resourceCulture);
            }
          }

          internal static string MotorWizard_Step7 {
            get {
                return ResourceManager.GetString("MotorWizard_Step7", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_BackEMFCoefficient {
            get {
                return ResourceManager.GetString("MotorWizardBasic_BackEMFCoefficient", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_ImporantTips {
            get {
                return ResourceManager.GetString("MotorWizardBasic_ImporantTips", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_ImportFromFile {
            get {
                return ResourceManager.GetString("MotorWizardBasic_ImportFromFile", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_LineInductance {
            get {
                return ResourceManager.GetString("MotorWizardBasic_LineInductance", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_MaximumSpeed {
            get {
                return ResourceManager.GetString("MotorWizardBasic_MaximumSpeed", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_MotorModel {
            get {
                return ResourceManager.GetString("MotorWizardBasic_MotorModel", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_MotorType {
            get {
                return ResourceManager.GetString("MotorWizardBasic_MotorType", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_OperationTips {
            get {
                return ResourceManager.GetString("MotorWizardBasic_OperationTips", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_PeakCurrent {
            get {
                return ResourceManager.GetString("MotorWizardBasic_PeakCurrent", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_PolePairs {
            get {
                return ResourceManager.GetString("MotorWizardBasic_PolePairs", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_RatedCurrent {
            get {
                return ResourceManager.GetString("MotorWizardBasic_RatedCurrent", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_RatedSpeed {
            get {
                return ResourceManager.GetString("MotorWizardBasic_RatedSpeed", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_ReadFromDrive {
            get {
                return ResourceManager.GetString("MotorWizardBasic_ReadFromDrive", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_RotorInertia {
            get {
                return ResourceManager.GetString("MotorWizardBasic_RotorInertia", resourceCulture);
            }
          }
          
          internal static string MotorWizardBasic_TipsMustInput {
            get {
                return ResourceManager.GetString("MotorWizardBasic_TipsMustInput", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_TipsPMSM {
            get {
                return ResourceManager.GetString("MotorWizardBasic_TipsPMSM", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_TipsPolePairs {
            get {
                return ResourceManager.GetString("MotorWizardBasic_TipsPolePairs", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_TorqueCoefficient {
            get {
                return ResourceManager.GetString("MotorWizardBasic_TorqueCoefficient", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_UnitCurrent {
            get {
                return ResourceManager.GetString("MotorWizardBasic_UnitCurrent", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_UnitInductance {
            get {
                return ResourceManager.GetString("MotorWizardBasic_UnitInductance", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_UnitInertia {
            get {
                return ResourceManager.GetString("MotorWizardBasic_UnitInertia", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_UnitPotential {
            get {
                return ResourceManager.GetString("MotorWizardBasic_UnitPotential", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_UnitResistance {
            get {
                return ResourceManager.GetString("MotorWizardBasic_UnitResistance", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_UnitSpeed {
            get {
                return ResourceManager.GetString("MotorWizardBasic_UnitSpeed", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_UnitTorque {
            get {
                return ResourceManager.GetString("MotorWizardBasic_UnitTorque", resourceCulture);
            }
          }

          internal static string MotorWizardBasic_WireResistance {
            get {
                return ResourceManager.GetString("MotorWizardBasic_WireResistance", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_DrvUVW {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_DrvUVW", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_EnableOnOff {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_EnableOnOff", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_EncoderResolution {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_EncoderResolution", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_EncoderType {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_EncoderType", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_MagneticPoleOffset {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_MagneticPoleOffset", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_MultiturnDigits {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_MultiturnDigits", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_OperationTips {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_OperationTips", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_PoleAlignment {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_PoleAlignment", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_SafeTips {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_SafeTips", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_Stop {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_Stop", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_SwitchDrvEnable {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_SwitchDrvEnable", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_UintMultiturnDigits {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_UintMultiturnDigits", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_UnitEncoderResolution {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_UnitEncoderResolution", resourceCulture);
            }
          }

          internal static string MotorWizardEncoder_UnitPoleOffset {
            get {
                return ResourceManager.GetString("MotorWizardEncoder_UnitPoleOffset", resourceCulture);
            }
          }

          internal static string MotorWizardFinish_ClDefinedValue {
            get {
                return ResourceManager.GetString("MotorWizardFinish_ClDefinedValue", resourceCulture);
            }
          }

          internal static string MotorWizardFinish_ClParamName {
            get {
                return ResourceManager.GetString("MotorWizardFinish_ClParamName", resourceCulture);
            }
          }

          internal static string MotorWizardFinish_ExportMotorData {
            get {
                return ResourceManager.GetString("MotorWizardFinish_ExportMotorData", resourceCulture);
            }
          }

          internal static string MotorWizardFinish_NewMotorOverview {
            get {
                return ResourceManager.GetString("MotorWizardFinish_NewMotorOverview", resourceCulture);
            }
          }

          internal static string MotorWizardFinish_ParamNote {
            get {
                return ResourceManager.GetString("MotorWizardFinish_ParamNote", resourceCulture);
            }
          }

          internal static string MotorWizardFinish_SaveToDrv {
            get {
                return ResourceManager.GetString("MotorWizardFinish_SaveToDrv", resourceCulture);
            }
          }

          internal static string MotorWizardFinish_SaveToMotorLib {
            get {
                return ResourceManager.GetString("MotorWizardFinish_SaveToMotorLib", resourceCulture);
            }
          }

          internal static string MotorWizardGain_CurrentIntegral {
            get {
                return ResourceManager.GetString("MotorWizardGain_CurrentIntegral", resourceCulture);
            }
          }

          internal static string MotorWizardGain_CurrentProportional {
            get {
                return ResourceManager.GetString("MotorWizardGain_CurrentProportional", resourceCulture);
            }
          }

          internal static string MotorWizardGain_CurrentPulseOutputDuration {
            get {
                return ResourceManager.GetString("MotorWizardGain_CurrentPulseOutputDuration", resourceCulture);
            }
          }

          internal static string MotorWizardGain_CurrentPulseOutputModel {
            get {
                return ResourceManager.GetString("MotorWizardGain_CurrentPulseOutputModel", resourceCulture);
            }
          }

          internal static string MotorWizardGain_DebugParam {
            get {
                return ResourceManager.GetString("MotorWizardGain_DebugParam", resourceCulture);
            }
          }

          internal static string MotorWizardGain_GainParam {
            get {
                return ResourceManager.GetString("MotorWizardGain_GainParam", resourceCulture);
            }
          }

          internal static string MotorWizardGain_OpenOscilloscope {
            get {
                return ResourceManager.GetString("MotorWizardGain_OpenOscilloscope", resourceCulture);
            }
          }

          internal static string MotorWizardGain_OperationTips {
            get {
                return ResourceManager.GetString("MotorWizardGain_OperationTips", resourceCulture);
            }
          }

          internal static string MotorWizardGain_OutputTorque {
            get {
                return ResourceManager.GetString("MotorWizardGain_OutputTorque", resourceCulture);
            }
          }

          internal static string MotorWizardGain_RangeCurrentIntegral {
            get {
                return ResourceManager.GetString("MotorWizardGain_RangeCurrentIntegral", resourceCulture);
            }
          }

          internal static string MotorWizardGain_RangeCurrentProportional {
            get {
                return ResourceManager.GetString("MotorWizardGain_RangeCurrentProportional", resourceCulture);
            }
          }

          internal static string MotorWizardGain_Run {
            get {
                return ResourceManager.GetString("MotorWizardGain_Run", resourceCulture);
            }
          }

          internal static string MotorWizardGain_SafeTips {
            get {
                return ResourceManager.GetString("MotorWizardGain_SafeTips", resourceCulture);
            }
          }
          
          internal static string MotorWizardGain_UnitCurrentOutputDuration {
            get {
                return ResourceManager.GetString("MotorWizardGain_UnitCurrentOutputDuration", resourceCulture);
            }
          }

          internal static string MotorWizardGain_UnitOutputTorque {
            get {
                return ResourceManager.GetString("MotorWizardGain_UnitOutputTorque", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_ClickSwitchDrvEnable {
            get {
                return ResourceManager.GetString("MotorWizardNoload_ClickSwitchDrvEnable", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_EnableOnOff {
            get {
                return ResourceManager.GetString("MotorWizardNoload_EnableOnOff", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_InitialInertiaRatio {
            get {
                return ResourceManager.GetString("MotorWizardNoload_InitialInertiaRatio", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_MoveAcc {
            get {
                return ResourceManager.GetString("MotorWizardNoload_MoveAcc", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_MoveDistance {
            get {
                return ResourceManager.GetString("MotorWizardNoload_MoveDistance", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_MoveSpeed {
            get {
                return ResourceManager.GetString("MotorWizardNoload_MoveSpeed", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_NoLoadCurrenAccRatio {
            get {
                return ResourceManager.GetString("MotorWizardNoload_NoLoadCurrenAccRatio", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_OperationTips {
            get {
                return ResourceManager.GetString("MotorWizardNoload_OperationTips", resourceCulture);
            }
          }
          
          internal static string MotorWizardNoload_Run {
            get {
                return ResourceManager.GetString("MotorWizardNoload_Run", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_SafeTips {
            get {
                return ResourceManager.GetString("MotorWizardNoload_SafeTips", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_ShowAdancedParam {
            get {
                return ResourceManager.GetString("MotorWizardNoload_ShowAdancedParam", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_TipsMotorMustNoLoad {
            get {
                return ResourceManager.GetString("MotorWizardNoload_TipsMotorMustNoLoad", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_TipsNoLoadCurrentResult {
            get {
                return ResourceManager.GetString("MotorWizardNoload_TipsNoLoadCurrentResult", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_UnitInitialInertiaRatio {
            get {
                return ResourceManager.GetString("MotorWizardNoload_UnitInitialInertiaRatio", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_UnitMoveAcc {
            get {
                return ResourceManager.GetString("MotorWizardNoload_UnitMoveAcc", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_UnitMoveDistance {
            get {
                return ResourceManager.GetString("MotorWizardNoload_UnitMoveDistance", resourceCulture);
            }
          }

          internal static string MotorWizardNoload_UnitMoveSpeed {
            get {
                return ResourceManager.GetString("MotorWizardNoload_UnitMoveSpeed", resourceCulture);
            }
          }

          internal static string MotorWizardRun_ClickSwitchEnableStatus {
            get {
                return ResourceManager.GetString("MotorWizardRun_ClickSwitchEnableStatus", resourceCulture);
            }
          }

          internal static string MotorWizardRun_EnableOnOff {
            get {
                return ResourceManager.GetString("MotorWizardRun_EnableOnOff", resourceCulture);
            }
          }

          internal static string MotorWizardRun_InitialTorqueOutputDirect {
            get {
                return ResourceManager.GetString("MotorWizardRun_InitialTorqueOutputDirect", resourceCulture);
            }
          }

          internal static string MotorWizardRun_OperationTips {
            get {
                return ResourceManager.GetString("MotorWizardRun_OperationTips", resourceCulture);
            }
          }

          internal static string MotorWizardRun_OutputTorque {
            get {
                return ResourceManager.GetString("MotorWizardRun_OutputTorque", resourceCulture);
            }
          }

          internal static string MotorWizardRun_SafeTips {
            get {
                return ResourceManager.GetString("MotorWizardRun_SafeTips", resourceCulture);
            }
          }
          
          internal static string MotorWizardRun_Stop {
            get {
                return ResourceManager.GetString("MotorWizardRun_Stop", resourceCulture);
            }
          }

          internal static string MotorWizardRun_TorqueTurningTime {
            get {
                return ResourceManager.GetString("MotorWizardRun_TorqueTurningTime", resourceCulture);
            }
          }

          internal static string MotorWizardRun_TrialRun {
            get {
                return ResourceManager.GetString("MotorWizardRun_TrialRun", resourceCulture);
            }
          }

          internal static string MotorWizardRun_UnitOutputTorque {
            get {
                return ResourceManager.GetString("MotorWizardRun_UnitOutputTorque", resourceCulture);
            }
          }

          internal static string MotorWizardRun_UnitTorqueTurningTime {
            get {
                return ResourceManager.GetString("MotorWizardRun_UnitTorqueTurningTime", resourceCulture);
            }
          }

          internal static string MoveDownLine {
            get {
                return ResourceManager.GetString("MoveDownLine", resourceCulture);
            }
          }

          internal static string MoveDownSelectedLine {
            get {
                return ResourceManager.GetString("MoveDownSelectedLine", resourceCulture);
            }
          }

          internal static string MoveUpLine {
            get {
                return ResourceManager.GetString("MoveUpLine", resourceCulture);
            }
          }

          internal static string MoveUpSelectedLine {
            get {
                return ResourceManager.GetString("MoveUpSelectedLine", resourceCulture);
            }
          }

          internal static string Msg_Abort {
            get {
                return ResourceManager.GetString("Msg_Abort", resourceCulture);
            }
          }
          
          internal static string Msg_Cancel {
            get {
                return ResourceManager.GetString("Msg_Cancel", resourceCulture);
            }
          }

          internal static string Msg_No {
            get {
                return ResourceManager.GetString("Msg_No", resourceCulture);
            }
          }

          internal static string Msg_OK {
            get {
                return ResourceManager.GetString("Msg_OK", resourceCulture);
            }
          }

          internal static string Msg_Retry {
            get {
                return ResourceManager.GetString("Msg_Retry", resourceCulture);
            }
          }
          
          internal static string Msg_Yes {
            get {
                return ResourceManager.GetString("Msg_Yes", resourceCulture);
            }
          }

          internal static string MustCheckTheOption {
            get {
                return ResourceManager.GetString("MustCheckTheOption", resourceCulture);
            }
          }

          internal static string MyComputer {
            get {
                return ResourceManager.GetString("MyComputer", resourceCulture);
            }
          }

          internal static string MyDocuments {
            get {
                return ResourceManager.GetString("MyDocuments", resourceCulture);
            }
          }

          internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
          }
          
          internal static string NegativeLogicAB {
            get {
                return ResourceManager.GetString("NegativeLogicAB", resourceCulture);
            }
          }

          internal static string NegativeLogicDir {
            get {
                return ResourceManager.GetString("NegativeLogicDir", resourceCulture);
            }
          }

          internal static string NegativeLogicForwardInverse {
            get {
                return ResourceManager.GetString("NegativeLogicForwardInverse", resourceCulture);
            }
          }

          internal static string NewProject {
            get {
                return ResourceManager.GetString("NewProject", resourceCulture);
            }
          }

          internal static string NextInsNo {
            get {
                return ResourceManager.GetString("NextInsNo", resourceCulture);
            }
          }

          internal static string NextInsNoAfter {
            get {
                return ResourceManager.GetString("NextInsNoAfter", resourceCulture);
            }
          }

          internal static string NoAction {
            get {
                return ResourceManager.GetString("NoAction", resourceCulture);
            }
          }

          internal static string NoBreak {
            get {
                return ResourceManager.GetString("NoBreak", resourceCulture);
            }
          }
          
          internal static string NoEngage {
            get {
                return ResourceManager.GetString("NoEngage", resourceCulture);
            }
          }

          internal static string NoFunction {
            get {
                return ResourceManager.GetString("NoFunction", resourceCulture);
            }
          }

          internal static string NoOutputTorque {
            get {
                return ResourceManager.GetString("NoOutputTorque", resourceCulture);
            }
          }

          internal static string NoRotate {
            get {
                return ResourceManager.GetString("NoRotate", resourceCulture);
            }
          }

          internal static string NoStopTransformConstantSpeed {
            get {
                return ResourceManager.GetString("NoStopTransformConstantSpeed", resourceCulture);
            }
          }

          internal static string NotchFilter {
            get {
                return ResourceManager.GetString("NotchFilter", resourceCulture);
            }
          }

          internal static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
          }
          
          internal static string NotOutPort {
            get {
                return ResourceManager.GetString("NotOutPort", resourceCulture);
            }
          }

          internal static string NoTrigger {
            get {
                return ResourceManager.GetString("NoTrigger", resourceCulture);
            }
          }

          internal static string NotSaveAsPowerOff {
            get {
                return ResourceManager.GetString("NotSaveAsPowerOff", resourceCulture);
            }
          }

          internal static string NoUse {
            get {
                return ResourceManager.GetString("NoUse", resourceCulture);
            }
          }

          internal static string NoValidProjectName {
            get {
                return ResourceManager.GetString("NoValidProjectName", resourceCulture);
            }
          }

          internal static string NoValidProjectPath {
            get {
                return ResourceManager.GetString("NoValidProjectPath", resourceCulture);
            }
          }

          internal static string ObjectDictionaryMonitor {
            get {
                return ResourceManager.GetString("ObjectDictionaryMonitor", resourceCulture);
            }
          }
          
          internal static string Offline {
            get {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
          }

          internal static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
          }
          
          internal static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
          }
          
          internal static string OpenProject {
            get {
                return ResourceManager.GetString("OpenProject", resourceCulture);
            }
          }
          
          internal static string OpenWindow {
            get {
                return ResourceManager.GetString("OpenWindow", resourceCulture);
            }
          }
          
          internal static string OperationTips_AfterInputMotorParam {
            get {
                return ResourceManager.GetString("OperationTips_AfterInputMotorParam", resourceCulture);
            }
          }

          internal static string OperationTips_ParamVerifyError {
            get {
                return ResourceManager.GetString("OperationTips_ParamVerifyError", resourceCulture);
            }
          }

          internal static string Options_Cancel {
            get {
                return ResourceManager.GetString("Options_Cancel", resourceCulture);
            }
          }

          internal static string Options_Language {
            get {
                return ResourceManager.GetString("Options_Language", resourceCulture);
            }
          }

          internal static string Options_LanguageNoteDefault {
            get {
                return ResourceManager.GetString("Options_LanguageNoteDefault", resourceCulture);
            }
          }

          internal static string Options_LoadLanguageCfgFail {
            get {
                return ResourceManager.GetString("Options_LoadLanguageCfgFail", resourceCulture);
            }
          }

          internal static string Options_OK {
            get {
                return ResourceManager.GetString("Options_OK", resourceCulture);
            }
          }

          internal static string Options_SaveLanguageCfgFail {
            get {
                return ResourceManager.GetString("Options_SaveLanguageCfgFail", resourceCulture);
            }
          }

          internal static string Options_SaveLanguageCfgOK {
            get {
                return ResourceManager.GetString("Options_SaveLanguageCfgOK", resourceCulture);
            }
          }
          
          internal static string Options_TitleText {
            get {
                return ResourceManager.GetString("Options_TitleText", resourceCulture);
            }
          }
          
          internal static string Osc_AbsGreaterEqualTriger {
            get {
                return ResourceManager.GetString("Osc_AbsGreaterEqualTriger", resourceCulture);
            }
          }
    }
}
