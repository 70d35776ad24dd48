namespace ServoLib.UI {
    /// <summary>
    ///   A strongly-typed resource class, for looking up images and icons.
    /// </summary>
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ServoLib.UI.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap AlarmInfo_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("AlarmInfo_16x16"); } }
        internal static global::System.Drawing.Icon AlarmInfo_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("AlarmInfo_16x161"); } }
        internal static global::System.Drawing.Bitmap BackupRestore { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BackupRestore"); } }
        internal static global::System.Drawing.Bitmap BlockA { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BlockA"); } }
        internal static global::System.Drawing.Bitmap BlueLight_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BlueLight_16x16"); } }
        internal static global::System.Drawing.Bitmap BlueLightHi_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BlueLightHi_16x16"); } }
        internal static global::System.Drawing.Bitmap BlueLightNa_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BlueLightNa_16x16"); } }
        internal static global::System.Drawing.Bitmap CANopenConfig_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CANopenConfig_16x16"); } }
        internal static global::System.Drawing.Bitmap CANopenMonitor_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CANopenMonitor_16x16"); } }
        internal static global::System.Drawing.Bitmap CheckError_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CheckError_16x16"); } }
        internal static global::System.Drawing.Bitmap CheckOK_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CheckOK_16x16"); } }
        internal static global::System.Drawing.Bitmap Collapse_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Collapse_16x16"); } }
        internal static global::System.Drawing.Bitmap CommSetting_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CommSetting_16x16"); } }
        internal static global::System.Drawing.Bitmap ComputerA_128x128 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ComputerA_128x128"); } }
        internal static global::System.Drawing.Bitmap CustomLabelBackA { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CustomLabelBackA"); } }
        internal static global::System.Drawing.Bitmap CustomPaneBackA { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CustomPaneBackA"); } }
        internal static global::System.Drawing.Bitmap CustomPaneBackB { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CustomPaneBackB"); } }
        internal static global::System.Drawing.Bitmap DataDown { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DataDown"); } }
        internal static global::System.Drawing.Bitmap DataDownHi { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DataDownHi"); } }
        internal static global::System.Drawing.Bitmap DataUp { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DataUp"); } }
        internal static global::System.Drawing.Bitmap DataUpHi { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DataUpHi"); } }
        internal static global::System.Drawing.Bitmap Debug_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Debug_16x16"); } }
        internal static global::System.Drawing.Icon Debug_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Debug_16x161"); } }
        internal static global::System.Drawing.Bitmap DeviceInfo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DeviceInfo"); } }
        internal static global::System.Drawing.Bitmap DiDoMonitor_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DiDoMonitor_16x16"); } }
        internal static global::System.Drawing.Icon DiDoMonitor_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("DiDoMonitor_16x161"); } }
        internal static global::System.Drawing.Bitmap DiDoSetting_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DiDoSetting_16x16"); } }
        internal static global::System.Drawing.Icon DiDoSetting_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("DiDoSetting_16x161"); } }
        internal static global::System.Drawing.Bitmap EasyFFT { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("EasyFFT"); } }
        internal static global::System.Drawing.Icon EasyFFT_16x16 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("EasyFFT_16x16"); } }
        internal static global::System.Drawing.Bitmap ECam_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ECam_16x16"); } }
        internal static global::System.Drawing.Icon ECam_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("ECam_16x161"); } }
        internal static global::System.Drawing.Bitmap ECamDiffGear { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ECamDiffGear"); } }
        internal static global::System.Drawing.Bitmap ECamFocusA { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ECamFocusA"); } }
        internal static global::System.Drawing.Bitmap EcatMonitor_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("EcatMonitor_16x16"); } }
        internal static global::System.Drawing.Bitmap EncoderReset_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("EncoderReset_16x16"); } }
        internal static global::System.Drawing.Bitmap Expand_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Expand_16x16"); } }
        internal static global::System.Drawing.Bitmap FBSymbolA { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FBSymbolA"); } }
        internal static global::System.Drawing.Bitmap FBSymbolAHi { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FBSymbolAHi"); } }
        internal static global::System.Drawing.Bitmap Focus { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Focus"); } }
        internal static global::System.Drawing.Bitmap help { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("help"); } }
        internal static global::System.Drawing.Bitmap HotReboot_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HotReboot_16x16"); } }
        internal static global::System.Drawing.Bitmap InertiaIdentify { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("InertiaIdentify"); } }
        internal static global::System.Drawing.Icon InertiaIdentify_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("InertiaIdentify_16x161"); } }
        internal static global::System.Drawing.Bitmap IoPortA { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("IoPortA"); } }
        internal static global::System.Drawing.Bitmap IoPortHiA { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("IoPortHiA"); } }
        internal static global::System.Drawing.Bitmap McTable { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("McTable"); } }
        internal static global::System.Drawing.Bitmap MinusSymbol { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MinusSymbol"); } }
        internal static global::System.Drawing.Bitmap MinusSymbolHi { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MinusSymbolHi"); } }
        internal static global::System.Drawing.Bitmap MotionDebug_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MotionDebug_16x16"); } }
        internal static global::System.Drawing.Icon MotionDebug_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("MotionDebug_16x161"); } }
        internal static global::System.Drawing.Bitmap MotorConfig { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MotorConfig"); } }
        internal static global::System.Drawing.Icon MotorConfig_16x16 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("MotorConfig_16x16"); } }
        internal static global::System.Drawing.Bitmap MotorLib { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MotorLib"); } }
        internal static global::System.Drawing.Bitmap MotorWizard { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MotorWizard"); } }
        internal static global::System.Drawing.Icon MotorWizard_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("MotorWizard_16x161"); } }
        internal static global::System.Drawing.Bitmap New_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("New_16x16"); } }
        internal static global::System.Drawing.Bitmap Off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Off"); } }
        internal static global::System.Drawing.Bitmap On { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("On"); } }
        internal static global::System.Drawing.Bitmap Online_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Online_16x16"); } }
        internal static global::System.Drawing.Bitmap Open_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Open_16x16"); } }
        internal static global::System.Drawing.Bitmap ParamEditor_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ParamEditor_16x16"); } }
        internal static global::System.Drawing.Icon ParamEditor_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("ParamEditor_16x161"); } }
        internal static global::System.Drawing.Bitmap PlusSymbol { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PlusSymbol"); } }
        internal static global::System.Drawing.Bitmap PlusSymbolHi { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PlusSymbolHi"); } }
        internal static global::System.Drawing.Bitmap Pn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Pn"); } }
        internal static global::System.Drawing.Bitmap Project_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Project_16x16"); } }
        internal static global::System.Drawing.Bitmap PSTLoopWizard_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PSTLoopWizard_16x16"); } }
        internal static global::System.Drawing.Icon PSTLoopWizard_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("PSTLoopWizard_16x161"); } }
        internal static global::System.Drawing.Bitmap Save_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Save_16x16"); } }
        internal static global::System.Drawing.Bitmap Scope_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Scope_16x16"); } }
        internal static global::System.Drawing.Icon Scope_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Scope_16x161"); } }
        internal static global::System.Drawing.Bitmap ScopeDebug { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ScopeDebug"); } }
        internal static global::System.Drawing.Bitmap ServoDevice { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ServoDevice"); } }
        internal static global::System.Drawing.Bitmap ServoDeviceA { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ServoDeviceA"); } }
        internal static global::System.Drawing.Bitmap Setup_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Setup_16x16"); } }
        internal static global::System.Drawing.Bitmap StatusMonitor_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("StatusMonitor_16x16"); } }
        internal static global::System.Drawing.Icon StatusMonitor_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("StatusMonitor_16x161"); } }
        internal static global::System.Drawing.Bitmap SymbolOK_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SymbolOK_16x16"); } }
        internal static global::System.Drawing.Bitmap Tool_16x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Tool_16x16"); } }
        internal static global::System.Drawing.Bitmap TuneFree { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TuneFree"); } }
        internal static global::System.Drawing.Icon TuneFree_16x161 { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("TuneFree_16x161"); } }
        internal static global::System.Drawing.Bitmap Warning_48x48 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Warning_48x48"); } }
    }
}
