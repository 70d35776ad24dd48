/*
 * Supplies Simplified Chinese text through ILanguage by looking up common strings in a resource
 * table; parameter strings are unsupported.
 */
using System.Text;
using System.Windows.Forms;


namespace ServoLib.UI.LanguageX
{
    public partial class SimplifiedChineseLib:ServoLib.Language.ILanguage
    {
        public string GetCommonString(string stringName)
        {
            // ResourceManager.GetString returns null when no resource has this name.
            return LanguageX.SimplifiedChinese.ResourceManager.GetString(stringName);
        }

        public string GetParamString(string stringName)
        {
            throw new System.NotSupportedException();
        }
    }
}
