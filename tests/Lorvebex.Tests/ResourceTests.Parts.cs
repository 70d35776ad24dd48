/*
 * Checks the language texts of the project UI, of ServoLib's common, parameter and UI managers,
 * and of the alarm and port classes for the 300, 700 and 620 series. Each manager's SetLanguage
 * and a one-key reader go to EachLanguageGivesText, which asserts a non-empty text in every listed
 * language and then sets zh-cn again.
 */
using Xunit;

namespace Lorvebex.Tests
{
    /// <summary>
    /// The language texts of IXRANEX.UI.Project and ServoLib.
    /// </summary>
    public partial class ResourceTests
    {
        [Fact]
        public void ProjectTexts()
        {
            // The method group fits the helper's Action<string>, so the helper switches this
            // static manager directly; Online_Model must resolve in zh-cn, zh-tw and en-us.
            EachLanguageGivesText(IXRANEX.UI.Project.Language.LanguageManager.SetLanguage,
                () => IXRANEX.UI.Project.Language.LanguageManager.GetString("Online_Model"));
        }

        [Fact]
        public void ServoLibCommonAndParamTexts()
        {
            // Common and parameter texts come through separate getters of one manager, so each
            // gets its own pass over the languages and its own reset.
            EachLanguageGivesText(ServoLib.Language.LanguageManager.SetLanguage,
                () => ServoLib.Language.LanguageManager.GetCommonString("Msg_OK"));
            // a parameter key the English class lacks
            EachLanguageGivesText(ServoLib.Language.LanguageManager.SetLanguage,
                () => ServoLib.Language.LanguageManager.GetParamString("ParamName_Debug1500"));
        }

        [Fact]
        public void ServoLibUiTexts()
        {
            // The LanguageX manager is checked with its own SetLanguage and getter, apart from
            // ServoLib.Language.
            EachLanguageGivesText(ServoLib.UI.LanguageX.LanguageManager.SetLanguage,
                () => ServoLib.UI.LanguageX.LanguageManager.GetCommonString("Terminal_A+"));
        }

        [Fact]
        public void AlarmAndPortTexts()
        {
            // The 300 and 700 alarm classes share the key AL00_Note, and the 300, 700 and 620 port
            // classes share ALM. Each class gets a separate language pass.
            EachLanguageGivesText(ServoLib.DrvAlarm.DrvAlarm300.SetLanguage, () => ServoLib.DrvAlarm.DrvAlarm300.GetString("AL00_Note"));
            EachLanguageGivesText(ServoLib.DrvAlarm.DrvAlarm700.SetLanguage, () => ServoLib.DrvAlarm.DrvAlarm700.GetString("AL00_Note"));
            EachLanguageGivesText(ServoLib.DrvPort.DrvPort300.SetLanguage, () => ServoLib.DrvPort.DrvPort300.GetString("ALM"));
            EachLanguageGivesText(ServoLib.DrvPort.DrvPort700.SetLanguage, () => ServoLib.DrvPort.DrvPort700.GetString("ALM"));
            EachLanguageGivesText(ServoLib.DrvPort.DrvPort620.SetLanguage, () => ServoLib.DrvPort.DrvPort620.GetString("ALM"));
        }
    }
}
