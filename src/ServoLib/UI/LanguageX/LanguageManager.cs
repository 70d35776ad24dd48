/*
 * Keeps one current language for the whole process and forwards every string lookup to it. The
 * static constructor builds one instance of each of the three language libraries and selects
 * Simplified Chinese, so lookups work before SetLanguage is called. SetLanguage only switches
 * which shared instance is current.
 */
using ServoLib.Language;

namespace ServoLib.UI.LanguageX
{
    public static class LanguageManager
    {
        static ILanguage language;
        static SimplifiedChineseLib simplifiedChineseLib;
        static EnglishLib englishLib;
        static TraditionalChineseLib traditionalChineseLib;

        static LanguageManager()
        {
            simplifiedChineseLib = new SimplifiedChineseLib();
            englishLib = new EnglishLib();
            traditionalChineseLib = new TraditionalChineseLib();
           
            language = simplifiedChineseLib;
        }

        //设置当前语言选项
        public static void SetLanguage(string _language)
        {
            switch (_language)
            {
                case "zh-cn":
                    language = simplifiedChineseLib;
                    break;
                case "en-us":
                    language = englishLib;
                    break;
                case "zh-tw":
                    language = traditionalChineseLib;
                    break;
                // Any other code, including null or different letter case such as "EN-US", falls
                // back to Simplified Chinese.
                default: language = simplifiedChineseLib;
                    break;
            }

            // The wizard text gets the raw code, not the resolved language, so it also sees codes
            // that fell back to the default.
            PSTLoopsWizardForm.PSTLoopText.Initialize(_language);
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
