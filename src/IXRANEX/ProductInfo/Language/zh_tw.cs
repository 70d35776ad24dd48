/*
 * Exposes a fixed set of localized strings as static read-only properties, and each property looks
 * up its own key through one shared ResourceManager. The manager is built on first use from the
 * embedded resource base name IXRANEX.ProductInfo.Language.zh_tw in the assembly that holds the
 * zh_tw type, and every property reuses it after that. Every lookup passes resourceCulture, so
 * assigning Culture redirects all later reads at once, while leaving it null lets GetString use
 * the current thread's UI culture. Keys fall into a Name_ family and a Note_ family, and a key
 * that no resource set contains yields null rather than an exception.
 */
namespace IXRANEX.ProductInfo.Language {
    /// <summary>
    ///   一個強類型的資源類別，用以查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動被工具集 StronglyTypedResourceBuilder
    // 透過類似 ResGen 或 Visual Studio 的工具所產生。
    // 若要加入或移除成員，請編輯 .ResX 檔，然後重新執行 ResGen
    // (以 /str 作為命令選項)，或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class zh_tw {
        
        /// <summary>
        /// Null until the ResourceManager getter first runs; after that it holds the single manager
        /// that every property uses, because nothing resets it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Starts null and goes straight into every GetString call, so while it stays null the
        /// thread's CurrentUICulture decides which satellite resources are searched.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty, and every member is static, so an instance holds
        /// no state and is never needed to read a string.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal zh_tw() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals ignores any overloaded equality operator and only tests whether
                // the manager has been built yet.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's full name. If no usable
                    // resource set, neutral fallback included, can be found, GetString throws
                    // MissingManifestResourceException instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IXRANEX.ProductInfo.Language.zh_tw", typeof(zh_tw).Assembly);
                    // The manager is built in a local first, so the field only ever receives a
                    // fully constructed instance.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對
        ///   所有資源查閱執行類型錯誤檢查。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // The field is static, so setting it changes the culture used by every property
                // below, on every thread. It does not change Thread.CurrentUICulture.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Searches resourceCulture, then its parent cultures, then the neutral resources for
        /// Name_AbsEncoderStatus. If none of them holds the key the result is null, so display code
        /// should allow for a null string.
        /// </summary>
        internal static string Name_AbsEncoderStatus {
            get {
                return ResourceManager.GetString("Name_AbsEncoderStatus", resourceCulture);
            }
        }

        /// <summary>
        /// Key matching is case-sensitive by default, so the literal must stay exactly
        /// Name_ActualLoadRate for the lookup to keep resolving.
        /// </summary>
        internal static string Name_ActualLoadRate {
            get {
                return ResourceManager.GetString("Name_ActualLoadRate", resourceCulture);
            }
        }

        /// <summary>
        /// Name_AL09PnAddr is separate from Note_ValidAsAL09 near the end, so each key has to be
        /// present in the resources on its own.
        /// </summary>
        internal static string Name_AL09PnAddr {
            get {
                return ResourceManager.GetString("Name_AL09PnAddr", resourceCulture);
            }
        }

        /// <summary>
        /// A1 and A2 are two distinct keys, and each property reads only its own entry.
        /// </summary>
        internal static string Name_AnalogVoltageA1 {
            get {
                return ResourceManager.GetString("Name_AnalogVoltageA1", resourceCulture);
            }
        }

        internal static string Name_AnalogVoltageA2 {
            get {
                return ResourceManager.GetString("Name_AnalogVoltageA2", resourceCulture);
            }
        }

        /// <summary>
        /// Each read runs a fresh lookup; this class does not cache the string, although the
        /// manager keeps the loaded resource set between calls.
        /// </summary>
        internal static string Name_BusVoltage {
            get {
                return ResourceManager.GetString("Name_BusVoltage", resourceCulture);
            }
        }

        /// <summary>
        /// Name_CanParameters, Name_CanParameters1 and Name_CanParameters2 are three independent
        /// keys, and the unnumbered one is not an alias for either numbered one.
        /// </summary>
        internal static string Name_CanParameters {
            get {
                return ResourceManager.GetString("Name_CanParameters", resourceCulture);
            }
        }

