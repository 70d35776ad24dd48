/*
 * Answers common-string lookups from the TraditionalChinese resource manager by name, while
 * parameter-string lookups throw NotSupportedException.
 */
using System;
using System.Text;

namespace ServoLib.UI.LanguageX {
    public class TraditionalChineseLib : Language.ILanguage {
        #region ILanguage{
        public string GetCommonString(string stringName) {
            return TraditionalChinese.ResourceManager.GetString(stringName);
        }

        public string GetParamString(string stringName) {
            throw new NotSupportedException();
        }
        #endregion
    }
}
