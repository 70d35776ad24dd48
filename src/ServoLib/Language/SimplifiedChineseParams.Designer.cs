#pragma warning disable 1591

namespace ServoLib.Language {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SimplifiedChineseParams {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SimplifiedChineseParams() {
        }

        /// <summary>
        ///   返回此类使用的缓存的资源管理器实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ServoLib.Language.SimplifiedChineseParams", typeof(SimplifiedChineseParams).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型的资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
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
        
        internal static string AL_Name_00 {
            get {
                return ResourceManager.GetString("AL_Name_00", resourceCulture);
            }
        }
        
        internal static string AL_Name_01 {
            get {
                return ResourceManager.GetString("AL_Name_01", resourceCulture);
            }
        }
        
        internal static string AL_Name_02 {
            get {
                return ResourceManager.GetString("AL_Name_02", resourceCulture);
            }
        }
        
        internal static string AL_Name_03 {
            get {
                return ResourceManager.GetString("AL_Name_03", resourceCulture);
            }
        }
        
        internal static string AL_Name_04 {
            get {
                return ResourceManager.GetString("AL_Name_04", resourceCulture);
            }
        }
        
        internal static string AL_Name_05 {
            get {
                return ResourceManager.GetString("AL_Name_05", resourceCulture);
            }
        }
        
        internal static string AL_Name_06 {
            get {
                return ResourceManager.GetString("AL_Name_06", resourceCulture);
            }
        }
        
        internal static string AL_Name_07 {
            get {
                return ResourceManager.GetString("AL_Name_07", resourceCulture);
            }
        }
        
        internal static string AL_Name_08 {
            get {
                return ResourceManager.GetString("AL_Name_08", resourceCulture);
            }
        }
        
        internal static string AL_Name_09 {
            get {
                return ResourceManager.GetString("AL_Name_09", resourceCulture);
            }
        }
        
        internal static string AL_Name_10 {
            get {
                return ResourceManager.GetString("AL_Name_10", resourceCulture);
            }
        }
        
        internal static string AL_Name_11 {
            get {
                return ResourceManager.GetString("AL_Name_11", resourceCulture);
            }
        }
        
        internal static string AL_Name_12 {
            get {
                return ResourceManager.GetString("AL_Name_12", resourceCulture);
            }
        }
        
        internal static string AL_Name_13 {
            get {
                return ResourceManager.GetString("AL_Name_13", resourceCulture);
            }
        }
        
        internal static string AL_Name_14 {
            get {
                return ResourceManager.GetString("AL_Name_14", resourceCulture);
            }
        }
        
        internal static string AL_Name_15 {
            get {
                return ResourceManager.GetString("AL_Name_15", resourceCulture);
            }
        }
        
        internal static string AL_Name_16 {
            get {
                return ResourceManager.GetString("AL_Name_16", resourceCulture);
            }
        }
        
        internal static string AL_Name_17 {
            get {
                return ResourceManager.GetString("AL_Name_17", resourceCulture);
            }
        }
        
        internal static string AL_Name_18 {
            get {
                return ResourceManager.GetString("AL_Name_18", resourceCulture);
            }
        }
        
        internal static string AL_Name_19 {
            get {
                return ResourceManager.GetString("AL_Name_19", resourceCulture);
            }
        }
        
        internal static string AL_Name_20 {
            get {
                return ResourceManager.GetString("AL_Name_20", resourceCulture);
            }
        }
        
        internal static string AL_Name_21 {
            get {
                return ResourceManager.GetString("AL_Name_21", resourceCulture);
            }
        }
        
        internal static string AL_Name_22 {
            get {
                return ResourceManager.GetString("AL_Name_22", resourceCulture);
            }
        }
        
        internal static string AL_Name_23 {
            get {
                return ResourceManager.GetString("AL_Name_23", resourceCulture);
            }
        }
        
        internal static string AL_Name_24 {
            get {
                return ResourceManager.GetString("AL_Name_24", resourceCulture);
            }
        }
        
        internal static string AL_Name_25 {
            get {
                return ResourceManager.GetString("AL_Name_25", resourceCulture);
            }
        }
        
        internal static string AL_Name_26 {
            get {
                return ResourceManager.GetString("AL_Name_26", resourceCulture);
            }
        }
        
        internal static string AL_Name_27 {
            get {
                return ResourceManager.GetString("AL_Name_27", resourceCulture);
            }
        }
        
        internal static string AL_Name_28 {
            get {
                return ResourceManager.GetString("AL_Name_28", resourceCulture);
            }
        }
        
        internal static string AL_Name_29 {
            get {
                return ResourceManager.GetString("AL_Name_29", resourceCulture);
            }
        }
        
        internal static string AL_Name_30 {
            get {
                return ResourceManager.GetString("AL_Name_30", resourceCulture);
            }
        }
        
        internal static string AL_Name_31 {
            get {
                return ResourceManager.GetString("AL_Name_31", resourceCulture);
            }
        }
        
        internal static string AL_Name_32 {
            get {
                return ResourceManager.GetString("AL_Name_32", resourceCulture);
            }
        }
        
        internal static string AL_Name_33 {
            get {
                return ResourceManager.GetString("AL_Name_33", resourceCulture);
            }
        }
        
        internal static string AL_Name_34 {
            get {
                return ResourceManager.GetString("AL_Name_34", resourceCulture);
            }
        }
        
        internal static string AL_Name_35 {
            get {
                return ResourceManager.GetString("AL_Name_35", resourceCulture);
            }
        }
        
        internal static string AL_Name_36 {
            get {
                return ResourceManager.GetString("AL_Name_36", resourceCulture);
            }
        }
        
        internal static string AL_Name_37 {
            get {
                return ResourceManager.GetString("AL_Name_37", resourceCulture);
            }
        }
        
        internal static string AL_Name_38 {
            get {
                return ResourceManager.GetString("AL_Name_38", resourceCulture);
            }
        }
        
        internal static string AL_Name_39 {
            get {
                return ResourceManager.GetString("AL_Name_39", resourceCulture);
            }
        }
        
        internal static string AL_Name_40 {
            get {
                return ResourceManager.GetString("AL_Name_40", resourceCulture);
            }
        }
        
        internal static string AL_Name_41 {
            get {
                return ResourceManager.GetString("AL_Name_41", resourceCulture);
            }
        }
        
        internal static string AL_Name_42 {
            get {
                return ResourceManager.GetString("AL_Name_42", resourceCulture);
            }
        }
        
        internal static string AL_Name_43 {
            get {
                return ResourceManager.GetString("AL_Name_43", resourceCulture);
            }
        }
        
        internal static string AL_Name_44 {
            get {
                return ResourceManager.GetString("AL_Name_44", resourceCulture);
            }
        }
        
        internal static string AL_Name_45 {
            get {
                return ResourceManager.GetString("AL_Name_45", resourceCulture);
            }
        }
        
        internal static string AL_Name_46 {
            get {
                return ResourceManager.GetString("AL_Name_46", resourceCulture);
            }
        }
        
        internal static string AL_Name_47 {
            get {
                return ResourceManager.GetString("AL_Name_47", resourceCulture);
            }
        }
        
        internal static string AL_Name_48 {
            get {
                return ResourceManager.GetString("AL_Name_48", resourceCulture);
            }
        }
        
        internal static string AL_Name_49 {
            get {
                return ResourceManager.GetString("AL_Name_49", resourceCulture);
            }
        }
        
        internal static string AL_Name_50 {
            get {
                return ResourceManager.GetString("AL_Name_50", resourceCulture);
            }
        }
        
        internal static string AL_Name_51 {
            get {
                return ResourceManager.GetString("AL_Name_51", resourceCulture);
            }
        }
        
        internal static string AL_Name_52 {
            get {
                return ResourceManager.GetString("AL_Name_52", resourceCulture);
            }
        }
        
        internal static string AL_Name_53 {
            get {
                return ResourceManager.GetString("AL_Name_53", resourceCulture);
            }
        }
        
        internal static string AL_Name_54 {
            get {
                return ResourceManager.GetString("AL_Name_54", resourceCulture);
            }
        }
        
        internal static string AL_Name_55 {
            get {
                return ResourceManager.GetString("AL_Name_55", resourceCulture);
            }
        }
        
        internal static string AL_Name_56 {
            get {
                return ResourceManager.GetString("AL_Name_56", resourceCulture);
            }
        }
        
        internal static string AL_Name_57 {
            get {
                return ResourceManager.GetString("AL_Name_57", resourceCulture);
            }
        }
        
        internal static string AL_Name_58 {
            get {
                return ResourceManager.GetString("AL_Name_58", resourceCulture);
            }
        }
        
        internal static string AL_Name_59 {
            get {
                return ResourceManager.GetString("AL_Name_59", resourceCulture);
            }
        }
        
        internal static string AL_Name_60 {
            get {
                return ResourceManager.GetString("AL_Name_60", resourceCulture);
            }
        }
        
        internal static string AL_Name_61 {
            get {
                return ResourceManager.GetString("AL_Name_61", resourceCulture);
            }
        }
        
        internal static string AL_Name_62 {
            get {
                return ResourceManager.GetString("AL_Name_62", resourceCulture);
            }
        }
        
        internal static string AL_Name_63 {
            get {
                return ResourceManager.GetString("AL_Name_63", resourceCulture);
            }
        }
        
        internal static string AL_Name_64 {
            get {
                return ResourceManager.GetString("AL_Name_64", resourceCulture);
            }
        }
        
        internal static string AL_Name_65 {
            get {
                return ResourceManager.GetString("AL_Name_65", resourceCulture);
            }
        }
        
        internal static string AL_Name_66 {
            get {
                return ResourceManager.GetString("AL_Name_66", resourceCulture);
            }
        }
        
        internal static string AL_Name_67 {
            get {
                return ResourceManager.GetString("AL_Name_67", resourceCulture);
            }
        }
        
        internal static string AL_Name_68 {
            get {
                return ResourceManager.GetString("AL_Name_68", resourceCulture);
            }
        }
        
        internal static string AL_Name_69 {
            get {
                return ResourceManager.GetString("AL_Name_69", resourceCulture);
            }
        }
        
        internal static string AL_Name_70 {
            get {
                return ResourceManager.GetString("AL_Name_70", resourceCulture);
            }
        }
        
        internal static string AL_Name_71 {
            get {
                return ResourceManager.GetString("AL_Name_71", resourceCulture);
            }
        }
        
        internal static string AL_Name_72 {
            get {
                return ResourceManager.GetString("AL_Name_72", resourceCulture);
            }
        }
        
        internal static string AL_Name_73 {
            get {
                return ResourceManager.GetString("AL_Name_73", resourceCulture);
            }
        }
        
        internal static string AL_Name_74 {
            get {
                return ResourceManager.GetString("AL_Name_74", resourceCulture);
            }
        }
        
        internal static string AL_Name_75 {
            get {
                return ResourceManager.GetString("AL_Name_75", resourceCulture);
            }
        }
        
        internal static string AL_Name_76 {
            get {
                return ResourceManager.GetString("AL_Name_76", resourceCulture);
            }
        }
        
        internal static string AL_Name_77 {
            get {
                return ResourceManager.GetString("AL_Name_77", resourceCulture);
            }
        }
        
        internal static string AL_Name_78 {
            get {
                return ResourceManager.GetString("AL_Name_78", resourceCulture);
            }
        }
        
        internal static string AL_Name_79 {
            get {
                return ResourceManager.GetString("AL_Name_79", resourceCulture);
            }
        }
        
        internal static string AL_Name_80 {
            get {
                return ResourceManager.GetString("AL_Name_80", resourceCulture);
            }
        }
        
        internal static string AL_Name_81 {
            get {
                return ResourceManager.GetString("AL_Name_81", resourceCulture);
            }
        }
        
        internal static string AL_Name_82 {
            get {
                return ResourceManager.GetString("AL_Name_82", resourceCulture);
            }
        }
        
        internal static string AL_Name_83 {
            get {
                return ResourceManager.GetString("AL_Name_83", resourceCulture);
            }
        }
        
        internal static string AL_Name_84 {
            get {
                return ResourceManager.GetString("AL_Name_84", resourceCulture);
            }
        }
        
        internal static string AL_Name_85 {
            get {
                return ResourceManager.GetString("AL_Name_85", resourceCulture);
            }
        }
        
        internal static string AL_Name_86 {
            get {
                return ResourceManager.GetString("AL_Name_86", resourceCulture);
            }
        }
        
        internal static string AL_Name_87 {
            get {
                return ResourceManager.GetString("AL_Name_87", resourceCulture);
            }
        }
        
        internal static string AL_Name_88 {
            get {
                return ResourceManager.GetString("AL_Name_88", resourceCulture);
            }
        }
        
        internal static string AL_Name_89 {
            get {
                return ResourceManager.GetString("AL_Name_89", resourceCulture);
            }
        }
        
        internal static string AL_Name_90 {
            get {
                return ResourceManager.GetString("AL_Name_90", resourceCulture);
            }
        }
        
        internal static string AL_Name_91 {
            get {
                return ResourceManager.GetString("AL_Name_91", resourceCulture);
            }
        }
        
        internal static string AL_Name_92 {
            get {
                return ResourceManager.GetString("AL_Name_92", resourceCulture);
            }
        }
        
        internal static string AL_Name_93 {
            get {
                return ResourceManager.GetString("AL_Name_93", resourceCulture);
            }
        }
        
