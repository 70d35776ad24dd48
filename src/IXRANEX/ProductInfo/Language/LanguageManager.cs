/*
 * Translates resource keys into display text for a chosen language by keeping one static delegate
 * that points at the Simplified Chinese, Traditional Chinese or English lookup. The static
 * constructor sets Simplified Chinese first, SetLanguage replaces the delegate, and GetString
 * calls whichever delegate is current. Changing the language affects every later caller, because
 * they all share the one delegate.
 */
using System.Text;

namespace IXRANEX.ProductInfo.Language
{
    /// <summary>
    /// 语言管理器
    /// </summary>
    public static class LanguageManager
    {
        /// <summary>
        /// 语言名称： 简体中文
        /// </summary>
        public const string SimplifiedChinese = "zh-cn";
        public const string English="en-us";
        /// <summary>
        /// 语言名称： 繁体中文
        /// </summary>
        public const string TraditionalChinese = "zh-tw";

        /// <summary>
        /// 当前获取语言对应的名称的方法
        /// </summary>
        private static GetStringMethod theGetStringMethod;
 
        /// <summary>
        /// 获取语言对应的名称的方法
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static string GetString(string name)
        {
            // Returns what the active resource set holds for the key, which is null when the key
            // is missing from that set.
            return theGetStringMethod(name);
        }
        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="lanuageName">语言</param>
        public static void SetLanguage(string lanuageName)
        {
            // Matching is exact and case-sensitive, so a value such as "EN-US" does not select
            // English.
            switch (lanuageName)
            {
                case SimplifiedChinese:
                    LoadGetCHSMethod();
                    break;
                case TraditionalChinese:
                    LoadGetCHTMethod();
                    break;
                case English:
                    LoadGetENGMethod();
                    break;
                // Any unrecognized name, including null, falls back to Simplified Chinese, so the
                // delegate is always replaced with a working lookup.
                default:
                    LoadGetCHSMethod();
                    break;
            }
        }
        /// <summary>
        /// 获取语言对应的名称的方法委托
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        private delegate string GetStringMethod(string name);
        static LanguageManager()
        {
            // Setting the delegate here means GetString works even if SetLanguage is never called.
            LoadGetCHSMethod();
        }

        /// <summary>
        /// 加载简体中文获取名称的方法
        /// </summary>
        private static void LoadGetCHSMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringCHS);
        }
        /// <summary>
        /// 加载繁体中文获取名称的方法
        /// </summary>
        private static void LoadGetCHTMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringCHT);
        }
        private static void LoadGetENGMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringENG);
        }

        /// <summary>
        /// 获取简体中文对应的名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        private static string GetStringCHS(string name)
        {
            // A null or empty key gives an empty string without consulting the resources.
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            // No culture is passed, so the resource manager resolves the key against the thread's
            // current UI culture.
            return zh_cn.ResourceManager.GetString(name);
        }
        /// <summary>
        /// 获取繁体中文对应的名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        private static string GetStringCHT(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            return zh_tw.ResourceManager.GetString(name);
        }
        private static string GetStringENG(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            return en_us.ResourceManager.GetString(name);
        }
    }
}