        internal static string Name_CanParameters1 {
            get {
                return ResourceManager.GetString("Name_CanParameters1", resourceCulture);
            }
        }

        internal static string Name_CanParameters2 {
            get {
                return ResourceManager.GetString("Name_CanParameters2", resourceCulture);
            }
        }

        /// <summary>
        /// There is no Name_ControlModeParameters1; the second control-mode entry is reached only
        /// through Name_ControlModeParameters2 below.
        /// </summary>
        internal static string Name_ControlModeParameters {
            get {
                return ResourceManager.GetString("Name_ControlModeParameters", resourceCulture);
            }
        }

        internal static string Name_ControlModeParameters2 {
            get {
                return ResourceManager.GetString("Name_ControlModeParameters2", resourceCulture);
            }
        }

        internal static string Name_CurrentLoopFrequency {
            get {
                return ResourceManager.GetString("Name_CurrentLoopFrequency", resourceCulture);
            }
        }

        /// <summary>
        /// The property name and the key literal are identical here and in every other Name_
        /// property except Name_Multi_turnAbsoluteValueEncoderState.
        /// </summary>
        internal static string Name_CustomParameters {
            get {
                return ResourceManager.GetString("Name_CustomParameters", resourceCulture);
            }
        }

        internal static string Name_DriveModeNow {
            get {
                return ResourceManager.GetString("Name_DriveModeNow", resourceCulture);
            }
        }

        /// <summary>
        /// The key is read for whatever culture is current at the moment of the call, so a string
        /// fetched before Culture changes keeps its old text.
        /// </summary>
        internal static string Name_EcatParameters {
            get {
                return ResourceManager.GetString("Name_EcatParameters", resourceCulture);
            }
        }

        internal static string Name_EncoderBatteryVoltage {
            get {
                return ResourceManager.GetString("Name_EncoderBatteryVoltage", resourceCulture);
            }
        }

        /// <summary>
        /// Like every accessor here, this one is internal, so only code in the same assembly can
        /// read the entry.
        /// </summary>
        internal static string Name_EncoderErrorCount {
            get {
                return ResourceManager.GetString("Name_EncoderErrorCount", resourceCulture);
            }
        }

        internal static string Name_EncoderSingleAbs {
            get {
                return ResourceManager.GetString("Name_EncoderSingleAbs", resourceCulture);
            }
        }

        internal static string Name_EncoderTurns {
            get {
                return ResourceManager.GetString("Name_EncoderTurns", resourceCulture);
            }
        }

        /// <summary>
        /// Name_FeedbackPlsAcc and the Pls counters after it are separate lookups with no shared
        /// state beyond the manager.
        /// </summary>
        internal static string Name_FeedbackPlsAcc {
            get {
                return ResourceManager.GetString("Name_FeedbackPlsAcc", resourceCulture);
            }
        }

        internal static string Name_FullLoopPlsCounter {
            get {
                return ResourceManager.GetString("Name_FullLoopPlsCounter", resourceCulture);
            }
        }

        internal static string Name_GainFilterParameters {
            get {
                return ResourceManager.GetString("Name_GainFilterParameters", resourceCulture);
            }
        }

        internal static string Name_HALLState {
            get {
                return ResourceManager.GetString("Name_HALLState", resourceCulture);
            }
        }

        /// <summary>
        /// Name_InsPlsAcc and Name_InsPlsFrequency share a prefix but resolve to different entries.
        /// </summary>
        internal static string Name_InsPlsAcc {
            get {
                return ResourceManager.GetString("Name_InsPlsAcc", resourceCulture);
            }
        }

        internal static string Name_InsPlsFrequency {
            get {
                return ResourceManager.GetString("Name_InsPlsFrequency", resourceCulture);
            }
        }

        internal static string Name_InstantTorque {
            get {
                return ResourceManager.GetString("Name_InstantTorque", resourceCulture);
            }
        }

