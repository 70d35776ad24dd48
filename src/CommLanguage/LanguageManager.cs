/*
 * Looks up text by name in one of three resource sets, chosen by a language code. SetLanguage
 * replaces a shared static delegate that GetString calls, so every later lookup uses the language
 * that was set last. The static constructor selects Simplified Chinese before any call runs.
 */
namespace CommLanguage {
    public static class LanguageManager
    {
        public const string SimplifiedChinese = "zh-cn";
        public const string TraditionalChinese = "zh-tw";
        public const string English = "en-us";
        private delegate string GetStringMethod(string name);
        /// <summary>
        /// Shared by all callers and replaced on each SetLanguage call, so a change applies to
        /// every lookup in the process.
        /// </summary>
        private static GetStringMethod theGetStringMethod;
        public static void SetLanguage(string lanuageName)
        {
            // Matching is exact and case-sensitive, so "EN-US", null or any unknown code falls to
            // the default and selects Simplified Chinese.
            switch(lanuageName)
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
            return theGetStringMethod(name);
        }
        
        /// <summary>
        /// Sets the delegate before the first GetString call, so that call never finds it null.
        /// </summary>
        static LanguageManager()
        {
            LoadGetStringMethod_SimplifiedChinese();
        }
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
            // A null or empty name returns "" without reaching the ResourceManager.
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }

            // Returns null when no resource has this name.
            return zh_cn.ResourceManager.GetString(name);
        }
        
        private static string GetString_TraditionalChinese(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }

            return zh_tw.ResourceManager.GetString(name);
        }
        
        private static string GetString_English(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }

            return en_us.ResourceManager.GetString(name);
        }
    }
}