        internal static string AL_Name_94 {
            get {
                return ResourceManager.GetString("AL_Name_94", resourceCulture);
            }
        }
        
        internal static string AL_Name_95 {
            get {
                return ResourceManager.GetString("AL_Name_95", resourceCulture);
            }
        }
        
        internal static string AL_Name_96 {
            get {
                return ResourceManager.GetString("AL_Name_96", resourceCulture);
            }
        }
        
        internal static string AL_Name_97 {
            get {
                return ResourceManager.GetString("AL_Name_97", resourceCulture);
            }
        }
        
        internal static string AL_Name_98 {
            get {
                return ResourceManager.GetString("AL_Name_98", resourceCulture);
            }
        }
        
        internal static string AL_Name_99 {
            get {
                return ResourceManager.GetString("AL_Name_99", resourceCulture);
            }
        }
        
        internal static string AL_Note_00 {
            get {
                return ResourceManager.GetString("AL_Note_00", resourceCulture);
            }
        }
        
        internal static string AL_Note_01 {
            get {
                return ResourceManager.GetString("AL_Note_01", resourceCulture);
            }
        }
        
        internal static string AL_Note_02 {
            get {
                return ResourceManager.GetString("AL_Note_02", resourceCulture);
            }
        }
        
        internal static string AL_Note_03 {
            get {
                return ResourceManager.GetString("AL_Note_03", resourceCulture);
            }
        }
        
        internal static string AL_Note_04 {
            get {
                return ResourceManager.GetString("AL_Note_04", resourceCulture);
            }
        }
        
        internal static string AL_Note_05 {
            get {
                return ResourceManager.GetString("AL_Note_05", resourceCulture);
            }
        }
        
        internal static string AL_Note_06 {
            get {
                return ResourceManager.GetString("AL_Note_06", resourceCulture);
            }
        }
        
        internal static string AL_Note_07 {
            get {
                return ResourceManager.GetString("AL_Note_07", resourceCulture);
            }
        }
        
        internal static string AL_Note_08 {
            get {
                return ResourceManager.GetString("AL_Note_08", resourceCulture);
            }
        }
        
        internal static string AL_Note_09 {
            get {
                return ResourceManager.GetString("AL_Note_09", resourceCulture);
            }
        }
        
        internal static string AL_Note_10 {
            get {
                return ResourceManager.GetString("AL_Note_10", resourceCulture);
            }
        }
        
        internal static string AL_Note_11 {
            get {
                return ResourceManager.GetString("AL_Note_11", resourceCulture);
            }
        }
        
        internal static string AL_Note_12 {
            get {
                return ResourceManager.GetString("AL_Note_12", resourceCulture);
            }
        }
        
        internal static string AL_Note_13 {
            get {
                return ResourceManager.GetString("AL_Note_13", resourceCulture);
            }
        }
        
        internal static string AL_Note_14 {
            get {
                return ResourceManager.GetString("AL_Note_14", resourceCulture);
            }
        }
        
        internal static string AL_Note_15 {
            get {
                return ResourceManager.GetString("AL_Note_15", resourceCulture);
            }
        }
        
        internal static string AL_Note_16 {
            get {
                return ResourceManager.GetString("AL_Note_16", resourceCulture);
            }
        }
        
        internal static string AL_Note_17 {
            get {
                return ResourceManager.GetString("AL_Note_17", resourceCulture);
            }
        }
        
        internal static string AL_Note_18 {
            get {
                return ResourceManager.GetString("AL_Note_18", resourceCulture);
            }
        }
        
        internal static string AL_Note_19 {
            get {
                return ResourceManager.GetString("AL_Note_19", resourceCulture);
            }
        }
        
        internal static string AL_Note_20 {
            get {
                return ResourceManager.GetString("AL_Note_20", resourceCulture);
            }
        }
        
        internal static string AL_Note_21 {
            get {
                return ResourceManager.GetString("AL_Note_21", resourceCulture);
            }
        }
        
        internal static string AL_Note_22 {
            get {
                return ResourceManager.GetString("AL_Note_22", resourceCulture);
            }
        }
        
        internal static string AL_Note_23 {
            get {
                return ResourceManager.GetString("AL_Note_23", resourceCulture);
            }
        }
        
        internal static string AL_Note_24 {
            get {
                return ResourceManager.GetString("AL_Note_24", resourceCulture);
            }
        }
        
        internal static string AL_Note_25 {
            get {
                return ResourceManager.GetString("AL_Note_25", resourceCulture);
            }
        }
        
        internal static string AL_Note_26 {
            get {
                return ResourceManager.GetString("AL_Note_26", resourceCulture);
            }
        }
        
        internal static string AL_Note_27 {
            get {
                return ResourceManager.GetString("AL_Note_27", resourceCulture);
            }
        }
        
        internal static string AL_Note_28 {
            get {
                return ResourceManager.GetString("AL_Note_28", resourceCulture);
            }
        }
        
        internal static string AL_Note_29 {
            get {
                return ResourceManager.GetString("AL_Note_29", resourceCulture);
            }
        }
        
        internal static string AL_Note_30 {
            get {
                return ResourceManager.GetString("AL_Note_30", resourceCulture);
            }
        }
        
        internal static string AL_Note_31 {
            get {
                return ResourceManager.GetString("AL_Note_31", resourceCulture);
            }
        }
        
        internal static string AL_Note_32 {
            get {
                return ResourceManager.GetString("AL_Note_32", resourceCulture);
            }
        }
        
        internal static string AL_Note_33 {
            get {
                return ResourceManager.GetString("AL_Note_33", resourceCulture);
            }
        }
        
        internal static string AL_Note_34 {
            get {
                return ResourceManager.GetString("AL_Note_34", resourceCulture);
            }
        }
        
        internal static string AL_Note_35 {
            get {
                return ResourceManager.GetString("AL_Note_35", resourceCulture);
            }
        }
        
        internal static string AL_Note_36 {
            get {
                return ResourceManager.GetString("AL_Note_36", resourceCulture);
            }
        }
        
        internal static string AL_Note_37 {
            get {
                return ResourceManager.GetString("AL_Note_37", resourceCulture);
            }
        }
        
        internal static string AL_Note_38 {
            get {
                return ResourceManager.GetString("AL_Note_38", resourceCulture);
            }
        }
        
        internal static string AL_Note_39 {
            get {
                return ResourceManager.GetString("AL_Note_39", resourceCulture);
            }
        }
        
        internal static string AL_Note_40 {
            get {
                return ResourceManager.GetString("AL_Note_40", resourceCulture);
            }
        }
        
        internal static string AL_Note_41 {
            get {
                return ResourceManager.GetString("AL_Note_41", resourceCulture);
            }
        }
        
        internal static string AL_Note_42 {
            get {
                return ResourceManager.GetString("AL_Note_42", resourceCulture);
            }
        }
        
        internal static string AL_Note_43 {
            get {
                return ResourceManager.GetString("AL_Note_43", resourceCulture);
            }
        }
        
        internal static string AL_Note_44 {
            get {
                return ResourceManager.GetString("AL_Note_44", resourceCulture);
            }
        }
        
        internal static string AL_Note_45 {
            get {
                return ResourceManager.GetString("AL_Note_45", resourceCulture);
            }
        }
        
        internal static string AL_Note_46 {
            get {
                return ResourceManager.GetString("AL_Note_46", resourceCulture);
            }
        }
        
        internal static string AL_Note_47 {
            get {
                return ResourceManager.GetString("AL_Note_47", resourceCulture);
            }
        }
        
        internal static string AL_Note_48 {
            get {
                return ResourceManager.GetString("AL_Note_48", resourceCulture);
            }
        }
        
        internal static string AL_Note_49 {
            get {
                return ResourceManager.GetString("AL_Note_49", resourceCulture);
            }
        }
        
        internal static string AL_Note_50 {
            get {
                return ResourceManager.GetString("AL_Note_50", resourceCulture);
            }
        }
        
        internal static string AL_Note_51 {
            get {
                return ResourceManager.GetString("AL_Note_51", resourceCulture);
            }
        }
        
        internal static string AL_Note_52 {
            get {
                return ResourceManager.GetString("AL_Note_52", resourceCulture);
            }
        }
        
        internal static string AL_Note_53 {
            get {
                return ResourceManager.GetString("AL_Note_53", resourceCulture);
            }
        }
        
        internal static string AL_Note_54 {
            get {
                return ResourceManager.GetString("AL_Note_54", resourceCulture);
            }
        }
        
        internal static string AL_Note_55 {
            get {
                return ResourceManager.GetString("AL_Note_55", resourceCulture);
            }
        }
        
        internal static string AL_Note_56 {
            get {
                return ResourceManager.GetString("AL_Note_56", resourceCulture);
            }
        }
        
        internal static string AL_Note_57 {
            get {
                return ResourceManager.GetString("AL_Note_57", resourceCulture);
            }
        }
        
        internal static string AL_Note_58 {
            get {
                return ResourceManager.GetString("AL_Note_58", resourceCulture);
            }
        }
        
        internal static string AL_Note_59 {
            get {
                return ResourceManager.GetString("AL_Note_59", resourceCulture);
            }
        }
        
        internal static string AL_Note_60 {
            get {
                return ResourceManager.GetString("AL_Note_60", resourceCulture);
            }
        }
        
        internal static string AL_Note_61 {
            get {
                return ResourceManager.GetString("AL_Note_61", resourceCulture);
            }
        }
        
        internal static string AL_Note_62 {
            get {
                return ResourceManager.GetString("AL_Note_62", resourceCulture);
            }
        }
        
        internal static string AL_Note_63 {
            get {
                return ResourceManager.GetString("AL_Note_63", resourceCulture);
            }
        }
        
        internal static string AL_Note_64 {
            get {
                return ResourceManager.GetString("AL_Note_64", resourceCulture);
            }
        }
        
        internal static string AL_Note_65 {
            get {
                return ResourceManager.GetString("AL_Note_65", resourceCulture);
            }
        }
        
        internal static string AL_Note_66 {
            get {
                return ResourceManager.GetString("AL_Note_66", resourceCulture);
            }
        }
        
        internal static string AL_Note_67 {
            get {
                return ResourceManager.GetString("AL_Note_67", resourceCulture);
            }
        }
        
        internal static string AL_Note_68 {
            get {
                return ResourceManager.GetString("AL_Note_68", resourceCulture);
            }
        }
        
        internal static string AL_Note_69 {
            get {
                return ResourceManager.GetString("AL_Note_69", resourceCulture);
            }
        }
        
        internal static string AL_Note_70 {
            get {
                return ResourceManager.GetString("AL_Note_70", resourceCulture);
            }
        }
        
        internal static string AL_Note_71 {
            get {
                return ResourceManager.GetString("AL_Note_71", resourceCulture);
            }
        }
        
        internal static string AL_Note_72 {
            get {
                return ResourceManager.GetString("AL_Note_72", resourceCulture);
            }
        }
        
        internal static string AL_Note_73 {
            get {
                return ResourceManager.GetString("AL_Note_73", resourceCulture);
            }
        }
        
        internal static string AL_Note_74 {
            get {
                return ResourceManager.GetString("AL_Note_74", resourceCulture);
            }
        }
        
        internal static string AL_Note_75 {
            get {
                return ResourceManager.GetString("AL_Note_75", resourceCulture);
            }
        }
        
        internal static string AL_Note_76 {
            get {
                return ResourceManager.GetString("AL_Note_76", resourceCulture);
            }
        }
        
        internal static string AL_Note_77 {
            get {
                return ResourceManager.GetString("AL_Note_77", resourceCulture);
            }
        }
        
        internal static string AL_Note_78 {
            get {
                return ResourceManager.GetString("AL_Note_78", resourceCulture);
            }
        }
        
        internal static string AL_Note_79 {
            get {
                return ResourceManager.GetString("AL_Note_79", resourceCulture);
            }
        }
        
        internal static string AL_Note_80 {
            get {
                return ResourceManager.GetString("AL_Note_80", resourceCulture);
            }
        }
        
        internal static string AL_Note_81 {
            get {
                return ResourceManager.GetString("AL_Note_81", resourceCulture);
            }
        }
        
        internal static string AL_Note_82 {
            get {
                return ResourceManager.GetString("AL_Note_82", resourceCulture);
            }
        }
        
        internal static string AL_Note_83 {
            get {
                return ResourceManager.GetString("AL_Note_83", resourceCulture);
            }
        }
        
        internal static string AL_Note_84 {
            get {
                return ResourceManager.GetString("AL_Note_84", resourceCulture);
            }
        }
        
        internal static string AL_Note_85 {
            get {
                return ResourceManager.GetString("AL_Note_85", resourceCulture);
            }
        }
        
        internal static string AL_Note_86 {
            get {
                return ResourceManager.GetString("AL_Note_86", resourceCulture);
            }
        }
        
        internal static string AL_Note_87 {
            get {
                return ResourceManager.GetString("AL_Note_87", resourceCulture);
            }
        }
        
        internal static string AL_Note_88 {
            get {
                return ResourceManager.GetString("AL_Note_88", resourceCulture);
            }
        }
        
        internal static string AL_Note_89 {
            get {
                return ResourceManager.GetString("AL_Note_89", resourceCulture);
            }
        }
        
        internal static string AL_Note_90 {
            get {
                return ResourceManager.GetString("AL_Note_90", resourceCulture);
            }
        }
        
