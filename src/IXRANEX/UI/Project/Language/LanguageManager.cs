/*
 * Maps UI text keys to localized strings by sending every lookup through one static delegate that
 * points at a per-language lookup backed by that language's resources. The static constructor
 * selects Simplified Chinese, so GetString works before SetLanguage is ever called. SetLanguage
 * swaps the delegate, which changes the result for every caller.
 */
using System.Text;
using System.Resources;

namespace IXRANEX.UI.Project.Language
{
    public static class LanguageManager
    {
        public const string SimplifiedChinese = "zh-cn";
        public const string TraditionalChinese = "zh-tw";
        public const string English = "en-us";

        static LanguageManager()
        {
            LoadGetStringMethod_SimplifiedChinese();
        }

        public static void SetLanguage(string lanuageName)
        {
            // Matching against the constants is exact and case-sensitive, so "EN-US" or null falls
            // through to the Simplified Chinese default.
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

        public static string GetString(string name)
        {
            return theGetStringMethod.Invoke(name);
        }

        private delegate string GetStringMethod(string name);
        /// <summary>
        /// Shared state for every GetString call; it is never null, because the static constructor
        /// assigns it first.
        /// </summary>
        private static GetStringMethod theGetStringMethod;

        private static void LoadGetStringMethod_SimplifiedChinese()
        {
            theGetStringMethod = GetString_SimplifiedChinese;
        }

        private static void LoadGetStringMethod_TraditionalChinese()
        {
            theGetStringMethod = GetString_TraditionalChinese;
        }

        private static void LoadGetStringMethod_English()
        {
            theGetStringMethod = GetString_English;
        }

        private static string GetString_SimplifiedChinese(string name)
        {
            // A null or empty key returns an empty string without touching the resources; a key
            // missing from the resources comes back as null instead.
            if (string.IsNullOrEmpty(name)) { return ""; }
            return zh_cn.ResourceManager.GetString(name);
        }

        private static string GetString_TraditionalChinese(string name)
        {
            if (string.IsNullOrEmpty(name)) { return ""; }
            return zh_tw.ResourceManager.GetString(name);
        }

        private static string GetString_English(string name)
        {
            if (string.IsNullOrEmpty(name)) { return ""; }
            return en_us.ResourceManager.GetString(name);
        }
    }
}