        internal static string Name_LoadInertiaRatio {
            get {
                return ResourceManager.GetString("Name_LoadInertiaRatio", resourceCulture);
            }
        }

        internal static string Name_MotorSpeed {
            get {
                return ResourceManager.GetString("Name_MotorSpeed", resourceCulture);
            }
        }

        internal static string Name_MotorTemperature {
            get {
                return ResourceManager.GetString("Name_MotorTemperature", resourceCulture);
            }
        }

        /// <summary>
        /// The key contains a hyphen, Name_Multi-turnAbsoluteValueEncoderState, which a C#
        /// identifier cannot hold, so the property name uses an underscore in its place. Renaming
        /// the property must leave the literal with its hyphen unchanged.
        /// </summary>
        internal static string Name_Multi_turnAbsoluteValueEncoderState {
            get {
                return ResourceManager.GetString("Name_Multi-turnAbsoluteValueEncoderState", resourceCulture);
            }
        }

        internal static string Name_PeakLoadRate {
            get {
                return ResourceManager.GetString("Name_PeakLoadRate", resourceCulture);
            }
        }

        internal static string Name_PhaseCurrentRMSValue {
            get {
                return ResourceManager.GetString("Name_PhaseCurrentRMSValue", resourceCulture);
            }
        }

        internal static string Name_PIMtemp {
            get {
                return ResourceManager.GetString("Name_PIMtemp", resourceCulture);
            }
        }

        internal static string Name_PlcMotionParameters {
            get {
                return ResourceManager.GetString("Name_PlcMotionParameters", resourceCulture);
            }
        }

        internal static string Name_PortParameters {
            get {
                return ResourceManager.GetString("Name_PortParameters", resourceCulture);
            }
        }

        internal static string Name_PosInsCounter {
            get {
                return ResourceManager.GetString("Name_PosInsCounter", resourceCulture);
            }
        }

        internal static string Name_PositionLoopInsAccWithGear {
            get {
                return ResourceManager.GetString("Name_PositionLoopInsAccWithGear", resourceCulture);
            }
        }

        /// <summary>
        /// Name_PowerModuleTemp and Note_PowerModuleTemp are distinct keys with the same suffix;
        /// this property reads only the Name_ entry.
        /// </summary>
        internal static string Name_PowerModuleTemp {
            get {
                return ResourceManager.GetString("Name_PowerModuleTemp", resourceCulture);
            }
        }

        internal static string Name_RadiatorTemperature {
            get {
                return ResourceManager.GetString("Name_RadiatorTemperature", resourceCulture);
            }
        }

        internal static string Name_RegenerateBrakeLoadRate {
            get {
                return ResourceManager.GetString("Name_RegenerateBrakeLoadRate", resourceCulture);
            }
        }

        internal static string Name_RunTime {
            get {
                return ResourceManager.GetString("Name_RunTime", resourceCulture);
            }
        }

        /// <summary>
        /// Name_SystemParameters is looked up separately from the other parameter-group names, so a
        /// missing entry affects only this one.
        /// </summary>
        internal static string Name_SystemParameters {
            get {
                return ResourceManager.GetString("Name_SystemParameters", resourceCulture);
            }
        }

        internal static string Name_TrackErrorPls {
            get {
                return ResourceManager.GetString("Name_TrackErrorPls", resourceCulture);
            }
        }

        /// <summary>
        /// First of the Note_ family. These properties use the same manager and culture as the
        /// Name_ ones and differ only in their key prefix.
        /// </summary>
        internal static string Note_402ControlWord {
            get {
                return ResourceManager.GetString("Note_402ControlWord", resourceCulture);
            }
        }

        internal static string Note_402EffectiveWorkMode {
            get {
                return ResourceManager.GetString("Note_402EffectiveWorkMode", resourceCulture);
            }
        }

        internal static string Note_402RequestWorkMode {
            get {
                return ResourceManager.GetString("Note_402RequestWorkMode", resourceCulture);
            }
        }

