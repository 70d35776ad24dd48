/*
 * Saves a PLCAuthoritySetup with upload forbidden, an enabled administrator with an
 * eight-character password, and user B allowed to download. Then checks that PLCAuthorityFile
 * reads it back, and how it treats a damaged or absent file.
 */
using System;
using System.IO;
using IXRANEX.File;
using IXRANEX.Security;
using Xunit;

namespace Lorvebex.Tests
{
    public class PlcAuthorityFileTests
    {
        static string SaveSample()
        {
            var setup = new PLCAuthoritySetup();
            setup.UploadForbidden = true;
            setup.GetAdministrator().Enable = true;
            setup.GetAdministrator().SetPassword("12345678".ToCharArray(), 8);
            setup.GetUserB().DownloadPermitted = true;
            string file = Path.Combine(TestDirs.NewTemp(), "plc.bin");
            Assert.True(PLCAuthorityFile.Save(file, setup));
            return file;
        }

        [Fact]
        public void SavedAuthorityIsLoadedBack()
        {
            string file = SaveSample();

            var loaded = new PLCAuthoritySetup();
            Assert.True(PLCAuthorityFile.Load(file, loaded));
            Assert.True(loaded.UploadForbidden);
            // EnablePassword is never set in SaveSample, yet it is expected to be true after
            // loading.
            Assert.True(loaded.EnablePassword);
            Assert.Equal("12345678", new string(loaded.GetAdministrator().GetPassword()));
            Assert.True(loaded.GetUserB().DownloadPermitted);
        }

        [Fact]
        public void DamagedFileIsRejectedAndMissingFileNotLoaded()
        {
            string file = SaveSample();
            byte[] bytes = File.ReadAllBytes(file);
            bytes[bytes.Length - 1] ^= 0x01;
            File.WriteAllBytes(file, bytes);

            // The two failures differ: a file whose last byte was flipped makes Load throw
            // VMLoadFileCheckErrorException, while a path that does not exist makes it return
            // false.
            Assert.Throws<IXRANEX.Exception.VMLoadFileCheckErrorException>(
                () => PLCAuthorityFile.Load(file, new PLCAuthoritySetup()));
            Assert.False(PLCAuthorityFile.Load(file + ".none", new PLCAuthoritySetup()));
        }
    }
}
