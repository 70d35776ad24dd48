/*
 * Looks up Simplified Chinese strings by name, taking common text from one resource set and
 * parameter text from another.
 */
using System.Text;

namespace ServoLib.Language
{
    public class SimplifiedChineseLib : ILanguage
    {
        /// <summary>
        /// No culture is passed here, so the lookup follows the current UI culture.
        /// </summary>
        string ILanguage.GetCommonString(string stringName)
        {
            return SimplifiedChinese.ResourceManager.GetString(stringName);
        }
        string ILanguage.GetParamString(string stringName)
        {
            return SimplifiedChineseParams.ResourceManager.GetString(stringName);
        }

    }
}
