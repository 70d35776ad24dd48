namespace ServoLib.Language {
    using System;
    
    
    internal partial class English {
        
        /// <summary>
        ///   Returns the number of input pulses to make the load rotate 1 turn.
        /// </summary>
        internal static string VariableGearNumerator {
            get {
                return ResourceManager.GetString("VariableGearNumerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the version text.
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Vertical arrange.
        /// </summary>
        internal static string VerticalArrange {
            get {
                return ResourceManager.GetString("VerticalArrange", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Back to the menu of the vertically-mounted load setting.
        /// If you do not setup cancel, &quot;ON&quot; will be written out for the disused braking factors.
        ///Would you like to write it?.
        /// </summary>
        internal static string VerticalLoadEnable_Cancel {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the &quot;Vertically-Mounted Load&quot; is valid only in specific servo software version.
        ///Since it is invalid at the moment, it will not write it out even if you set it.
        ///At the same time, braking factors will not be written out. .
        /// </summary>
        internal static string VerticalLoadEnable_Note {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Although
        ///&quot;Vertically-Mounted Load&quot; is invalid since it is not applicable to the servo,
        ///do you wish to write the braking factors? .
        /// </summary>
        internal static string VerticalLoadEnable_Question {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Write &quot;ON&quot; to the disused braking factors..
        /// </summary>
        internal static string VerticalLoadEnable_Write {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Write", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Check the servo information..
        /// </summary>
        internal static string ViewServoInfo {
            get {
                return ResourceManager.GetString("ViewServoInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Appearance.
        /// </summary>
        internal static string ViewStyle {
            get {
                return ResourceManager.GetString("ViewStyle", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Speed (rpm).
        /// </summary>
        internal static string VSpeed {
            get {
                return ResourceManager.GetString("VSpeed", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Waiting for trial operation stop....
        /// </summary>
        internal static string Waiting_TrialStop {
            get {
                return ResourceManager.GetString("Waiting_TrialStop", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Position Overshoot Amount.
        /// </summary>
        internal static string WaitNextEngage {
            get {
                return ResourceManager.GetString("WaitNextEngage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Start Position.
        /// </summary>
        internal static string WaitStartPoint {
            get {
                return ResourceManager.GetString("WaitStartPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Wait Time from the Start Positioning Complete to Trigger Output.
        /// </summary>
        internal static string WaitTimeFromStartPoint {
            get {
                return ResourceManager.GetString("WaitTimeFromStartPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Register Compare Match Point.
        /// </summary>
        internal static string WaitZoneWidth {
            get {
                return ResourceManager.GetString("WaitZoneWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Error occurs when setting the comparison width..
        /// </summary>
        internal static string WaitZoneWidthSetErr {
            get {
                return ResourceManager.GetString("WaitZoneWidthSetErr", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the A file with the same name already exists in the destination drive.
        ///Would you like to overwrite the file?.
        /// </summary>
        internal static string WhetherOverwriteFile {
            get {
                return ResourceManager.GetString("WhetherOverwriteFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Would you like to delete the file reference from a project?.
        /// </summary>
        internal static string WhetherRemoveFileReference {
            get {
                return ResourceManager.GetString("WhetherRemoveFileReference", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Would you like to save the project?.
        /// </summary>
        internal static string WhetherSaveProject {
            get {
                return ResourceManager.GetString("WhetherSaveProject", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Wi-Fi&lt;=&gt;Servo.
        /// </summary>
        internal static string WiFiPassThrough {
            get {
                return ResourceManager.GetString("WiFiPassThrough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Communication settingsThe setting for a remote Wi-Fi communication unit to access..
        /// </summary>
        internal static string WifiPassThrough_CommParam {
            get {
                return ResourceManager.GetString("WifiPassThrough_CommParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Remote IP address.
        /// </summary>
        internal static string WifiPassThrough_RemoteIpAddress {
            get {
                return ResourceManager.GetString("WifiPassThrough_RemoteIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Remote port No..
        /// </summary>
        internal static string WifiPassThrough_RemotePortNo {
            get {
                return ResourceManager.GetString("WifiPassThrough_RemotePortNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Wi-Fi≦=>Serial port.
        /// </summary>
        internal static string WiFiToSerialPort {
            get {
                return ResourceManager.GetString("WiFiToSerialPort", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Communication setting Setting a remote Wi-Fi communication unit.
        /// </summary>
        internal static string WifiToSerialPort_CommParam {
            get {
                return ResourceManager.GetString("WifiToSerialPort_CommParam", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Use modbus (TCP) for COM port..
        /// </summary>
        internal static string WifiToSerialPort_Modbus {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Modbus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Adapter Name.
        /// </summary>
        internal static string WifiToSerialPort_NicName {
            get {
                return ResourceManager.GetString("WifiToSerialPort_NicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Setup &amp; Monitoring port.
        /// </summary>
        internal static string WifiToSerialPort_ProgPort {
            get {
                return ResourceManager.GetString("WifiToSerialPort_ProgPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Protocol.
        /// </summary>
        internal static string WifiToSerialPort_Protocol {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Protocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Remote IP address.
        /// </summary>
        internal static string WifiToSerialPort_RemoteIpAddress {
            get {
                return ResourceManager.GetString("WifiToSerialPort_RemoteIpAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Remote port No..
        /// </summary>
        internal static string WifiToSerialPort_RemotePortNo {
            get {
                return ResourceManager.GetString("WifiToSerialPort_RemotePortNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Slave No.
        /// </summary>
        internal static string WifiToSerialPort_SlaveNumber {
            get {
                return ResourceManager.GetString("WifiToSerialPort_SlaveNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Slave No. to be accepted (0: All are accepted). Ex 1 or 1-10 or not specify.
        /// </summary>
        internal static string WifiToSerialPort_SlaveRange {
            get {
                return ResourceManager.GetString("WifiToSerialPort_SlaveRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Timeout.
        /// </summary>
        internal static string WifiToSerialPort_Timeout {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Timeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Window.
        /// </summary>
        internal static string Window {
            get {
                return ResourceManager.GetString("Window", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Write.
        /// </summary>
        internal static string Write {
            get {
                return ResourceManager.GetString("Write", resourceCulture);
            }
        }
                
        /// <summary>
        ///   Returns the Write backup data.
        /// </summary>
        internal static string WriteBak {
            get {
                return ResourceManager.GetString("WriteBak", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Write backupdata to Controller.
        /// </summary>
        internal static string WriteBakDev {
            get {
                return ResourceManager.GetString("WriteBakDev", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing the backupdata with all of the parameter is done..
        /// </summary>
        internal static string WriteBakDevSuccess {
            get {
                return ResourceManager.GetString("WriteBakDevSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writes the contents of the backupdata to the Controller.
        ///Operations activated during the writing process will be stopped automatically..
        /// </summary>
        internal static string WriteBakDevTip {
            get {
                return ResourceManager.GetString("WriteBakDevTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing the backupdata to the file is done..
        /// </summary>
        internal static string WriteBakSuccess {
            get {
                return ResourceManager.GetString("WriteBakSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the The parameters are written to the contents of the parameter file, not the backupdata.
        ///For each parameter you need to write EEPROM..
        /// </summary>
        internal static string WriteBakTip {
            get {
                return ResourceManager.GetString("WriteBakTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Write Configuration.
        /// </summary>
        internal static string WriteConfig {
            get {
                return ResourceManager.GetString("WriteConfig", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing DBUS servo parameters is completed.
        /// </summary>
        internal static string WriteDBUSServoParametersIsCompleted {
            get {
                return ResourceManager.GetString("WriteDBUSServoParametersIsCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing to servo has failed..
        /// </summary>
        internal static string WriteDevError {
            get {
                return ResourceManager.GetString("WriteDevError", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Pn029.0 not rewrite because p1_ena is 1.
        /// </summary>
        internal static string WriteError_DrvPn0290CantWrite {
            get {
                return ResourceManager.GetString("WriteError_DrvPn0290CantWrite", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Write ObjectNo.9 (Motor config) data defined in the servo parameter setting..
        /// </summary>
        internal static string WriteMotorData_Defined {
            get {
                return ResourceManager.GetString("WriteMotorData_Defined", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Write only.
        /// </summary>
        internal static string WriteOnly {
            get {
                return ResourceManager.GetString("WriteOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Setting the port has failed..
        /// </summary>
        internal static string WritePortSettingFail {
            get {
                return ResourceManager.GetString("WritePortSettingFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Setting the port is done.
        ///Please allow 5 seconds and turn the servo power OFF then back ON..
        /// </summary>
        internal static string WritePortSettingSuccess {
            get {
                return ResourceManager.GetString("WritePortSettingSuccess", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Returns the Writing Checksum.
        /// </summary>
        internal static string Writing_Checksum {
            get {
                return ResourceManager.GetString("Writing_Checksum", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing Control command.
        /// </summary>
        internal static string Writing_ControlCommand {
            get {
                return ResourceManager.GetString("Writing_ControlCommand", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing Control parameter.
        /// </summary>
        internal static string Writing_ControlParam {
            get {
                return ResourceManager.GetString("Writing_ControlParam", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing Current loop gain switching setting.
        /// </summary>
        internal static string Writing_CurrentLoopGain {
            get {
                return ResourceManager.GetString("Writing_CurrentLoopGain", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing Encoder offset.
        /// </summary>
        internal static string Writing_EncoderOffset {
            get {
                return ResourceManager.GetString("Writing_EncoderOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Writing Encoder running parameter.
        /// </summary>
        internal static string Writing_EncoderParam {
            get {
                return ResourceManager.GetString("Writing_EncoderParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Writing Hot reboot command.
        /// </summary>
        internal static string Writing_HotRebootComm {
            get {
                return ResourceManager.GetString("Writing_HotRebootComm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Writing Inertia Tuning Parameter.
        /// </summary>
        internal static string Writing_InertiaIdentifyParam {
            get {
                return ResourceManager.GetString("Writing_InertiaIdentifyParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Writing Inertia ratio.
        /// </summary>
        internal static string Writing_LoadInertiaRatio {
            get {
                return ResourceManager.GetString("Writing_LoadInertiaRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Writing Motor config data defined parameter.
        /// </summary>
        internal static string Writing_MotorConfigDataDefined {
            get {
                return ResourceManager.GetString("Writing_MotorConfigDataDefined", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing Motor specific parameter.
        /// </summary>
        internal static string Writing_MotorSpecificationParam {
            get {
                return ResourceManager.GetString("Writing_MotorSpecificationParam", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing No-load current tune result.
        /// </summary>
        internal static string Writing_NoLoadCurrentTuneResult {
            get {
                return ResourceManager.GetString("Writing_NoLoadCurrentTuneResult", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing Notch filter setting.
        /// </summary>
        internal static string Writing_NotchFilterData {
            get {
                return ResourceManager.GetString("Writing_NotchFilterData", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing parameter.
        /// </summary>
        internal static string Writing_Param {
            get {
                return ResourceManager.GetString("Writing_Param", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Writing Rigidity level.
        /// </summary>
        internal static string Writing_RigidityLevel {
            get {
                return ResourceManager.GetString("Writing_RigidityLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Writing Run parameter.
        /// </summary>
        internal static string Writing_RunParam {
            get {
                return ResourceManager.GetString("Writing_RunParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Writing Trial parameter.
        /// </summary>
        internal static string Writing_TrialParam {
            get {
                return ResourceManager.GetString("Writing_TrialParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Writing Writing stop command.
        /// </summary>
        internal static string Writing_WriteStopComm {
            get {
                return ResourceManager.GetString("Writing_WriteStopComm", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing the cam data.
        /// </summary>
        internal static string WritingCamData {
            get {
                return ResourceManager.GetString("WritingCamData", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing the configuration data.
        /// </summary>
        internal static string WritingConfig {
            get {
                return ResourceManager.GetString("WritingConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Wining auto tuning gain.
        /// </summary>
        internal static string WritingParam_AutoTuning {
            get {
                return ResourceManager.GetString("WritingParam_AutoTuning", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Writing port setting..
        /// </summary>
        internal static string WritingPortSetting {
            get {
                return ResourceManager.GetString("WritingPortSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the X phase.
        /// </summary>
        internal static string XPhase {
            get {
                return ResourceManager.GetString("XPhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Y displacement.
        /// </summary>
        internal static string YDisplacement {
            get {
                return ResourceManager.GetString("YDisplacement", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Z AbsoluteLocation.
        /// </summary>
        internal static string ZAbsoluteLocation_SCARA {
            get {
                return ResourceManager.GetString("ZAbsoluteLocation_SCARA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the Zero address.
        ///The target address in the Auto Zero Point Position Return Function..
        /// </summary>
        internal static string ZeroAddress {
            get {
                return ResourceManager.GetString("ZeroAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Zero count start.
        /// </summary>
        internal static string ZeroCountStart {
            get {
                return ResourceManager.GetString("ZeroCountStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Zero direction.
        /// </summary>
        internal static string ZeroDirection {
            get {
                return ResourceManager.GetString("ZeroDirection", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Zero high setting upd.
        /// </summary>
        internal static string ZeroHighSpeed {
            get {
                return ResourceManager.GetString("ZeroHighSpeed", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Zero low speed.
        /// </summary>
        internal static string ZeroLowSpeed {
            get {
                return ResourceManager.GetString("ZeroLowSpeed", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Zero signal number.
        /// </summary>
        internal static string ZeroSigNum {
            get {
                return ResourceManager.GetString("ZeroSigNum", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the Z SCARA Relative location.
        /// </summary>
        internal static string ZSCARARelativeLocation_SCARA {
            get {
                return ResourceManager.GetString("ZSCARARelativeLocation_SCARA", resourceCulture);
            }
        }
    }
}
