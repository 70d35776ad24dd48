/*
 * Looks up localized strings by resource name through one static delegate that points at one of
 * three per-language lookup methods. The static constructor selects Simplified Chinese, and
 * SetLanguage swaps the delegate later, so each GetString call reads from the chosen language's
 * resource set until the next switch.
 */
using System;
using System.Text;

namespace IXRANEX.MotorLib.Language
{
    public static class LanguageManager
    {
        public const String SimplifiedChinese = "zh-cn";

        public const String TraditionalChinese = "zh-tw";

        public const String English = "en-us";


        private delegate String GetStringMethod(String name);

        private static GetStringMethod theGetStringMethod;

        public static void SetLanguage(String lanuageName)
        {
            // Unrecognized names, null included, fall back to Simplified Chinese rather than
            // keeping the previously selected language.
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

        public static String GetString(String name)
        {
            // The delegate is never null here because the static constructor assigns it before any
            // member is first used.
            return theGetStringMethod(name);
        }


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

        private static String GetString_SimplifiedChinese(String name)
        {
            // Null or empty names yield an empty string without querying resources, while a name
            // missing from the resource set makes ResourceManager.GetString return null.
            if (String.IsNullOrEmpty(name)==true)
            {
                return "";
            }
            return zh_cn.ResourceManager.GetString(name);
        }

        private static String GetString_TraditionalChinese(String name)
        {
            if (String.IsNullOrEmpty(name) == true)
            {
                return "";
            }
            return zh_tw.ResourceManager.GetString(name);
        }

        private static String GetString_English(String name)
        {
            if (String.IsNullOrEmpty(name) == true)
            {
                return "";
            }
            return en_us.ResourceManager.GetString(name);
        }
    }
}
