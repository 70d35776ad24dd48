/*
 * Checks the program's language and image resources in two ways. One way switches each manager
 * through every language and reads one known key. The other uses reflection over the assembly that
 * declares CommLanguage.LanguageManager. EachLanguageGivesText holds the switch, read and restore
 * loop that every text test of this partial class calls. The reflection tests find each type with
 * a static ResourceManager property and each embedded .resources set, and assert that the set
 * loads and that its values, strings, icons and images are not null.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xunit;

namespace Lorvebex.Tests
{
    /// <summary>
    /// Language and image resources: every manager finds its texts in each language, every resource
    /// class finds its embedded set under the manifest name it asks for.
    /// </summary>
    public partial class ResourceTests
    {
        /// <summary>
        /// The loop ends on en-us, so the finally in EachLanguageGivesText has to set zh-cn again
        /// for the tests that run after it.
        /// </summary>
        static readonly string[] Languages = { "zh-cn", "zh-tw", "en-us" };

        /// <summary>
        /// Both reflection tests scan only this assembly.
        /// </summary>
        static readonly Assembly Program = typeof(CommLanguage.LanguageManager).Assembly;

        /// <summary>Switches a manager to each language and reads one text; restores the default.</summary>
        static void EachLanguageGivesText(Action<string> setLanguage, Func<string> read)
        {
            try
            {
                foreach (string language in Languages)
                {
                    setLanguage(language);
                    // The language is the assertion message, so a failure names the language that
                    // gave a null or empty text.
                    Assert.False(string.IsNullOrEmpty(read()), language);
                }
            }
            finally
            {
                // This runs even after a failed assertion, so the static manager is left on zh-cn
                // and not on whichever language failed.
                setLanguage("zh-cn");
            }
        }

        [Fact]
        public void CommTexts()
        {
            EachLanguageGivesText(CommLanguage.LanguageManager.SetLanguage, () => CommLanguage.LanguageManager.GetString("CommBusy"));
        }

        [Fact]
        public void ExceptionTexts()
        {
            // the zh-tw class declares no key: its set holds the English class's keys
            EachLanguageGivesText(IXRANEX.Exception.Language.LanguageManager.SetLanguage,
                () => IXRANEX.Exception.Language.LanguageManager.GetString("VMCommServerRunException"));
        }

        [Fact]
        public void MotorLibTexts()
        {
            EachLanguageGivesText(IXRANEX.MotorLib.Language.LanguageManager.SetLanguage,
                () => IXRANEX.MotorLib.Language.LanguageManager.GetString("Name_CheckWord"));
        }

        [Fact]
        public void ProductInfoTexts()
        {
            EachLanguageGivesText(IXRANEX.ProductInfo.Language.LanguageManager.SetLanguage,
                () => IXRANEX.ProductInfo.Language.LanguageManager.GetString("Name_MotorSpeed"));
        }

        [Fact]
        public void OscilloscopeTexts()
        {
            // a key the forms ask for that no class declares
            EachLanguageGivesText(DriveOscilloscope.Language.LanguageManager.SetLanguage,
                () => DriveOscilloscope.Language.LanguageManager.GetString("OSC_Comm_HasException"));
        }

        [Fact]
        public void SecurityUserNames()
        {
            // The text is read through SimpleAuthority.GetUserName for USER_ADMIN, so the switch
            // is judged by what that method returns in each language.
            EachLanguageGivesText(IXRANEX.Security.Language.LanguageManager.SetLanguage,
                () => new IXRANEX.Security.SimpleAuthority().GetUserName(IXRANEX.Security.USER_TYPE.USER_ADMIN));
        }

        [Fact]
        public void OemTextsAndImages()
        {
            // LoadResources takes the same language string that SetLanguage does, so it fits the
            // helper's Action<string>.
            EachLanguageGivesText(IXRANEX.OEMManager.OEMResourceManager.LoadResources,
                () => IXRANEX.OEMManager.OEMResourceManager.GetString("ServoVersion"));
            Assert.NotNull(IXRANEX.OEMManager.OEMResourceManager.GetAppIcon());
            Assert.NotNull(IXRANEX.OEMManager.OEMResourceManager.GetAppImage());
            Assert.NotNull(IXRANEX.OEMManager.OEMResourceManager.GetLorvebexAppIcon());
            // Only this image has its size checked, 48 by 48 pixels; the other three only have to
            // exist.
            Assert.Equal(new Size(48, 48), IXRANEX.OEMManager.OEMResourceManager.GetLorvebexAppImage().Size);
        }

        [Fact]
        public void EveryResourceClassFindsItsResources()
        {
            const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            int classes = 0;
            foreach (Type type in Program.GetTypes())
            {
                // Static properties, public or not, are searched; a ResourceManager property of
                // another type, or none at all, skips the type.
                PropertyInfo manager = type.GetProperty("ResourceManager", statics);
                if (manager == null || manager.PropertyType != typeof(ResourceManager))
                {
                    continue;
                }
                classes++;
                // null when no set is embedded under the name the class asks for
                Assert.True(((ResourceManager)manager.GetValue(null)).GetResourceSet(CultureInfo.InvariantCulture, true, false) != null, type.FullName);
                foreach (PropertyInfo p in type.GetProperties(statics))
                {
                    // Each static string, Icon or Image-derived property is read through its
                    // getter; the message names the type and property.
                    if (p.PropertyType == typeof(string) || p.PropertyType == typeof(Icon) || typeof(Image).IsAssignableFrom(p.PropertyType))
                    {
                        Assert.True(p.GetValue(null) != null, type.FullName + "." + p.Name);
                    }
                }
            }
            // Without this, a scan that matched no type would pass with nothing checked.
            Assert.True(classes > 0);
        }

        [Fact]
        public void EveryEmbeddedSetReadsUnderMono()
        {
            // also the sets no class names, such as a form's "$this.Icon"
            foreach (string name in Program.GetManifestResourceNames())
            {
                // ResourceManager takes a base name and adds .resources itself, so the suffix is
                // cut off: A.Form1.resources becomes A.Form1.
                ResourceManager manager = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), Program);
                foreach (DictionaryEntry entry in manager.GetResourceSet(CultureInfo.InvariantCulture, true, false))
                {
                    // Enumerating the set reads every entry, and each value must be non-null; the
                    // set name and key form the message.
                    Assert.True(entry.Value != null, name + ": " + entry.Key);
                }
            }
        }
    }
}
