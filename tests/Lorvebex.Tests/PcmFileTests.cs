/*
 * Round-trips a PCM8LCData parameter block through PCMFile. SaveSample writes two bytes into
 * parameter 110 and saves them to a fresh temp folder. One test reads them back; the other flips
 * one bit and expects the load to fail.
 */
using System;
using System.IO;
using IXRANEX.File;
using IXRANEX.PCMData;
using Xunit;

namespace Lorvebex.Tests
{
    public class PcmFileTests
    {
        static string SaveSample()
        {
            var data = new PCM8LCData();
            data.GetParameter(110).Buffer[0] = 0x34;
            data.GetParameter(110).Buffer[1] = 0x12;
            string file = Path.Combine(TestDirs.NewTemp(), "pcm.bin");
            Assert.True(PCMFile.Save(file, data));
            return file;
        }

        [Fact]
        public void SavedPcmFileIsLoadedBack()
        {
            string file = SaveSample();

            var loaded = new PCM8LCData();
            Assert.True(PCMFile.Load(file, loaded));
            Assert.Equal(0x34, loaded.GetParameter(110).Buffer[0]);
            Assert.Equal(0x12, loaded.GetParameter(110).Buffer[1]);
        }

        [Fact]
        public void DamagedPcmFileIsRejected()
        {
            string file = SaveSample();
            byte[] bytes = File.ReadAllBytes(file);
            // Flipping bit 0 of byte 1000 needs the saved file to be longer than 1000 bytes.
            bytes[1000] ^= 0x01;
            File.WriteAllBytes(file, bytes);

            var loaded = new PCM8LCData();
            // A damaged PCM file makes Load return false rather than throw, and parameter 110 of
            // the target stays zero.
            Assert.False(PCMFile.Load(file, loaded));
            Assert.Equal(0, loaded.GetParameter(110).Buffer[0]);
        }
    }
}
