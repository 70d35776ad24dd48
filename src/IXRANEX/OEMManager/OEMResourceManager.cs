/// <summary>
/// OEM资料管理器，用于加载各种OEM相关的图片，名称等资料
/// </summary>
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Resources;

namespace IXRANEX.OEMManager
{
    /// <summary>
    /// OEM资料管理器
    /// </summary>
    public static class OEMResourceManager
    {
        #region Resource Object

        /// <summary>
        /// The icon and image fields stay null until LoadResources runs, so GetAppIcon,
        /// GetAppImage, GetLorvebexAppIcon and GetLorvebexAppImage return null if called before it.
        /// </summary>
        private static Icon theEproAppIcon = null;
        private static Image theEproAppImage = null;

        private static Icon theLorvebexAppIcon = null;
        private static Image theLorvebexAppImage = null;

        private static Dictionary<string, Icon> theIcons = new Dictionary<string, Icon>();

        #endregion

        #region Constant

        /// <summary>
        /// These codes are matched exactly, case included, by the switch in GetString, so "EN-US"
        /// would not select English.
        /// </summary>
        public const string English = "en-us";
        public const string Chinese = "zh-cn";
        public const string TraditionalChinese = "zh-tw";
        #endregion

        /// <summary>
        /// Chinese is the language in effect until LoadResources replaces it.
        /// </summary>
        private static string currentLanguage = Chinese;

        /// <summary>
        /// 获取应用图标
        /// </summary>
        /// <returns>应用图标</returns>
        public static Icon GetAppIcon()
        {
            return theEproAppIcon;
        }

        /// <summary>
        /// 获取应用小图片
        /// </summary>
        /// <returns>应用小图片</returns>
        public static Image GetAppImage()
        {
            return theEproAppImage;
        }

        /// <summary>
        /// 获取应用程序商标图标（小）
        /// </summary>
        /// <returns>应用程序商标</returns>
        public static Icon GetLorvebexAppIcon()
        {
            return theLorvebexAppIcon;
        }

        /// <summary>
        /// 获取应用程序商标图片（小）
        /// </summary>
        /// <returns>应用程序商标图片</returns>
        public static Image GetLorvebexAppImage()
        {
            return theLorvebexAppImage;
        }

        /// <summary>
        /// 按名字获取字符串资料
        /// </summary>
        /// <param name="name">资料名字</param>
        /// <returns>字符串</returns>
        public static string GetString(string name)
        {
            string result = "";
            // Any value other than the three constants, including null, takes the default branch
            // and reads from the same simplified Chinese table as the Chinese case.
            switch (currentLanguage)
            {
                case Chinese :
                    // ResourceManager.GetString returns null when the name is not in the table, so
                    // callers can get null here rather than an empty string.
                    result = Zentato.zh_cn.ResourceManager.GetString(name);
                    break;
                case English:
                    result = Zentato.en_us.ResourceManager.GetString(name);
                    break;
                case TraditionalChinese:
                    result = Zentato.zh_tw.ResourceManager.GetString(name);
                    break;
                default:
                    result = Zentato.zh_cn.ResourceManager.GetString(name);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Sets every resource the getters return; call it once at startup before the getters. It
        /// loads the same images for every language.
        /// </summary>
        public static void LoadResources(string language)
        {
            theEproAppIcon = Zentato.Resource.Epro;
            theEproAppImage = Zentato.Resource.Epro_small;

            theLorvebexAppIcon = Zentato.Resource.Lorvebex;
            theLorvebexAppImage = Zentato.Resource.Lorvebex_48x48;
            // The language is stored without validation and only affects later GetString calls.
            currentLanguage = language;
        }
    }
}
