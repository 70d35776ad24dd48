namespace ServoLib.Language
{
    /// <summary>
    /// Hands the common and parameter string lookups to the library of the chosen language.
    /// </summary>
    public static class LanguageManager
    {
        // Simplified Chinese is the default until SetLanguage is called.
        static ILanguage language = new SimplifiedChineseLib();

        //设置当前语言选项
        public static void SetLanguage(string _language)
        {
            switch (_language)
            {
                case "en-us":
                    language = new EnglishLib();
                    break;
                case "zh-tw":
                    language = new TraditionalChineseLib();
                    break;
                // Any other code, null included, falls back to Simplified Chinese.
                default:
                    language = new SimplifiedChineseLib();
                    break;
            }
        }

        //获取公共库中资源
        public static string GetCommonString(string stringName)
        {
            return language.GetCommonString(stringName);
        }

        //获取param资源
        public static string GetParamString(string stringName)
        {
            return language.GetParamString(stringName);
        }
    }
}
