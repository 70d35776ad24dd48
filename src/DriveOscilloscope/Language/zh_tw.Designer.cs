namespace DriveOscilloscope.Language {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class zh_tw {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal zh_tw() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DriveOscilloscope.Language.zh_tw", typeof(zh_tw).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CommBusy {
            get {
                return ResourceManager.GetString("CommBusy", resourceCulture);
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
        
        internal static string CommIdle {
            get {
                return ResourceManager.GetString("CommIdle", resourceCulture);
            }
        }
        
        internal static string CommReady {
            get {
                return ResourceManager.GetString("CommReady", resourceCulture);
            }
        }
        
        internal static string OD_402EachStateMachineState {
            get {
                return ResourceManager.GetString("OD_402EachStateMachineState", resourceCulture);
            }
        }
        
        internal static string OD_402StateMachineState {
            get {
                return ResourceManager.GetString("OD_402StateMachineState", resourceCulture);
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
        
        internal static string OD_AlreadyChangeParamType {
            get {
                return ResourceManager.GetString("OD_AlreadyChangeParamType", resourceCulture);
            }
        }
        
        internal static string OD_BrakeForce {
            get {
                return ResourceManager.GetString("OD_BrakeForce", resourceCulture);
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
        
        internal static string OD_CustomAdd {
            get {
                return ResourceManager.GetString("OD_CustomAdd", resourceCulture);
            }
        }
        
        internal static string OD_DataSoureceIsExist {
            get {
                return ResourceManager.GetString("OD_DataSoureceIsExist", resourceCulture);
            }
        }
        
        internal static string OD_DataType {
            get {
                return ResourceManager.GetString("OD_DataType", resourceCulture);
            }
        }
        
        internal static string OD_DebugParam {
            get {
                return ResourceManager.GetString("OD_DebugParam", resourceCulture);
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
        
        internal static string OD_DoubleClickQuicklyAdd {
            get {
                return ResourceManager.GetString("OD_DoubleClickQuicklyAdd", resourceCulture);
            }
        }
        
        internal static string OD_DownItem {
            get {
                return ResourceManager.GetString("OD_DownItem", resourceCulture);
            }
        }
        
        internal static string OD_DynamicBraking {
            get {
                return ResourceManager.GetString("OD_DynamicBraking", resourceCulture);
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
        
        internal static string OD_InternalDebugging {
            get {
                return ResourceManager.GetString("OD_InternalDebugging", resourceCulture);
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
        
        internal static string OD_NotSelectCH {
            get {
                return ResourceManager.GetString("OD_NotSelectCH", resourceCulture);
            }
        }
        
        internal static string OD_NotSelectedParam {
            get {
                return ResourceManager.GetString("OD_NotSelectedParam", resourceCulture);
            }
        }
        
        internal static string OD_NotSetDataType {
            get {
                return ResourceManager.GetString("OD_NotSetDataType", resourceCulture);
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
        
        internal static string OD_Tip_SupportDefineAdd {
            get {
                return ResourceManager.GetString("OD_Tip_SupportDefineAdd", resourceCulture);
            }
        }
        
        internal static string OD_UpItem {
            get {
                return ResourceManager.GetString("OD_UpItem", resourceCulture);
            }
        }
        
        internal static string OSC_AbortOperation {
            get {
                return ResourceManager.GetString("OSC_AbortOperation", resourceCulture);
            }
        }
        
        internal static string OSC_ActualSampleCycle {
            get {
                return ResourceManager.GetString("OSC_ActualSampleCycle", resourceCulture);
            }
        }
        
        internal static string OSC_ActualSampleTime {
            get {
                return ResourceManager.GetString("OSC_ActualSampleTime", resourceCulture);
            }
        }
        
        internal static string OSC_AddDataSource {
            get {
                return ResourceManager.GetString("OSC_AddDataSource", resourceCulture);
            }
        }
        
        internal static string OSC_AllResetDefault {
            get {
                return ResourceManager.GetString("OSC_AllResetDefault", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Channel {
            get {
                return ResourceManager.GetString("OSC_CH_Channel", resourceCulture);
            }
        }
        
        internal static string OSC_CH_CurveVisible {
            get {
                return ResourceManager.GetString("OSC_CH_CurveVisible", resourceCulture);
            }
        }
        
        internal static string OSC_CH_DataSource {
            get {
                return ResourceManager.GetString("OSC_CH_DataSource", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param01_InternalCurrentCommand {
            get {
                return ResourceManager.GetString("OSC_CH_Param01_InternalCurrentCommand", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param02_ActualTorqueCurrent {
            get {
                return ResourceManager.GetString("OSC_CH_Param02_ActualTorqueCurrent", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param03_InternalSpeedCommand {
            get {
                return ResourceManager.GetString("OSC_CH_Param03_InternalSpeedCommand", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param04_MotorSpeed {
            get {
                return ResourceManager.GetString("OSC_CH_Param04_MotorSpeed", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param05_CyclePosInsInc {
            get {
                return ResourceManager.GetString("OSC_CH_Param05_CyclePosInsInc", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param06_FeedbackPlsAcc {
            get {
                return ResourceManager.GetString("OSC_CH_Param06_FeedbackPlsAcc", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param07_RemainPulseIns {
            get {
                return ResourceManager.GetString("OSC_CH_Param07_RemainPulseIns", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param08_PosInsPlsAcc {
            get {
                return ResourceManager.GetString("OSC_CH_Param08_PosInsPlsAcc", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param09_PosInsPlsFrequency {
            get {
                return ResourceManager.GetString("OSC_CH_Param09_PosInsPlsFrequency", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param10_AIN0 {
            get {
                return ResourceManager.GetString("OSC_CH_Param10_AIN0", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param11_AIN1 {
            get {
                return ResourceManager.GetString("OSC_CH_Param11_AIN1", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param12_RegenerateBrakeLoad {
            get {
                return ResourceManager.GetString("OSC_CH_Param12_RegenerateBrakeLoad", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param13_AverageTorque15S {
            get {
                return ResourceManager.GetString("OSC_CH_Param13_AverageTorque15S", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param14_PeakTorque15S {
            get {
                return ResourceManager.GetString("OSC_CH_Param14_PeakTorque15S", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param15_InstantTorque {
            get {
                return ResourceManager.GetString("OSC_CH_Param15_InstantTorque", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param16_SingleAbsPos {
            get {
                return ResourceManager.GetString("OSC_CH_Param16_SingleAbsPos", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param17_MotorTurnsNumber {
            get {
                return ResourceManager.GetString("OSC_CH_Param17_MotorTurnsNumber", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param18_LoadInertiaRatio {
            get {
                return ResourceManager.GetString("OSC_CH_Param18_LoadInertiaRatio", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param19_BusVoltage {
            get {
                return ResourceManager.GetString("OSC_CH_Param19_BusVoltage", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param20_UCurrent {
            get {
                return ResourceManager.GetString("OSC_CH_Param20_UCurrent", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param21_VCurrent {
            get {
                return ResourceManager.GetString("OSC_CH_Param21_VCurrent", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param22_WCurrent {
            get {
                return ResourceManager.GetString("OSC_CH_Param22_WCurrent", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param23_ElectricalDegree {
            get {
                return ResourceManager.GetString("OSC_CH_Param23_ElectricalDegree", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI0Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI0Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI10Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI10Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI11Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI11Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI1Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI1Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI2Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI2Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI3Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI3Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI4Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI4Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI5Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI5Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI6Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI6Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI7Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI7Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI8Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI8Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DI9Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DI9Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param24_DIWord {
            get {
                return ResourceManager.GetString("OSC_CH_Param24_DIWord", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param25_DO0Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param25_DO0Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param25_DO1Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param25_DO1Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param25_DO2Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param25_DO2Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param25_DO3Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param25_DO3Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param25_DO4Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param25_DO4Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param25_DO5Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param25_DO5Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param25_DO6Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param25_DO6Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param25_DO7Bit {
            get {
                return ResourceManager.GetString("OSC_CH_Param25_DO7Bit", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param25_DOWord {
            get {
                return ResourceManager.GetString("OSC_CH_Param25_DOWord", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param26_INP {
            get {
                return ResourceManager.GetString("OSC_CH_Param26_INP", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param27_ThreeAxesAcceleration {
            get {
                return ResourceManager.GetString("OSC_CH_Param27_ThreeAxesAcceleration", resourceCulture);
            }
        }
        
        internal static string OSC_CH_Param28_HALLState {
            get {
                return ResourceManager.GetString("OSC_CH_Param28_HALLState", resourceCulture);
            }
        }
        
        internal static string OSC_CH_VericalOffset {
            get {
                return ResourceManager.GetString("OSC_CH_VericalOffset", resourceCulture);
            }
        }
        
        internal static string OSC_CH_VericalScale {
            get {
                return ResourceManager.GetString("OSC_CH_VericalScale", resourceCulture);
            }
        }
        
        internal static string OSC_Channel {
            get {
                return ResourceManager.GetString("OSC_Channel", resourceCulture);
            }
        }
        
        internal static string OSC_ChannelsCountNa {
            get {
                return ResourceManager.GetString("OSC_ChannelsCountNa", resourceCulture);
            }
        }
        
        internal static string OSC_ChDataSourceNa {
            get {
                return ResourceManager.GetString("OSC_ChDataSourceNa", resourceCulture);
            }
        }
        
        internal static string OSC_ClearAllCurves {
            get {
                return ResourceManager.GetString("OSC_ClearAllCurves", resourceCulture);
            }
        }
        
        internal static string OSC_ClickToRead {
            get {
                return ResourceManager.GetString("OSC_ClickToRead", resourceCulture);
            }
        }
        
        internal static string OSC_Comm_ControlCycleDataNa {
            get {
                return ResourceManager.GetString("OSC_Comm_ControlCycleDataNa", resourceCulture);
            }
        }
        
        internal static string OSC_Comm_ControlCycleInfoNa {
            get {
                return ResourceManager.GetString("OSC_Comm_ControlCycleInfoNa", resourceCulture);
            }
        }
        
        internal static string OSC_Comm_ErrorOccurRetry {
            get {
                return ResourceManager.GetString("OSC_Comm_ErrorOccurRetry", resourceCulture);
            }
        }
        
        internal static string OSC_Comm_FailToReadControlCycle {
            get {
                return ResourceManager.GetString("OSC_Comm_FailToReadControlCycle", resourceCulture);
            }
        }
        
        internal static string OSC_Comm_IsReading {
            get {
                return ResourceManager.GetString("OSC_Comm_IsReading", resourceCulture);
            }
        }
        
        internal static string OSC_Comm_ReadControlCycleOK {
            get {
                return ResourceManager.GetString("OSC_Comm_ReadControlCycleOK", resourceCulture);
            }
        }
        
        internal static string OSC_Comm_ReadingControlCycle {
            get {
                return ResourceManager.GetString("OSC_Comm_ReadingControlCycle", resourceCulture);
            }
        }
        
        internal static string OSC_CommError {
            get {
                return ResourceManager.GetString("OSC_CommError", resourceCulture);
            }
        }
        
        internal static string OSC_Control {
            get {
                return ResourceManager.GetString("OSC_Control", resourceCulture);
            }
        }
        
        internal static string OSC_ControlCycleAsUnit {
            get {
                return ResourceManager.GetString("OSC_ControlCycleAsUnit", resourceCulture);
            }
        }
        
        internal static string OSC_Cycle {
            get {
                return ResourceManager.GetString("OSC_Cycle", resourceCulture);
            }
        }
        
        internal static string OSC_Cyle {
            get {
                return ResourceManager.GetString("OSC_Cyle", resourceCulture);
            }
        }
        
        internal static string OSC_CylePerDiv {
            get {
                return ResourceManager.GetString("OSC_CylePerDiv", resourceCulture);
            }
        }
        
        internal static string OSC_DataCursor {
            get {
                return ResourceManager.GetString("OSC_DataCursor", resourceCulture);
            }
        }
        
        internal static string OSC_DataType_BOOL {
            get {
                return ResourceManager.GetString("OSC_DataType_BOOL", resourceCulture);
            }
        }
        
        internal static string OSC_DataType_Float32 {
            get {
                return ResourceManager.GetString("OSC_DataType_Float32", resourceCulture);
            }
        }
        
        internal static string OSC_DataType_Int16 {
            get {
                return ResourceManager.GetString("OSC_DataType_Int16", resourceCulture);
            }
        }
        
        internal static string OSC_DataType_Int32 {
            get {
                return ResourceManager.GetString("OSC_DataType_Int32", resourceCulture);
            }
        }
        
        internal static string OSC_DataType_Int8 {
            get {
                return ResourceManager.GetString("OSC_DataType_Int8", resourceCulture);
            }
        }
        
        internal static string OSC_DataType_UInt16 {
            get {
                return ResourceManager.GetString("OSC_DataType_UInt16", resourceCulture);
            }
        }
        
        internal static string OSC_DataType_UInt32 {
            get {
                return ResourceManager.GetString("OSC_DataType_UInt32", resourceCulture);
            }
        }
        
        internal static string OSC_DataType_UInt8 {
            get {
                return ResourceManager.GetString("OSC_DataType_UInt8", resourceCulture);
            }
        }
        
        internal static string OSC_DirectlyReadSampleData {
            get {
                return ResourceManager.GetString("OSC_DirectlyReadSampleData", resourceCulture);
            }
        }
        
        internal static string OSC_Disable {
            get {
                return ResourceManager.GetString("OSC_Disable", resourceCulture);
            }
        }
        
        internal static string OSC_DriveControlCycle {
            get {
                return ResourceManager.GetString("OSC_DriveControlCycle", resourceCulture);
            }
        }
        
        internal static string OSC_Enable {
            get {
                return ResourceManager.GetString("OSC_Enable", resourceCulture);
            }
        }
        
        internal static string OSC_Export {
            get {
                return ResourceManager.GetString("OSC_Export", resourceCulture);
            }
        }
        
        internal static string OSC_ExportFail {
            get {
                return ResourceManager.GetString("OSC_ExportFail", resourceCulture);
            }
        }
        
        internal static string OSC_ExportOK {
            get {
                return ResourceManager.GetString("OSC_ExportOK", resourceCulture);
            }
        }
        
        internal static string OSC_File_AutoAdjust {
            get {
                return ResourceManager.GetString("OSC_File_AutoAdjust", resourceCulture);
            }
        }
        
        internal static string OSC_File_Channel {
            get {
                return ResourceManager.GetString("OSC_File_Channel", resourceCulture);
            }
        }
        
        internal static string OSC_File_ChannelsCount {
            get {
                return ResourceManager.GetString("OSC_File_ChannelsCount", resourceCulture);
            }
        }
        
        internal static string OSC_File_CreateTime {
            get {
                return ResourceManager.GetString("OSC_File_CreateTime", resourceCulture);
            }
        }
        
        internal static string OSC_File_DiDoTriggerValue {
            get {
                return ResourceManager.GetString("OSC_File_DiDoTriggerValue", resourceCulture);
            }
        }
        
        internal static string OSC_File_File {
            get {
                return ResourceManager.GetString("OSC_File_File", resourceCulture);
            }
        }
        
        internal static string OSC_File_Model {
            get {
                return ResourceManager.GetString("OSC_File_Model", resourceCulture);
            }
        }
        
        internal static string OSC_File_Offset {
            get {
                return ResourceManager.GetString("OSC_File_Offset", resourceCulture);
            }
        }
        
        internal static string OSC_File_SampleCycle {
            get {
                return ResourceManager.GetString("OSC_File_SampleCycle", resourceCulture);
            }
        }
        
        internal static string OSC_File_SampleCycleTime {
            get {
                return ResourceManager.GetString("OSC_File_SampleCycleTime", resourceCulture);
            }
        }
        
        internal static string OSC_File_Scale {
            get {
                return ResourceManager.GetString("OSC_File_Scale", resourceCulture);
            }
        }
        
        internal static string OSC_File_ScopeData {
            get {
                return ResourceManager.GetString("OSC_File_ScopeData", resourceCulture);
            }
        }
        
        internal static string OSC_File_Time {
            get {
                return ResourceManager.GetString("OSC_File_Time", resourceCulture);
            }
        }
        
        internal static string OSC_File_TimeMode {
            get {
                return ResourceManager.GetString("OSC_File_TimeMode", resourceCulture);
            }
        }
        
        internal static string OSC_File_TriggerChannel {
            get {
                return ResourceManager.GetString("OSC_File_TriggerChannel", resourceCulture);
            }
        }
        
        internal static string OSC_File_TriggerCondition {
            get {
                return ResourceManager.GetString("OSC_File_TriggerCondition", resourceCulture);
            }
        }
        
        internal static string OSC_File_TriggerDelay {
            get {
                return ResourceManager.GetString("OSC_File_TriggerDelay", resourceCulture);
            }
        }
        
        internal static string OSC_File_TriggerPn {
            get {
                return ResourceManager.GetString("OSC_File_TriggerPn", resourceCulture);
            }
        }
        
        internal static string OSC_File_TriggerPnDataType {
            get {
                return ResourceManager.GetString("OSC_File_TriggerPnDataType", resourceCulture);
            }
        }
        
        internal static string OSC_File_TriggerPnValue {
            get {
                return ResourceManager.GetString("OSC_File_TriggerPnValue", resourceCulture);
            }
        }
        
        internal static string OSC_File_TriggerPtIdx {
            get {
                return ResourceManager.GetString("OSC_File_TriggerPtIdx", resourceCulture);
            }
        }
        
        internal static string OSC_File_TriggerType {
            get {
                return ResourceManager.GetString("OSC_File_TriggerType", resourceCulture);
            }
        }
        
        internal static string OSC_File_TriggerValue {
            get {
                return ResourceManager.GetString("OSC_File_TriggerValue", resourceCulture);
            }
        }
        
        internal static string OSC_File_Version {
            get {
                return ResourceManager.GetString("OSC_File_Version", resourceCulture);
            }
        }
        
        internal static string OSC_Help {
            get {
                return ResourceManager.GetString("OSC_Help", resourceCulture);
            }
        }
        
        internal static string OSC_Hide {
            get {
                return ResourceManager.GetString("OSC_Hide", resourceCulture);
            }
        }
        
        internal static string OSC_HideDataCursor {
            get {
                return ResourceManager.GetString("OSC_HideDataCursor", resourceCulture);
            }
        }
        
        internal static string OSC_HideTrigerLine {
            get {
                return ResourceManager.GetString("OSC_HideTrigerLine", resourceCulture);
            }
        }
        
        internal static string OSC_HideX1X2Cursors {
            get {
                return ResourceManager.GetString("OSC_HideX1X2Cursors", resourceCulture);
            }
        }
        
        internal static string OSC_HideY1Y2Cursors {
            get {
                return ResourceManager.GetString("OSC_HideY1Y2Cursors", resourceCulture);
            }
        }
        
        internal static string OSC_HistoryCompare {
            get {
                return ResourceManager.GetString("OSC_HistoryCompare", resourceCulture);
            }
        }
        
        internal static string OSC_HorizontalViewScale {
            get {
                return ResourceManager.GetString("OSC_HorizontalViewScale", resourceCulture);
            }
        }
        
        internal static string OSC_Import {
            get {
                return ResourceManager.GetString("OSC_Import", resourceCulture);
            }
        }
        
        internal static string OSC_ImportFail {
            get {
                return ResourceManager.GetString("OSC_ImportFail", resourceCulture);
            }
        }
        
        internal static string OSC_ImportOK {
            get {
                return ResourceManager.GetString("OSC_ImportOK", resourceCulture);
            }
        }
        
        internal static string OSC_LockX1X2Cursors {
            get {
                return ResourceManager.GetString("OSC_LockX1X2Cursors", resourceCulture);
            }
        }
        
        internal static string OSC_LockY1Y2Cursors {
            get {
                return ResourceManager.GetString("OSC_LockY1Y2Cursors", resourceCulture);
            }
        }
        
        internal static string OSC_ManualTriger {
            get {
                return ResourceManager.GetString("OSC_ManualTriger", resourceCulture);
            }
        }
        
        internal static string OSC_Milisecond {
            get {
                return ResourceManager.GetString("OSC_Milisecond", resourceCulture);
            }
        }
        
        internal static string OSC_MilisecondAsUnit {
            get {
                return ResourceManager.GetString("OSC_MilisecondAsUnit", resourceCulture);
            }
        }
        
        internal static string OSC_MonitorRunStatus {
            get {
                return ResourceManager.GetString("OSC_MonitorRunStatus", resourceCulture);
            }
        }
        
        internal static string OSC_OfflineStatus {
            get {
                return ResourceManager.GetString("OSC_OfflineStatus", resourceCulture);
            }
        }
        
        internal static string OSC_OscFileCheckError {
            get {
                return ResourceManager.GetString("OSC_OscFileCheckError", resourceCulture);
            }
        }
        
        internal static string OSC_OscilloscopeFile {
            get {
                return ResourceManager.GetString("OSC_OscilloscopeFile", resourceCulture);
            }
        }
        
        internal static string OSC_ParametersCheckOK {
            get {
                return ResourceManager.GetString("OSC_ParametersCheckOK", resourceCulture);
            }
        }
        
        internal static string OSC_Print {
            get {
                return ResourceManager.GetString("OSC_Print", resourceCulture);
            }
        }
        
        internal static string OSC_Read {
            get {
                return ResourceManager.GetString("OSC_Read", resourceCulture);
            }
        }
        
        internal static string OSC_ReadControlCycle_CheckError {
            get {
                return ResourceManager.GetString("OSC_ReadControlCycle_CheckError", resourceCulture);
            }
        }
        
        internal static string OSC_ReadControlCycleFail_CanNotRun {
            get {
                return ResourceManager.GetString("OSC_ReadControlCycleFail_CanNotRun", resourceCulture);
            }
        }
        
        internal static string OSC_ReadDataDirectlyOK {
            get {
                return ResourceManager.GetString("OSC_ReadDataDirectlyOK", resourceCulture);
            }
        }
        
        internal static string OSC_ReadDataDirectlyOK_ParamsCheckError {
            get {
                return ResourceManager.GetString("OSC_ReadDataDirectlyOK_ParamsCheckError", resourceCulture);
            }
        }
        
        internal static string OSC_ReadDeviceInfo {
            get {
                return ResourceManager.GetString("OSC_ReadDeviceInfo", resourceCulture);
            }
        }
        
        internal static string OSC_ReadDeviceInfo_CheckError {
            get {
                return ResourceManager.GetString("OSC_ReadDeviceInfo_CheckError", resourceCulture);
            }
        }
        
        internal static string OSC_ReadDeviceInfo_CheckParams {
            get {
                return ResourceManager.GetString("OSC_ReadDeviceInfo_CheckParams", resourceCulture);
            }
        }
        
        internal static string OSC_ReadDeviceInfoFail {
            get {
                return ResourceManager.GetString("OSC_ReadDeviceInfoFail", resourceCulture);
            }
        }
        
        internal static string OSC_ReadDeviceInfoFail_CanNotRun {
            get {
                return ResourceManager.GetString("OSC_ReadDeviceInfoFail_CanNotRun", resourceCulture);
            }
        }
        
        internal static string OSC_ReadDeviceInfoOK {
            get {
                return ResourceManager.GetString("OSC_ReadDeviceInfoOK", resourceCulture);
            }
        }
        
        internal static string OSC_ReadDeviceInfoToGetSampleCycleFail {
            get {
                return ResourceManager.GetString("OSC_ReadDeviceInfoToGetSampleCycleFail", resourceCulture);
            }
        }
        
        internal static string OSC_ReadingSampleData {
            get {
                return ResourceManager.GetString("OSC_ReadingSampleData", resourceCulture);
            }
        }
        
        internal static string OSC_ReadOscSetup {
            get {
                return ResourceManager.GetString("OSC_ReadOscSetup", resourceCulture);
            }
        }
        
        internal static string OSC_ReadParamsFail {
            get {
                return ResourceManager.GetString("OSC_ReadParamsFail", resourceCulture);
            }
        }
        
        internal static string OSC_ReadParamsOK {
            get {
                return ResourceManager.GetString("OSC_ReadParamsOK", resourceCulture);
            }
        }
        
        internal static string OSC_ReadSampleData {
            get {
                return ResourceManager.GetString("OSC_ReadSampleData", resourceCulture);
            }
        }
        
        internal static string OSC_ReadSampleDataCancelled {
            get {
                return ResourceManager.GetString("OSC_ReadSampleDataCancelled", resourceCulture);
            }
        }
        
        internal static string OSC_ReadSampleDataFail {
            get {
                return ResourceManager.GetString("OSC_ReadSampleDataFail", resourceCulture);
            }
        }
        
        internal static string OSC_ReadSampleDataOK {
            get {
                return ResourceManager.GetString("OSC_ReadSampleDataOK", resourceCulture);
            }
        }
        
        internal static string OSC_ResetAllCurves {
            get {
                return ResourceManager.GetString("OSC_ResetAllCurves", resourceCulture);
            }
        }
        
        internal static string OSC_Run {
            get {
                return ResourceManager.GetString("OSC_Run", resourceCulture);
            }
        }
        
        internal static string OSC_RunControl {
            get {
                return ResourceManager.GetString("OSC_RunControl", resourceCulture);
            }
        }
        
        internal static string OSC_RunError {
            get {
                return ResourceManager.GetString("OSC_RunError", resourceCulture);
            }
        }
        
        internal static string OSC_RunSample {
            get {
                return ResourceManager.GetString("OSC_RunSample", resourceCulture);
            }
        }
        
        internal static string OSC_RunSampleWaitTriger {
            get {
                return ResourceManager.GetString("OSC_RunSampleWaitTriger", resourceCulture);
            }
        }
        
        internal static string OSC_RunWithManualTrigered {
            get {
                return ResourceManager.GetString("OSC_RunWithManualTrigered", resourceCulture);
            }
        }
        
        internal static string OSC_SampleChannelsCount {
            get {
                return ResourceManager.GetString("OSC_SampleChannelsCount", resourceCulture);
            }
        }
        
        internal static string OSC_SampleCycle {
            get {
                return ResourceManager.GetString("OSC_SampleCycle", resourceCulture);
            }
        }
        
        internal static string OSC_SampleCycleNa {
            get {
                return ResourceManager.GetString("OSC_SampleCycleNa", resourceCulture);
            }
        }
        
        internal static string OSC_SampleCycleTotal {
            get {
                return ResourceManager.GetString("OSC_SampleCycleTotal", resourceCulture);
            }
        }
        
        internal static string OSC_SampleFinish {
            get {
                return ResourceManager.GetString("OSC_SampleFinish", resourceCulture);
            }
        }
        
        internal static string OSC_SampleFinishReadData {
            get {
                return ResourceManager.GetString("OSC_SampleFinishReadData", resourceCulture);
            }
        }
        
        internal static string OSC_SamplePtCount {
            get {
                return ResourceManager.GetString("OSC_SamplePtCount", resourceCulture);
            }
        }
        
        internal static string OSC_SampleSetup {
            get {
                return ResourceManager.GetString("OSC_SampleSetup", resourceCulture);
            }
        }
        
        internal static string OSC_SampleStopped {
            get {
                return ResourceManager.GetString("OSC_SampleStopped", resourceCulture);
            }
        }
        
        internal static string OSC_SampleTimeSetMode {
            get {
                return ResourceManager.GetString("OSC_SampleTimeSetMode", resourceCulture);
            }
        }
        
        internal static string OSC_SaveSampleData {
            get {
                return ResourceManager.GetString("OSC_SaveSampleData", resourceCulture);
            }
        }
        
        internal static string OSC_SaveSampleDataFail {
            get {
                return ResourceManager.GetString("OSC_SaveSampleDataFail", resourceCulture);
            }
        }
        
        internal static string OSC_SaveSampleDataFinish {
            get {
                return ResourceManager.GetString("OSC_SaveSampleDataFinish", resourceCulture);
            }
        }
        
        internal static string OSC_SaveSampleDataToFlash {
            get {
                return ResourceManager.GetString("OSC_SaveSampleDataToFlash", resourceCulture);
            }
        }
        
        internal static string OSC_Setup {
            get {
                return ResourceManager.GetString("OSC_Setup", resourceCulture);
            }
        }
        
        internal static string OSC_Show {
            get {
                return ResourceManager.GetString("OSC_Show", resourceCulture);
            }
        }
        
        internal static string OSC_ShowDataCursor {
            get {
                return ResourceManager.GetString("OSC_ShowDataCursor", resourceCulture);
            }
        }
        
        internal static string OSC_ShowTrigerLine {
            get {
                return ResourceManager.GetString("OSC_ShowTrigerLine", resourceCulture);
            }
        }
        
        internal static string OSC_ShowX1X2Cursors {
            get {
                return ResourceManager.GetString("OSC_ShowX1X2Cursors", resourceCulture);
            }
        }
        
        internal static string OSC_ShowY1Y2Cursors {
            get {
                return ResourceManager.GetString("OSC_ShowY1Y2Cursors", resourceCulture);
            }
        }
        
        internal static string OSC_StartToRunSample {
            get {
                return ResourceManager.GetString("OSC_StartToRunSample", resourceCulture);
            }
        }
        
        internal static string OSC_Stop {
            get {
                return ResourceManager.GetString("OSC_Stop", resourceCulture);
            }
        }
        
        internal static string OSC_TimeSetModeNa {
            get {
                return ResourceManager.GetString("OSC_TimeSetModeNa", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerChannel {
            get {
                return ResourceManager.GetString("OSC_TrigerChannel", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerChannelNa {
            get {
                return ResourceManager.GetString("OSC_TrigerChannelNa", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerChDataSourceNa {
            get {
                return ResourceManager.GetString("OSC_TrigerChDataSourceNa", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerCondition {
            get {
                return ResourceManager.GetString("OSC_TrigerCondition", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerCondition_AbsGE {
            get {
                return ResourceManager.GetString("OSC_TrigerCondition_AbsGE", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerCondition_E {
            get {
                return ResourceManager.GetString("OSC_TrigerCondition_E", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerCondition_GE {
            get {
                return ResourceManager.GetString("OSC_TrigerCondition_GE", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerCondition_LE {
            get {
                return ResourceManager.GetString("OSC_TrigerCondition_LE", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerConditionNa {
            get {
                return ResourceManager.GetString("OSC_TrigerConditionNa", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerDataType {
            get {
                return ResourceManager.GetString("OSC_TrigerDataType", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerDelay {
            get {
                return ResourceManager.GetString("OSC_TrigerDelay", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerDelayNa {
            get {
                return ResourceManager.GetString("OSC_TrigerDelayNa", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerLine {
            get {
                return ResourceManager.GetString("OSC_TrigerLine", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerMode_Alarm {
            get {
                return ResourceManager.GetString("OSC_TrigerMode_Alarm", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerMode_Condition {
            get {
                return ResourceManager.GetString("OSC_TrigerMode_Condition", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerMode_DIDOBit {
            get {
                return ResourceManager.GetString("OSC_TrigerMode_DIDOBit", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerMode_Manual {
            get {
                return ResourceManager.GetString("OSC_TrigerMode_Manual", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerMode_Pn {
            get {
                return ResourceManager.GetString("OSC_TrigerMode_Pn", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerModeNa {
            get {
                return ResourceManager.GetString("OSC_TrigerModeNa", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerPnAddr {
            get {
                return ResourceManager.GetString("OSC_TrigerPnAddr", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerPnAddrNa {
            get {
                return ResourceManager.GetString("OSC_TrigerPnAddrNa", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerPnDataTypeNa {
            get {
                return ResourceManager.GetString("OSC_TrigerPnDataTypeNa", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerSetup {
            get {
                return ResourceManager.GetString("OSC_TrigerSetup", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerType {
            get {
                return ResourceManager.GetString("OSC_TrigerType", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerValue {
            get {
                return ResourceManager.GetString("OSC_TrigerValue", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerValueDataTypeNa {
            get {
                return ResourceManager.GetString("OSC_TrigerValueDataTypeNa", resourceCulture);
            }
        }
        
        internal static string OSC_TrigerValueNa {
            get {
                return ResourceManager.GetString("OSC_TrigerValueNa", resourceCulture);
            }
        }
        
        internal static string OSC_UnlockX1X2Cursors {
            get {
                return ResourceManager.GetString("OSC_UnlockX1X2Cursors", resourceCulture);
            }
        }
        
        internal static string OSC_UnlockY1Y2Cursors {
            get {
                return ResourceManager.GetString("OSC_UnlockY1Y2Cursors", resourceCulture);
            }
        }
        
        internal static string OSC_WriteParamsFail {
            get {
                return ResourceManager.GetString("OSC_WriteParamsFail", resourceCulture);
            }
        }
        
        internal static string OSC_WriteParamsToRun {
            get {
                return ResourceManager.GetString("OSC_WriteParamsToRun", resourceCulture);
            }
        }
        
        internal static string OSC_X1X2Cursors {
            get {
                return ResourceManager.GetString("OSC_X1X2Cursors", resourceCulture);
            }
        }
        
        internal static string OSC_XUnit {
            get {
                return ResourceManager.GetString("OSC_XUnit", resourceCulture);
            }
        }
        
        internal static string OSC_XUnit_ControlCycle {
            get {
                return ResourceManager.GetString("OSC_XUnit_ControlCycle", resourceCulture);
            }
        }
        
        internal static string OSC_XUnit_ms {
            get {
                return ResourceManager.GetString("OSC_XUnit_ms", resourceCulture);
            }
        }
        
        internal static string OSC_Y1Y2Cursors {
            get {
                return ResourceManager.GetString("OSC_Y1Y2Cursors", resourceCulture);
            }
        }
    }
}
