/*
 * Checks ScaraFile's binary save and load of instruction and pallet data. Values set on one slot
 * come back after a round trip, and an untouched slot keeps its defaults. A pallet point that was
 * not enabled when saved comes back cleared. A changed byte throws a check error, and a missing
 * file loads as false. SaveInsSample writes the shared instruction file into a fresh temp folder
 * for two of the tests.
 */
using System;
using System.IO;
using IXRANEX.File;
using IXRANEX.RobotData.Scara;
using Xunit;

namespace Lorvebex.Tests
{
    public class ScaraFileTests
    {
        static string SaveInsSample()
        {
            var data = new ScaraInsData();
            // Only slot 3 is filled and slot 4 is left alone, so the load test can tell saved
            // values from defaults.
            ScaraIns ins = data.GetIns(3);
            ins.Enable = true;
            ins.Name = "Go3";
            ins.InsCode = ScaraInsCode.JumpA;
            ins.TargetNo = 12;
            ins.Velocity = 500;
            // This negative value checks that the sign survives the file.
            ins.JumpZDepartDistance = -25000;
            ins.FinishFlag = 100;
            string file = Path.Combine(TestDirs.NewTemp(), "ins.bin");
            Assert.True(ScaraFile.SaveScaraInsFile(file, data));
            return file;
        }

        [Fact]
        public void SavedInstructionsAreLoadedBack()
        {
            string file = SaveInsSample();

            var loaded = new ScaraInsData();
            Assert.True(ScaraFile.LoadScaraInsFile(file, loaded));
            ScaraIns ins = loaded.GetIns(3);
            Assert.True(ins.Enable);
            Assert.Equal("Go3", ins.Name);
            Assert.Equal(ScaraInsCode.JumpA, ins.InsCode);
            Assert.Equal(12, ins.TargetNo);
            Assert.Equal(500, ins.Velocity);
            Assert.Equal(-25000, ins.JumpZDepartDistance);
            Assert.Equal(100, ins.FinishFlag);
            // Slot 4 was never set, so 65535 is the FinishFlag an untouched instruction has after
            // loading.
            Assert.Equal(65535, loaded.GetIns(4).FinishFlag);
        }

        [Fact]
        public void SavedPalletIsLoadedBackAndUndefinedRefPointCleared()
        {
            var data = new ScaraPalletData();
            ScaraPallet pallet = data.GetPallet(1);
            pallet.Enable = true;
            pallet.RowCount = 3;
            pallet.ColumnCount = 4;
            pallet.P1.Enable = true;
            pallet.P1.V2 = -1500;
            string file = Path.Combine(TestDirs.NewTemp(), "pallet.bin");
            Assert.True(ScaraFile.SaveScaraPalletFile(file, data));

            var loaded = new ScaraPalletData();
            // P2 is made non-zero before the load; P2 was not enabled when saved, so the 0
            // asserted afterwards shows the load cleared it and did not just leave it.
            loaded.GetPallet(1).P2.V1 = 9;
            Assert.True(ScaraFile.LoadScaraPalletFile(file, loaded));
            ScaraPallet p = loaded.GetPallet(1);
            Assert.Equal(4, p.ColumnCount);
            Assert.Equal(-1500, p.P1.V2);
            Assert.Equal(0, p.P2.V1);
        }

        [Fact]
        public void DamagedFileIsRejectedAndMissingFileNotLoaded()
        {
            string file = SaveInsSample();
            byte[] bytes = File.ReadAllBytes(file);
            // This flips the low bit of byte 600 of the saved file; loading must then throw the
            // check error rather than return a value.
            bytes[600] ^= 0x01;
            File.WriteAllBytes(file, bytes);

            Assert.Throws<IXRANEX.Exception.VMLoadFileCheckErrorException>(
                () => ScaraFile.LoadScaraInsFile(file, new ScaraInsData()));
            // A path that does not exist returns false instead of throwing.
            Assert.False(ScaraFile.LoadScaraInsFile(file + ".none", new ScaraInsData()));
        }
    }
}
