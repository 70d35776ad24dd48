namespace ServoLib.DrvPort {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class en_us_300 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal en_us_300() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ServoLib.DrvPort.en_us_300", typeof(en_us_300).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        internal static string __ {
            get {
                return ResourceManager.GetString("--", resourceCulture);
            }
        }
        
        internal static string ALM {
            get {
                return ResourceManager.GetString("ALM", resourceCulture);
            }
        }
        
        internal static string ARE {
            get {
                return ResourceManager.GetString("ARE", resourceCulture);
            }
        }
        
        internal static string BUS_IN {
            get {
                return ResourceManager.GetString("BUS_IN", resourceCulture);
            }
        }
        
        internal static string BUS_OUT {
            get {
                return ResourceManager.GetString("BUS_OUT", resourceCulture);
            }
        }
        
        internal static string BWNG {
            get {
                return ResourceManager.GetString("BWNG", resourceCulture);
            }
        }
        
        internal static string CAM_CTL {
            get {
                return ResourceManager.GetString("CAM_CTL", resourceCulture);
            }
        }
        
        internal static string CAP_OK {
            get {
                return ResourceManager.GetString("CAP_OK", resourceCulture);
            }
        }
        
        internal static string CAP_TRIG {
            get {
                return ResourceManager.GetString("CAP_TRIG", resourceCulture);
            }
        }
        
        internal static string CDP {
            get {
                return ResourceManager.GetString("CDP", resourceCulture);
            }
        }
        
        internal static string CDPS {
            get {
                return ResourceManager.GetString("CDPS", resourceCulture);
            }
        }
        
        internal static string CM1 {
            get {
                return ResourceManager.GetString("CM1", resourceCulture);
            }
        }
        
        internal static string CM2 {
            get {
                return ResourceManager.GetString("CM2", resourceCulture);
            }
        }
        
        internal static string COMP_ST {
            get {
                return ResourceManager.GetString("COMP_ST", resourceCulture);
            }
        }
        
        internal static string CR {
            get {
                return ResourceManager.GetString("CR", resourceCulture);
            }
        }
        
        internal static string ECAT_HS {
            get {
                return ResourceManager.GetString("ECAT_HS", resourceCulture);
            }
        }
        
        internal static string ECAT_TP1 {
            get {
                return ResourceManager.GetString("ECAT_TP1", resourceCulture);
            }
        }
        
        internal static string ECAT_TP2 {
            get {
                return ResourceManager.GetString("ECAT_TP2", resourceCulture);
            }
        }
        
        internal static string EMG {
            get {
                return ResourceManager.GetString("EMG", resourceCulture);
            }
        }
        
        internal static string INP {
            get {
                return ResourceManager.GetString("INP", resourceCulture);
            }
        }
        
        internal static string LOP {
            get {
                return ResourceManager.GetString("LOP", resourceCulture);
            }
        }
        
        internal static string LSN {
            get {
                return ResourceManager.GetString("LSN", resourceCulture);
            }
        }
        
        internal static string LSP {
            get {
                return ResourceManager.GetString("LSP", resourceCulture);
            }
        }
        
        internal static string MBR {
            get {
                return ResourceManager.GetString("MBR", resourceCulture);
            }
        }
        
        internal static string PG_DG {
            get {
                return ResourceManager.GetString("PG_DG", resourceCulture);
            }
        }
        
        internal static string PG_P0 {
            get {
                return ResourceManager.GetString("PG_P0", resourceCulture);
            }
        }
        
        internal static string PG_X0 {
            get {
                return ResourceManager.GetString("PG_X0", resourceCulture);
            }
        }
        
        internal static string PG_X1 {
            get {
                return ResourceManager.GetString("PG_X1", resourceCulture);
            }
        }
        
        internal static string PIP {
            get {
                return ResourceManager.GetString("PIP", resourceCulture);
            }
        }
        
        internal static string PLC_CTL {
            get {
                return ResourceManager.GetString("PLC_CTL", resourceCulture);
            }
        }
        
        internal static string PLC_ERR {
            get {
                return ResourceManager.GetString("PLC_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_RUN {
            get {
                return ResourceManager.GetString("PLC_RUN", resourceCulture);
            }
        }
        
        internal static string PT_TRIG {
            get {
                return ResourceManager.GetString("PT_TRIG", resourceCulture);
            }
        }
        
        internal static string RD {
            get {
                return ResourceManager.GetString("RD", resourceCulture);
            }
        }
        
        internal static string RES {
            get {
                return ResourceManager.GetString("RES", resourceCulture);
            }
        }
        
        internal static string RS1 {
            get {
                return ResourceManager.GetString("RS1", resourceCulture);
            }
        }
        
        internal static string RS2 {
            get {
                return ResourceManager.GetString("RS2", resourceCulture);
            }
        }
        
        internal static string RST1 {
            get {
                return ResourceManager.GetString("RST1", resourceCulture);
            }
        }
        
        internal static string RST2 {
            get {
                return ResourceManager.GetString("RST2", resourceCulture);
            }
        }
        
        internal static string SA {
            get {
                return ResourceManager.GetString("SA", resourceCulture);
            }
        }
        
        internal static string SON {
            get {
                return ResourceManager.GetString("SON", resourceCulture);
            }
        }
        
        internal static string SP1 {
            get {
                return ResourceManager.GetString("SP1", resourceCulture);
            }
        }
        
        internal static string SP2 {
            get {
                return ResourceManager.GetString("SP2", resourceCulture);
            }
        }
        
        internal static string SP3 {
            get {
                return ResourceManager.GetString("SP3", resourceCulture);
            }
        }
        
        internal static string ST1 {
            get {
                return ResourceManager.GetString("ST1", resourceCulture);
            }
        }
        
        internal static string ST2 {
            get {
                return ResourceManager.GetString("ST2", resourceCulture);
            }
        }
        
        internal static string STAB2 {
            get {
                return ResourceManager.GetString("STAB2", resourceCulture);
            }
        }
        
        internal static string TL {
            get {
                return ResourceManager.GetString("TL", resourceCulture);
            }
        }
        
        internal static string TL1 {
            get {
                return ResourceManager.GetString("TL1", resourceCulture);
            }
        }
        
        internal static string TLC {
            get {
                return ResourceManager.GetString("TLC", resourceCulture);
            }
        }
        
        internal static string VLC {
            get {
                return ResourceManager.GetString("VLC", resourceCulture);
            }
        }
        
        internal static string WNG {
            get {
                return ResourceManager.GetString("WNG", resourceCulture);
            }
        }
        
        internal static string ZSP {
            get {
                return ResourceManager.GetString("ZSP", resourceCulture);
            }
        }
    }
}
