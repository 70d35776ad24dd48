/*
 * Looks up English text by resource name in the English resource table. ResourceManager.GetString
 * returns null when the name has no entry.
 */
using System;
using System.Text;
using ServoLib;
using ServoLib.Language;

namespace ServoLib.UI.LanguageX
{
    public class EnglishLib : ILanguage
    {
        public string GetCommonString(string stringName)
        {
            var value=English.ResourceManager.GetString(stringName);
            return value;
        }
        public string GetParamString(string stringName)
        {
            throw new NotImplementedException();
        }
    }
}