        internal static string AL_Note_91 {
            get {
                return ResourceManager.GetString("AL_Note_91", resourceCulture);
            }
        }
        
        internal static string AL_Note_92 {
            get {
                return ResourceManager.GetString("AL_Note_92", resourceCulture);
            }
        }
        
        internal static string AL_Note_93 {
            get {
                return ResourceManager.GetString("AL_Note_93", resourceCulture);
            }
        }
        
        internal static string AL_Note_94 {
            get {
                return ResourceManager.GetString("AL_Note_94", resourceCulture);
            }
        }
        
        internal static string AL_Note_95 {
            get {
                return ResourceManager.GetString("AL_Note_95", resourceCulture);
            }
        }
        
        internal static string AL_Note_96 {
            get {
                return ResourceManager.GetString("AL_Note_96", resourceCulture);
            }
        }
        
        internal static string AL_Note_97 {
            get {
                return ResourceManager.GetString("AL_Note_97", resourceCulture);
            }
        }
        
        internal static string AL_Note_98 {
            get {
                return ResourceManager.GetString("AL_Note_98", resourceCulture);
            }
        }
        
        internal static string AL_Note_99 {
            get {
                return ResourceManager.GetString("AL_Note_99", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_1 {
            get {
                return ResourceManager.GetString("OscChSrcParam_1", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_10 {
            get {
                return ResourceManager.GetString("OscChSrcParam_10", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_11 {
            get {
                return ResourceManager.GetString("OscChSrcParam_11", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_12 {
            get {
                return ResourceManager.GetString("OscChSrcParam_12", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_13 {
            get {
                return ResourceManager.GetString("OscChSrcParam_13", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_14 {
            get {
                return ResourceManager.GetString("OscChSrcParam_14", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_15 {
            get {
                return ResourceManager.GetString("OscChSrcParam_15", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_16 {
            get {
                return ResourceManager.GetString("OscChSrcParam_16", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_17 {
            get {
                return ResourceManager.GetString("OscChSrcParam_17", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_18 {
            get {
                return ResourceManager.GetString("OscChSrcParam_18", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_19 {
            get {
                return ResourceManager.GetString("OscChSrcParam_19", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_20 {
            get {
                return ResourceManager.GetString("OscChSrcParam_20", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_21 {
            get {
                return ResourceManager.GetString("OscChSrcParam_21", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_22 {
            get {
                return ResourceManager.GetString("OscChSrcParam_22", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_23 {
            get {
                return ResourceManager.GetString("OscChSrcParam_23", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_24 {
            get {
                return ResourceManager.GetString("OscChSrcParam_24", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2400 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2400", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2401 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2401", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2402 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2402", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2403 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2403", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2404 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2404", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2405 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2405", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2406 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2406", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2407 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2407", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2408 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2408", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2409 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2409", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2410 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2410", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2411 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2411", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_25 {
            get {
                return ResourceManager.GetString("OscChSrcParam_25", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2500 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2500", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2501 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2501", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2502 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2502", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2503 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2503", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2504 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2504", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2505 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2505", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2506 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2506", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_2507 {
            get {
                return ResourceManager.GetString("OscChSrcParam_2507", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_3 {
            get {
                return ResourceManager.GetString("OscChSrcParam_3", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_4 {
            get {
                return ResourceManager.GetString("OscChSrcParam_4", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_5 {
            get {
                return ResourceManager.GetString("OscChSrcParam_5", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_6 {
            get {
                return ResourceManager.GetString("OscChSrcParam_6", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_7 {
            get {
                return ResourceManager.GetString("OscChSrcParam_7", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_8 {
            get {
                return ResourceManager.GetString("OscChSrcParam_8", resourceCulture);
            }
        }
        
        internal static string OscChSrcParam_9 {
            get {
                return ResourceManager.GetString("OscChSrcParam_9", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1200 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1200", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1201 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1201", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1202 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1202", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1203 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1203", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1204 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1204", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1205 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1205", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1206 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1206", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1207 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1207", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1208 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1208", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1209 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1209", resourceCulture);
            }
        }
        
        internal static string ParamName_Alarm1210 {
            get {
                return ResourceManager.GetString("ParamName_Alarm1210", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1500 {
            get {
                return ResourceManager.GetString("ParamName_Debug1500", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1501 {
            get {
                return ResourceManager.GetString("ParamName_Debug1501", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1502 {
            get {
                return ResourceManager.GetString("ParamName_Debug1502", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1503 {
            get {
                return ResourceManager.GetString("ParamName_Debug1503", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1504 {
            get {
                return ResourceManager.GetString("ParamName_Debug1504", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1505 {
            get {
                return ResourceManager.GetString("ParamName_Debug1505", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1506 {
            get {
                return ResourceManager.GetString("ParamName_Debug1506", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1507 {
            get {
                return ResourceManager.GetString("ParamName_Debug1507", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1509 {
            get {
                return ResourceManager.GetString("ParamName_Debug1509", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1510 {
            get {
                return ResourceManager.GetString("ParamName_Debug1510", resourceCulture);
            }
        }
        
        internal static string ParamName_Debug1511 {
            get {
                return ResourceManager.GetString("ParamName_Debug1511", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt200 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt200", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt201 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt201", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt202 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt202", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt203 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt203", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt204 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt204", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt205 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt205", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt206 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt206", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt207 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt207", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt208 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt208", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt209 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt209", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt210 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt210", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt211 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt211", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt212 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt212", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt213 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt213", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt214 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt214", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt215 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt215", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt216 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt216", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt217 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt217", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt218 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt218", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt219 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt219", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt220 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt220", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt221 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt221", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt222 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt222", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt223 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt223", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt224 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt224", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt225 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt225", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt226 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt226", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt227 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt227", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt228 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt228", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt229 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt229", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt230 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt230", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt231 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt231", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt232 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt232", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt233 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt233", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt234 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt234", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt235 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt235", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt236 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt236", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt237 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt237", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt238 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt238", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt239 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt239", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt240 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt240", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt241 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt241", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt242 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt242", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt243 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt243", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt244 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt244", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt245 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt245", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt246 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt246", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt247 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt247", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt248 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt248", resourceCulture);
            }
        }
        
        internal static string ParamName_GainFilt249 {
            get {
                return ResourceManager.GetString("ParamName_GainFilt249", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode400 {
            get {
                return ResourceManager.GetString("ParamName_Mode400", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode401 {
            get {
                return ResourceManager.GetString("ParamName_Mode401", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode402 {
            get {
                return ResourceManager.GetString("ParamName_Mode402", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode403 {
            get {
                return ResourceManager.GetString("ParamName_Mode403", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode404 {
            get {
                return ResourceManager.GetString("ParamName_Mode404", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode405 {
            get {
                return ResourceManager.GetString("ParamName_Mode405", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode406 {
            get {
                return ResourceManager.GetString("ParamName_Mode406", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode407 {
            get {
                return ResourceManager.GetString("ParamName_Mode407", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode408 {
            get {
                return ResourceManager.GetString("ParamName_Mode408", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode409 {
            get {
                return ResourceManager.GetString("ParamName_Mode409", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode410 {
            get {
                return ResourceManager.GetString("ParamName_Mode410", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode411 {
            get {
                return ResourceManager.GetString("ParamName_Mode411", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode412 {
            get {
                return ResourceManager.GetString("ParamName_Mode412", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode413 {
            get {
                return ResourceManager.GetString("ParamName_Mode413", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode414 {
            get {
                return ResourceManager.GetString("ParamName_Mode414", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode415 {
            get {
                return ResourceManager.GetString("ParamName_Mode415", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode416 {
            get {
                return ResourceManager.GetString("ParamName_Mode416", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode417 {
            get {
                return ResourceManager.GetString("ParamName_Mode417", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode418 {
            get {
                return ResourceManager.GetString("ParamName_Mode418", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode419 {
            get {
                return ResourceManager.GetString("ParamName_Mode419", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode420 {
            get {
                return ResourceManager.GetString("ParamName_Mode420", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode421 {
            get {
                return ResourceManager.GetString("ParamName_Mode421", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode422 {
            get {
                return ResourceManager.GetString("ParamName_Mode422", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode423 {
            get {
                return ResourceManager.GetString("ParamName_Mode423", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode424 {
            get {
                return ResourceManager.GetString("ParamName_Mode424", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode425 {
            get {
                return ResourceManager.GetString("ParamName_Mode425", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode426 {
            get {
                return ResourceManager.GetString("ParamName_Mode426", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode427 {
            get {
                return ResourceManager.GetString("ParamName_Mode427", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode428 {
            get {
                return ResourceManager.GetString("ParamName_Mode428", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode429 {
            get {
                return ResourceManager.GetString("ParamName_Mode429", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode430 {
            get {
                return ResourceManager.GetString("ParamName_Mode430", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode431 {
            get {
                return ResourceManager.GetString("ParamName_Mode431", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode432 {
            get {
                return ResourceManager.GetString("ParamName_Mode432", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode433 {
            get {
                return ResourceManager.GetString("ParamName_Mode433", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode434 {
            get {
                return ResourceManager.GetString("ParamName_Mode434", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode435 {
            get {
                return ResourceManager.GetString("ParamName_Mode435", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode436 {
            get {
                return ResourceManager.GetString("ParamName_Mode436", resourceCulture);
            }
        }
        
        internal static string ParamName_Mode437 {
            get {
                return ResourceManager.GetString("ParamName_Mode437", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1000 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1000", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1002 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1002", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1004 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1004", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1006 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1006", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1008 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1008", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1010 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1010", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1011 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1011", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1012 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1012", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1013 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1013", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1014 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1014", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1015 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1015", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1016 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1016", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1018 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1018", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1020 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1020", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1021 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1021", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1022 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1022", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1023 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1023", resourceCulture);
            }
        }
        
        internal static string ParamName_Monitor1024 {
            get {
                return ResourceManager.GetString("ParamName_Monitor1024", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC800 {
            get {
                return ResourceManager.GetString("ParamName_PLC800", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC801 {
            get {
                return ResourceManager.GetString("ParamName_PLC801", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC802 {
            get {
                return ResourceManager.GetString("ParamName_PLC802", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC803 {
            get {
                return ResourceManager.GetString("ParamName_PLC803", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC804 {
            get {
                return ResourceManager.GetString("ParamName_PLC804", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC805 {
            get {
                return ResourceManager.GetString("ParamName_PLC805", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC806 {
            get {
                return ResourceManager.GetString("ParamName_PLC806", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC807 {
            get {
                return ResourceManager.GetString("ParamName_PLC807", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC808 {
            get {
                return ResourceManager.GetString("ParamName_PLC808", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC809 {
            get {
                return ResourceManager.GetString("ParamName_PLC809", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC810 {
            get {
                return ResourceManager.GetString("ParamName_PLC810", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC811 {
            get {
                return ResourceManager.GetString("ParamName_PLC811", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC812 {
            get {
                return ResourceManager.GetString("ParamName_PLC812", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC813 {
            get {
                return ResourceManager.GetString("ParamName_PLC813", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC814 {
            get {
                return ResourceManager.GetString("ParamName_PLC814", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC815 {
            get {
                return ResourceManager.GetString("ParamName_PLC815", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC816 {
            get {
                return ResourceManager.GetString("ParamName_PLC816", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC817 {
            get {
                return ResourceManager.GetString("ParamName_PLC817", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC818 {
            get {
                return ResourceManager.GetString("ParamName_PLC818", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC819 {
            get {
                return ResourceManager.GetString("ParamName_PLC819", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC820 {
            get {
                return ResourceManager.GetString("ParamName_PLC820", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC821 {
            get {
                return ResourceManager.GetString("ParamName_PLC821", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC822 {
            get {
                return ResourceManager.GetString("ParamName_PLC822", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC823 {
            get {
                return ResourceManager.GetString("ParamName_PLC823", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC824 {
            get {
                return ResourceManager.GetString("ParamName_PLC824", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC825 {
            get {
                return ResourceManager.GetString("ParamName_PLC825", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC826 {
            get {
                return ResourceManager.GetString("ParamName_PLC826", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC827 {
            get {
                return ResourceManager.GetString("ParamName_PLC827", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC828 {
            get {
                return ResourceManager.GetString("ParamName_PLC828", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC829 {
            get {
                return ResourceManager.GetString("ParamName_PLC829", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC830 {
            get {
                return ResourceManager.GetString("ParamName_PLC830", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC831 {
            get {
                return ResourceManager.GetString("ParamName_PLC831", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC832 {
            get {
                return ResourceManager.GetString("ParamName_PLC832", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC833 {
            get {
                return ResourceManager.GetString("ParamName_PLC833", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC834 {
            get {
                return ResourceManager.GetString("ParamName_PLC834", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC835 {
            get {
                return ResourceManager.GetString("ParamName_PLC835", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC836 {
            get {
                return ResourceManager.GetString("ParamName_PLC836", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC837 {
            get {
                return ResourceManager.GetString("ParamName_PLC837", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC838 {
            get {
                return ResourceManager.GetString("ParamName_PLC838", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC839 {
            get {
                return ResourceManager.GetString("ParamName_PLC839", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC840 {
            get {
                return ResourceManager.GetString("ParamName_PLC840", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC841 {
            get {
                return ResourceManager.GetString("ParamName_PLC841", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC842 {
            get {
                return ResourceManager.GetString("ParamName_PLC842", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC843 {
            get {
                return ResourceManager.GetString("ParamName_PLC843", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC844 {
            get {
                return ResourceManager.GetString("ParamName_PLC844", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC845 {
            get {
                return ResourceManager.GetString("ParamName_PLC845", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC846 {
            get {
                return ResourceManager.GetString("ParamName_PLC846", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC847 {
            get {
                return ResourceManager.GetString("ParamName_PLC847", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC848 {
            get {
                return ResourceManager.GetString("ParamName_PLC848", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC849 {
            get {
                return ResourceManager.GetString("ParamName_PLC849", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC850 {
            get {
                return ResourceManager.GetString("ParamName_PLC850", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC851 {
            get {
                return ResourceManager.GetString("ParamName_PLC851", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC852 {
            get {
                return ResourceManager.GetString("ParamName_PLC852", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC853 {
            get {
                return ResourceManager.GetString("ParamName_PLC853", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC854 {
            get {
                return ResourceManager.GetString("ParamName_PLC854", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC855 {
            get {
                return ResourceManager.GetString("ParamName_PLC855", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC856 {
            get {
                return ResourceManager.GetString("ParamName_PLC856", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC857 {
            get {
                return ResourceManager.GetString("ParamName_PLC857", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC858 {
            get {
                return ResourceManager.GetString("ParamName_PLC858", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC859 {
            get {
                return ResourceManager.GetString("ParamName_PLC859", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC860 {
            get {
                return ResourceManager.GetString("ParamName_PLC860", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC861 {
            get {
                return ResourceManager.GetString("ParamName_PLC861", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC862 {
            get {
                return ResourceManager.GetString("ParamName_PLC862", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC863 {
            get {
                return ResourceManager.GetString("ParamName_PLC863", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC864 {
            get {
                return ResourceManager.GetString("ParamName_PLC864", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC865 {
            get {
                return ResourceManager.GetString("ParamName_PLC865", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC866 {
            get {
                return ResourceManager.GetString("ParamName_PLC866", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC867 {
            get {
                return ResourceManager.GetString("ParamName_PLC867", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC868 {
            get {
                return ResourceManager.GetString("ParamName_PLC868", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC869 {
            get {
                return ResourceManager.GetString("ParamName_PLC869", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC870 {
            get {
                return ResourceManager.GetString("ParamName_PLC870", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC871 {
            get {
                return ResourceManager.GetString("ParamName_PLC871", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC872 {
            get {
                return ResourceManager.GetString("ParamName_PLC872", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC873 {
            get {
                return ResourceManager.GetString("ParamName_PLC873", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC874 {
            get {
                return ResourceManager.GetString("ParamName_PLC874", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC875 {
            get {
                return ResourceManager.GetString("ParamName_PLC875", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC876 {
            get {
                return ResourceManager.GetString("ParamName_PLC876", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC877 {
            get {
                return ResourceManager.GetString("ParamName_PLC877", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC878 {
            get {
                return ResourceManager.GetString("ParamName_PLC878", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC879 {
            get {
                return ResourceManager.GetString("ParamName_PLC879", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC880 {
            get {
                return ResourceManager.GetString("ParamName_PLC880", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC881 {
            get {
                return ResourceManager.GetString("ParamName_PLC881", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC882 {
            get {
                return ResourceManager.GetString("ParamName_PLC882", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC883 {
            get {
                return ResourceManager.GetString("ParamName_PLC883", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC884 {
            get {
                return ResourceManager.GetString("ParamName_PLC884", resourceCulture);
            }
        }
        
        internal static string ParamName_PLC885 {
            get {
                return ResourceManager.GetString("ParamName_PLC885", resourceCulture);
            }
        }
        
        internal static string ParamName_Port600 {
            get {
                return ResourceManager.GetString("ParamName_Port600", resourceCulture);
            }
        }
        
        internal static string ParamName_Port601 {
            get {
                return ResourceManager.GetString("ParamName_Port601", resourceCulture);
            }
        }
        
        internal static string ParamName_Port602 {
            get {
                return ResourceManager.GetString("ParamName_Port602", resourceCulture);
            }
        }
        
        internal static string ParamName_Port603 {
            get {
                return ResourceManager.GetString("ParamName_Port603", resourceCulture);
            }
        }
        
        internal static string ParamName_Port604 {
            get {
                return ResourceManager.GetString("ParamName_Port604", resourceCulture);
            }
        }
        
        internal static string ParamName_Port605 {
            get {
                return ResourceManager.GetString("ParamName_Port605", resourceCulture);
            }
        }
        
        internal static string ParamName_Port606 {
            get {
                return ResourceManager.GetString("ParamName_Port606", resourceCulture);
            }
        }
        
        internal static string ParamName_Port607 {
            get {
                return ResourceManager.GetString("ParamName_Port607", resourceCulture);
            }
        }
        
        internal static string ParamName_Port608 {
            get {
                return ResourceManager.GetString("ParamName_Port608", resourceCulture);
            }
        }
        
        internal static string ParamName_Port609 {
            get {
                return ResourceManager.GetString("ParamName_Port609", resourceCulture);
            }
        }
        
        internal static string ParamName_Port610 {
            get {
                return ResourceManager.GetString("ParamName_Port610", resourceCulture);
            }
        }
        
        internal static string ParamName_Port611 {
            get {
                return ResourceManager.GetString("ParamName_Port611", resourceCulture);
            }
        }
        
        internal static string ParamName_Port612 {
            get {
                return ResourceManager.GetString("ParamName_Port612", resourceCulture);
            }
        }
        
        internal static string ParamName_Port613 {
            get {
                return ResourceManager.GetString("ParamName_Port613", resourceCulture);
            }
        }
        
        internal static string ParamName_Port614 {
            get {
                return ResourceManager.GetString("ParamName_Port614", resourceCulture);
            }
        }
        
        internal static string ParamName_Port615 {
            get {
                return ResourceManager.GetString("ParamName_Port615", resourceCulture);
            }
        }
        
        internal static string ParamName_Port616 {
            get {
                return ResourceManager.GetString("ParamName_Port616", resourceCulture);
            }
        }
        
        internal static string ParamName_Port617 {
            get {
                return ResourceManager.GetString("ParamName_Port617", resourceCulture);
            }
        }
        
        internal static string ParamName_Port618 {
            get {
                return ResourceManager.GetString("ParamName_Port618", resourceCulture);
            }
        }
        
        internal static string ParamName_Port619 {
            get {
                return ResourceManager.GetString("ParamName_Port619", resourceCulture);
            }
        }
        
        internal static string ParamName_Port620 {
            get {
                return ResourceManager.GetString("ParamName_Port620", resourceCulture);
            }
        }
        
        internal static string ParamName_Port621 {
            get {
                return ResourceManager.GetString("ParamName_Port621", resourceCulture);
            }
        }
        
        internal static string ParamName_Port622 {
            get {
                return ResourceManager.GetString("ParamName_Port622", resourceCulture);
            }
        }
        
        internal static string ParamName_Port623 {
            get {
                return ResourceManager.GetString("ParamName_Port623", resourceCulture);
            }
        }
        
        internal static string ParamName_Port624 {
            get {
                return ResourceManager.GetString("ParamName_Port624", resourceCulture);
            }
        }
        
        internal static string ParamName_Port625 {
            get {
                return ResourceManager.GetString("ParamName_Port625", resourceCulture);
            }
        }
        
        internal static string ParamName_Port626 {
            get {
                return ResourceManager.GetString("ParamName_Port626", resourceCulture);
            }
        }
        
        internal static string ParamName_Port627 {
            get {
                return ResourceManager.GetString("ParamName_Port627", resourceCulture);
            }
        }
        
        internal static string ParamName_Port628 {
            get {
                return ResourceManager.GetString("ParamName_Port628", resourceCulture);
            }
        }
        
        internal static string ParamName_Port629 {
            get {
                return ResourceManager.GetString("ParamName_Port629", resourceCulture);
            }
        }
        
        internal static string ParamName_Port630 {
            get {
                return ResourceManager.GetString("ParamName_Port630", resourceCulture);
            }
        }
        
        internal static string ParamName_Port631 {
            get {
                return ResourceManager.GetString("ParamName_Port631", resourceCulture);
            }
        }
        
        internal static string ParamName_Port632 {
            get {
                return ResourceManager.GetString("ParamName_Port632", resourceCulture);
            }
        }
        
        internal static string ParamName_Port633 {
            get {
                return ResourceManager.GetString("ParamName_Port633", resourceCulture);
            }
        }
        
        internal static string ParamName_Port634 {
            get {
                return ResourceManager.GetString("ParamName_Port634", resourceCulture);
            }
        }
        
        internal static string ParamName_Port635 {
            get {
                return ResourceManager.GetString("ParamName_Port635", resourceCulture);
            }
        }
        
        internal static string ParamName_Port636 {
            get {
                return ResourceManager.GetString("ParamName_Port636", resourceCulture);
            }
        }
        
        internal static string ParamName_Port637 {
            get {
                return ResourceManager.GetString("ParamName_Port637", resourceCulture);
            }
        }
        
        internal static string ParamName_Port638 {
            get {
                return ResourceManager.GetString("ParamName_Port638", resourceCulture);
            }
        }
        
        internal static string ParamName_Port639 {
            get {
                return ResourceManager.GetString("ParamName_Port639", resourceCulture);
            }
        }
        
        internal static string ParamName_Port640 {
            get {
                return ResourceManager.GetString("ParamName_Port640", resourceCulture);
            }
        }
        
        internal static string ParamName_Port641 {
            get {
                return ResourceManager.GetString("ParamName_Port641", resourceCulture);
            }
        }
        
        internal static string ParamName_Port642 {
            get {
                return ResourceManager.GetString("ParamName_Port642", resourceCulture);
            }
        }
        
        internal static string ParamName_Port643 {
            get {
                return ResourceManager.GetString("ParamName_Port643", resourceCulture);
            }
        }
        
        internal static string ParamName_Port644 {
            get {
                return ResourceManager.GetString("ParamName_Port644", resourceCulture);
            }
        }
        
        internal static string ParamName_Port645 {
            get {
                return ResourceManager.GetString("ParamName_Port645", resourceCulture);
            }
        }
        
        internal static string ParamName_Port646 {
            get {
                return ResourceManager.GetString("ParamName_Port646", resourceCulture);
            }
        }
        
        internal static string ParamName_Port647 {
            get {
                return ResourceManager.GetString("ParamName_Port647", resourceCulture);
            }
        }
        
        internal static string ParamName_Port648 {
            get {
                return ResourceManager.GetString("ParamName_Port648", resourceCulture);
            }
        }
        
        internal static string ParamName_Port649 {
            get {
                return ResourceManager.GetString("ParamName_Port649", resourceCulture);
            }
        }
        
        internal static string ParamName_Port650 {
            get {
                return ResourceManager.GetString("ParamName_Port650", resourceCulture);
            }
        }
        
        internal static string ParamName_Port651 {
            get {
                return ResourceManager.GetString("ParamName_Port651", resourceCulture);
            }
        }
        
        internal static string ParamName_Port652 {
            get {
                return ResourceManager.GetString("ParamName_Port652", resourceCulture);
            }
        }
        
        internal static string ParamName_Port653 {
            get {
                return ResourceManager.GetString("ParamName_Port653", resourceCulture);
            }
        }
        
        internal static string ParamName_Port654 {
            get {
                return ResourceManager.GetString("ParamName_Port654", resourceCulture);
            }
        }
        
        internal static string ParamName_Port655 {
            get {
                return ResourceManager.GetString("ParamName_Port655", resourceCulture);
            }
        }
        
        internal static string ParamName_Port656 {
            get {
                return ResourceManager.GetString("ParamName_Port656", resourceCulture);
            }
        }
        
        internal static string ParamName_Port657 {
            get {
                return ResourceManager.GetString("ParamName_Port657", resourceCulture);
            }
        }
        
        internal static string ParamName_Port658 {
            get {
                return ResourceManager.GetString("ParamName_Port658", resourceCulture);
            }
        }
        
        internal static string ParamName_Port659 {
            get {
                return ResourceManager.GetString("ParamName_Port659", resourceCulture);
            }
        }
        
        internal static string ParamName_Port660 {
            get {
                return ResourceManager.GetString("ParamName_Port660", resourceCulture);
            }
        }
        
        internal static string ParamName_Port661 {
            get {
                return ResourceManager.GetString("ParamName_Port661", resourceCulture);
            }
        }
        
        internal static string ParamName_Port662 {
            get {
                return ResourceManager.GetString("ParamName_Port662", resourceCulture);
            }
        }
        
        internal static string ParamName_Port663 {
            get {
                return ResourceManager.GetString("ParamName_Port663", resourceCulture);
            }
        }
        
        internal static string ParamName_Port664 {
            get {
                return ResourceManager.GetString("ParamName_Port664", resourceCulture);
            }
        }
        
        internal static string ParamName_Port665 {
            get {
                return ResourceManager.GetString("ParamName_Port665", resourceCulture);
            }
        }
        
        internal static string ParamName_Port666 {
            get {
                return ResourceManager.GetString("ParamName_Port666", resourceCulture);
            }
        }
        
        internal static string ParamName_Port667 {
            get {
                return ResourceManager.GetString("ParamName_Port667", resourceCulture);
            }
        }
        
        internal static string ParamName_Port668 {
            get {
                return ResourceManager.GetString("ParamName_Port668", resourceCulture);
            }
        }
        
        internal static string ParamName_Port669 {
            get {
                return ResourceManager.GetString("ParamName_Port669", resourceCulture);
            }
        }
        
        internal static string ParamName_Port670 {
            get {
                return ResourceManager.GetString("ParamName_Port670", resourceCulture);
            }
        }
        
        internal static string ParamName_Port671 {
            get {
                return ResourceManager.GetString("ParamName_Port671", resourceCulture);
            }
        }
        
        internal static string ParamName_Port672 {
            get {
                return ResourceManager.GetString("ParamName_Port672", resourceCulture);
            }
        }
        
        internal static string ParamName_Port673 {
            get {
                return ResourceManager.GetString("ParamName_Port673", resourceCulture);
            }
        }
        
        internal static string ParamName_Port674 {
            get {
                return ResourceManager.GetString("ParamName_Port674", resourceCulture);
            }
        }
        
        internal static string ParamName_Port675 {
            get {
                return ResourceManager.GetString("ParamName_Port675", resourceCulture);
            }
        }
        
        internal static string ParamName_Port676 {
            get {
                return ResourceManager.GetString("ParamName_Port676", resourceCulture);
            }
        }
        
        internal static string ParamName_Port677 {
            get {
                return ResourceManager.GetString("ParamName_Port677", resourceCulture);
            }
        }
        
        internal static string ParamName_Port678 {
            get {
                return ResourceManager.GetString("ParamName_Port678", resourceCulture);
            }
        }
        
        internal static string ParamName_Port679 {
            get {
                return ResourceManager.GetString("ParamName_Port679", resourceCulture);
            }
        }
        
        internal static string ParamName_Port680 {
            get {
                return ResourceManager.GetString("ParamName_Port680", resourceCulture);
            }
        }
        
        internal static string ParamName_Port681 {
            get {
                return ResourceManager.GetString("ParamName_Port681", resourceCulture);
            }
        }
        
        internal static string ParamName_Port682 {
            get {
                return ResourceManager.GetString("ParamName_Port682", resourceCulture);
            }
        }
        
        internal static string ParamName_Port683 {
            get {
                return ResourceManager.GetString("ParamName_Port683", resourceCulture);
            }
        }
        
        internal static string ParamName_Port684 {
            get {
                return ResourceManager.GetString("ParamName_Port684", resourceCulture);
            }
        }
        
        internal static string ParamName_Port685 {
            get {
                return ResourceManager.GetString("ParamName_Port685", resourceCulture);
            }
        }
        
        internal static string ParamName_Port686 {
            get {
                return ResourceManager.GetString("ParamName_Port686", resourceCulture);
            }
        }
        
        internal static string ParamName_Port687 {
            get {
                return ResourceManager.GetString("ParamName_Port687", resourceCulture);
            }
        }
        
        internal static string ParamName_Port688 {
            get {
                return ResourceManager.GetString("ParamName_Port688", resourceCulture);
            }
        }
        
        internal static string ParamName_Port689 {
            get {
                return ResourceManager.GetString("ParamName_Port689", resourceCulture);
            }
        }
        
        internal static string ParamName_Port690 {
            get {
                return ResourceManager.GetString("ParamName_Port690", resourceCulture);
            }
        }
        
        internal static string ParamName_Port691 {
            get {
                return ResourceManager.GetString("ParamName_Port691", resourceCulture);
            }
        }
        
        internal static string ParamName_Port692 {
            get {
                return ResourceManager.GetString("ParamName_Port692", resourceCulture);
            }
        }
        
        internal static string ParamName_Port693 {
            get {
                return ResourceManager.GetString("ParamName_Port693", resourceCulture);
            }
        }
        
        internal static string ParamName_Port694 {
            get {
                return ResourceManager.GetString("ParamName_Port694", resourceCulture);
            }
        }
        
        internal static string ParamName_Port695 {
            get {
                return ResourceManager.GetString("ParamName_Port695", resourceCulture);
            }
        }
        
        internal static string ParamName_Port696 {
            get {
                return ResourceManager.GetString("ParamName_Port696", resourceCulture);
            }
        }
        
        internal static string ParamName_Port697 {
            get {
                return ResourceManager.GetString("ParamName_Port697", resourceCulture);
            }
        }
        
        internal static string ParamName_Port698 {
            get {
                return ResourceManager.GetString("ParamName_Port698", resourceCulture);
            }
        }
        
        internal static string ParamName_Port699 {
            get {
                return ResourceManager.GetString("ParamName_Port699", resourceCulture);
            }
        }
        
        internal static string ParamName_Port700 {
            get {
                return ResourceManager.GetString("ParamName_Port700", resourceCulture);
            }
        }
        
        internal static string ParamName_Port701 {
            get {
                return ResourceManager.GetString("ParamName_Port701", resourceCulture);
            }
        }
        
        internal static string ParamName_Port702 {
            get {
                return ResourceManager.GetString("ParamName_Port702", resourceCulture);
            }
        }
        
        internal static string ParamName_Port703 {
            get {
                return ResourceManager.GetString("ParamName_Port703", resourceCulture);
            }
        }
        
        internal static string ParamName_Port704 {
            get {
                return ResourceManager.GetString("ParamName_Port704", resourceCulture);
            }
        }
        
        internal static string ParamName_Port705 {
            get {
                return ResourceManager.GetString("ParamName_Port705", resourceCulture);
            }
        }
        
        internal static string ParamName_Port706 {
            get {
                return ResourceManager.GetString("ParamName_Port706", resourceCulture);
            }
        }
        
        internal static string ParamName_Port707 {
            get {
                return ResourceManager.GetString("ParamName_Port707", resourceCulture);
            }
        }
        
        internal static string ParamName_Port708 {
            get {
                return ResourceManager.GetString("ParamName_Port708", resourceCulture);
            }
        }
        
        internal static string ParamName_Port709 {
            get {
                return ResourceManager.GetString("ParamName_Port709", resourceCulture);
            }
        }
        
        internal static string ParamName_Port710 {
            get {
                return ResourceManager.GetString("ParamName_Port710", resourceCulture);
            }
        }
        
        internal static string ParamName_Port711 {
            get {
                return ResourceManager.GetString("ParamName_Port711", resourceCulture);
            }
        }
        
        internal static string ParamName_Port712 {
            get {
                return ResourceManager.GetString("ParamName_Port712", resourceCulture);
            }
        }
        
        internal static string ParamName_Port713 {
            get {
                return ResourceManager.GetString("ParamName_Port713", resourceCulture);
            }
        }
        
        internal static string ParamName_Port714 {
            get {
                return ResourceManager.GetString("ParamName_Port714", resourceCulture);
            }
        }
        
        internal static string ParamName_Port715 {
            get {
                return ResourceManager.GetString("ParamName_Port715", resourceCulture);
            }
        }
        
        internal static string ParamName_Port716 {
            get {
                return ResourceManager.GetString("ParamName_Port716", resourceCulture);
            }
        }
        
        internal static string ParamName_Port717 {
            get {
                return ResourceManager.GetString("ParamName_Port717", resourceCulture);
            }
        }
        
        internal static string ParamName_Port718 {
            get {
                return ResourceManager.GetString("ParamName_Port718", resourceCulture);
            }
        }
        
        internal static string ParamName_Port719 {
            get {
                return ResourceManager.GetString("ParamName_Port719", resourceCulture);
            }
        }
        
        internal static string ParamName_Port720 {
            get {
                return ResourceManager.GetString("ParamName_Port720", resourceCulture);
            }
        }
        
        internal static string ParamName_Port721 {
            get {
                return ResourceManager.GetString("ParamName_Port721", resourceCulture);
            }
        }
        
        internal static string ParamName_Port722 {
            get {
                return ResourceManager.GetString("ParamName_Port722", resourceCulture);
            }
        }
        
        internal static string ParamName_Port723 {
            get {
                return ResourceManager.GetString("ParamName_Port723", resourceCulture);
            }
        }
        
        internal static string ParamName_Port724 {
            get {
                return ResourceManager.GetString("ParamName_Port724", resourceCulture);
            }
        }
        
        internal static string ParamName_Port725 {
            get {
                return ResourceManager.GetString("ParamName_Port725", resourceCulture);
            }
        }
        
        internal static string ParamName_Port726 {
            get {
                return ResourceManager.GetString("ParamName_Port726", resourceCulture);
            }
        }
        
        internal static string ParamName_Port727 {
            get {
                return ResourceManager.GetString("ParamName_Port727", resourceCulture);
            }
        }
        
        internal static string ParamName_Port728 {
            get {
                return ResourceManager.GetString("ParamName_Port728", resourceCulture);
            }
        }
        
        internal static string ParamName_Port729 {
            get {
                return ResourceManager.GetString("ParamName_Port729", resourceCulture);
            }
        }
        
        internal static string ParamName_Port730 {
            get {
                return ResourceManager.GetString("ParamName_Port730", resourceCulture);
            }
        }
        
        internal static string ParamName_Port731 {
            get {
                return ResourceManager.GetString("ParamName_Port731", resourceCulture);
            }
        }
        
        internal static string ParamName_Port732 {
            get {
                return ResourceManager.GetString("ParamName_Port732", resourceCulture);
            }
        }
        
        internal static string ParamName_Port733 {
            get {
                return ResourceManager.GetString("ParamName_Port733", resourceCulture);
            }
        }
        
        internal static string ParamName_Port734 {
            get {
                return ResourceManager.GetString("ParamName_Port734", resourceCulture);
            }
        }
        
        internal static string ParamName_Port735 {
            get {
                return ResourceManager.GetString("ParamName_Port735", resourceCulture);
            }
        }
        
        internal static string ParamName_Port736 {
            get {
                return ResourceManager.GetString("ParamName_Port736", resourceCulture);
            }
        }
        
        internal static string ParamName_Port737 {
            get {
                return ResourceManager.GetString("ParamName_Port737", resourceCulture);
            }
        }
        
        internal static string ParamName_Port738 {
            get {
                return ResourceManager.GetString("ParamName_Port738", resourceCulture);
            }
        }
        
        internal static string ParamName_Port739 {
            get {
                return ResourceManager.GetString("ParamName_Port739", resourceCulture);
            }
        }
        
        internal static string ParamName_Port740 {
            get {
                return ResourceManager.GetString("ParamName_Port740", resourceCulture);
            }
        }
        
        internal static string ParamName_Port741 {
            get {
                return ResourceManager.GetString("ParamName_Port741", resourceCulture);
            }
        }
        
        internal static string ParamName_Port742 {
            get {
                return ResourceManager.GetString("ParamName_Port742", resourceCulture);
            }
        }
        
        internal static string ParamName_Port743 {
            get {
                return ResourceManager.GetString("ParamName_Port743", resourceCulture);
            }
        }
        
        internal static string ParamName_Port744 {
            get {
                return ResourceManager.GetString("ParamName_Port744", resourceCulture);
            }
        }
        
        internal static string ParamName_Port745 {
            get {
                return ResourceManager.GetString("ParamName_Port745", resourceCulture);
            }
        }
        
        internal static string ParamName_Port746 {
            get {
                return ResourceManager.GetString("ParamName_Port746", resourceCulture);
            }
        }
        
        internal static string ParamName_Port747 {
            get {
                return ResourceManager.GetString("ParamName_Port747", resourceCulture);
            }
        }
        
        internal static string ParamName_Port748 {
            get {
                return ResourceManager.GetString("ParamName_Port748", resourceCulture);
            }
        }
        
        internal static string ParamName_Port749 {
            get {
                return ResourceManager.GetString("ParamName_Port749", resourceCulture);
            }
        }
        
        internal static string ParamName_Port750 {
            get {
                return ResourceManager.GetString("ParamName_Port750", resourceCulture);
            }
        }
        
        internal static string ParamName_Port751 {
            get {
                return ResourceManager.GetString("ParamName_Port751", resourceCulture);
            }
        }
        
        internal static string ParamName_Port752 {
            get {
                return ResourceManager.GetString("ParamName_Port752", resourceCulture);
            }
        }
        
        internal static string ParamName_Port753 {
            get {
                return ResourceManager.GetString("ParamName_Port753", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1400 {
            get {
                return ResourceManager.GetString("ParamName_Scope1400", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1402 {
            get {
                return ResourceManager.GetString("ParamName_Scope1402", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1403 {
            get {
                return ResourceManager.GetString("ParamName_Scope1403", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1404 {
            get {
                return ResourceManager.GetString("ParamName_Scope1404", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1405 {
            get {
                return ResourceManager.GetString("ParamName_Scope1405", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1406 {
            get {
                return ResourceManager.GetString("ParamName_Scope1406", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1407 {
            get {
                return ResourceManager.GetString("ParamName_Scope1407", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1408 {
            get {
                return ResourceManager.GetString("ParamName_Scope1408", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1409 {
            get {
                return ResourceManager.GetString("ParamName_Scope1409", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1410 {
            get {
                return ResourceManager.GetString("ParamName_Scope1410", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1411 {
            get {
                return ResourceManager.GetString("ParamName_Scope1411", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1412 {
            get {
                return ResourceManager.GetString("ParamName_Scope1412", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1413 {
            get {
                return ResourceManager.GetString("ParamName_Scope1413", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1414 {
            get {
                return ResourceManager.GetString("ParamName_Scope1414", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1415 {
            get {
                return ResourceManager.GetString("ParamName_Scope1415", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1416 {
            get {
                return ResourceManager.GetString("ParamName_Scope1416", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1417 {
            get {
                return ResourceManager.GetString("ParamName_Scope1417", resourceCulture);
            }
        }
        
        internal static string ParamName_Scope1418 {
            get {
                return ResourceManager.GetString("ParamName_Scope1418", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys0 {
            get {
                return ResourceManager.GetString("ParamName_Sys0", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys1 {
            get {
                return ResourceManager.GetString("ParamName_Sys1", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys10 {
            get {
                return ResourceManager.GetString("ParamName_Sys10", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys11 {
            get {
                return ResourceManager.GetString("ParamName_Sys11", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys12 {
            get {
                return ResourceManager.GetString("ParamName_Sys12", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys13 {
            get {
                return ResourceManager.GetString("ParamName_Sys13", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys14 {
            get {
                return ResourceManager.GetString("ParamName_Sys14", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys15 {
            get {
                return ResourceManager.GetString("ParamName_Sys15", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys16 {
            get {
                return ResourceManager.GetString("ParamName_Sys16", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys17 {
            get {
                return ResourceManager.GetString("ParamName_Sys17", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys18 {
            get {
                return ResourceManager.GetString("ParamName_Sys18", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys2 {
            get {
                return ResourceManager.GetString("ParamName_Sys2", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys3 {
            get {
                return ResourceManager.GetString("ParamName_Sys3", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys4 {
            get {
                return ResourceManager.GetString("ParamName_Sys4", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys5 {
            get {
                return ResourceManager.GetString("ParamName_Sys5", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys6 {
            get {
                return ResourceManager.GetString("ParamName_Sys6", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys7 {
            get {
                return ResourceManager.GetString("ParamName_Sys7", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys8 {
            get {
                return ResourceManager.GetString("ParamName_Sys8", resourceCulture);
            }
        }
        
        internal static string ParamName_Sys9 {
            get {
                return ResourceManager.GetString("ParamName_Sys9", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1200 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1200", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1201 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1201", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1202 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1202", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1203 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1203", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1204 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1204", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1205 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1205", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1206 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1206", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1207 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1207", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1208 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1208", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1209 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1209", resourceCulture);
            }
        }
        
        internal static string ParamNote_Alarm1210 {
            get {
                return ResourceManager.GetString("ParamNote_Alarm1210", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1500 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1500", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1501 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1501", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1502 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1502", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1503 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1503", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1504 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1504", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1505 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1505", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1506 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1506", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1507 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1507", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1509 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1509", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1510 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1510", resourceCulture);
            }
        }
        
        internal static string ParamNote_Debug1511 {
            get {
                return ResourceManager.GetString("ParamNote_Debug1511", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt200 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt200", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt201 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt201", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt202 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt202", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt203 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt203", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt204 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt204", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt205 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt205", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt206 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt206", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt207 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt207", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt208 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt208", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt209 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt209", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt210 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt210", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt211 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt211", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt212 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt212", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt213 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt213", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt214 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt214", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt215 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt215", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt216 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt216", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt217 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt217", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt218 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt218", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt219 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt219", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt220 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt220", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt221 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt221", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt222 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt222", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt223 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt223", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt224 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt224", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt225 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt225", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt226 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt226", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt227 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt227", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt228 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt228", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt229 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt229", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt230 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt230", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt231 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt231", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt232 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt232", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt233 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt233", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt234 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt234", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt235 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt235", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt236 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt236", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt237 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt237", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt238 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt238", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt239 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt239", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt240 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt240", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt241 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt241", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt242 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt242", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt243 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt243", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt244 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt244", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt245 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt245", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt246 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt246", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt247 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt247", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt248 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt248", resourceCulture);
            }
        }
        
        internal static string ParamNote_GainFilt249 {
            get {
                return ResourceManager.GetString("ParamNote_GainFilt249", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode400 {
            get {
                return ResourceManager.GetString("ParamNote_Mode400", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode401 {
            get {
                return ResourceManager.GetString("ParamNote_Mode401", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode402 {
            get {
                return ResourceManager.GetString("ParamNote_Mode402", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode403 {
            get {
                return ResourceManager.GetString("ParamNote_Mode403", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode404 {
            get {
                return ResourceManager.GetString("ParamNote_Mode404", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode405 {
            get {
                return ResourceManager.GetString("ParamNote_Mode405", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode406 {
            get {
                return ResourceManager.GetString("ParamNote_Mode406", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode407 {
            get {
                return ResourceManager.GetString("ParamNote_Mode407", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode408 {
            get {
                return ResourceManager.GetString("ParamNote_Mode408", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode409 {
            get {
                return ResourceManager.GetString("ParamNote_Mode409", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode410 {
            get {
                return ResourceManager.GetString("ParamNote_Mode410", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode411 {
            get {
                return ResourceManager.GetString("ParamNote_Mode411", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode412 {
            get {
                return ResourceManager.GetString("ParamNote_Mode412", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode413 {
            get {
                return ResourceManager.GetString("ParamNote_Mode413", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode414 {
            get {
                return ResourceManager.GetString("ParamNote_Mode414", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode415 {
            get {
                return ResourceManager.GetString("ParamNote_Mode415", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode416 {
            get {
                return ResourceManager.GetString("ParamNote_Mode416", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode417 {
            get {
                return ResourceManager.GetString("ParamNote_Mode417", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode418 {
            get {
                return ResourceManager.GetString("ParamNote_Mode418", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode419 {
            get {
                return ResourceManager.GetString("ParamNote_Mode419", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode420 {
            get {
                return ResourceManager.GetString("ParamNote_Mode420", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode421 {
            get {
                return ResourceManager.GetString("ParamNote_Mode421", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode422 {
            get {
                return ResourceManager.GetString("ParamNote_Mode422", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode423 {
            get {
                return ResourceManager.GetString("ParamNote_Mode423", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode424 {
            get {
                return ResourceManager.GetString("ParamNote_Mode424", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode425 {
            get {
                return ResourceManager.GetString("ParamNote_Mode425", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode426 {
            get {
                return ResourceManager.GetString("ParamNote_Mode426", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode427 {
            get {
                return ResourceManager.GetString("ParamNote_Mode427", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode428 {
            get {
                return ResourceManager.GetString("ParamNote_Mode428", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode429 {
            get {
                return ResourceManager.GetString("ParamNote_Mode429", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode430 {
            get {
                return ResourceManager.GetString("ParamNote_Mode430", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode431 {
            get {
                return ResourceManager.GetString("ParamNote_Mode431", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode432 {
            get {
                return ResourceManager.GetString("ParamNote_Mode432", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode433 {
            get {
                return ResourceManager.GetString("ParamNote_Mode433", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode434 {
            get {
                return ResourceManager.GetString("ParamNote_Mode434", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode435 {
            get {
                return ResourceManager.GetString("ParamNote_Mode435", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode436 {
            get {
                return ResourceManager.GetString("ParamNote_Mode436", resourceCulture);
            }
        }
        
        internal static string ParamNote_Mode437 {
            get {
                return ResourceManager.GetString("ParamNote_Mode437", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1000 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1000", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1002 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1002", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1004 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1004", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1006 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1006", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1008 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1008", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1010 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1010", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1011 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1011", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1012 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1012", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1013 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1013", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1014 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1014", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1015 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1015", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1016 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1016", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1018 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1018", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1020 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1020", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1021 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1021", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1022 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1022", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1023 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1023", resourceCulture);
            }
        }
        
        internal static string ParamNote_Monitor1024 {
            get {
                return ResourceManager.GetString("ParamNote_Monitor1024", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC800 {
            get {
                return ResourceManager.GetString("ParamNote_PLC800", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC801 {
            get {
                return ResourceManager.GetString("ParamNote_PLC801", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC802 {
            get {
                return ResourceManager.GetString("ParamNote_PLC802", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC803 {
            get {
                return ResourceManager.GetString("ParamNote_PLC803", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC804 {
            get {
                return ResourceManager.GetString("ParamNote_PLC804", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC805 {
            get {
                return ResourceManager.GetString("ParamNote_PLC805", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC806 {
            get {
                return ResourceManager.GetString("ParamNote_PLC806", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC807 {
            get {
                return ResourceManager.GetString("ParamNote_PLC807", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC808 {
            get {
                return ResourceManager.GetString("ParamNote_PLC808", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC809 {
            get {
                return ResourceManager.GetString("ParamNote_PLC809", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC810 {
            get {
                return ResourceManager.GetString("ParamNote_PLC810", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC811 {
            get {
                return ResourceManager.GetString("ParamNote_PLC811", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC812 {
            get {
                return ResourceManager.GetString("ParamNote_PLC812", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC813 {
            get {
                return ResourceManager.GetString("ParamNote_PLC813", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC814 {
            get {
                return ResourceManager.GetString("ParamNote_PLC814", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC815 {
            get {
                return ResourceManager.GetString("ParamNote_PLC815", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC816 {
            get {
                return ResourceManager.GetString("ParamNote_PLC816", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC817 {
            get {
                return ResourceManager.GetString("ParamNote_PLC817", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC818 {
            get {
                return ResourceManager.GetString("ParamNote_PLC818", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC819 {
            get {
                return ResourceManager.GetString("ParamNote_PLC819", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC820 {
            get {
                return ResourceManager.GetString("ParamNote_PLC820", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC821 {
            get {
                return ResourceManager.GetString("ParamNote_PLC821", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC822 {
            get {
                return ResourceManager.GetString("ParamNote_PLC822", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC823 {
            get {
                return ResourceManager.GetString("ParamNote_PLC823", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC824 {
            get {
                return ResourceManager.GetString("ParamNote_PLC824", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC825 {
            get {
                return ResourceManager.GetString("ParamNote_PLC825", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC826 {
            get {
                return ResourceManager.GetString("ParamNote_PLC826", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC827 {
            get {
                return ResourceManager.GetString("ParamNote_PLC827", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC828 {
            get {
                return ResourceManager.GetString("ParamNote_PLC828", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC829 {
            get {
                return ResourceManager.GetString("ParamNote_PLC829", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC830 {
            get {
                return ResourceManager.GetString("ParamNote_PLC830", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC831 {
            get {
                return ResourceManager.GetString("ParamNote_PLC831", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC832 {
            get {
                return ResourceManager.GetString("ParamNote_PLC832", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC833 {
            get {
                return ResourceManager.GetString("ParamNote_PLC833", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC834 {
            get {
                return ResourceManager.GetString("ParamNote_PLC834", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC835 {
            get {
                return ResourceManager.GetString("ParamNote_PLC835", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC836 {
            get {
                return ResourceManager.GetString("ParamNote_PLC836", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC837 {
            get {
                return ResourceManager.GetString("ParamNote_PLC837", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC838 {
            get {
                return ResourceManager.GetString("ParamNote_PLC838", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC839 {
            get {
                return ResourceManager.GetString("ParamNote_PLC839", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC840 {
            get {
                return ResourceManager.GetString("ParamNote_PLC840", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC841 {
            get {
                return ResourceManager.GetString("ParamNote_PLC841", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC842 {
            get {
                return ResourceManager.GetString("ParamNote_PLC842", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC843 {
            get {
                return ResourceManager.GetString("ParamNote_PLC843", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC844 {
            get {
                return ResourceManager.GetString("ParamNote_PLC844", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC845 {
            get {
                return ResourceManager.GetString("ParamNote_PLC845", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC846 {
            get {
                return ResourceManager.GetString("ParamNote_PLC846", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC847 {
            get {
                return ResourceManager.GetString("ParamNote_PLC847", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC848 {
            get {
                return ResourceManager.GetString("ParamNote_PLC848", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC849 {
            get {
                return ResourceManager.GetString("ParamNote_PLC849", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC850 {
            get {
                return ResourceManager.GetString("ParamNote_PLC850", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC851 {
            get {
                return ResourceManager.GetString("ParamNote_PLC851", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC852 {
            get {
                return ResourceManager.GetString("ParamNote_PLC852", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC853 {
            get {
                return ResourceManager.GetString("ParamNote_PLC853", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC854 {
            get {
                return ResourceManager.GetString("ParamNote_PLC854", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC855 {
            get {
                return ResourceManager.GetString("ParamNote_PLC855", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC856 {
            get {
                return ResourceManager.GetString("ParamNote_PLC856", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC857 {
            get {
                return ResourceManager.GetString("ParamNote_PLC857", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC858 {
            get {
                return ResourceManager.GetString("ParamNote_PLC858", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC859 {
            get {
                return ResourceManager.GetString("ParamNote_PLC859", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC860 {
            get {
                return ResourceManager.GetString("ParamNote_PLC860", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC861 {
            get {
                return ResourceManager.GetString("ParamNote_PLC861", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC862 {
            get {
                return ResourceManager.GetString("ParamNote_PLC862", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC863 {
            get {
                return ResourceManager.GetString("ParamNote_PLC863", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC864 {
            get {
                return ResourceManager.GetString("ParamNote_PLC864", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC865 {
            get {
                return ResourceManager.GetString("ParamNote_PLC865", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC866 {
            get {
                return ResourceManager.GetString("ParamNote_PLC866", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC867 {
            get {
                return ResourceManager.GetString("ParamNote_PLC867", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC868 {
            get {
                return ResourceManager.GetString("ParamNote_PLC868", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC869 {
            get {
                return ResourceManager.GetString("ParamNote_PLC869", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC870 {
            get {
                return ResourceManager.GetString("ParamNote_PLC870", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC871 {
            get {
                return ResourceManager.GetString("ParamNote_PLC871", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC872 {
            get {
                return ResourceManager.GetString("ParamNote_PLC872", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC873 {
            get {
                return ResourceManager.GetString("ParamNote_PLC873", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC874 {
            get {
                return ResourceManager.GetString("ParamNote_PLC874", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC875 {
            get {
                return ResourceManager.GetString("ParamNote_PLC875", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC876 {
            get {
                return ResourceManager.GetString("ParamNote_PLC876", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC877 {
            get {
                return ResourceManager.GetString("ParamNote_PLC877", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC878 {
            get {
                return ResourceManager.GetString("ParamNote_PLC878", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC879 {
            get {
                return ResourceManager.GetString("ParamNote_PLC879", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC880 {
            get {
                return ResourceManager.GetString("ParamNote_PLC880", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC881 {
            get {
                return ResourceManager.GetString("ParamNote_PLC881", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC882 {
            get {
                return ResourceManager.GetString("ParamNote_PLC882", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC883 {
            get {
                return ResourceManager.GetString("ParamNote_PLC883", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC884 {
            get {
                return ResourceManager.GetString("ParamNote_PLC884", resourceCulture);
            }
        }
        
        internal static string ParamNote_PLC885 {
            get {
                return ResourceManager.GetString("ParamNote_PLC885", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port600 {
            get {
                return ResourceManager.GetString("ParamNote_Port600", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port601 {
            get {
                return ResourceManager.GetString("ParamNote_Port601", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port602 {
            get {
                return ResourceManager.GetString("ParamNote_Port602", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port603 {
            get {
                return ResourceManager.GetString("ParamNote_Port603", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port604 {
            get {
                return ResourceManager.GetString("ParamNote_Port604", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port605 {
            get {
                return ResourceManager.GetString("ParamNote_Port605", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port606 {
            get {
                return ResourceManager.GetString("ParamNote_Port606", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port607 {
            get {
                return ResourceManager.GetString("ParamNote_Port607", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port608 {
            get {
                return ResourceManager.GetString("ParamNote_Port608", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port609 {
            get {
                return ResourceManager.GetString("ParamNote_Port609", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port610 {
            get {
                return ResourceManager.GetString("ParamNote_Port610", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port611 {
            get {
                return ResourceManager.GetString("ParamNote_Port611", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port612 {
            get {
                return ResourceManager.GetString("ParamNote_Port612", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port613 {
            get {
                return ResourceManager.GetString("ParamNote_Port613", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port614 {
            get {
                return ResourceManager.GetString("ParamNote_Port614", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port615 {
            get {
                return ResourceManager.GetString("ParamNote_Port615", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port616 {
            get {
                return ResourceManager.GetString("ParamNote_Port616", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port617 {
            get {
                return ResourceManager.GetString("ParamNote_Port617", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port618 {
            get {
                return ResourceManager.GetString("ParamNote_Port618", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port619 {
            get {
                return ResourceManager.GetString("ParamNote_Port619", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port620 {
            get {
                return ResourceManager.GetString("ParamNote_Port620", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port621 {
            get {
                return ResourceManager.GetString("ParamNote_Port621", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port622 {
            get {
                return ResourceManager.GetString("ParamNote_Port622", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port623 {
            get {
                return ResourceManager.GetString("ParamNote_Port623", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port624 {
            get {
                return ResourceManager.GetString("ParamNote_Port624", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port625 {
            get {
                return ResourceManager.GetString("ParamNote_Port625", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port626 {
            get {
                return ResourceManager.GetString("ParamNote_Port626", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port627 {
            get {
                return ResourceManager.GetString("ParamNote_Port627", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port628 {
            get {
                return ResourceManager.GetString("ParamNote_Port628", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port629 {
            get {
                return ResourceManager.GetString("ParamNote_Port629", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port630 {
            get {
                return ResourceManager.GetString("ParamNote_Port630", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port631 {
            get {
                return ResourceManager.GetString("ParamNote_Port631", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port632 {
            get {
                return ResourceManager.GetString("ParamNote_Port632", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port633 {
            get {
                return ResourceManager.GetString("ParamNote_Port633", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port634 {
            get {
                return ResourceManager.GetString("ParamNote_Port634", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port635 {
            get {
                return ResourceManager.GetString("ParamNote_Port635", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port636 {
            get {
                return ResourceManager.GetString("ParamNote_Port636", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port637 {
            get {
                return ResourceManager.GetString("ParamNote_Port637", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port638 {
            get {
                return ResourceManager.GetString("ParamNote_Port638", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port639 {
            get {
                return ResourceManager.GetString("ParamNote_Port639", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port640 {
            get {
                return ResourceManager.GetString("ParamNote_Port640", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port641 {
            get {
                return ResourceManager.GetString("ParamNote_Port641", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port642 {
            get {
                return ResourceManager.GetString("ParamNote_Port642", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port643 {
            get {
                return ResourceManager.GetString("ParamNote_Port643", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port644 {
            get {
                return ResourceManager.GetString("ParamNote_Port644", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port645 {
            get {
                return ResourceManager.GetString("ParamNote_Port645", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port646 {
            get {
                return ResourceManager.GetString("ParamNote_Port646", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port647 {
            get {
                return ResourceManager.GetString("ParamNote_Port647", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port648 {
            get {
                return ResourceManager.GetString("ParamNote_Port648", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port649 {
            get {
                return ResourceManager.GetString("ParamNote_Port649", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port650 {
            get {
                return ResourceManager.GetString("ParamNote_Port650", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port651 {
            get {
                return ResourceManager.GetString("ParamNote_Port651", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port652 {
            get {
                return ResourceManager.GetString("ParamNote_Port652", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port653 {
            get {
                return ResourceManager.GetString("ParamNote_Port653", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port654 {
            get {
                return ResourceManager.GetString("ParamNote_Port654", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port655 {
            get {
                return ResourceManager.GetString("ParamNote_Port655", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port656 {
            get {
                return ResourceManager.GetString("ParamNote_Port656", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port657 {
            get {
                return ResourceManager.GetString("ParamNote_Port657", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port658 {
            get {
                return ResourceManager.GetString("ParamNote_Port658", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port659 {
            get {
                return ResourceManager.GetString("ParamNote_Port659", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port660 {
            get {
                return ResourceManager.GetString("ParamNote_Port660", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port661 {
            get {
                return ResourceManager.GetString("ParamNote_Port661", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port662 {
            get {
                return ResourceManager.GetString("ParamNote_Port662", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port663 {
            get {
                return ResourceManager.GetString("ParamNote_Port663", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port664 {
            get {
                return ResourceManager.GetString("ParamNote_Port664", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port665 {
            get {
                return ResourceManager.GetString("ParamNote_Port665", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port666 {
            get {
                return ResourceManager.GetString("ParamNote_Port666", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port667 {
            get {
                return ResourceManager.GetString("ParamNote_Port667", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port668 {
            get {
                return ResourceManager.GetString("ParamNote_Port668", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port669 {
            get {
                return ResourceManager.GetString("ParamNote_Port669", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port670 {
            get {
                return ResourceManager.GetString("ParamNote_Port670", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port671 {
            get {
                return ResourceManager.GetString("ParamNote_Port671", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port672 {
            get {
                return ResourceManager.GetString("ParamNote_Port672", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port673 {
            get {
                return ResourceManager.GetString("ParamNote_Port673", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port674 {
            get {
                return ResourceManager.GetString("ParamNote_Port674", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port675 {
            get {
                return ResourceManager.GetString("ParamNote_Port675", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port676 {
            get {
                return ResourceManager.GetString("ParamNote_Port676", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port677 {
            get {
                return ResourceManager.GetString("ParamNote_Port677", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port678 {
            get {
                return ResourceManager.GetString("ParamNote_Port678", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port679 {
            get {
                return ResourceManager.GetString("ParamNote_Port679", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port680 {
            get {
                return ResourceManager.GetString("ParamNote_Port680", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port681 {
            get {
                return ResourceManager.GetString("ParamNote_Port681", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port682 {
            get {
                return ResourceManager.GetString("ParamNote_Port682", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port683 {
            get {
                return ResourceManager.GetString("ParamNote_Port683", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port684 {
            get {
                return ResourceManager.GetString("ParamNote_Port684", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port685 {
            get {
                return ResourceManager.GetString("ParamNote_Port685", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port686 {
            get {
                return ResourceManager.GetString("ParamNote_Port686", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port687 {
            get {
                return ResourceManager.GetString("ParamNote_Port687", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port688 {
            get {
                return ResourceManager.GetString("ParamNote_Port688", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port689 {
            get {
                return ResourceManager.GetString("ParamNote_Port689", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port690 {
            get {
                return ResourceManager.GetString("ParamNote_Port690", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port691 {
            get {
                return ResourceManager.GetString("ParamNote_Port691", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port692 {
            get {
                return ResourceManager.GetString("ParamNote_Port692", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port693 {
            get {
                return ResourceManager.GetString("ParamNote_Port693", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port694 {
            get {
                return ResourceManager.GetString("ParamNote_Port694", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port695 {
            get {
                return ResourceManager.GetString("ParamNote_Port695", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port696 {
            get {
                return ResourceManager.GetString("ParamNote_Port696", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port697 {
            get {
                return ResourceManager.GetString("ParamNote_Port697", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port698 {
            get {
                return ResourceManager.GetString("ParamNote_Port698", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port699 {
            get {
                return ResourceManager.GetString("ParamNote_Port699", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port700 {
            get {
                return ResourceManager.GetString("ParamNote_Port700", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port701 {
            get {
                return ResourceManager.GetString("ParamNote_Port701", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port702 {
            get {
                return ResourceManager.GetString("ParamNote_Port702", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port703 {
            get {
                return ResourceManager.GetString("ParamNote_Port703", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port704 {
            get {
                return ResourceManager.GetString("ParamNote_Port704", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port705 {
            get {
                return ResourceManager.GetString("ParamNote_Port705", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port706 {
            get {
                return ResourceManager.GetString("ParamNote_Port706", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port707 {
            get {
                return ResourceManager.GetString("ParamNote_Port707", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port708 {
            get {
                return ResourceManager.GetString("ParamNote_Port708", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port709 {
            get {
                return ResourceManager.GetString("ParamNote_Port709", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port710 {
            get {
                return ResourceManager.GetString("ParamNote_Port710", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port711 {
            get {
                return ResourceManager.GetString("ParamNote_Port711", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port712 {
            get {
                return ResourceManager.GetString("ParamNote_Port712", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port713 {
            get {
                return ResourceManager.GetString("ParamNote_Port713", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port714 {
            get {
                return ResourceManager.GetString("ParamNote_Port714", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port715 {
            get {
                return ResourceManager.GetString("ParamNote_Port715", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port716 {
            get {
                return ResourceManager.GetString("ParamNote_Port716", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port717 {
            get {
                return ResourceManager.GetString("ParamNote_Port717", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port718 {
            get {
                return ResourceManager.GetString("ParamNote_Port718", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port719 {
            get {
                return ResourceManager.GetString("ParamNote_Port719", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port720 {
            get {
                return ResourceManager.GetString("ParamNote_Port720", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port721 {
            get {
                return ResourceManager.GetString("ParamNote_Port721", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port722 {
            get {
                return ResourceManager.GetString("ParamNote_Port722", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port723 {
            get {
                return ResourceManager.GetString("ParamNote_Port723", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port724 {
            get {
                return ResourceManager.GetString("ParamNote_Port724", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port725 {
            get {
                return ResourceManager.GetString("ParamNote_Port725", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port726 {
            get {
                return ResourceManager.GetString("ParamNote_Port726", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port727 {
            get {
                return ResourceManager.GetString("ParamNote_Port727", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port728 {
            get {
                return ResourceManager.GetString("ParamNote_Port728", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port729 {
            get {
                return ResourceManager.GetString("ParamNote_Port729", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port730 {
            get {
                return ResourceManager.GetString("ParamNote_Port730", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port731 {
            get {
                return ResourceManager.GetString("ParamNote_Port731", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port732 {
            get {
                return ResourceManager.GetString("ParamNote_Port732", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port733 {
            get {
                return ResourceManager.GetString("ParamNote_Port733", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port734 {
            get {
                return ResourceManager.GetString("ParamNote_Port734", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port735 {
            get {
                return ResourceManager.GetString("ParamNote_Port735", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port736 {
            get {
                return ResourceManager.GetString("ParamNote_Port736", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port737 {
            get {
                return ResourceManager.GetString("ParamNote_Port737", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port738 {
            get {
                return ResourceManager.GetString("ParamNote_Port738", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port739 {
            get {
                return ResourceManager.GetString("ParamNote_Port739", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port740 {
            get {
                return ResourceManager.GetString("ParamNote_Port740", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port741 {
            get {
                return ResourceManager.GetString("ParamNote_Port741", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port742 {
            get {
                return ResourceManager.GetString("ParamNote_Port742", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port743 {
            get {
                return ResourceManager.GetString("ParamNote_Port743", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port744 {
            get {
                return ResourceManager.GetString("ParamNote_Port744", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port745 {
            get {
                return ResourceManager.GetString("ParamNote_Port745", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port746 {
            get {
                return ResourceManager.GetString("ParamNote_Port746", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port747 {
            get {
                return ResourceManager.GetString("ParamNote_Port747", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port748 {
            get {
                return ResourceManager.GetString("ParamNote_Port748", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port749 {
            get {
                return ResourceManager.GetString("ParamNote_Port749", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port750 {
            get {
                return ResourceManager.GetString("ParamNote_Port750", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port751 {
            get {
                return ResourceManager.GetString("ParamNote_Port751", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port752 {
            get {
                return ResourceManager.GetString("ParamNote_Port752", resourceCulture);
            }
        }
        
        internal static string ParamNote_Port753 {
            get {
                return ResourceManager.GetString("ParamNote_Port753", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1400 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1400", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1402 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1402", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1403 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1403", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1404 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1404", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1405 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1405", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1406 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1406", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1407 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1407", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1408 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1408", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1409 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1409", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1410 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1410", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1411 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1411", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1412 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1412", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1413 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1413", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1414 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1414", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1415 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1415", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1416 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1416", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1417 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1417", resourceCulture);
            }
        }
        
        internal static string ParamNote_Scope1418 {
            get {
                return ResourceManager.GetString("ParamNote_Scope1418", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys0 {
            get {
                return ResourceManager.GetString("ParamNote_Sys0", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys1 {
            get {
                return ResourceManager.GetString("ParamNote_Sys1", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys10 {
            get {
                return ResourceManager.GetString("ParamNote_Sys10", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys11 {
            get {
                return ResourceManager.GetString("ParamNote_Sys11", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys12 {
            get {
                return ResourceManager.GetString("ParamNote_Sys12", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys13 {
            get {
                return ResourceManager.GetString("ParamNote_Sys13", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys14 {
            get {
                return ResourceManager.GetString("ParamNote_Sys14", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys15 {
            get {
                return ResourceManager.GetString("ParamNote_Sys15", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys16 {
            get {
                return ResourceManager.GetString("ParamNote_Sys16", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys17 {
            get {
                return ResourceManager.GetString("ParamNote_Sys17", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys18 {
            get {
                return ResourceManager.GetString("ParamNote_Sys18", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys2 {
            get {
                return ResourceManager.GetString("ParamNote_Sys2", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys3 {
            get {
                return ResourceManager.GetString("ParamNote_Sys3", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys4 {
            get {
                return ResourceManager.GetString("ParamNote_Sys4", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys5 {
            get {
                return ResourceManager.GetString("ParamNote_Sys5", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys6 {
            get {
                return ResourceManager.GetString("ParamNote_Sys6", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys7 {
            get {
                return ResourceManager.GetString("ParamNote_Sys7", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys8 {
            get {
                return ResourceManager.GetString("ParamNote_Sys8", resourceCulture);
            }
        }
        
        internal static string ParamNote_Sys9 {
            get {
                return ResourceManager.GetString("ParamNote_Sys9", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_ARE {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_ARE", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_CAM_CTL {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_CAM_CTL", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_CAP_TRI {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_CAP_TRI", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_CDP {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_CDP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_CM1 {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_CM1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_CM2 {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_CM2", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_CR {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_CR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_ECAT_HS {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_ECAT_HS", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_ECAT_TP1 {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_ECAT_TP1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_ECAT_TP2 {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_ECAT_TP2", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_EMG {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_EMG", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_LOP {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_LOP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_LSN {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_LSN", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_LSP {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_LSP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_PG_DG {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_PG_DG", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_PG_P0 {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_PG_P0", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_PG_X0 {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_PG_X0", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_PG_X1 {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_PG_X1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_PLC_CTL {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_PLC_CTL", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_PT_TRIG {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_PT_TRIG", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_RES {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_RES", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_SON {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_SON", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_TL {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_TL", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PI_TL1 {
            get {
                return ResourceManager.GetString("PortFuncNote_PI_TL1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_ALM {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_ALM", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_ARE {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_ARE", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_BWNG {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_BWNG", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_CAM_AREA {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_CAM_AREA", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_CAP_OK {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_CAP_OK", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_CDPS {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_CDPS", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_COMP_ST {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_COMP_ST", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_INP {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_INP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_MBR {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_MBR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_PLC_ERR {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_PLC_ERR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_PLC_RUN {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_PLC_RUN", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_RD {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_RD", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_SDO {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_SDO", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_TLC {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_TLC", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_TR {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_TR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_WNG {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_WNG", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_PO_ZSP {
            get {
                return ResourceManager.GetString("PortFuncNote_PO_ZSP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_CDP {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_CDP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_ECAT_TP1 {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_ECAT_TP1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_ECAT_TP2 {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_ECAT_TP2", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_EMG {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_EMG", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_LOP {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_LOP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_LSN {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_LSN", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_LSP {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_LSP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_PC {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_PC", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_PLC_CTL {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_PLC_CTL", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_RES {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_RES", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_SON {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_SON", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_SP1 {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_SP1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_SP2 {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_SP2", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_SP3 {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_SP3", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_ST1 {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_ST1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_ST2 {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_ST2", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_STAB2 {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_STAB2", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_TL {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_TL", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SI_TL1 {
            get {
                return ResourceManager.GetString("PortFuncNote_SI_TL1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_ALM {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_ALM", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_ARE {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_ARE", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_CDPS {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_CDPS", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_MBR {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_MBR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_PLC_ERR {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_PLC_ERR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_PLC_RUN {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_PLC_RUN", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_RD {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_RD", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_SA {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_SA", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_TLC {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_TLC", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_TR {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_TR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_WNG {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_WNG", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_SO_ZSP {
            get {
                return ResourceManager.GetString("PortFuncNote_SO_ZSP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_ECAT_TP1 {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_ECAT_TP1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_ECAT_TP2 {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_ECAT_TP2", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_EMG {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_EMG", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_LOP {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_LOP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_PLC_CTL {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_PLC_CTL", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_RES {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_RES", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_RS1 {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_RS1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_RS2 {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_RS2", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_SON {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_SON", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_SP1 {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_SP1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_SP2 {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_SP2", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_SP3 {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_SP3", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TI_TL1 {
            get {
                return ResourceManager.GetString("PortFuncNote_TI_TL1", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_ALM {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_ALM", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_ARE {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_ARE", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_MBR {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_MBR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_PLC_ERR {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_PLC_ERR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_PLC_RUN {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_PLC_RUN", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_RD {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_RD", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_TR {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_TR", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_VLC {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_VLC", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_WNG {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_WNG", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_TO_ZSP {
            get {
                return ResourceManager.GetString("PortFuncNote_TO_ZSP", resourceCulture);
            }
        }
        
        internal static string PortFuncNote_VDO_TR {
            get {
                return ResourceManager.GetString("PortFuncNote_VDO_TR", resourceCulture);
            }
        }
        
        internal static string PortName_AIN0 {
            get {
                return ResourceManager.GetString("PortName_AIN0", resourceCulture);
            }
        }
        
        internal static string PortName_AIN1 {
            get {
                return ResourceManager.GetString("PortName_AIN1", resourceCulture);
            }
        }
        
        internal static string PortName_DI0 {
            get {
                return ResourceManager.GetString("PortName_DI0", resourceCulture);
            }
        }
        
        internal static string PortName_DI1 {
            get {
                return ResourceManager.GetString("PortName_DI1", resourceCulture);
            }
        }
        
        internal static string PortName_DI10 {
            get {
                return ResourceManager.GetString("PortName_DI10", resourceCulture);
            }
        }
        
        internal static string PortName_DI11 {
            get {
                return ResourceManager.GetString("PortName_DI11", resourceCulture);
            }
        }
        
        internal static string PortName_DI2 {
            get {
                return ResourceManager.GetString("PortName_DI2", resourceCulture);
            }
        }
        
        internal static string PortName_DI3 {
            get {
                return ResourceManager.GetString("PortName_DI3", resourceCulture);
            }
        }
        
        internal static string PortName_DI4 {
            get {
                return ResourceManager.GetString("PortName_DI4", resourceCulture);
            }
        }
        
        internal static string PortName_DI5 {
            get {
                return ResourceManager.GetString("PortName_DI5", resourceCulture);
            }
        }
        
        internal static string PortName_DI6 {
            get {
                return ResourceManager.GetString("PortName_DI6", resourceCulture);
            }
        }
        
        internal static string PortName_DI7 {
            get {
                return ResourceManager.GetString("PortName_DI7", resourceCulture);
            }
        }
        
        internal static string PortName_DI8 {
            get {
                return ResourceManager.GetString("PortName_DI8", resourceCulture);
            }
        }
        
        internal static string PortName_DI9 {
            get {
                return ResourceManager.GetString("PortName_DI9", resourceCulture);
            }
        }
        
        internal static string PortName_DO0 {
            get {
                return ResourceManager.GetString("PortName_DO0", resourceCulture);
            }
        }
        
        internal static string PortName_DO1 {
            get {
                return ResourceManager.GetString("PortName_DO1", resourceCulture);
            }
        }
        
        internal static string PortName_DO2 {
            get {
                return ResourceManager.GetString("PortName_DO2", resourceCulture);
            }
        }
        
        internal static string PortName_DO3 {
            get {
                return ResourceManager.GetString("PortName_DO3", resourceCulture);
            }
        }
        
        internal static string PortName_DO4 {
            get {
                return ResourceManager.GetString("PortName_DO4", resourceCulture);
            }
        }
        
        internal static string PortName_DO5 {
            get {
                return ResourceManager.GetString("PortName_DO5", resourceCulture);
            }
        }
        
        internal static string PortName_DO6 {
            get {
                return ResourceManager.GetString("PortName_DO6", resourceCulture);
            }
        }
        
        internal static string PortName_DO7 {
            get {
                return ResourceManager.GetString("PortName_DO7", resourceCulture);
            }
        }
        
        internal static string PortName_DO8 {
            get {
                return ResourceManager.GetString("PortName_DO8", resourceCulture);
            }
        }
        
        internal static string PortName_EDI0 {
            get {
                return ResourceManager.GetString("PortName_EDI0", resourceCulture);
            }
        }
        
        internal static string PortName_EDI1 {
            get {
                return ResourceManager.GetString("PortName_EDI1", resourceCulture);
            }
        }
        
        internal static string PortName_EDI2 {
            get {
                return ResourceManager.GetString("PortName_EDI2", resourceCulture);
            }
        }
        
        internal static string PortName_EDI3 {
            get {
                return ResourceManager.GetString("PortName_EDI3", resourceCulture);
            }
        }
        
        internal static string PortName_EDI4 {
            get {
                return ResourceManager.GetString("PortName_EDI4", resourceCulture);
            }
        }
        
        internal static string PortName_EDI5 {
            get {
                return ResourceManager.GetString("PortName_EDI5", resourceCulture);
            }
        }
        
        internal static string PortName_EDO0 {
            get {
                return ResourceManager.GetString("PortName_EDO0", resourceCulture);
            }
        }
        
        internal static string PortName_EDO1 {
            get {
                return ResourceManager.GetString("PortName_EDO1", resourceCulture);
            }
        }
        
        internal static string PortName_EDO2 {
            get {
                return ResourceManager.GetString("PortName_EDO2", resourceCulture);
            }
        }
        
        internal static string PortName_EDO3 {
            get {
                return ResourceManager.GetString("PortName_EDO3", resourceCulture);
            }
        }
        
        internal static string PortName_EDO4 {
            get {
                return ResourceManager.GetString("PortName_EDO4", resourceCulture);
            }
        }
        
        internal static string PortName_EDO5 {
            get {
                return ResourceManager.GetString("PortName_EDO5", resourceCulture);
            }
        }
        
        internal static string PortName_POS_LOW1 {
            get {
                return ResourceManager.GetString("PortName_POS_LOW1", resourceCulture);
            }
        }
        
        internal static string PortName_POS_LOW2 {
            get {
                return ResourceManager.GetString("PortName_POS_LOW2", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1000 {
            get {
                return ResourceManager.GetString("StatusUnit_1000", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1002 {
            get {
                return ResourceManager.GetString("StatusUnit_1002", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1004 {
            get {
                return ResourceManager.GetString("StatusUnit_1004", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1006 {
            get {
                return ResourceManager.GetString("StatusUnit_1006", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1008 {
            get {
                return ResourceManager.GetString("StatusUnit_1008", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1010 {
            get {
                return ResourceManager.GetString("StatusUnit_1010", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1011 {
            get {
                return ResourceManager.GetString("StatusUnit_1011", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1012 {
            get {
                return ResourceManager.GetString("StatusUnit_1012", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1013 {
            get {
                return ResourceManager.GetString("StatusUnit_1013", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1014 {
            get {
                return ResourceManager.GetString("StatusUnit_1014", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1015 {
            get {
                return ResourceManager.GetString("StatusUnit_1015", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1016 {
            get {
                return ResourceManager.GetString("StatusUnit_1016", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1018 {
            get {
                return ResourceManager.GetString("StatusUnit_1018", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1020 {
            get {
                return ResourceManager.GetString("StatusUnit_1020", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1021 {
            get {
                return ResourceManager.GetString("StatusUnit_1021", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1022 {
            get {
                return ResourceManager.GetString("StatusUnit_1022", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1023 {
            get {
                return ResourceManager.GetString("StatusUnit_1023", resourceCulture);
            }
        }
        
        internal static string StatusUnit_1024 {
            get {
                return ResourceManager.GetString("StatusUnit_1024", resourceCulture);
            }
        }
    }
}
