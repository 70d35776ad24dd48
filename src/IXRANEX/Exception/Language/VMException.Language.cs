using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using IXRANEX.Exception.Language;

namespace IXRANEX.Exception.Language
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), CompilerGenerated, DebuggerNonUserCode]
    internal class en_us
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal en_us()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("VM.Exception.Language.en_us", typeof(en_us).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是使用這個
        ///   強類型的資源類別的所有資源查閱。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>
        ///   查詢類似 运行 VMComm Server 异常 的當地語系化字串。
        /// </summary>
        internal static string VMCommServerRunException => ResourceManager.GetString("VMCommServerRunException", resourceCulture);

        /// <summary>
        ///   查詢類似 运行 VMComm Worker 异常 的當地語系化字串。
        /// </summary>
        internal static string VMCommWorkerRunException => ResourceManager.GetString("VMCommWorkerRunException", resourceCulture);

        /// <summary>
        ///   查詢類似 运行 VMLCModbus Server 异常 的當地語系化字串。
        /// </summary>
        internal static string VMLCModbusCommServerRunException => ResourceManager.GetString("VMLCModbusCommServerRunException", resourceCulture);

        /// <summary>
        ///   查詢類似 载入档案时，发现档案开头字串验证错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadFileCheckErrorException => ResourceManager.GetString("VMLoadFileCheckErrorException", resourceCulture);

        /// <summary>
        ///   查詢類似 载入档案时，发现档案遗失错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadFileLostException => ResourceManager.GetString("VMLoadFileLostException", resourceCulture);

        /// <summary>
        ///   查詢類似 载入档案时，发现档案过大错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadFileOversizeException => ResourceManager.GetString("VMLoadFileOversizeException", resourceCulture);

        /// <summary>
        ///   查詢類似 读取马达档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadMotorFileFailException => ResourceManager.GetString("VMLoadMotorFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载设备参数档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadParametersFileFailException => ResourceManager.GetString("VMLoadParametersFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载设备Serial Port设定信息档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadPortConfigFileFailException => ResourceManager.GetString("VMLoadPortConfigFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载伺服相容信息档异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadServoCompatibleInfoFileException => ResourceManager.GetString("VMLoadServoCompatibleInfoFileException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载伺服信息档检查异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadServoInfoFileCheckException => ResourceManager.GetString("VMLoadServoInfoFileCheckException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载设备信息档异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadServoInfoFileException => ResourceManager.GetString("VMLoadServoInfoFileException", resourceCulture);

        /// <summary>
        ///   查詢類似 PCM 通讯错误异常 / 尝试通讯次数大於所设的上限 的當地語系化字串。
        /// </summary>
        internal static string VMPCMCommErrorException => ResourceManager.GetString("VMPCMCommErrorException", resourceCulture);

        /// <summary>
        ///   查詢類似 VMPCM Comm Work 运行异常 的當地語系化字串。
        /// </summary>
        internal static string VMPCMCommWorkerException => ResourceManager.GetString("VMPCMCommWorkerException", resourceCulture);

        /// <summary>
        ///   查詢類似 Clean Robot 指令参数错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMRobotCommErrorException => ResourceManager.GetString("VMRobotCommErrorException", resourceCulture);

        /// <summary>
        ///   查詢類似 保存设备信息档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveDeviceInfoFileFailException => ResourceManager.GetString("VMSaveDeviceInfoFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 写入马达档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveMotorFileFailException => ResourceManager.GetString("VMSaveMotorFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 设备保存参数档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveParametersFileFailException => ResourceManager.GetString("VMSaveParametersFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 保存设备Serial Port设定信息档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMSavePortConfigFileFailException => ResourceManager.GetString("VMSavePortConfigFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 保存伺服相容信息档异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveServoCompatibleInfoFileException => ResourceManager.GetString("VMSaveServoCompatibleInfoFileException", resourceCulture);

        /// <summary>
        ///   查詢類似 保存伺服信息档时异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveServoInfoFileException => ResourceManager.GetString("VMSaveServoInfoFileException", resourceCulture);

        /// <summary>
        ///   查詢類似 读取伺服信息档时找不到档案异常 的當地語系化字串。
        /// </summary>
        internal static string VMServoInfoFileLostException => ResourceManager.GetString("VMServoInfoFileLostException", resourceCulture);

        /// <summary>
        ///   查詢類似 尝试通讯目标指定装置错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMTryConnectTargetDeviceFailException => ResourceManager.GetString("VMTryConnectTargetDeviceFailException", resourceCulture);
    }

    #region 静态类别
    /// <summary>
    /// 语言管理员
    /// </summary>
    public static class LanguageManager
    {
        public const string SimplifiedChinese = "zh-cn";
        public const string TraditionalChinese = "zh-tw";
        public const string English = "en-us";

        #region =====[static fields]=====

        /// <summary>
        /// 返回多国语言档名称取得多国语言档内容的字串
        /// </summary>
        /// <param name="name">多国语言档名称</param>
        /// <returns>多国语言档内容字串资料</returns>
        private delegate string GetStringMethod(string name);
        /// <summary>
        /// 目前语言取得多国语言档内容字串
        /// </summary>
        private static GetStringMethod theGetStringMethod;

        #endregion

        #region =====[static methods]=====

        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="lanuageName">语言名称s</param>
        public static void SetLanguage(string lanuageName)
        {
            switch (lanuageName)
            {
                case SimplifiedChinese:
                    LoadGetStringMethod_SimplifiedChinese();
                    break;
                case TraditionalChinese:
                    LoadGetStringMethod_TraditionalChinese();
                    break;
                case English:
                    LoadGetStringMethod_English();
                    break;
                default:
                    LoadGetStringMethod_SimplifiedChinese();
                    break;
            }
        }

        /// <summary>
        /// 依照目前的语言取得多国语言档内容的字串
        /// </summary>
        /// <param name="name">多国语言档名称</param>
        /// <returns>多国语言档内容字串资料</returns>
        public static string GetString(string name)
        {
            return theGetStringMethod(name);
        }

        #endregion

        #region =====[constructors]=====

        static LanguageManager()
        {
            LoadGetStringMethod_SimplifiedChinese();
        }

        #endregion

        #region =====[other methods]=====

        private static void LoadGetStringMethod_SimplifiedChinese()
        {
            theGetStringMethod = new GetStringMethod(GetString_SimplifiedChinese);
        }

        private static void LoadGetStringMethod_TraditionalChinese()
        {
            theGetStringMethod = new GetStringMethod(GetString_TraditionalChinese);
        }

        private static void LoadGetStringMethod_English()
        {
            theGetStringMethod = new GetStringMethod(GetString_English);
        }

        private static string GetString_SimplifiedChinese(string name)
        {
            if (string.IsNullOrEmpty(name) == true)
            {
                return "";
            }

            return zh_cn.ResourceManager.GetString(name);
        }

        private static string GetString_TraditionalChinese(string name)
        {
            if (string.IsNullOrEmpty(name) == true)
            {
                return "";
            }

            return zh_tw.ResourceManager.GetString(name);
        }

        private static string GetString_English(string name)
        {
            if (string.IsNullOrEmpty(name) == true)
            {
                return "";
            }

            return en_us.ResourceManager.GetString(name);
        }

        #endregion
    }
    #endregion
}