        /// <summary>
        /// The 402 keys are five separate entries: ControlWord, EffectiveWorkMode, RequestWorkMode,
        /// StateMachineState and StatusWord.
        /// </summary>
        internal static string Note_402StateMachineState {
            get {
                return ResourceManager.GetString("Note_402StateMachineState", resourceCulture);
            }
        }

        internal static string Note_402StatusWord {
            get {
                return ResourceManager.GetString("Note_402StatusWord", resourceCulture);
            }
        }

        /// <summary>
        /// Note_CanBaudrate, with a lowercase r, and Note_CanBaudRate_List, with an uppercase R,
        /// differ in case as well as in suffix. Because lookups are case-sensitive, each literal
        /// must match its resource entry exactly.
        /// </summary>
        internal static string Note_CanBaudrate {
            get {
                return ResourceManager.GetString("Note_CanBaudrate", resourceCulture);
            }
        }

        /// <summary>
        /// One of two keys ending in _List, the other being Note_NMTState_List. The value comes
        /// back as a single string, and any splitting into items is up to the caller.
        /// </summary>
        internal static string Note_CanBaudRate_List {
            get {
                return ResourceManager.GetString("Note_CanBaudRate_List", resourceCulture);
            }
        }

        internal static string Note_CanCANINTF {
            get {
                return ResourceManager.GetString("Note_CanCANINTF", resourceCulture);
            }
        }

        internal static string Note_CanControllerMonitorSwitch {
            get {
                return ResourceManager.GetString("Note_CanControllerMonitorSwitch", resourceCulture);
            }
        }

        internal static string Note_CanControllerResetCounter {
            get {
                return ResourceManager.GetString("Note_CanControllerResetCounter", resourceCulture);
            }
        }

        internal static string Note_CanEFLG {
            get {
                return ResourceManager.GetString("Note_CanEFLG", resourceCulture);
            }
        }

        internal static string Note_CanEmcyTxCounter {
            get {
                return ResourceManager.GetString("Note_CanEmcyTxCounter", resourceCulture);
            }
        }

        /// <summary>
        /// Starts the Note_CanFpga group of eight keys, from RxCount through TxRequestCounter, each
        /// with its own property and literal.
        /// </summary>
        internal static string Note_CanFpgaRxCount {
            get {
                return ResourceManager.GetString("Note_CanFpgaRxCount", resourceCulture);
            }
        }

        internal static string Note_CanFpgaRxStatus {
            get {
                return ResourceManager.GetString("Note_CanFpgaRxStatus", resourceCulture);
            }
        }

        internal static string Note_CanFpgaState {
            get {
                return ResourceManager.GetString("Note_CanFpgaState", resourceCulture);
            }
        }

        internal static string Note_CanFpgaTxCtrl {
            get {
                return ResourceManager.GetString("Note_CanFpgaTxCtrl", resourceCulture);
            }
        }

        internal static string Note_CanFpgaTxReqFailCounter {
            get {
                return ResourceManager.GetString("Note_CanFpgaTxReqFailCounter", resourceCulture);
            }
        }

        internal static string Note_CanFpgaTxReqFailTimeoutCounter {
            get {
                return ResourceManager.GetString("Note_CanFpgaTxReqFailTimeoutCounter", resourceCulture);
            }
        }

        internal static string Note_CanFpgaTxReqOkCounter {
            get {
                return ResourceManager.GetString("Note_CanFpgaTxReqOkCounter", resourceCulture);
            }
        }

        internal static string Note_CanFpgaTxRequestCounter {
            get {
                return ResourceManager.GetString("Note_CanFpgaTxRequestCounter", resourceCulture);
            }
        }

        /// <summary>
        /// Written with an uppercase CAN, unlike the Note_Can keys around it. The six CAN-cased
        /// literals must keep that casing to be found.
        /// </summary>
        internal static string Note_CANLastAlarmCode {
            get {
                return ResourceManager.GetString("Note_CANLastAlarmCode", resourceCulture);
            }
        }

        internal static string Note_CanMonitorWatch {
            get {
                return ResourceManager.GetString("Note_CanMonitorWatch", resourceCulture);
            }
        }

