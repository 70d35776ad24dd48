/*
 * Language choices, and an interface that returns strings by name, split into common strings and
 * parameter strings.
 */
namespace ServoLib.Language
{
    public enum LanguageType
    {
        SimplifiedChinese = 0,
        English = 1
    }

    public interface ILanguage
    {
        string GetCommonString(string stringName);
        string GetParamString(string stringName);
    }
}
