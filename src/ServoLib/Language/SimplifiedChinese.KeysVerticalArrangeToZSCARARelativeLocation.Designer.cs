namespace ServoLib.Language {
    internal partial class SimplifiedChinese {
        
        internal static string VerticalArrange {
            get {
                return ResourceManager.GetString("VerticalArrange", resourceCulture);
            }
        }
        
        internal static string VerticalLoadEnable_Cancel {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Cancel", resourceCulture);
            }
        }
        
        internal static string VerticalLoadEnable_Note {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Note", resourceCulture);
            }
        }
        
        internal static string VerticalLoadEnable_Question {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Question", resourceCulture);
            }
        }
        
        internal static string VerticalLoadEnable_Write {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Write", resourceCulture);
            }
        }
        
        internal static string ViewServoInfo {
            get {
                return ResourceManager.GetString("ViewServoInfo", resourceCulture);
            }
        }
        
        internal static string ViewStyle {
            get {
                return ResourceManager.GetString("ViewStyle", resourceCulture);
            }
        }
        
        internal static string VSpeed {
            get {
                return ResourceManager.GetString("VSpeed", resourceCulture);
            }
        }
        
        internal static string Waiting_TrialStop {
            get {
                return ResourceManager.GetString("Waiting_TrialStop", resourceCulture);
            }
        }
        
        internal static string WaitNextEngage {
            get {
                return ResourceManager.GetString("WaitNextEngage", resourceCulture);
            }
        }
        
        internal static string WaitStartPoint {
            get {
                return ResourceManager.GetString("WaitStartPoint", resourceCulture);
            }
        }
        
        internal static string WaitTimeFromStartPoint {
            get {
                return ResourceManager.GetString("WaitTimeFromStartPoint", resourceCulture);
            }
        }
        
        internal static string WaitZoneWidth {
            get {
                return ResourceManager.GetString("WaitZoneWidth", resourceCulture);
            }
        }
        
        internal static string WaitZoneWidthSetErr {
            get {
                return ResourceManager.GetString("WaitZoneWidthSetErr", resourceCulture);
            }
        }
        
        internal static string WhetherOverwriteFile {
            get {
                return ResourceManager.GetString("WhetherOverwriteFile", resourceCulture);
            }
        }
        
        internal static string WhetherRemoveFileReference {
            get {
                return ResourceManager.GetString("WhetherRemoveFileReference", resourceCulture);
            }
        }
        
        internal static string WhetherSaveProject {
            get {
                return ResourceManager.GetString("WhetherSaveProject", resourceCulture);
            }
        }
        
        internal static string WiFiPassThrough {
            get {
                return ResourceManager.GetString("WiFiPassThrough", resourceCulture);
            }
        }
        
        internal static string WifiPassThrough_CommParam {
            get {
                return ResourceManager.GetString("WifiPassThrough_CommParam", resourceCulture);
            }
        }
        
        internal static string WifiPassThrough_RemoteIpAddress {
            get {
                return ResourceManager.GetString("WifiPassThrough_RemoteIpAddress", resourceCulture);
            }
        }
        
        internal static string WifiPassThrough_RemotePortNo {
            get {
                return ResourceManager.GetString("WifiPassThrough_RemotePortNo", resourceCulture);
            }
        }
        
        internal static string WiFiToSerialPort {
            get {
                return ResourceManager.GetString("WiFiToSerialPort", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_CommParam {
            get {
                return ResourceManager.GetString("WifiToSerialPort_CommParam", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_Modbus {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Modbus", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_NicName {
            get {
                return ResourceManager.GetString("WifiToSerialPort_NicName", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_ProgPort {
            get {
                return ResourceManager.GetString("WifiToSerialPort_ProgPort", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_Protocol {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Protocol", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_RemoteIpAddress {
            get {
                return ResourceManager.GetString("WifiToSerialPort_RemoteIpAddress", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_RemotePortNo {
            get {
                return ResourceManager.GetString("WifiToSerialPort_RemotePortNo", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_SlaveNumber {
            get {
                return ResourceManager.GetString("WifiToSerialPort_SlaveNumber", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_SlaveRange {
            get {
                return ResourceManager.GetString("WifiToSerialPort_SlaveRange", resourceCulture);
            }
        }
        
        internal static string WifiToSerialPort_Timeout {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Timeout", resourceCulture);
            }
        }
        
        internal static string Window {
            get {
                return ResourceManager.GetString("Window", resourceCulture);
            }
        }
        
        internal static string Write {
            get {
                return ResourceManager.GetString("Write", resourceCulture);
            }
        }
        
        internal static string WriteBak {
            get {
                return ResourceManager.GetString("WriteBak", resourceCulture);
            }
        }
        
        internal static string WriteBakDev {
            get {
                return ResourceManager.GetString("WriteBakDev", resourceCulture);
            }
        }
        
        internal static string WriteBakDevSuccess {
            get {
                return ResourceManager.GetString("WriteBakDevSuccess", resourceCulture);
            }
        }
        
        internal static string WriteBakDevTip {
            get {
                return ResourceManager.GetString("WriteBakDevTip", resourceCulture);
            }
        }
        
        internal static string WriteBakSuccess {
            get {
                return ResourceManager.GetString("WriteBakSuccess", resourceCulture);
            }
        }
        
        internal static string WriteBakTip {
            get {
                return ResourceManager.GetString("WriteBakTip", resourceCulture);
            }
        }
        
        internal static string WriteConfig {
            get {
                return ResourceManager.GetString("WriteConfig", resourceCulture);
            }
        }
        
        internal static string WriteDBUSServoParametersIsCompleted {
            get {
                return ResourceManager.GetString("WriteDBUSServoParametersIsCompleted", resourceCulture);
            }
        }
        
        internal static string WriteDevError {
            get {
                return ResourceManager.GetString("WriteDevError", resourceCulture);
            }
        }
        
        internal static string WriteError_DrvPn0290CantWrite {
            get {
                return ResourceManager.GetString("WriteError_DrvPn0290CantWrite", resourceCulture);
            }
        }
        
        internal static string WriteMotorData_Defined {
            get {
                return ResourceManager.GetString("WriteMotorData_Defined", resourceCulture);
            }
        }
        
        internal static string WriteOnly {
            get {
                return ResourceManager.GetString("WriteOnly", resourceCulture);
            }
        }
        
        internal static string WritePortSettingFail {
            get {
                return ResourceManager.GetString("WritePortSettingFail", resourceCulture);
            }
        }
        
        internal static string WritePortSettingSuccess {
            get {
                return ResourceManager.GetString("WritePortSettingSuccess", resourceCulture);
            }
        }
        
        internal static string Writing_Checksum {
            get {
                return ResourceManager.GetString("Writing_Checksum", resourceCulture);
            }
        }
        
        internal static string Writing_ControlCommand {
            get {
                return ResourceManager.GetString("Writing_ControlCommand", resourceCulture);
            }
        }
        
        internal static string Writing_ControlParam {
            get {
                return ResourceManager.GetString("Writing_ControlParam", resourceCulture);
            }
        }
        
        internal static string Writing_CurrentLoopGain {
            get {
                return ResourceManager.GetString("Writing_CurrentLoopGain", resourceCulture);
            }
        }
        
        internal static string Writing_EncoderOffset {
            get {
                return ResourceManager.GetString("Writing_EncoderOffset", resourceCulture);
            }
        }
        
        internal static string Writing_EncoderParam {
            get {
                return ResourceManager.GetString("Writing_EncoderParam", resourceCulture);
            }
        }
        
        internal static string Writing_HotRebootComm {
            get {
                return ResourceManager.GetString("Writing_HotRebootComm", resourceCulture);
            }
        }
        
        internal static string Writing_InertiaIdentifyParam {
            get {
                return ResourceManager.GetString("Writing_InertiaIdentifyParam", resourceCulture);
            }
        }
        
        internal static string Writing_LoadInertiaRatio {
            get {
                return ResourceManager.GetString("Writing_LoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string Writing_MotorConfigDataDefined {
            get {
                return ResourceManager.GetString("Writing_MotorConfigDataDefined", resourceCulture);
            }
        }
        
        internal static string Writing_MotorSpecificationParam {
            get {
                return ResourceManager.GetString("Writing_MotorSpecificationParam", resourceCulture);
            }
        }
        
        internal static string Writing_NoLoadCurrentTuneResult {
            get {
                return ResourceManager.GetString("Writing_NoLoadCurrentTuneResult", resourceCulture);
            }
        }
        
        internal static string Writing_NotchFilterData {
            get {
                return ResourceManager.GetString("Writing_NotchFilterData", resourceCulture);
            }
        }
        
        internal static string Writing_Param {
            get {
                return ResourceManager.GetString("Writing_Param", resourceCulture);
            }
        }
        
        internal static string Writing_RigidityLevel {
            get {
                return ResourceManager.GetString("Writing_RigidityLevel", resourceCulture);
            }
        }
        
        internal static string Writing_RunParam {
            get {
                return ResourceManager.GetString("Writing_RunParam", resourceCulture);
            }
        }
        
        internal static string Writing_TrialParam {
            get {
                return ResourceManager.GetString("Writing_TrialParam", resourceCulture);
            }
        }
        
        internal static string Writing_WriteStopComm {
            get {
                return ResourceManager.GetString("Writing_WriteStopComm", resourceCulture);
            }
        }
        
        internal static string WritingCamData {
            get {
                return ResourceManager.GetString("WritingCamData", resourceCulture);
            }
        }
        
        internal static string WritingConfig {
            get {
                return ResourceManager.GetString("WritingConfig", resourceCulture);
            }
        }
        
        internal static string WritingParam_AutoTuning {
            get {
                return ResourceManager.GetString("WritingParam_AutoTuning", resourceCulture);
            }
        }
        
        internal static string WritingPortSetting {
            get {
                return ResourceManager.GetString("WritingPortSetting", resourceCulture);
            }
        }
        
        internal static string XPhase {
            get {
                return ResourceManager.GetString("XPhase", resourceCulture);
            }
        }
        
        internal static string YDisplacement {
            get {
                return ResourceManager.GetString("YDisplacement", resourceCulture);
            }
        }
        
        internal static string ZAbsoluteLocation_SCARA {
            get {
                return ResourceManager.GetString("ZAbsoluteLocation_SCARA", resourceCulture);
            }
        }
        
        internal static string ZeroAddress {
            get {
                return ResourceManager.GetString("ZeroAddress", resourceCulture);
            }
        }
        
        internal static string ZeroCountStart {
            get {
                return ResourceManager.GetString("ZeroCountStart", resourceCulture);
            }
        }
        
        internal static string ZeroDirection {
            get {
                return ResourceManager.GetString("ZeroDirection", resourceCulture);
            }
        }
        
        internal static string ZeroHighSpeed {
            get {
                return ResourceManager.GetString("ZeroHighSpeed", resourceCulture);
            }
        }
        
        internal static string ZeroLowSpeed {
            get {
                return ResourceManager.GetString("ZeroLowSpeed", resourceCulture);
            }
        }
        
        internal static string ZeroSigNum {
            get {
                return ResourceManager.GetString("ZeroSigNum", resourceCulture);
            }
        }
        
        internal static string ZSCARARelativeLocation_SCARA {
            get {
                return ResourceManager.GetString("ZSCARARelativeLocation_SCARA", resourceCulture);
            }
        }
    }
}