        internal static string Note_CanNMTRxCounter {
            get {
                return ResourceManager.GetString("Note_CanNMTRxCounter", resourceCulture);
            }
        }

        internal static string Note_CanNodeID {
            get {
                return ResourceManager.GetString("Note_CanNodeID", resourceCulture);
            }
        }

        /// <summary>
        /// Note_CANopenCommCycle and Note_CANopenMainCycle are independent entries, not one value
        /// under two names.
        /// </summary>
        internal static string Note_CANopenCommCycle {
            get {
                return ResourceManager.GetString("Note_CANopenCommCycle", resourceCulture);
            }
        }

        internal static string Note_CANopenMainCycle {
            get {
                return ResourceManager.GetString("Note_CANopenMainCycle", resourceCulture);
            }
        }

        internal static string Note_CANopenStatus {
            get {
                return ResourceManager.GetString("Note_CANopenStatus", resourceCulture);
            }
        }

        /// <summary>
        /// Note_CanREC and Note_CanTEC further down are read separately, and each returns null on
        /// its own if its entry is absent.
        /// </summary>
        internal static string Note_CanREC {
            get {
                return ResourceManager.GetString("Note_CanREC", resourceCulture);
            }
        }

        internal static string Note_CANReceiveErrorCumulatNumber {
            get {
                return ResourceManager.GetString("Note_CANReceiveErrorCumulatNumber", resourceCulture);
            }
        }

        internal static string Note_CanSdoAckTxCounter {
            get {
                return ResourceManager.GetString("Note_CanSdoAckTxCounter", resourceCulture);
            }
        }

        internal static string Note_CanSdoReqRxCounter {
            get {
                return ResourceManager.GetString("Note_CanSdoReqRxCounter", resourceCulture);
            }
        }

        internal static string Note_CANSendErrorCumulatNumber {
            get {
                return ResourceManager.GetString("Note_CANSendErrorCumulatNumber", resourceCulture);
            }
        }

        internal static string Note_CanTEC {
            get {
                return ResourceManager.GetString("Note_CanTEC", resourceCulture);
            }
        }

        /// <summary>
        /// Position and speed notes are plain lookups; nothing here formats or converts the text.
        /// </summary>
        internal static string Note_CurrentActualPosition {
            get {
                return ResourceManager.GetString("Note_CurrentActualPosition", resourceCulture);
            }
        }

        internal static string Note_CurrentActualSpeed {
            get {
                return ResourceManager.GetString("Note_CurrentActualSpeed", resourceCulture);
            }
        }

        internal static string Note_EachModeStateMachineState {
            get {
                return ResourceManager.GetString("Note_EachModeStateMachineState", resourceCulture);
            }
        }

        /// <summary>
        /// Starts the Note_Ecat group; all of its members read from the same manager and culture as
        /// the CAN notes.
        /// </summary>
        internal static string Note_EcatALCtrl {
            get {
                return ResourceManager.GetString("Note_EcatALCtrl", resourceCulture);
            }
        }

        internal static string Note_EcatALStatus {
            get {
                return ResourceManager.GetString("Note_EcatALStatus", resourceCulture);
            }
        }

        internal static string Note_EcatALStatusCode {
            get {
                return ResourceManager.GetString("Note_EcatALStatusCode", resourceCulture);
            }
        }

        internal static string Note_EcatDLStatus {
            get {
                return ResourceManager.GetString("Note_EcatDLStatus", resourceCulture);
            }
        }

        internal static string Note_EcatDPUErrorCounter {
            get {
                return ResourceManager.GetString("Note_EcatDPUErrorCounter", resourceCulture);
            }
        }

        internal static string Note_EcatMonitorSwitch {
            get {
                return ResourceManager.GetString("Note_EcatMonitorSwitch", resourceCulture);
            }
        }

        /// <summary>
        /// Port 0 and port 1 each have four counter keys, LinkLost, Na, RTError and RxError. The
        /// port digit is part of every key, so there is no port-indexed lookup.
        /// </summary>
        internal static string Note_EcatPort0LinkLostCounter {
            get {
                return ResourceManager.GetString("Note_EcatPort0LinkLostCounter", resourceCulture);
            }
        }

