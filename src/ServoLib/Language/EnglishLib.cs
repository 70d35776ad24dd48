/*
 * Looks up English text by key, sending common strings and parameter strings to two separate
 * resource tables.
 */
namespace ServoLib.Language
{
	public class EnglishLib : ILanguage
	{
		string ILanguage.GetCommonString(string stringName)
		{
            return English.ResourceManager.GetString(stringName);
		}

        string ILanguage.GetParamString(string stringName)
        {
            return EnglishParams.ResourceManager.GetString(stringName);
        }
    }
}
