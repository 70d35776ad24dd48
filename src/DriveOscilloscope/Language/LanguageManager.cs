using System;
using System.Resources;

namespace DriveOscilloscope.Language
{
    /// <summary>
    /// Routes the oscilloscope's string lookups to the resource set of the chosen language.
    /// </summary>
    public static class LanguageManager
    {
        public const String SimplifiedChinese = "zh-cn";

        public const String TraditionalChinese = "zh-tw";

        public const String English = "en-us";

        /// <summary>
        /// Simplified Chinese is the default until SetLanguage is called.
        /// </summary>
        private static ResourceManager theResources = zh_cn.ResourceManager;

        /// <summary>
        /// Any name other than the three constants falls back to Simplified Chinese.
        /// </summary>
        public static void SetLanguage(String lanuageName)
        {
            switch (lanuageName)
            {
                case TraditionalChinese:
                    theResources = zh_tw.ResourceManager;
                    break;
                case English:
                    theResources = en_us.ResourceManager;
                    break;
                default:
                    theResources = zh_cn.ResourceManager;
                    break;
            }
        }

        /// <summary>
        /// A null or empty key gives an empty string; a key the set lacks gives null.
        /// </summary>
        public static String GetString(String name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return "";
            }
            return theResources.GetString(name);
        }
    }
}