        internal static string Note_EcatPort0NaCounter {
            get {
                return ResourceManager.GetString("Note_EcatPort0NaCounter", resourceCulture);
            }
        }

        internal static string Note_EcatPort0RTErrorCounter {
            get {
                return ResourceManager.GetString("Note_EcatPort0RTErrorCounter", resourceCulture);
            }
        }

        internal static string Note_EcatPort0RxErrorCounter {
            get {
                return ResourceManager.GetString("Note_EcatPort0RxErrorCounter", resourceCulture);
            }
        }

        internal static string Note_EcatPort1LinkLostCounter {
            get {
                return ResourceManager.GetString("Note_EcatPort1LinkLostCounter", resourceCulture);
            }
        }

        internal static string Note_EcatPort1NaCounter {
            get {
                return ResourceManager.GetString("Note_EcatPort1NaCounter", resourceCulture);
            }
        }

        internal static string Note_EcatPort1RTErrorCounter {
            get {
                return ResourceManager.GetString("Note_EcatPort1RTErrorCounter", resourceCulture);
            }
        }

        internal static string Note_EcatPort1RxErrorCounter {
            get {
                return ResourceManager.GetString("Note_EcatPort1RxErrorCounter", resourceCulture);
            }
        }

        /// <summary>
        /// Note_EcatSlaveAddr and Note_EcatSlaveAlias are separate keys that differ only in their
        /// final word.
        /// </summary>
        internal static string Note_EcatSlaveAddr {
            get {
                return ResourceManager.GetString("Note_EcatSlaveAddr", resourceCulture);
            }
        }

        internal static string Note_EcatSlaveAlias {
            get {
                return ResourceManager.GetString("Note_EcatSlaveAlias", resourceCulture);
            }
        }

        internal static string Note_EcatSyncErrorCounter {
            get {
                return ResourceManager.GetString("Note_EcatSyncErrorCounter", resourceCulture);
            }
        }

        /// <summary>
        /// Heartbeat consumers 1 to 4 each have a NodeState key here and a MaxHeartbeatTime key
        /// further down. The consumer number is fixed in each literal.
        /// </summary>
        internal static string Note_HeartbeatConsumer1NodeState {
            get {
                return ResourceManager.GetString("Note_HeartbeatConsumer1NodeState", resourceCulture);
            }
        }

        internal static string Note_HeartbeatConsumer2NodeState {
            get {
                return ResourceManager.GetString("Note_HeartbeatConsumer2NodeState", resourceCulture);
            }
        }

        internal static string Note_HeartbeatConsumer3NodeState {
            get {
                return ResourceManager.GetString("Note_HeartbeatConsumer3NodeState", resourceCulture);
            }
        }

        internal static string Note_HeartbeatConsumer4NodeState {
            get {
                return ResourceManager.GetString("Note_HeartbeatConsumer4NodeState", resourceCulture);
            }
        }

        internal static string Note_IPModeTargetPosition {
            get {
                return ResourceManager.GetString("Note_IPModeTargetPosition", resourceCulture);
            }
        }

        internal static string Note_MachineResetNumber {
            get {
                return ResourceManager.GetString("Note_MachineResetNumber", resourceCulture);
            }
        }

        /// <summary>
        /// These keys spell OF in capitals, as in Note_MaxHeartbeatTimeOFHeartbeatConsumer1, so an
        /// entry written with Of would not be found and the property would return null.
        /// </summary>
        internal static string Note_MaxHeartbeatTimeOFHeartbeatConsumer1 {
            get {
                return ResourceManager.GetString("Note_MaxHeartbeatTimeOFHeartbeatConsumer1", resourceCulture);
            }
        }

        internal static string Note_MaxHeartbeatTimeOFHeartbeatConsumer2 {
            get {
                return ResourceManager.GetString("Note_MaxHeartbeatTimeOFHeartbeatConsumer2", resourceCulture);
            }
        }

