namespace ServoLib.Language {
    using System;
    
    internal partial class English {

        /// <summary>
        ///   查找类似 Firmware Version：V {0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_FirmwareVersion {
            get {
                return ResourceManager.GetString("DeviceInfo_FirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 FPGA Version：V {0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_FPGA_Version {
            get {
                return ResourceManager.GetString("DeviceInfo_FPGA_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 FPGA Version：V {0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_FPGAVersion {
            get {
                return ResourceManager.GetString("DeviceInfo_FPGAVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Low temperature type：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_LowTemperatureType {
            get {
                return ResourceManager.GetString("DeviceInfo_LowTemperatureType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Magnetic pole calibration：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_Magnetic_Pole_Calibration {
            get {
                return ResourceManager.GetString("DeviceInfo_Magnetic_Pole_Calibration", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 MatchMotor：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_MatchMotor {
            get {
                return ResourceManager.GetString("DeviceInfo_MatchMotor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Model Number：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_Model {
            get {
                return ResourceManager.GetString("DeviceInfo_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Motor data source：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_MotorDataSource {
            get {
                return ResourceManager.GetString("DeviceInfo_MotorDataSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Motor information 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_MotorInfo {
            get {
                return ResourceManager.GetString("DeviceInfo_MotorInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Motor type：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_MotorType {
            get {
                return ResourceManager.GetString("DeviceInfo_MotorType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 N/A 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_MotorType_NA {
            get {
                return ResourceManager.GetString("DeviceInfo_MotorType_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Rotary motor（TMA/H/J） 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_MotorType_TMA_TMH_TMJ {
            get {
                return ResourceManager.GetString("DeviceInfo_MotorType_TMA_TMH_TMJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Linear motor（TMS）;  的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_MotorType_TMS {
            get {
                return ResourceManager.GetString("DeviceInfo_MotorType_TMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 NoStandard：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_NoStandard {
            get {
                return ResourceManager.GetString("DeviceInfo_NoStandard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PLS type：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_PLS_Type {
            get {
                return ResourceManager.GetString("DeviceInfo_PLS_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Power：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_Power {
            get {
                return ResourceManager.GetString("DeviceInfo_Power", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Product series：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ProductSeries {
            get {
                return ResourceManager.GetString("DeviceInfo_ProductSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Read Error 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ReadError {
            get {
                return ResourceManager.GetString("DeviceInfo_ReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Reading.... 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_Reading {
            get {
                return ResourceManager.GetString("DeviceInfo_Reading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Reading Motor information... 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ReadingMotorInfo {
            get {
                return ResourceManager.GetString("DeviceInfo_ReadingMotorInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Save to file 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_SaveToFile {
            get {
                return ResourceManager.GetString("DeviceInfo_SaveToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Save to file failed 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_SaveToFileFail {
            get {
                return ResourceManager.GetString("DeviceInfo_SaveToFileFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Save to file successfully 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_SaveToFileOK {
            get {
                return ResourceManager.GetString("DeviceInfo_SaveToFileOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0}号伺服驱动特殊功能编码({2}): {1} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoNonstandardID {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoNonstandardID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Servo series：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoSeries {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 200 Series 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoSeries_200Series {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoSeries_200Series", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 300 Series 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoSeries_300Series {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoSeries_300Series", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 N/A 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoSeries_NA {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoSeries_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Servo type：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Basic model 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType_Basic {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType_Basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DELTARobotControl 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType_DeltaRobot {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType_DeltaRobot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 E-CAM Control 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType_Ecam {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType_Ecam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Labeling control 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType_LabelingControl {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType_LabelingControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Mechanical hand control 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType_MachineHandRobot {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType_MachineHandRobot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 N/A 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType_NA {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SCARARobotControl 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType_ScaraRobot {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType_ScaraRobot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Intelligent control 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType_Smart {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType_Smart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Tension control 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_ServoType_TensionControl {
            get {
                return ResourceManager.GetString("DeviceInfo_ServoType_TensionControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Driver software version：V {0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_SoftwareVersion {
            get {
                return ResourceManager.GetString("DeviceInfo_SoftwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Driver special function：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_SpecialFunction {
            get {
                return ResourceManager.GetString("DeviceInfo_SpecialFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 16-bit analog 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_SpecialFunction_Analog16Bit {
            get {
                return ResourceManager.GetString("DeviceInfo_SpecialFunction_Analog16Bit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 16-bit analog（ + -do external brake） 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_SpecialFunction_AnalogNA {
            get {
                return ResourceManager.GetString("DeviceInfo_SpecialFunction_AnalogNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 N/A 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_SpecialFunction_NA {
            get {
                return ResourceManager.GetString("DeviceInfo_SpecialFunction_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Standard specification：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_StandardType {
            get {
                return ResourceManager.GetString("DeviceInfo_StandardType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Subdivision encoder magnetic pole calibration： 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_SubdivisionEncoder_MagPoleCalibration {
            get {
                return ResourceManager.GetString("DeviceInfo_SubdivisionEncoder_MagPoleCalibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Undefined Model！ 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_UndefinedModel {
            get {
                return ResourceManager.GetString("DeviceInfo_UndefinedModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Driver 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_UseMotorDataInDrive {
            get {
                return ResourceManager.GetString("DeviceInfo_UseMotorDataInDrive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Encoder 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_UseMotorDataInMotor {
            get {
                return ResourceManager.GetString("DeviceInfo_UseMotorDataInMotor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Voltage level：{0} v 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_VoltageLevel {
            get {
                return ResourceManager.GetString("DeviceInfo_VoltageLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Work environment temperature level：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceInfo_WorkEnvironmentTempLevel {
            get {
                return ResourceManager.GetString("DeviceInfo_WorkEnvironmentTempLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Device Information File 的本地化字符串。
        /// </summary>
        internal static string DeviceInfoFile {
            get {
                return ResourceManager.GetString("DeviceInfoFile", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Model Number：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceModel {
            get {
                return ResourceManager.GetString("DeviceModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Device Name：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Series：{0} 的本地化字符串。
        /// </summary>
        internal static string DeviceSeries {
            get {
                return ResourceManager.GetString("DeviceSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Control Type： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_ControlType {
            get {
                return ResourceManager.GetString("DevInfo_ControlType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Custom 的本地化字符串。
        /// </summary>
        internal static string DevInfo_Custom {
            get {
                return ResourceManager.GetString("DevInfo_Custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Software Version： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_DrvSoftVersion {
            get {
                return ResourceManager.GetString("DevInfo_DrvSoftVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Software Version： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_EcatSoftVersion {
            get {
                return ResourceManager.GetString("DevInfo_EcatSoftVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Invalid Model 的本地化字符串。
        /// </summary>
        internal static string DevInfo_InvalidModel {
            get {
                return ResourceManager.GetString("DevInfo_InvalidModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Motor： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_Motor {
            get {
                return ResourceManager.GetString("DevInfo_Motor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Motor data in： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_MotorParamSource {
            get {
                return ResourceManager.GetString("DevInfo_MotorParamSource", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Pulse Type： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_PulseType {
            get {
                return ResourceManager.GetString("DevInfo_PulseType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Rated Current： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_RatedCurrent {
            get {
                return ResourceManager.GetString("DevInfo_RatedCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Rated Voltage： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_RatedVoltage {
            get {
                return ResourceManager.GetString("DevInfo_RatedVoltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Series： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_Series {
            get {
                return ResourceManager.GetString("DevInfo_Series", resourceCulture);
            }
        }
 
        /// <summary>
        ///   查找类似 Software Version： 的本地化字符串。
        /// </summary>
        internal static string DevInfo_SoftVersion {
            get {
                return ResourceManager.GetString("DevInfo_SoftVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Driver 的本地化字符串。
        /// </summary>
        internal static string DevInfo_UseDriveMotorData {
            get {
                return ResourceManager.GetString("DevInfo_UseDriveMotorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Encoder 的本地化字符串。
        /// </summary>
        internal static string DevInfo_UseEncoderMotorData {
            get {
                return ResourceManager.GetString("DevInfo_UseEncoderMotorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The server is running in Debug mode 的本地化字符串。
        /// </summary>
        internal static string DevIsExeDebug {
            get {
                return ResourceManager.GetString("DevIsExeDebug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive connection failed 的本地化字符串。
        /// </summary>
        internal static string DevS_ConnectErr {
            get {
                return ResourceManager.GetString("DevS_ConnectErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Can&apos;t connect to drive. Please check driver connection cable or whether the drive is power off. 的本地化字符串。
        /// </summary>
        internal static string DevS_ConnectErrTip {
            get {
                return ResourceManager.GetString("DevS_ConnectErrTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive connected successfully 的本地化字符串。
        /// </summary>
        internal static string DevS_ConnectOK {
            get {
                return ResourceManager.GetString("DevS_ConnectOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 If you write EEPROM, it will cause download failed.
        ///Is it request to read parameters from drive now?
        ///(Yes read，No don&apos;t read) 的本地化字符串。
        /// </summary>
        internal static string DevS_ConnectOKTip {
            get {
                return ResourceManager.GetString("DevS_ConnectOKTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive matching failed 的本地化字符串。
        /// </summary>
        internal static string DevS_MatchErr {
            get {
                return ResourceManager.GetString("DevS_MatchErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Your drive model is not support by this PC software，please contact equipment supplier. 的本地化字符串。
        /// </summary>
        internal static string DevS_MatchErrTip {
            get {
                return ResourceManager.GetString("DevS_MatchErrTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive reboot success 的本地化字符串。
        /// </summary>
        internal static string DevS_NeedReboot {
            get {
                return ResourceManager.GetString("DevS_NeedReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive must reboot，otherwise the new parameter is unavailable. Now is it request to reboot drive? 的本地化字符串。
        /// </summary>
        internal static string DevS_NeedRebootTip {
            get {
                return ResourceManager.GetString("DevS_NeedRebootTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Digital Input and Output Monitor Setting 的本地化字符串。
        /// </summary>
        internal static string DiDoMonitorSetting {
            get {
                return ResourceManager.GetString("DiDoMonitorSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DC24V 的本地化字符串。
        /// </summary>
        internal static string DiDoVoltageIsDC24V {
            get {
                return ResourceManager.GetString("DiDoVoltageIsDC24V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DC5V 的本地化字符串。
        /// </summary>
        internal static string DiDoVoltageIsDC5V {
            get {
                return ResourceManager.GetString("DiDoVoltageIsDC5V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Differential Gear 的本地化字符串。
        /// </summary>
        internal static string DifferentialGear {
            get {
                return ResourceManager.GetString("DifferentialGear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Differential gear enable switch 的本地化字符串。
        /// </summary>
        internal static string DifferentialGearEnableSwitch {
            get {
                return ResourceManager.GetString("DifferentialGearEnableSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Digital input and output 的本地化字符串。
        /// </summary>
        internal static string DigitalIoMonitor {
            get {
                return ResourceManager.GetString("DigitalIoMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Digital Input and Output Setting 的本地化字符串。
        /// </summary>
        internal static string DigitalIoSetting {
            get {
                return ResourceManager.GetString("DigitalIoSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Direct Compensation 的本地化字符串。
        /// </summary>
        internal static string DirectCompensation {
            get {
                return ResourceManager.GetString("DirectCompensation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Disable 的本地化字符串。
        /// </summary>
        internal static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Displacement 的本地化字符串。
        /// </summary>
        internal static string Displacement {
            get {
                return ResourceManager.GetString("Displacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Displacement Unit 的本地化字符串。
        /// </summary>
        internal static string DisplacementUnit {
            get {
                return ResourceManager.GetString("DisplacementUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DI Trigger Ctl 的本地化字符串。
        /// </summary>
        internal static string DITriggerCtl {
            get {
                return ResourceManager.GetString("DITriggerCtl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Do Force 的本地化字符串。
        /// </summary>
        internal static string DoForce {
            get {
                return ResourceManager.GetString("DoForce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Do Force Has been on 的本地化字符串。
        /// </summary>
        internal static string DoForceHasBeenOn {
            get {
                return ResourceManager.GetString("DoForceHasBeenOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Do Force Start 的本地化字符串。
        /// </summary>
        internal static string DoForceStart {
            get {
                return ResourceManager.GetString("DoForceStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Do Force Stop 的本地化字符串。
        /// </summary>
        internal static string DoForceStop {
            get {
                return ResourceManager.GetString("DoForceStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Not Need Reboot And Has Write Error 的本地化字符串。
        /// </summary>
        internal static string DoNotNeedReboot_HasWriteError {
            get {
                return ResourceManager.GetString("DoNotNeedReboot_HasWriteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Double click to choose 的本地化字符串。
        /// </summary>
        internal static string DoubleClickToChoose {
            get {
                return ResourceManager.GetString("DoubleClickToChoose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Download 的本地化字符串。
        /// </summary>
        internal static string Download {
            get {
                return ResourceManager.GetString("Download", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Download All Servo Parameters 的本地化字符串。
        /// </summary>
        internal static string DownloadAllServoPara {
            get {
                return ResourceManager.GetString("DownloadAllServoPara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Download to memory 的本地化字符串。
        /// </summary>
        internal static string DownloadToMemory {
            get {
                return ResourceManager.GetString("DownloadToMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Download to memory and save 的本地化字符串。
        /// </summary>
        internal static string DownloadToMemoryAndSave {
            get {
                return ResourceManager.GetString("DownloadToMemoryAndSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive Alarm 的本地化字符串。
        /// </summary>
        internal static string DriveAlarm {
            get {
                return ResourceManager.GetString("DriveAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive hot reboot 的本地化字符串。
        /// </summary>
        internal static string DriveHotReboot_DrvReboot {
            get {
                return ResourceManager.GetString("DriveHotReboot_DrvReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Module drive hot reboot. Save successful, please reboot system! 的本地化字符串。
        /// </summary>
        internal static string DriveHotReboot_SaveTips {
            get {
                return ResourceManager.GetString("DriveHotReboot_SaveTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive Info 的本地化字符串。
        /// </summary>
        internal static string DriveInfo {
            get {
                return ResourceManager.GetString("DriveInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive Info Item 的本地化字符串。
        /// </summary>
        internal static string DriveInfo_ItemName {
            get {
                return ResourceManager.GetString("DriveInfo_ItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive Info Text 的本地化字符串。
        /// </summary>
        internal static string DriveInfo_ItemText {
            get {
                return ResourceManager.GetString("DriveInfo_ItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive Info Read Error 的本地化字符串。
        /// </summary>
        internal static string DriveInfo_ReadError {
            get {
                return ResourceManager.GetString("DriveInfo_ReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive Info Read Success 的本地化字符串。
        /// </summary>
        internal static string DriveInfo_ReadSuccess {
            get {
                return ResourceManager.GetString("DriveInfo_ReadSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Disable 的本地化字符串。
        /// </summary>
        internal static string DrvEnable_Disc {
            get {
                return ResourceManager.GetString("DrvEnable_Disc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Enable 的本地化字符串。
        /// </summary>
        internal static string DrvEnable_On {
            get {
                return ResourceManager.GetString("DrvEnable_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DrvNotRunOnPositionDebug OperationInvalid 的本地化字符串。
        /// </summary>
        internal static string DrvNotRunOnPositionDebug_OperationInvalid {
            get {
                return ResourceManager.GetString("DrvNotRunOnPositionDebug_OperationInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DrvOnPositionDebug Tips 的本地化字符串。
        /// </summary>
        internal static string DrvOnPositionDebug_Tips {
            get {
                return ResourceManager.GetString("DrvOnPositionDebug_Tips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DrvReboot WriteRebootCmdAck 的本地化字符串。
        /// </summary>
        internal static string DrvReboot_WriteRebootCmdAck {
            get {
                return ResourceManager.GetString("DrvReboot_WriteRebootCmdAck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Rebooting the drive 的本地化字符串。
        /// </summary>
        internal static string DrvRebooting {
            get {
                return ResourceManager.GetString("DrvRebooting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Easy FFT 的本地化字符串。
        /// </summary>
        internal static string EasyFFT {
            get {
                return ResourceManager.GetString("EasyFFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cancel 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_Cancel {
            get {
                return ResourceManager.GetString("EasyFFT_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Quit wizard 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_ExitWizard {
            get {
                return ResourceManager.GetString("EasyFFT_ExitWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Mechanical Vibration Analysis — Easy FFT 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_MachineryAnalysis {
            get {
                return ResourceManager.GetString("EasyFFT_MachineryAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Next 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_NextStep {
            get {
                return ResourceManager.GetString("EasyFFT_NextStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Back 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_PrevStep {
            get {
                return ResourceManager.GetString("EasyFFT_PrevStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Run Mechanical Vibration Analysis 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_RunMechanical {
            get {
                return ResourceManager.GetString("EasyFFT_RunMechanical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Set Notch Filter 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_SetNotchFilter {
            get {
                return ResourceManager.GetString("EasyFFT_SetNotchFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Set the parameters of the servo drive. 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_Step1 {
            get {
                return ResourceManager.GetString("EasyFFT_Step1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Mechanical vibration analysis and resonance frequency measurement, 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_Step2 {
            get {
                return ResourceManager.GetString("EasyFFT_Step2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Match the resonance frequency with the parameter of servo drive. 的本地化字符串。
        /// </summary>
        internal static string EasyFFT_Step3 {
            get {
                return ResourceManager.GetString("EasyFFT_Step3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Measured resonance frequency correspondence的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_AccordingStep1 {
            get {
                return ResourceManager.GetString("EasyFFtFinish_AccordingStep1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Drive supports up to two group sets of resonance filter parameters, 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_DrvSupVibra {
            get {
                return ResourceManager.GetString("EasyFFtFinish_DrvSupVibra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Before setting： 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_FilterEnableNowValue {
            get {
                return ResourceManager.GetString("EasyFFtFinish_FilterEnableNowValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The required setup： 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_FilterEnableSetValue {
            get {
                return ResourceManager.GetString("EasyFFtFinish_FilterEnableSetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Invalid value! 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_InvalidValid {
            get {
                return ResourceManager.GetString("EasyFFtFinish_InvalidValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Before setting： 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_NotchDepthNowValue {
            get {
                return ResourceManager.GetString("EasyFFtFinish_NotchDepthNowValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The required setup： 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_NotchDepthSetValue {
            get {
                return ResourceManager.GetString("EasyFFtFinish_NotchDepthSetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Before setting： 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_NotchHzNowValue {
            get {
                return ResourceManager.GetString("EasyFFtFinish_NotchHzNowValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The required setup： 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_NotchHzSetValue {
            get {
                return ResourceManager.GetString("EasyFFtFinish_NotchHzSetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Before setting： 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_NotchWidthNowValue {
            get {
                return ResourceManager.GetString("EasyFFtFinish_NotchWidthNowValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The required setup： 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_NotchWidthSetValue {
            get {
                return ResourceManager.GetString("EasyFFtFinish_NotchWidthSetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1. If “Set Notch Filter Enable” is not enabled, the value of the filter will not be changed, only the filter can be enabled or disable.
        ///2. Switch off the setting was updated parameters in FLASH immediately.。 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_OperationTips {
            get {
                return ResourceManager.GetString("EasyFFtFinish_OperationTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 After adjusting the valid ： 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_SetNotchFilter {
            get {
                return ResourceManager.GetString("EasyFFtFinish_SetNotchFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Adjust  的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_SetUp {
            get {
                return ResourceManager.GetString("EasyFFtFinish_SetUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Notch filter 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_TargetNotchFilter {
            get {
                return ResourceManager.GetString("EasyFFtFinish_TargetNotchFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 dB 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_UnitDepth {
            get {
                return ResourceManager.GetString("EasyFFtFinish_UnitDepth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Hz 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_UnitFrequency {
            get {
                return ResourceManager.GetString("EasyFFtFinish_UnitFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Hz 的本地化字符串。
        /// </summary>
        internal static string EasyFFtFinish_UnitWidth {
            get {
                return ResourceManager.GetString("EasyFFtFinish_UnitWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Enable On/Off： 的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_EnableOnOff {
            get {
                return ResourceManager.GetString("EasyFFTRun_EnableOnOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Measured Mechanical Resonance Frequency： 的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_MecResonanceFrequency {
            get {
                return ResourceManager.GetString("EasyFFTRun_MecResonanceFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Motor rotation direction： 的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_MotorRotationDirc {
            get {
                return ResourceManager.GetString("EasyFFTRun_MotorRotationDirc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1. Motor must be vibrate before using the experimental screen.
        ///2. Drive enable has to be on before starting Easy FFT. If drive enable is off, please switch it on.
        ///3. As driver enabled will rotate the motor for a moment，please fix the motor firm.
        ///4. Motor rotation direction reference to ALTAVIA instruction, CCW is forward.
        ///5. The test time is up to 15 seconds to collect vibration data.
        ///6. Recommended to set the motor&apos;s rated speed to ensure accuracy testing.
        ///7. Torque command after closing the driver amplitude recommended 10% of the motor&apos;s rated torque.
        ///8. Resonance frequency (Hz ) = mechanical resonance vibration frequency (rps).  的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_OperationTips {
            get {
                return ResourceManager.GetString("EasyFFTRun_OperationTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Run Mechanical Vibration Analysis： 的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_RunMecVibAna {
            get {
                return ResourceManager.GetString("EasyFFTRun_RunMecVibAna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1. The disable mechanical operation (ex: ball screw or motor shaft) may lead to machine damage or personal safety.
        ///2. Be sure to note the  safety of surrounding drives before starting the experiment.
        ///3. Be sure to fix the motor before starting the experiment, due the motor will rotate when the driver is enabling.
        ///4. Be sure to note the safety of motion task before starting process.
        ///5. The  vibration torque command is limited to 20% of motor&apos;s rated torque.
        ///?The safety of above items are now confirmed. 的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_SafeTips {
            get {
                return ResourceManager.GetString("EasyFFTRun_SafeTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Switch on/off  driver enable ： 的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_SwitchDrvEnable {
            get {
                return ResourceManager.GetString("EasyFFTRun_SwitchDrvEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Torque comm amplitude： 的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_TorqueCommAmplitude {
            get {
                return ResourceManager.GetString("EasyFFTRun_TorqueCommAmplitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Unit amplitude % rated torque 的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_UnitAmplitude {
            get {
                return ResourceManager.GetString("EasyFFTRun_UnitAmplitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Unit Hz （rps） 的本地化字符串。
        /// </summary>
        internal static string EasyFFTRun_UnitHz {
            get {
                return ResourceManager.GetString("EasyFFTRun_UnitHz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ECam 的本地化字符串。
        /// </summary>
        internal static string ECam {
            get {
                return ResourceManager.GetString("ECam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Adjust Factor set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_AdjsutFactorSetError {
            get {
                return ResourceManager.GetString("ECam_AdjsutFactorSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cycle Displacement set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_CycleDisplacementSetError {
            get {
                return ResourceManager.GetString("ECam_CycleDisplacementSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Displace set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_DisplaceSetError {
            get {
                return ResourceManager.GetString("ECam_DisplaceSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 End slope set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_EndSlopeSetError {
            get {
                return ResourceManager.GetString("ECam_EndSlopeSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Export All 的本地化字符串。
        /// </summary>
        internal static string ECam_ExportAll {
            get {
                return ResourceManager.GetString("ECam_ExportAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Export ECam Table 的本地化字符串。
        /// </summary>
        internal static string ECam_ExportECamTable {
            get {
                return ResourceManager.GetString("ECam_ExportECamTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Export ECam Table A (*.ecm) 的本地化字符串。
        /// </summary>
        internal static string ECam_ExportECamTableA {
            get {
                return ResourceManager.GetString("ECam_ExportECamTableA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Idle Zone Width set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_IdleZoneWidthSetError {
            get {
                return ResourceManager.GetString("ECam_IdleZoneWidthSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Import All 的本地化字符串。
        /// </summary>
        internal static string ECam_ImportAll {
            get {
                return ResourceManager.GetString("ECam_ImportAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Import ECam Table 的本地化字符串。
        /// </summary>
        internal static string ECam_ImportECamTable {
            get {
                return ResourceManager.GetString("ECam_ImportECamTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Import ECam Table A (*.ecm) 的本地化字符串。
        /// </summary>
        internal static string ECam_ImportECamTableA {
            get {
                return ResourceManager.GetString("ECam_ImportECamTableA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Imported cam motion segment A num {0} error. Not support origin cate: {1} 的本地化字符串。
        /// </summary>
        internal static string ECam_ImportErrorA {
            get {
                return ResourceManager.GetString("ECam_ImportErrorA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Imported cam motion segment B num {0} error. Not support origin cate: {1},type: {2},scope: {3} 的本地化字符串。
        /// </summary>
        internal static string ECam_ImportErrorB {
            get {
                return ResourceManager.GetString("ECam_ImportErrorB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Param set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_ParamSetError {
            get {
                return ResourceManager.GetString("ECam_ParamSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Phase set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_PhaseSetError {
            get {
                return ResourceManager.GetString("ECam_PhaseSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Return Velocity set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_ReturnVelocitySetError {
            get {
                return ResourceManager.GetString("ECam_ReturnVelocitySetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Start slope set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_StartSlopeSetError {
            get {
                return ResourceManager.GetString("ECam_StartSlopeSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Start Velocity set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_StartVelocitySetError {
            get {
                return ResourceManager.GetString("ECam_StartVelocitySetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  Sync End Phase set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_SyncEndPhaseSetError {
            get {
                return ResourceManager.GetString("ECam_SyncEndPhaseSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Sync Start Phase set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_SyncStartPhaseSetError {
            get {
                return ResourceManager.GetString("ECam_SyncStartPhaseSetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Sync Velocity set error! 的本地化字符串。
        /// </summary>
        internal static string ECam_SyncVelocitySetError {
            get {
                return ResourceManager.GetString("ECam_SyncVelocitySetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ECamA 的本地化字符串。
        /// </summary>
        internal static string ECamA {
            get {
                return ResourceManager.GetString("ECamA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ECam enable switch 的本地化字符串。
        /// </summary>
        internal static string EcamEnableSwitch {
            get {
                return ResourceManager.GetString("EcamEnableSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Ecam format 的本地化字符串。
        /// </summary>
        internal static string EcamFormat {
            get {
                return ResourceManager.GetString("EcamFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Ecam numerator 的本地化字符串。
        /// </summary>
        internal static string EcamNumerator {
            get {
                return ResourceManager.GetString("EcamNumerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Ecam switch 的本地化字符串。
        /// </summary>
        internal static string EcamSwitch {
            get {
                return ResourceManager.GetString("EcamSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ECAT Monitor 的本地化字符串。
        /// </summary>
        internal static string EcatMonitor {
            get {
                return ResourceManager.GetString("EcatMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Active value 的本地化字符串。
        /// </summary>
        internal static string EcatMonitor_ActiveValue {
            get {
                return ResourceManager.GetString("EcatMonitor_ActiveValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Index 的本地化字符串。
        /// </summary>
        internal static string EcatMonitor_Index {
            get {
                return ResourceManager.GetString("EcatMonitor_Index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Note： 的本地化字符串。
        /// </summary>
        internal static string EcatMonitor_Note {
            get {
                return ResourceManager.GetString("EcatMonitor_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OFF 的本地化字符串。
        /// </summary>
        internal static string EcatMonitor_Off {
            get {
                return ResourceManager.GetString("EcatMonitor_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ON 的本地化字符串。
        /// </summary>
        internal static string EcatMonitor_On {
            get {
                return ResourceManager.GetString("EcatMonitor_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  PnAddress 的本地化字符串。
        /// </summary>
        internal static string EcatMonitor_PnAddr {
            get {
                return ResourceManager.GetString("EcatMonitor_PnAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SubIndex 的本地化字符串。
        /// </summary>
        internal static string EcatMonitor_SubIndex {
            get {
                return ResourceManager.GetString("EcatMonitor_SubIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ECam Files ( *.ecm )| *.ecm 的本地化字符串。
        /// </summary>
        internal static string EcmFileFilter {
            get {
                return ResourceManager.GetString("EcmFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 BiSS-C的本地化字符串。
        /// </summary>
        internal static string Ecoder_BISS_C {
            get {
                return ResourceManager.GetString("Ecoder_BISS-C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EnDAT 的本地化字符串。
        /// </summary>
        internal static string Ecoder_EnDAT {
            get {
                return ResourceManager.GetString("Ecoder_EnDAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Incremental 的本地化字符串。
        /// </summary>
        internal static string Ecoder_Incremental {
            get {
                return ResourceManager.GetString("Ecoder_Incremental", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Incremental encoder saving the latest position 的本地化字符串。
        /// </summary>
        internal static string Ecoder_IncrementalSaving {
            get {
                return ResourceManager.GetString("Ecoder_IncrementalSaving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Incremental single HALL 的本地化字符串。
        /// </summary>
        internal static string Ecoder_IncrementalSingleHALL {
            get {
                return ResourceManager.GetString("Ecoder_IncrementalSingleHALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 KELI Multiple Absolute 的本地化字符串。
        /// </summary>
        internal static string Ecoder_KELI_MultiAbs {
            get {
                return ResourceManager.GetString("Ecoder_KELI_MultiAbs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 KELI Single Absolute 的本地化字符串。
        /// </summary>
        internal static string Ecoder_KELI_SingleAbs {
            get {
                return ResourceManager.GetString("Ecoder_KELI_SingleAbs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Nikon的本地化字符串。
        /// </summary>
        internal static string Ecoder_Nikon {
            get {
                return ResourceManager.GetString("Ecoder_Nikon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SIEMENS(1Vpp) 的本地化字符串。
        /// </summary>
        internal static string Ecoder_REAGLE_SingleAbs {
            get {
                return ResourceManager.GetString("Ecoder_REAGLE_SingleAbs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Rotary encoder 的本地化字符串。
        /// </summary>
        internal static string Ecoder_Rotary {
            get {
                return ResourceManager.GetString("Ecoder_Rotary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SSI的本地化字符串。
        /// </summary>
        internal static string Ecoder_SSI {
            get {
                return ResourceManager.GetString("Ecoder_SSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 TAMAGAWA Multiple Absolute 的本地化字符串。
        /// </summary>
        internal static string Ecoder_TAMAGAWA_MultiAbs {
            get {
                return ResourceManager.GetString("Ecoder_TAMAGAWA_MultiAbs", resourceCulture);
            }
        }
    }
}
