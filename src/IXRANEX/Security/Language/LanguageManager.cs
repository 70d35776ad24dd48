/*
 * Looks up localized strings through a single static delegate that points at either the simplified
 * Chinese or the English resource lookup. The static constructor selects Chinese, SetLanguage
 * repoints the delegate, and GetString forwards every call to whichever lookup is current, so the
 * choice applies to the whole process.
 */
using System.Text;

namespace IXRANEX.Security.Language
{
    public static class LanguageManager
    {
        public const string SimplifiedChinese = "zh-cn";
        public const string English = "en-us";

        private delegate string GetStringMethod(string name);
        private static GetStringMethod theGetStringMethod;

        public static void SetLanguage(string lanuageName)
        {
            switch (lanuageName)
            {
                case SimplifiedChinese:
                    LoadGetCHSMethod();
                    break;
                case English:
                    LoadGetENGMethod();
                    break;
                // Any other name, including a different casing such as "EN-US", falls back to
                // Chinese.
                default:
                    LoadGetCHSMethod();
                    break;
            }
        }

        public static string GetString(string name)
        {
            return theGetStringMethod(name);
        }

        static LanguageManager()
        {
            LoadGetCHSMethod();
        }

        private static void LoadGetCHSMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringCHS);
        }

        private static void LoadGetENGMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringENG);
        }

        private static string GetStringCHS( string name )
        {
            // A null or empty name returns an empty string. Otherwise ResourceManager.GetString
            // returns null for a name that has no resource.
            if( string.IsNullOrEmpty(name) )
            {
                return "";
            }
            return IXRANEX.Security.Language.zh_cn.ResourceManager.GetString(name);
        }

        private static string GetStringENG( string name )
        {
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            return IXRANEX.Security.Language.en_us.ResourceManager.GetString(name);
        }
    }
}