        internal static string Note_MaxHeartbeatTimeOFHeartbeatConsumer3 {
            get {
                return ResourceManager.GetString("Note_MaxHeartbeatTimeOFHeartbeatConsumer3", resourceCulture);
            }
        }

        internal static string Note_MaxHeartbeatTimeOFHeartbeatConsumer4 {
            get {
                return ResourceManager.GetString("Note_MaxHeartbeatTimeOFHeartbeatConsumer4", resourceCulture);
            }
        }

        internal static string Note_MultiSegmentNumber {
            get {
                return ResourceManager.GetString("Note_MultiSegmentNumber", resourceCulture);
            }
        }

        /// <summary>
        /// Note_NMTState and Note_NMTState_List are two entries, and reading one never falls back
        /// to the other.
        /// </summary>
        internal static string Note_NMTState {
            get {
                return ResourceManager.GetString("Note_NMTState", resourceCulture);
            }
        }

        internal static string Note_NMTState_List {
            get {
                return ResourceManager.GetString("Note_NMTState_List", resourceCulture);
            }
        }

        /// <summary>
        /// This reads the Note_ counterpart of Name_PowerModuleTemp, under a different key.
        /// </summary>
        internal static string Note_PowerModuleTemp {
            get {
                return ResourceManager.GetString("Note_PowerModuleTemp", resourceCulture);
            }
        }

        /// <summary>
        /// The PP, PT, PV and IP target notes are four separate keys, each fetched by its own
        /// property.
        /// </summary>
        internal static string Note_PPModeTargetPosition {
            get {
                return ResourceManager.GetString("Note_PPModeTargetPosition", resourceCulture);
            }
        }

        internal static string Note_PTModeTargetTorque {
            get {
                return ResourceManager.GetString("Note_PTModeTargetTorque", resourceCulture);
            }
        }

        internal static string Note_PVModeTargetSpeed {
            get {
                return ResourceManager.GetString("Note_PVModeTargetSpeed", resourceCulture);
            }
        }

        /// <summary>
        /// RPDO1 to RPDO4, the single Note_SyncRxCycle and TPDO1 to TPDO4 make nine separate cycle
        /// keys.
        /// </summary>
        internal static string Note_RPDO1RxCycle {
            get {
                return ResourceManager.GetString("Note_RPDO1RxCycle", resourceCulture);
            }
        }

        internal static string Note_RPDO2RxCycle {
            get {
                return ResourceManager.GetString("Note_RPDO2RxCycle", resourceCulture);
            }
        }

        internal static string Note_RPDO3RxCycle {
            get {
                return ResourceManager.GetString("Note_RPDO3RxCycle", resourceCulture);
            }
        }

        internal static string Note_RPDO4RxCycle {
            get {
                return ResourceManager.GetString("Note_RPDO4RxCycle", resourceCulture);
            }
        }

        internal static string Note_SyncRxCycle {
            get {
                return ResourceManager.GetString("Note_SyncRxCycle", resourceCulture);
            }
        }

        /// <summary>
        /// The TPDO keys mirror the RPDO ones above with Tx in place of Rx, so both halves must be
        /// present to cover all eight.
        /// </summary>
        internal static string Note_TPDO1TxCycle {
            get {
                return ResourceManager.GetString("Note_TPDO1TxCycle", resourceCulture);
            }
        }

        internal static string Note_TPDO2TxCycle {
            get {
                return ResourceManager.GetString("Note_TPDO2TxCycle", resourceCulture);
            }
        }

        internal static string Note_TPDO3TxCycle {
            get {
                return ResourceManager.GetString("Note_TPDO3TxCycle", resourceCulture);
            }
        }

        internal static string Note_TPDO4TxCycle {
            get {
                return ResourceManager.GetString("Note_TPDO4TxCycle", resourceCulture);
            }
        }

        /// <summary>
        /// Last accessor; like the rest it returns null when its key is missing from a resource set
        /// that does exist.
        /// </summary>
        internal static string Note_ValidAsAL09 {
            get {
                return ResourceManager.GetString("Note_ValidAsAL09", resourceCulture);
            }
        }
    }
}
