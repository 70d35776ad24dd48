namespace ServoLib.DrvPort {
    /// <summary>
    ///   一個強類型的資源類別，用於查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動產生的，originally by StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具 (原生) 或透過 Visual Studio 的 [成員]，從 .resx 檔案
    // 建立。若要加入或移除成員，請編輯您的 .resx 檔，然後重新執行 ResGen 
    // (透過 /str 選項) 或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class zh_tw_700 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal zh_tw_700() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ServoLib.DrvPort.zh_tw_700", typeof(zh_tw_700).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對所有
        ///   使用這個強類型資源類別的資源查閱執行。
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
        
        /// <summary>
        ///   查詢類似 ALM 的當地語系化字串。
        /// </summary>
        internal static string ALM {
            get {
                return ResourceManager.GetString("ALM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ARE 的當地語系化字串。
        /// </summary>
        internal static string ARE {
            get {
                return ResourceManager.GetString("ARE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BUS_IN 的當地語系化字串。
        /// </summary>
        internal static string BUS_IN {
            get {
                return ResourceManager.GetString("BUS_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BUS_OUT 的當地語系化字串。
        /// </summary>
        internal static string BUS_OUT {
            get {
                return ResourceManager.GetString("BUS_OUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BWNG 的當地語系化字串。
        /// </summary>
        internal static string BWNG {
            get {
                return ResourceManager.GetString("BWNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CDP 的當地語系化字串。
        /// </summary>
        internal static string CDP {
            get {
                return ResourceManager.GetString("CDP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CDPS 的當地語系化字串。
        /// </summary>
        internal static string CDPS {
            get {
                return ResourceManager.GetString("CDPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CM1 的當地語系化字串。
        /// </summary>
        internal static string CM1 {
            get {
                return ResourceManager.GetString("CM1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CM2 的當地語系化字串。
        /// </summary>
        internal static string CM2 {
            get {
                return ResourceManager.GetString("CM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CR 的當地語系化字串。
        /// </summary>
        internal static string CR {
            get {
                return ResourceManager.GetString("CR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ECAT_HS 的當地語系化字串。
        /// </summary>
        internal static string ECAT_HS {
            get {
                return ResourceManager.GetString("ECAT_HS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ECAT_TP1 的當地語系化字串。
        /// </summary>
        internal static string ECAT_TP1 {
            get {
                return ResourceManager.GetString("ECAT_TP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ECAT_TP2 的當地語系化字串。
        /// </summary>
        internal static string ECAT_TP2 {
            get {
                return ResourceManager.GetString("ECAT_TP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 EMG 的當地語系化字串。
        /// </summary>
        internal static string EMG {
            get {
                return ResourceManager.GetString("EMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 INP 的當地語系化字串。
        /// </summary>
        internal static string INP {
            get {
                return ResourceManager.GetString("INP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LOP 的當地語系化字串。
        /// </summary>
        internal static string LOP {
            get {
                return ResourceManager.GetString("LOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LSN 的當地語系化字串。
        /// </summary>
        internal static string LSN {
            get {
                return ResourceManager.GetString("LSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LSP 的當地語系化字串。
        /// </summary>
        internal static string LSP {
            get {
                return ResourceManager.GetString("LSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 MBR 的當地語系化字串。
        /// </summary>
        internal static string MBR {
            get {
                return ResourceManager.GetString("MBR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RD 的當地語系化字串。
        /// </summary>
        internal static string RD {
            get {
                return ResourceManager.GetString("RD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RES 的當地語系化字串。
        /// </summary>
        internal static string RES {
            get {
                return ResourceManager.GetString("RES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RS1 的當地語系化字串。
        /// </summary>
        internal static string RS1 {
            get {
                return ResourceManager.GetString("RS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 RS2 的當地語系化字串。
        /// </summary>
        internal static string RS2 {
            get {
                return ResourceManager.GetString("RS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SA 的當地語系化字串。
        /// </summary>
        internal static string SA {
            get {
                return ResourceManager.GetString("SA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SON 的當地語系化字串。
        /// </summary>
        internal static string SON {
            get {
                return ResourceManager.GetString("SON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SP1 的當地語系化字串。
        /// </summary>
        internal static string SP1 {
            get {
                return ResourceManager.GetString("SP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SP2 的當地語系化字串。
        /// </summary>
        internal static string SP2 {
            get {
                return ResourceManager.GetString("SP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SP3 的當地語系化字串。
        /// </summary>
        internal static string SP3 {
            get {
                return ResourceManager.GetString("SP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ST1 的當地語系化字串。
        /// </summary>
        internal static string ST1 {
            get {
                return ResourceManager.GetString("ST1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ST2 的當地語系化字串。
        /// </summary>
        internal static string ST2 {
            get {
                return ResourceManager.GetString("ST2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 STAB2 的當地語系化字串。
        /// </summary>
        internal static string STAB2 {
            get {
                return ResourceManager.GetString("STAB2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 TL 的當地語系化字串。
        /// </summary>
        internal static string TL {
            get {
                return ResourceManager.GetString("TL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 TL1 的當地語系化字串。
        /// </summary>
        internal static string TL1 {
            get {
                return ResourceManager.GetString("TL1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 TLC 的當地語系化字串。
        /// </summary>
        internal static string TLC {
            get {
                return ResourceManager.GetString("TLC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 TR 的當地語系化字串。
        /// </summary>
        internal static string TR {
            get {
                return ResourceManager.GetString("TR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 未定義 的當地語系化字串。
        /// </summary>
        internal static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 VLC 的當地語系化字串。
        /// </summary>
        internal static string VLC {
            get {
                return ResourceManager.GetString("VLC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 WNG 的當地語系化字串。
        /// </summary>
        internal static string WNG {
            get {
                return ResourceManager.GetString("WNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 ZSP 的當地語系化字串。
        /// </summary>
        internal static string ZSP {
            get {
                return ResourceManager.GetString("ZSP", resourceCulture);
            }
        }
    }
}