namespace IXRANEX.Exception.Language
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), CompilerGenerated, DebuggerNonUserCode]
    internal class zh_cn
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal zh_cn()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("VM.Exception.Language.zh_cn", typeof(zh_cn).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是使用這個
        ///   強類型的資源類別的所有資源查閱。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>
        ///   查詢類似 运行 VMComm Server 异常 的當地語系化字串。
        /// </summary>
        internal static string VMCommServerRunException => ResourceManager.GetString("VMCommServerRunException", resourceCulture);

        /// <summary>
        ///   查詢類似 运行 VMComm Worker 异常 的當地語系化字串。
        /// </summary>
        internal static string VMCommWorkerRunException => ResourceManager.GetString("VMCommWorkerRunException", resourceCulture);

        /// <summary>
        ///   查詢類似 运行 VMLCModbus Server 异常 的當地語系化字串。
        /// </summary>
        internal static string VMLCModbusCommServerRunException => ResourceManager.GetString("VMLCModbusCommServerRunException", resourceCulture);

        /// <summary>
        ///   查詢類似 载入档案时，发现档案开头字串验证错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadFileCheckErrorException => ResourceManager.GetString("VMLoadFileCheckErrorException", resourceCulture);

        /// <summary>
        ///   查詢類似 载入档案时，发现档案遗失错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadFileLostException => ResourceManager.GetString("VMLoadFileLostException", resourceCulture);

        /// <summary>
        ///   查詢類似 载入档案时，发现档案过大错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadFileOversizeException => ResourceManager.GetString("VMLoadFileOversizeException", resourceCulture);

        /// <summary>
        ///   查詢類似 读取马达档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadMotorFileFailException => ResourceManager.GetString("VMLoadMotorFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载设备参数档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadParametersFileFailException => ResourceManager.GetString("VMLoadParametersFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载设备Serial Port设定信息档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadPortConfigFileFailException => ResourceManager.GetString("VMLoadPortConfigFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载伺服相容信息档异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadServoCompatibleInfoFileException => ResourceManager.GetString("VMLoadServoCompatibleInfoFileException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载伺服信息档检查异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadServoInfoFileCheckException => ResourceManager.GetString("VMLoadServoInfoFileCheckException", resourceCulture);

        /// <summary>
        ///   查詢類似 加载设备信息档异常 的當地語系化字串。
        /// </summary>
        internal static string VMLoadServoInfoFileException => ResourceManager.GetString("VMLoadServoInfoFileException", resourceCulture);

        /// <summary>
        ///   查詢類似 PCM 通讯错误异常 / 尝试通讯次数大於所设的上限 的當地語系化字串。
        /// </summary>
        internal static string VMPCMCommErrorException => ResourceManager.GetString("VMPCMCommErrorException", resourceCulture);

        /// <summary>
        ///   查詢類似 VMPCM Comm Work 运行异常 的當地語系化字串。
        /// </summary>
        internal static string VMPCMCommWorkerException => ResourceManager.GetString("VMPCMCommWorkerException", resourceCulture);

        /// <summary>
        ///   查詢類似 Clean Robot 指令参数错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMRobotCommErrorException => ResourceManager.GetString("VMRobotCommErrorException", resourceCulture);

        /// <summary>
        ///   查詢類似 保存设备信息档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveDeviceInfoFileFailException => ResourceManager.GetString("VMSaveDeviceInfoFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 写入马达档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveMotorFileFailException => ResourceManager.GetString("VMSaveMotorFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 设备保存参数档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveParametersFileFailException => ResourceManager.GetString("VMSaveParametersFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 保存设备Serial Port设定信息档错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMSavePortConfigFileFailException => ResourceManager.GetString("VMSavePortConfigFileFailException", resourceCulture);

        /// <summary>
        ///   查詢類似 保存伺服相容信息档异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveServoCompatibleInfoFileException => ResourceManager.GetString("VMSaveServoCompatibleInfoFileException", resourceCulture);

        /// <summary>
        ///   查詢類似 保存伺服信息档时异常 的當地語系化字串。
        /// </summary>
        internal static string VMSaveServoInfoFileException => ResourceManager.GetString("VMSaveServoInfoFileException", resourceCulture);

        /// <summary>
        ///   查詢類似 读取伺服信息档时找不到档案异常 的當地語系化字串。
        /// </summary>
        internal static string VMServoInfoFileLostException => ResourceManager.GetString("VMServoInfoFileLostException", resourceCulture);

        /// <summary>
        ///   查詢類似 尝试通讯目标指定装置错误异常 的當地語系化字串。
        /// </summary>
        internal static string VMTryConnectTargetDeviceFailException => ResourceManager.GetString("VMTryConnectTargetDeviceFailException", resourceCulture);
    }
}

namespace IXRANEX.Exception.Language
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), CompilerGenerated, DebuggerNonUserCode]
    internal class zh_tw
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal zh_tw()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("VM.Exception.Language.zh_tw", typeof(zh_tw).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是使用這個
        ///   強類型的資源類別的所有資源查閱。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }
    }
}
