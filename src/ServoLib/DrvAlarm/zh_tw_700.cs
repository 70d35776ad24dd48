namespace ServoLib.DrvAlarm {
    using System;
    
    
    /// <summary>
    ///   一個強型別的資源類別，用以查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動產生的，是利用 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具來建立。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或是重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class zh_tw_700 {
        
        /// <summary>
        /// Filled lazily by the ResourceManager getter and never reset afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set. While it is null, every lookup uses the current
        /// thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal zh_tw_700() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // The null check has no lock. Two threads can each build a manager at the same time,
            // and the last assignment wins. That does no harm, because both managers read the same
            // embedded resource.
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded .resources name exactly. If the .resx
                    // file is renamed or moved to another namespace, every getter below throws
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ServoLib.DrvAlarm.zh_tw_700", typeof(zh_tw_700).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對所有
        ///   使用這個強型別資源類別的資源查閱執行 ResourceManager 查閱。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Setting this changes the culture for every caller in the process, not just one
            // thread, because the backing field is static.
            get {
                return resourceCulture;
            }
            set {
                // Assigning null restores the default, which is lookup by the thread's
                // CurrentUICulture.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL00_Note {
            get {
                // GetString returns null when the key is missing from both the requested culture
                // and the neutral fallback. Callers that display the text should handle null.
                return ResourceManager.GetString("AL00_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL01_Note {
            get {
                // Every ALnn_Note getter follows the pattern above. The key string must equal the
                // .resx entry name character for character.
                return ResourceManager.GetString("AL01_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL02_Note {
            get {
                return ResourceManager.GetString("AL02_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL03_Note {
            get {
                return ResourceManager.GetString("AL03_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL04_Note {
            get {
                return ResourceManager.GetString("AL04_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL05_Note {
            get {
                return ResourceManager.GetString("AL05_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL06_Note {
            get {
                return ResourceManager.GetString("AL06_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL07_Note {
            get {
                return ResourceManager.GetString("AL07_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL08_Note {
            get {
                return ResourceManager.GetString("AL08_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL09_Note {
            get {
                return ResourceManager.GetString("AL09_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL10_Note {
            get {
                return ResourceManager.GetString("AL10_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL11_Note {
            get {
                return ResourceManager.GetString("AL11_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL12_Note {
            get {
                return ResourceManager.GetString("AL12_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL13_Note {
            get {
                return ResourceManager.GetString("AL13_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL14_Note {
            get {
                return ResourceManager.GetString("AL14_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL15_Note {
            get {
                return ResourceManager.GetString("AL15_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL16_Note {
            get {
                return ResourceManager.GetString("AL16_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL17_Note {
            get {
                return ResourceManager.GetString("AL17_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL18_Note {
            get {
                return ResourceManager.GetString("AL18_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL19_Note {
            get {
                return ResourceManager.GetString("AL19_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL20_Note {
            get {
                return ResourceManager.GetString("AL20_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL21_Note {
            get {
                return ResourceManager.GetString("AL21_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL22_Note {
            get {
                return ResourceManager.GetString("AL22_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL23_Note {
            get {
                return ResourceManager.GetString("AL23_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL24_Note {
            get {
                return ResourceManager.GetString("AL24_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL25_Note {
            get {
                return ResourceManager.GetString("AL25_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL26_Note {
            get {
                return ResourceManager.GetString("AL26_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL27_Note {
            get {
                return ResourceManager.GetString("AL27_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL28_Note {
            get {
                return ResourceManager.GetString("AL28_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL29_Note {
            get {
                return ResourceManager.GetString("AL29_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL30_Note {
            get {
                return ResourceManager.GetString("AL30_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL31_Note {
            get {
                return ResourceManager.GetString("AL31_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL32_Note {
            get {
                return ResourceManager.GetString("AL32_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL33_Note {
            get {
                return ResourceManager.GetString("AL33_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL34_Note {
            get {
                return ResourceManager.GetString("AL34_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL35_Note {
            get {
                return ResourceManager.GetString("AL35_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL36_Note {
            get {
                return ResourceManager.GetString("AL36_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL37_Note {
            get {
                return ResourceManager.GetString("AL37_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL38_Note {
            get {
                return ResourceManager.GetString("AL38_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL39_Note {
            get {
                return ResourceManager.GetString("AL39_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL40_Note {
            get {
                return ResourceManager.GetString("AL40_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL41_Note {
            get {
                return ResourceManager.GetString("AL41_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL42_Note {
            get {
                return ResourceManager.GetString("AL42_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL43_Note {
            get {
                return ResourceManager.GetString("AL43_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL44_Note {
            get {
                return ResourceManager.GetString("AL44_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL45_Note {
            get {
                return ResourceManager.GetString("AL45_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL46_Note {
            get {
                return ResourceManager.GetString("AL46_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL47_Note {
            get {
                return ResourceManager.GetString("AL47_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL48_Note {
            get {
                return ResourceManager.GetString("AL48_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL49_Note {
            get {
                return ResourceManager.GetString("AL49_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL50_Note {
            get {
                return ResourceManager.GetString("AL50_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL51_Note {
            get {
                return ResourceManager.GetString("AL51_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL52_Note {
            get {
                return ResourceManager.GetString("AL52_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL53_Note {
            get {
                return ResourceManager.GetString("AL53_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL54_Note {
            get {
                return ResourceManager.GetString("AL54_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL55_Note {
            get {
                return ResourceManager.GetString("AL55_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL56_Note {
            get {
                return ResourceManager.GetString("AL56_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL57_Note {
            get {
                return ResourceManager.GetString("AL57_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL58_Note {
            get {
                return ResourceManager.GetString("AL58_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL59_Note {
            get {
                return ResourceManager.GetString("AL59_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL60_Note {
            get {
                return ResourceManager.GetString("AL60_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL61_Note {
            get {
                return ResourceManager.GetString("AL61_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL62_Note {
            get {
                return ResourceManager.GetString("AL62_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL63_Note {
            get {
                return ResourceManager.GetString("AL63_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL64_Note {
            get {
                return ResourceManager.GetString("AL64_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL65_Note {
            get {
                return ResourceManager.GetString("AL65_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL66_Note {
            get {
                return ResourceManager.GetString("AL66_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL67_Note {
            get {
                return ResourceManager.GetString("AL67_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL68_Note {
            get {
                return ResourceManager.GetString("AL68_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL69_Note {
            get {
                return ResourceManager.GetString("AL69_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL70_Note {
            get {
                return ResourceManager.GetString("AL70_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL71_Note {
            get {
                return ResourceManager.GetString("AL71_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL72_Note {
            get {
                return ResourceManager.GetString("AL72_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL73_Note {
            get {
                return ResourceManager.GetString("AL73_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL74_Note {
            get {
                return ResourceManager.GetString("AL74_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL75_Note {
            get {
                return ResourceManager.GetString("AL75_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL76_Note {
            get {
                return ResourceManager.GetString("AL76_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL77_Note {
            get {
                return ResourceManager.GetString("AL77_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL78_Note {
            get {
                return ResourceManager.GetString("AL78_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL79_Note {
            get {
                return ResourceManager.GetString("AL79_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL80_Note {
            get {
                return ResourceManager.GetString("AL80_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL81_Note {
            get {
                return ResourceManager.GetString("AL81_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL82_Note {
            get {
                return ResourceManager.GetString("AL82_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL83_Note {
            get {
                return ResourceManager.GetString("AL83_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL84_Note {
            get {
                return ResourceManager.GetString("AL84_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL85_Note {
            get {
                return ResourceManager.GetString("AL85_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL86_Note {
            get {
                return ResourceManager.GetString("AL86_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL87_Note {
            get {
                return ResourceManager.GetString("AL87_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL88_Note {
            get {
                return ResourceManager.GetString("AL88_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL89_Note {
            get {
                return ResourceManager.GetString("AL89_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL90_Note {
            get {
                return ResourceManager.GetString("AL90_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL91_Note {
            get {
                return ResourceManager.GetString("AL91_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL92_Note {
            get {
                return ResourceManager.GetString("AL92_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL93_Note {
            get {
                return ResourceManager.GetString("AL93_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL94_Note {
            get {
                return ResourceManager.GetString("AL94_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL95_Note {
            get {
                return ResourceManager.GetString("AL95_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL96_Note {
            get {
                return ResourceManager.GetString("AL96_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL97_Note {
            get {
                return ResourceManager.GetString("AL97_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL98_Note {
            get {
                return ResourceManager.GetString("AL98_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用此強型別的資源類別，查閱類型 System.String 的當地語系化資源。
        /// </summary>
        internal static string AL99_Note {
            get {
                // AL99_Note is the last key. An alarm number outside 00 to 99 has no property
                // here.
                return ResourceManager.GetString("AL99_Note", resourceCulture);
            }
        }
    }
}
