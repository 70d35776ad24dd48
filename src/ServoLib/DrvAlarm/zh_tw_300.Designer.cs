namespace ServoLib.DrvAlarm {
    /// <summary>
    ///  此強型別的資源類別，是Visual Studio 藉由工具自動產生。
    ///  若要新增或移除某個類別成員，請編輯 .ResX 檔，然後重新執行 ResGen
    ///  或重建 VS 專案。
    /// </summary>
    // 此類別是自動產生的 StronglyTypedResourceBuilder
    // 類別透過工具，例如 ResGen 或 Visual Studio。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (使用 /str 選項) 或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class zh_tw_300 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal zh_tw_300() {
        }
        
        /// <summary>
        ///  傳回這個類別使用的快取 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ServoLib.DrvAlarm.zh_tw_300", typeof(zh_tw_300).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  對於使用這個強類型資源類別的所有資源查閱，
        ///  覆寫目前執行緒的 CurrentUICulture 屬性。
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

        internal static string AL00_Note {
            get {
                return ResourceManager.GetString("AL00_Note", resourceCulture);
            }
        }

        internal static string AL01_Note {
            get {
                return ResourceManager.GetString("AL01_Note", resourceCulture);
            }
        }

        internal static string AL02_Note {
            get {
                return ResourceManager.GetString("AL02_Note", resourceCulture);
            }
        }

        internal static string AL03_Note {
            get {
                return ResourceManager.GetString("AL03_Note", resourceCulture);
            }
        }

        internal static string AL04_Note {
            get {
                return ResourceManager.GetString("AL04_Note", resourceCulture);
            }
        }

        internal static string AL05_Note {
            get {
                return ResourceManager.GetString("AL05_Note", resourceCulture);
            }
        }

        internal static string AL06_Note {
            get {
                return ResourceManager.GetString("AL06_Note", resourceCulture);
            }
        }

        internal static string AL07_Note {
            get {
                return ResourceManager.GetString("AL07_Note", resourceCulture);
            }
        }

        internal static string AL08_Note {
            get {
                return ResourceManager.GetString("AL08_Note", resourceCulture);
            }
        }

        internal static string AL09_Note {
            get {
                return ResourceManager.GetString("AL09_Note", resourceCulture);
            }
        }

        internal static string AL10_Note {
            get {
                return ResourceManager.GetString("AL10_Note", resourceCulture);
            }
        }

        internal static string AL11_Note {
            get {
                return ResourceManager.GetString("AL11_Note", resourceCulture);
            }
        }

        internal static string AL12_Note {
            get {
                return ResourceManager.GetString("AL12_Note", resourceCulture);
            }
        }

        internal static string AL13_Note {
            get {
                return ResourceManager.GetString("AL13_Note", resourceCulture);
            }
        }

        internal static string AL14_Note {
            get {
                return ResourceManager.GetString("AL14_Note", resourceCulture);
            }
        }

        internal static string AL15_Note {
            get {
                return ResourceManager.GetString("AL15_Note", resourceCulture);
            }
        }

        internal static string AL16_Note {
            get {
                return ResourceManager.GetString("AL16_Note", resourceCulture);
            }
        }

        internal static string AL17_Note {
            get {
                return ResourceManager.GetString("AL17_Note", resourceCulture);
            }
        }

        internal static string AL18_Note {
            get {
                return ResourceManager.GetString("AL18_Note", resourceCulture);
            }
        }

        internal static string AL19_Note {
            get {
                return ResourceManager.GetString("AL19_Note", resourceCulture);
            }
        }

        internal static string AL20_Note {
            get {
                return ResourceManager.GetString("AL20_Note", resourceCulture);
            }
        }

        internal static string AL21_Note {
            get {
                return ResourceManager.GetString("AL21_Note", resourceCulture);
            }
        }

        internal static string AL22_Note {
            get {
                return ResourceManager.GetString("AL22_Note", resourceCulture);
            }
        }

        internal static string AL23_Note {
            get {
                return ResourceManager.GetString("AL23_Note", resourceCulture);
            }
        }

        internal static string AL24_Note {
            get {
                return ResourceManager.GetString("AL24_Note", resourceCulture);
            }
        }

        internal static string AL25_Note {
            get {
                return ResourceManager.GetString("AL25_Note", resourceCulture);
            }
        }

        internal static string AL26_Note {
            get {
                return ResourceManager.GetString("AL26_Note", resourceCulture);
            }
        }

        internal static string AL27_Note {
            get {
                return ResourceManager.GetString("AL27_Note", resourceCulture);
            }
        }

        internal static string AL28_Note {
            get {
                return ResourceManager.GetString("AL28_Note", resourceCulture);
            }
        }

        internal static string AL29_Note {
            get {
                return ResourceManager.GetString("AL29_Note", resourceCulture);
            }
        }

        internal static string AL30_Note {
            get {
                return ResourceManager.GetString("AL30_Note", resourceCulture);
            }
        }

        internal static string AL31_Note {
            get {
                return ResourceManager.GetString("AL31_Note", resourceCulture);
            }
        }

        internal static string AL32_Note {
            get {
                return ResourceManager.GetString("AL32_Note", resourceCulture);
            }
        }

        internal static string AL33_Note {
            get {
                return ResourceManager.GetString("AL33_Note", resourceCulture);
            }
        }

        internal static string AL34_Note {
            get {
                return ResourceManager.GetString("AL34_Note", resourceCulture);
            }
        }

        internal static string AL35_Note {
            get {
                return ResourceManager.GetString("AL35_Note", resourceCulture);
            }
        }

        internal static string AL36_Note {
            get {
                return ResourceManager.GetString("AL36_Note", resourceCulture);
            }
        }

        internal static string AL37_Note {
            get {
                return ResourceManager.GetString("AL37_Note", resourceCulture);
            }
        }

        internal static string AL38_Note {
            get {
                return ResourceManager.GetString("AL38_Note", resourceCulture);
            }
        }

        internal static string AL39_Note {
            get {
                return ResourceManager.GetString("AL39_Note", resourceCulture);
            }
        }

        internal static string AL40_Note {
            get {
                return ResourceManager.GetString("AL40_Note", resourceCulture);
            }
        }

        internal static string AL41_Note {
            get {
                return ResourceManager.GetString("AL41_Note", resourceCulture);
            }
        }

        internal static string AL42_Note {
            get {
                return ResourceManager.GetString("AL42_Note", resourceCulture);
            }
        }

        internal static string AL43_Note {
            get {
                return ResourceManager.GetString("AL43_Note", resourceCulture);
            }
        }

        internal static string AL44_Note {
            get {
                return ResourceManager.GetString("AL44_Note", resourceCulture);
            }
        }

        internal static string AL45_Note {
            get {
                return ResourceManager.GetString("AL45_Note", resourceCulture);
            }
        }

        internal static string AL46_Note {
            get {
                return ResourceManager.GetString("AL46_Note", resourceCulture);
            }
        }

        internal static string AL47_Note {
            get {
                return ResourceManager.GetString("AL47_Note", resourceCulture);
            }
        }

        internal static string AL48_Note {
            get {
                return ResourceManager.GetString("AL48_Note", resourceCulture);
            }
        }

        internal static string AL49_Note {
            get {
                return ResourceManager.GetString("AL49_Note", resourceCulture);
            }
        }

        internal static string AL50_Note {
            get {
                return ResourceManager.GetString("AL50_Note", resourceCulture);
            }
        }

        internal static string AL51_Note {
            get {
                return ResourceManager.GetString("AL51_Note", resourceCulture);
            }
        }

        internal static string AL52_Note {
            get {
                return ResourceManager.GetString("AL52_Note", resourceCulture);
            }
        }

        internal static string AL53_Note {
            get {
                return ResourceManager.GetString("AL53_Note", resourceCulture);
            }
        }

        internal static string AL54_Note {
            get {
                return ResourceManager.GetString("AL54_Note", resourceCulture);
            }
        }

        internal static string AL55_Note {
            get {
                return ResourceManager.GetString("AL55_Note", resourceCulture);
            }
        }

        internal static string AL56_Note {
            get {
                return ResourceManager.GetString("AL56_Note", resourceCulture);
            }
        }

        internal static string AL57_Note {
            get {
                return ResourceManager.GetString("AL57_Note", resourceCulture);
            }
        }

        internal static string AL58_Note {
            get {
                return ResourceManager.GetString("AL58_Note", resourceCulture);
            }
        }

        internal static string AL59_Note {
            get {
                return ResourceManager.GetString("AL59_Note", resourceCulture);
            }
        }

        internal static string AL60_Note {
            get {
                return ResourceManager.GetString("AL60_Note", resourceCulture);
            }
        }

        internal static string AL61_Note {
            get {
                return ResourceManager.GetString("AL61_Note", resourceCulture);
            }
        }

        internal static string AL62_Note {
            get {
                return ResourceManager.GetString("AL62_Note", resourceCulture);
            }
        }

        internal static string AL63_Note {
            get {
                return ResourceManager.GetString("AL63_Note", resourceCulture);
            }
        }

        internal static string AL64_Note {
            get {
                return ResourceManager.GetString("AL64_Note", resourceCulture);
            }
        }

        internal static string AL65_Note {
            get {
                return ResourceManager.GetString("AL65_Note", resourceCulture);
            }
        }

        internal static string AL66_Note {
            get {
                return ResourceManager.GetString("AL66_Note", resourceCulture);
            }
        }

        internal static string AL67_Note {
            get {
                return ResourceManager.GetString("AL67_Note", resourceCulture);
            }
        }

        internal static string AL68_Note {
            get {
                return ResourceManager.GetString("AL68_Note", resourceCulture);
            }
        }

        internal static string AL69_Note {
            get {
                return ResourceManager.GetString("AL69_Note", resourceCulture);
            }
        }

        internal static string AL70_Note {
            get {
                return ResourceManager.GetString("AL70_Note", resourceCulture);
            }
        }

        internal static string AL71_Note {
            get {
                return ResourceManager.GetString("AL71_Note", resourceCulture);
            }
        }

        internal static string AL72_Note {
            get {
                return ResourceManager.GetString("AL72_Note", resourceCulture);
            }
        }

        internal static string AL73_Note {
            get {
                return ResourceManager.GetString("AL73_Note", resourceCulture);
            }
        }

        internal static string AL74_Note {
            get {
                return ResourceManager.GetString("AL74_Note", resourceCulture);
            }
        }

        internal static string AL75_Note {
            get {
                return ResourceManager.GetString("AL75_Note", resourceCulture);
            }
        }

        internal static string AL76_Note {
            get {
                return ResourceManager.GetString("AL76_Note", resourceCulture);
            }
        }

        internal static string AL77_Note {
            get {
                return ResourceManager.GetString("AL77_Note", resourceCulture);
            }
        }

        internal static string AL78_Note {
            get {
                return ResourceManager.GetString("AL78_Note", resourceCulture);
            }
        }

        internal static string AL79_Note {
            get {
                return ResourceManager.GetString("AL79_Note", resourceCulture);
            }
        }

        internal static string AL80_Note {
            get {
                return ResourceManager.GetString("AL80_Note", resourceCulture);
            }
        }

        internal static string AL81_Note {
            get {
                return ResourceManager.GetString("AL81_Note", resourceCulture);
            }
        }

        internal static string AL82_Note {
            get {
                return ResourceManager.GetString("AL82_Note", resourceCulture);
            }
        }

        internal static string AL83_Note {
            get {
                return ResourceManager.GetString("AL83_Note", resourceCulture);
            }
        }

        internal static string AL84_Note {
            get {
                return ResourceManager.GetString("AL84_Note", resourceCulture);
            }
        }

        internal static string AL85_Note {
            get {
                return ResourceManager.GetString("AL85_Note", resourceCulture);
            }
        }

        internal static string AL86_Note {
            get {
                return ResourceManager.GetString("AL86_Note", resourceCulture);
            }
        }

        internal static string AL87_Note {
            get {
                return ResourceManager.GetString("AL87_Note", resourceCulture);
            }
        }

        internal static string AL88_Note {
            get {
                return ResourceManager.GetString("AL88_Note", resourceCulture);
            }
        }

        internal static string AL89_Note {
            get {
                return ResourceManager.GetString("AL89_Note", resourceCulture);
            }
        }

        internal static string AL90_Note {
            get {
                return ResourceManager.GetString("AL90_Note", resourceCulture);
            }
        }

        internal static string AL91_Note {
            get {
                return ResourceManager.GetString("AL91_Note", resourceCulture);
            }
        }

        internal static string AL92_Note {
            get {
                return ResourceManager.GetString("AL92_Note", resourceCulture);
            }
        }

        internal static string AL93_Note {
            get {
                return ResourceManager.GetString("AL93_Note", resourceCulture);
            }
        }

        internal static string AL94_Note {
            get {
                return ResourceManager.GetString("AL94_Note", resourceCulture);
            }
        }

        internal static string AL95_Note {
            get {
                return ResourceManager.GetString("AL95_Note", resourceCulture);
            }
        }

        internal static string AL96_Note {
            get {
                return ResourceManager.GetString("AL96_Note", resourceCulture);
            }
        }

        internal static string AL97_Note {
            get {
                return ResourceManager.GetString("AL97_Note", resourceCulture);
            }
        }

        internal static string AL98_Note {
            get {
                return ResourceManager.GetString("AL98_Note", resourceCulture);
            }
        }

        internal static string AL99_Note {
            get {
                return ResourceManager.GetString("AL99_Note", resourceCulture);
            }
        }
    }
}
