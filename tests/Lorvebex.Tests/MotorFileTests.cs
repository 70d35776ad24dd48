/*
 * Saves a motor file holding identity words and one parameter at Pn base 1000, then loads it back
 * or flips one bit in it. The damaged copy must make Load throw VMLoadMotorFileFailException.
 */
using System;
using System.IO;
using IXRANEX.MotorFile;
using Xunit;

namespace Lorvebex.Tests
{
    public class MotorFileTests
    {
        const ushort PnBase = 1000;

        /// <summary>
        /// A zero value leaves the mask and size unset, giving an empty slot. Any other value sets
        /// a 16-bit mask, two data bytes and the value in the low byte.
        /// </summary>
        static MotorFileParam Param(ushort index, byte value)
        {
            var p = new MotorFileParam { Index = index, SubIndex = 1 };
            if (value != 0)
            {
                p.BitMask = 0xFFFF;
                p.DataByteSize = 2;
                p.DataBuffer[0] = value;
            }
            return p;
        }

        static string SaveSample()
        {
            var data = new MotorFileData { Pn1327 = 3, Pn1330 = 1, Pn1335 = 77 };
            data.AddParam(Param(PnBase + 5, 0x5A));
            string file = Path.Combine(TestDirs.NewTemp(), "m.mtr");
            MotorFile.Save(file, data, PnBase);
            return file;
        }

        [Fact]
        public void SavedMotorFileIsLoadedBack()
        {
            string file = SaveSample();
            Assert.True(MotorFile.IsMotorFile(file));

            var loaded = new MotorFileData();
            // An empty slot for Pn1005 subindex 1 is registered before Load; the assertions below
            // read it filled.
            loaded.AddParam(Param(PnBase + 5, 0));
            MotorFile.Load(file, loaded, PnBase);

            Assert.Equal(3, loaded.Pn1327);
            Assert.Equal(77, loaded.Pn1335);
            // Parameters are keyed as Index * 100 + SubIndex: (1000 + 5) * 100 + 1 = 100501.
            var p = loaded.GetParam((PnBase + 5) * 100u + 1);
            Assert.Equal(2, p.DataByteSize);
            Assert.Equal(0xFFFF, p.BitMask);
            Assert.Equal(0x5A, p.DataBuffer[0]);
        }

        [Fact]
        public void DamagedMotorFileIsRejected()
        {
            string file = SaveSample();
            byte[] bytes = File.ReadAllBytes(file);
            // Flips the lowest bit of the byte 40 from the end of the saved file.
            bytes[bytes.Length - 40] ^= 0x01;
            File.WriteAllBytes(file, bytes);

            Assert.Throws<IXRANEX.Exception.VMLoadMotorFileFailException>(
                () => MotorFile.Load(file, new MotorFileData(), PnBase));
        }
    }
}
