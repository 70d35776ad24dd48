using System.Text;

namespace ServoLib.Language
{
    /// <summary>
    /// 繁體中文字串提取客戶端
    /// </summary>
    public class TraditionalChineseLib : ILanguage
    {
        /// <summary>
        /// 代碼內通用字串繁體中文提取客戶端
        /// </summary>
        /// <param name="stringName"></param>
        /// <returns></returns>
        public string GetCommonString(string stringName)
        {
            // Unlike the typed properties, this passes no resourceCulture, so the lookup follows
            // the thread's current UI culture; an unknown key returns null rather than throwing.
            return TraditionalChinese.ResourceManager.GetString(stringName);
        }

        /// <summary>
        /// 參數信息繁體中文提取客戶端
        /// </summary>
        /// <param name="stringName"></param>
        /// <returns></returns>
        public string GetParamString(string stringName)
        {
            // Parameter texts come from a separate resource set, so a key found by GetCommonString
            // may be missing here.
            return TraditionalChineseParams.ResourceManager.GetString(stringName);
        }
    }
}
