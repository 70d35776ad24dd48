/*
 * Maps language codes such as "zh-cn" to display names and back, using two static dictionaries
 * that the static constructor fills once. One dictionary is keyed by display text, the other by
 * code. Lookups from a code give validity or display text, and lookups from a text give the code.
 * Unknown input gets an empty string rather than an exception.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.Language
{
    /// <summary>
    /// 语言类别
    /// </summary>
    public static class LanguaeCategory
    {
        /// <summary>
        /// Each public code is paired with a private display text. Adding a language means adding
        /// both constants and one entry in each dictionary below.
        /// </summary>
        public const string SimplifiedChinese = "zh-cn";
        private const string SimplifiedChineseText = "简体中文";

        public const string TraditionalChinese = "zh-tw";
        private const string TraditionalChineseText = "繁体中文";

        public const string AmericanEnglish = "en-us";
        private const string AmericanEnglishText = "English";

        /// <summary>
        /// 语言表理类别名称与文字集合
        /// 以类别文本为关键字
        /// </summary>
        private static Dictionary<string, string> theCategoryNameItems;
        /// <summary>
        /// 语言表理类别名称与文字集合
        /// 以类别名称为关键字
        /// </summary>
        private static Dictionary<string, string> theCategoryTextItems;

        /// <summary>
        /// 构造函数
        /// </summary>
        static LanguaeCategory()
        {
            theCategoryNameItems = new Dictionary<string,string>();
            theCategoryTextItems = new Dictionary<string, string>();

            // Keyed by display text, so a chosen label such as "English" resolves to "en-us". A
            // duplicate display text would make Add throw during type initialization.
            theCategoryNameItems.Add(SimplifiedChineseText, SimplifiedChinese);
            theCategoryNameItems.Add(TraditionalChineseText, TraditionalChinese);
            theCategoryNameItems.Add(AmericanEnglishText, AmericanEnglish);

            // Reverse mapping keyed by code. It must hold the same pairs as the map above, or a
            // lookup in one direction would miss.
            theCategoryTextItems.Add(SimplifiedChinese, SimplifiedChineseText);
            theCategoryTextItems.Add(TraditionalChinese, TraditionalChineseText);
            theCategoryTextItems.Add(AmericanEnglish, AmericanEnglishText);
        }

        /// <summary>
        /// 检查类别是否有效
        /// </summary>
        /// <param name="languageCategoryName"></param>
        /// <returns></returns>
        public static bool IsLegalLanguageCategory(string languageCategoryName)
        {
            // Only codes are accepted, so "English" returns false while "en-us" returns true. A
            // null argument makes ContainsKey throw ArgumentNullException.
            return theCategoryTextItems.ContainsKey(languageCategoryName);
        }

        /// <summary>
        /// 从类别名称中返回语言的文档
        /// </summary>
        /// <param name="languageCategoryName"></param>
        /// <returns></returns>
        public static string GetLanguageCategoryText(string languageCategoryName)
        {
            if (theCategoryTextItems.ContainsKey(languageCategoryName))
            {
                return theCategoryTextItems[languageCategoryName];
            }
            else
            {
                // An unknown code yields an empty string instead of an exception, so callers must
                // test for it.
                return "";
            }
        }

        /// <summary>
        /// 从类别文本中获取类别名称
        /// </summary>
        /// <param name="languageCategoryText"></param>
        /// <returns></returns>
        public static string GetLanguageCategoryName(string languageCategoryText)
        {
            if (theCategoryNameItems.ContainsKey(languageCategoryText))
            {
                return theCategoryNameItems[languageCategoryText];
            }
            else
            {
                // An unknown display text likewise yields an empty string, which
                // IsLegalLanguageCategory then rejects.
                return "";
            }
        }

        /// <summary>
        /// 获取全部的语言类别
        /// </summary>
        /// <returns></returns>
        public static string[] GetLanguageCategoryTextItems()
        {
            // 实例化数组
            string[] theCategoryTextList = new string[theCategoryNameItems.Count];
            // 将内部数据拷贝到数组中
            theCategoryNameItems.Keys.CopyTo(theCategoryTextList, 0);
            // 返回结果
            return theCategoryTextList;
        }
    }
}
