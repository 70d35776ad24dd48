/*
 * Tests that the Lorvebex app configuration survives a trip through AppConfigFileHelper, each time
 * in a new temp directory from TestDirs. Save then Load brings the language back. A file whose
 * language is not accepted, or whose FileVersion differs, leaves Language at "zh-cn". When the
 * main file is gone, Load reads the backup that a second Save keeps.
 */
using System;
using System.IO;
using Xunit;

namespace Lorvebex.Tests
{
    public class AppConfigTests
    {
        [Fact]
        public void SavedLanguageIsLoadedBack()
        {
            string dir = TestDirs.NewTemp();
            var saved = new IXRANEX.AppConfig.Lorvebex.LorvebexAppConfig();
            saved.Language = "en-us";
            IXRANEX.AppConfig.AppConfigFileHelper.Save(dir, saved);

            // A fresh config object is used, so the value can only have come from the file in dir.
            var loaded = new IXRANEX.AppConfig.Lorvebex.LorvebexAppConfig();
            IXRANEX.AppConfig.AppConfigFileHelper.Load(dir, loaded);

            Assert.Equal("en-us", loaded.Language);
        }

        [Fact]
        public void IllegalLanguageOrOtherVersionKeepsDefault()
        {
            string dir = TestDirs.NewTemp();
            var cfg = new IXRANEX.AppConfig.Lorvebex.LorvebexAppConfig();
            string file = Path.Combine(dir, cfg.AppConfigFileName);

            // "fr-fr" is not taken by Load, so Language keeps the "zh-cn" the new object started
            // with.
            File.WriteAllText(file, "<AppConfiguration><FileVersion>1.0</FileVersion><Language><LanguageCategory>fr-fr</LanguageCategory></Language></AppConfiguration>");
            IXRANEX.AppConfig.AppConfigFileHelper.Load(dir, cfg);
            Assert.Equal("zh-cn", cfg.Language);

            // "en-us" is accepted in the first test, but FileVersion 2.0 makes Load keep the
            // value. cfg is reused, so it must still hold "zh-cn" from the load above.
            File.WriteAllText(file, "<AppConfiguration><FileVersion>2.0</FileVersion><Language><LanguageCategory>en-us</LanguageCategory></Language></AppConfiguration>");
            IXRANEX.AppConfig.AppConfigFileHelper.Load(dir, cfg);
            Assert.Equal("zh-cn", cfg.Language);
        }

        [Fact]
        public void MissingFileFallsBackToBackup()
        {
            string dir = TestDirs.NewTemp();
            var cfg = new IXRANEX.AppConfig.Lorvebex.LorvebexAppConfig();
            cfg.Language = "zh-tw";
            IXRANEX.AppConfig.AppConfigFileHelper.Save(dir, cfg);
            // a second save keeps the first file as the backup
            IXRANEX.AppConfig.AppConfigFileHelper.Save(dir, cfg);
            // Only the main file is deleted. The backup from the second save stays, and Load reads
            // "zh-tw" from it.
            File.Delete(Path.Combine(dir, cfg.AppConfigFileName));

            var loaded = new IXRANEX.AppConfig.Lorvebex.LorvebexAppConfig();
            IXRANEX.AppConfig.AppConfigFileHelper.Load(dir, loaded);
            Assert.Equal("zh-tw", loaded.Language);
        }
    }
}
