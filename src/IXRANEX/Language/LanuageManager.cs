namespace IXRANEX.Language
{
    /// <summary>
    /// 语言管理器
    /// 负责语言类别的当前设置
    /// </summary>
    public static class LanuageManager
    {
        private static string theCurrentLanguage = LanguaeCategory.SimplifiedChinese;

        /// <summary>
        /// 设置当前的语言
        /// </summary>
        /// <param name="language"></param>
        public static void SetCurrentLanguage(string language)
        {
            // Any string is stored as given, including null or a code that IsLegalLanguageCategory
            // would reject.
            theCurrentLanguage = language;
        }

        /// <summary>
        /// 获取当前的语言
        /// </summary>
        public static string GetCurrentLanguage()
        {
            return theCurrentLanguage;
        }
    }
}
