namespace IXRANEX.ProductInfo.Language
{
    /// <summary>
    /// 英文资源
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class en_us
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal en_us()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IXRANEX.ProductInfo.Language.en_us", typeof(en_us).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static string Lookup(string key)
        {
            return ResourceManager.GetString(key, resourceCulture);
        }

        internal static string Name_AbsEncoderStatus { get { return Lookup("Name_AbsEncoderStatus"); } }
        internal static string Name_ActualLoadRate { get { return Lookup("Name_ActualLoadRate"); } }
        internal static string Name_AL09PnAddr { get { return Lookup("Name_AL09PnAddr"); } }
        internal static string Name_AnalogVoltageA1 { get { return Lookup("Name_AnalogVoltageA1"); } }
        internal static string Name_AnalogVoltageA2 { get { return Lookup("Name_AnalogVoltageA2"); } }
        internal static string Name_BusVoltage { get { return Lookup("Name_BusVoltage"); } }
        internal static string Name_CanParameters { get { return Lookup("Name_CanParameters"); } }
        internal static string Name_CanParameters1 { get { return Lookup("Name_CanParameters1"); } }
        internal static string Name_CanParameters2 { get { return Lookup("Name_CanParameters2"); } }
        internal static string Name_ControlModeParameters { get { return Lookup("Name_ControlModeParameters"); } }
        internal static string Name_ControlModeParameters2 { get { return Lookup("Name_ControlModeParameters2"); } }
        internal static string Name_CurrentLoopFrequency { get { return Lookup("Name_CurrentLoopFrequency"); } }
        internal static string Name_CustomParameters { get { return Lookup("Name_CustomParameters"); } }
        internal static string Name_DriveModeNow { get { return Lookup("Name_DriveModeNow"); } }
        internal static string Name_EcatParameters { get { return Lookup("Name_EcatParameters"); } }
        internal static string Name_EncoderBatteryVoltage { get { return Lookup("Name_EncoderBatteryVoltage"); } }
        internal static string Name_EncoderErrorCount { get { return Lookup("Name_EncoderErrorCount"); } }
        internal static string Name_EncoderSingleAbs { get { return Lookup("Name_EncoderSingleAbs"); } }
        internal static string Name_EncoderTurns { get { return Lookup("Name_EncoderTurns"); } }
        internal static string Name_FeedbackPlsAcc { get { return Lookup("Name_FeedbackPlsAcc"); } }
        internal static string Name_FullLoopPlsCounter { get { return Lookup("Name_FullLoopPlsCounter"); } }
        internal static string Name_GainFilterParameters { get { return Lookup("Name_GainFilterParameters"); } }
        internal static string Name_HALLState { get { return Lookup("Name_HALLState"); } }
        internal static string Name_InsPlsAcc { get { return Lookup("Name_InsPlsAcc"); } }
        internal static string Name_InsPlsFrequency { get { return Lookup("Name_InsPlsFrequency"); } }
        internal static string Name_InstantTorque { get { return Lookup("Name_InstantTorque"); } }
        internal static string Name_LoadInertiaRatio { get { return Lookup("Name_LoadInertiaRatio"); } }
        internal static string Name_MotorSpeed { get { return Lookup("Name_MotorSpeed"); } }
        internal static string Name_MotorTemperature { get { return Lookup("Name_MotorTemperature"); } }
        internal static string Name_Multi_turnAbsoluteValueEncoderState { get { return Lookup("Name_Multi-turnAbsoluteValueEncoderState"); } }
        internal static string Name_PeakLoadRate { get { return Lookup("Name_PeakLoadRate"); } }
        internal static string Name_PhaseCurrentRMSValue { get { return Lookup("Name_PhaseCurrentRMSValue"); } }
        internal static string Name_PIMtemp { get { return Lookup("Name_PIMtemp"); } }
        internal static string Name_PlcMotionParameters { get { return Lookup("Name_PlcMotionParameters"); } }
        internal static string Name_PortParameters { get { return Lookup("Name_PortParameters"); } }
        internal static string Name_PosInsCounter { get { return Lookup("Name_PosInsCounter"); } }
        internal static string Name_PositionLoopInsAccWithGear { get { return Lookup("Name_PositionLoopInsAccWithGear"); } }
        internal static string Name_PowerModuleTemp { get { return Lookup("Name_PowerModuleTemp"); } }
        internal static string Name_RadiatorTemperature { get { return Lookup("Name_RadiatorTemperature"); } }
        internal static string Name_RegenerateBrakeLoadRate { get { return Lookup("Name_RegenerateBrakeLoadRate"); } }
        internal static string Name_RunTime { get { return Lookup("Name_RunTime"); } }
        internal static string Name_SystemParameters { get { return Lookup("Name_SystemParameters"); } }
        internal static string Name_TrackErrorPls { get { return Lookup("Name_TrackErrorPls"); } }
        internal static string Note_402ControlWord { get { return Lookup("Note_402ControlWord"); } }
        internal static string Note_402EffectiveWorkMode { get { return Lookup("Note_402EffectiveWorkMode"); } }
        internal static string Note_402RequestWorkMode { get { return Lookup("Note_402RequestWorkMode"); } }
        internal static string Note_402StateMachineState { get { return Lookup("Note_402StateMachineState"); } }
        internal static string Note_402StatusWord { get { return Lookup("Note_402StatusWord"); } }
        internal static string Note_CanBaudrate { get { return Lookup("Note_CanBaudrate"); } }
        internal static string Note_CanBaudRate_List { get { return Lookup("Note_CanBaudRate_List"); } }
        internal static string Note_CanCANINTF { get { return Lookup("Note_CanCANINTF"); } }
        internal static string Note_CanControllerMonitorSwitch { get { return Lookup("Note_CanControllerMonitorSwitch"); } }
        internal static string Note_CanControllerResetCounter { get { return Lookup("Note_CanControllerResetCounter"); } }
        internal static string Note_CanEFLG { get { return Lookup("Note_CanEFLG"); } }
        internal static string Note_CanEmcyTxCounter { get { return Lookup("Note_CanEmcyTxCounter"); } }
        internal static string Note_CanFpgaRxCount { get { return Lookup("Note_CanFpgaRxCount"); } }
        internal static string Note_CanFpgaRxStatus { get { return Lookup("Note_CanFpgaRxStatus"); } }
        internal static string Note_CanFpgaState { get { return Lookup("Note_CanFpgaState"); } }
        internal static string Note_CanFpgaTxCtrl { get { return Lookup("Note_CanFpgaTxCtrl"); } }
        internal static string Note_CanFpgaTxReqFailCounter { get { return Lookup("Note_CanFpgaTxReqFailCounter"); } }
        internal static string Note_CanFpgaTxReqFailTimeoutCounter { get { return Lookup("Note_CanFpgaTxReqFailTimeoutCounter"); } }
        internal static string Note_CanFpgaTxReqOkCounter { get { return Lookup("Note_CanFpgaTxReqOkCounter"); } }
        internal static string Note_CanFpgaTxRequestCounter { get { return Lookup("Note_CanFpgaTxRequestCounter"); } }
        internal static string Note_CANLastAlarmCode { get { return Lookup("Note_CANLastAlarmCode"); } }
        internal static string Note_CanMonitorWatch { get { return Lookup("Note_CanMonitorWatch"); } }
        internal static string Note_CanNMTRxCounter { get { return Lookup("Note_CanNMTRxCounter"); } }
        internal static string Note_CanNodeID { get { return Lookup("Note_CanNodeID"); } }
        internal static string Note_CANopenCommCycle { get { return Lookup("Note_CANopenCommCycle"); } }
        internal static string Note_CANopenMainCycle { get { return Lookup("Note_CANopenMainCycle"); } }
        internal static string Note_CANopenStatus { get { return Lookup("Note_CANopenStatus"); } }
        internal static string Note_CanREC { get { return Lookup("Note_CanREC"); } }
        internal static string Note_CANReceiveErrorCumulatNumber { get { return Lookup("Note_CANReceiveErrorCumulatNumber"); } }
        internal static string Note_CanSdoAckTxCounter { get { return Lookup("Note_CanSdoAckTxCounter"); } }
        internal static string Note_CanSdoReqRxCounter { get { return Lookup("Note_CanSdoReqRxCounter"); } }
        internal static string Note_CANSendErrorCumulatNumber { get { return Lookup("Note_CANSendErrorCumulatNumber"); } }
        internal static string Note_CanTEC { get { return Lookup("Note_CanTEC"); } }
        internal static string Note_CurrentActualPosition { get { return Lookup("Note_CurrentActualPosition"); } }
        internal static string Note_CurrentActualSpeed { get { return Lookup("Note_CurrentActualSpeed"); } }
        internal static string Note_EachModeStateMachineState { get { return Lookup("Note_EachModeStateMachineState"); } }
        internal static string Note_EcatALCtrl { get { return Lookup("Note_EcatALCtrl"); } }
        internal static string Note_EcatALStatus { get { return Lookup("Note_EcatALStatus"); } }
        internal static string Note_EcatALStatusCode { get { return Lookup("Note_EcatALStatusCode"); } }
        internal static string Note_EcatDLStatus { get { return Lookup("Note_EcatDLStatus"); } }
        internal static string Note_EcatDPUErrorCounter { get { return Lookup("Note_EcatDPUErrorCounter"); } }
        internal static string Note_EcatMonitorSwitch { get { return Lookup("Note_EcatMonitorSwitch"); } }
        internal static string Note_EcatPort0LinkLostCounter { get { return Lookup("Note_EcatPort0LinkLostCounter"); } }
        internal static string Note_EcatPort0NaCounter { get { return Lookup("Note_EcatPort0NaCounter"); } }
        internal static string Note_EcatPort0RTErrorCounter { get { return Lookup("Note_EcatPort0RTErrorCounter"); } }
        internal static string Note_EcatPort0RxErrorCounter { get { return Lookup("Note_EcatPort0RxErrorCounter"); } }
        internal static string Note_EcatPort1LinkLostCounter { get { return Lookup("Note_EcatPort1LinkLostCounter"); } }
        internal static string Note_EcatPort1NaCounter { get { return Lookup("Note_EcatPort1NaCounter"); } }
        internal static string Note_EcatPort1RTErrorCounter { get { return Lookup("Note_EcatPort1RTErrorCounter"); } }
        internal static string Note_EcatPort1RxErrorCounter { get { return Lookup("Note_EcatPort1RxErrorCounter"); } }
        internal static string Note_EcatSlaveAddr { get { return Lookup("Note_EcatSlaveAddr"); } }
        internal static string Note_EcatSlaveAlias { get { return Lookup("Note_EcatSlaveAlias"); } }
        internal static string Note_EcatSyncErrorCounter { get { return Lookup("Note_EcatSyncErrorCounter"); } }
        internal static string Note_HeartbeatConsumer1NodeState { get { return Lookup("Note_HeartbeatConsumer1NodeState"); } }
        internal static string Note_HeartbeatConsumer2NodeState { get { return Lookup("Note_HeartbeatConsumer2NodeState"); } }
        internal static string Note_HeartbeatConsumer3NodeState { get { return Lookup("Note_HeartbeatConsumer3NodeState"); } }
        internal static string Note_HeartbeatConsumer4NodeState { get { return Lookup("Note_HeartbeatConsumer4NodeState"); } }
        internal static string Note_IPModeTargetPosition { get { return Lookup("Note_IPModeTargetPosition"); } }
        internal static string Note_MachineResetNumber { get { return Lookup("Note_MachineResetNumber"); } }
        internal static string Note_MaxHeartbeatTimeOFHeartbeatConsumer1 { get { return Lookup("Note_MaxHeartbeatTimeOFHeartbeatConsumer1"); } }
        internal static string Note_MaxHeartbeatTimeOFHeartbeatConsumer2 { get { return Lookup("Note_MaxHeartbeatTimeOFHeartbeatConsumer2"); } }
        internal static string Note_MaxHeartbeatTimeOFHeartbeatConsumer3 { get { return Lookup("Note_MaxHeartbeatTimeOFHeartbeatConsumer3"); } }
        internal static string Note_MaxHeartbeatTimeOFHeartbeatConsumer4 { get { return Lookup("Note_MaxHeartbeatTimeOFHeartbeatConsumer4"); } }
        internal static string Note_MultiSegmentNumber { get { return Lookup("Note_MultiSegmentNumber"); } }
        internal static string Note_NMTState { get { return Lookup("Note_NMTState"); } }
        internal static string Note_NMTState_List { get { return Lookup("Note_NMTState_List"); } }
        internal static string Note_PowerModuleTemp { get { return Lookup("Note_PowerModuleTemp"); } }
        internal static string Note_PPModeTargetPosition { get { return Lookup("Note_PPModeTargetPosition"); } }
        internal static string Note_PTModeTargetTorque { get { return Lookup("Note_PTModeTargetTorque"); } }
        internal static string Note_PVModeTargetSpeed { get { return Lookup("Note_PVModeTargetSpeed"); } }
        internal static string Note_RPDO1RxCycle { get { return Lookup("Note_RPDO1RxCycle"); } }
        internal static string Note_RPDO2RxCycle { get { return Lookup("Note_RPDO2RxCycle"); } }
        internal static string Note_RPDO3RxCycle { get { return Lookup("Note_RPDO3RxCycle"); } }
        internal static string Note_RPDO4RxCycle { get { return Lookup("Note_RPDO4RxCycle"); } }
        internal static string Note_SyncRxCycle { get { return Lookup("Note_SyncRxCycle"); } }
        internal static string Note_TPDO1TxCycle { get { return Lookup("Note_TPDO1TxCycle"); } }
        internal static string Note_TPDO2TxCycle { get { return Lookup("Note_TPDO2TxCycle"); } }
        internal static string Note_TPDO3TxCycle { get { return Lookup("Note_TPDO3TxCycle"); } }
        internal static string Note_TPDO4TxCycle { get { return Lookup("Note_TPDO4TxCycle"); } }
        internal static string Note_ValidAsAL09 { get { return Lookup("Note_ValidAsAL09"); } }
    }
}
