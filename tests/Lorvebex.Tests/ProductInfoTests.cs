/*
 * Checks the drive catalogue in the vmsi folder next to the tests. LoadShipped hands that folder
 * to DriveInfoFileHelper.Load and sets English text. The tests then check the model list and its
 * identity lookup, parameter metadata and names in two languages, and the feature data that
 * LoadDriveFeatureInfo adds per drive. They also check what the GSD300's loop wizard and motion
 * debug find among its parameters, and that a tampered index file is refused.
 */
using System;
using System.IO;
using System.Linq;
using IXRANEX.DriveInfoLoader;
using IXRANEX.Exception;
using IXRANEX.MathHelper;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using Xunit;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace Lorvebex.Tests
{
    public class ProductInfoTests
    {
        // The folder the build copies next to the program, as Program.LoadProductInfoManager reads it.
        static readonly string ShippedVmsi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vmsi");

        /// <summary>
        /// Returns a manager with only drive info loaded, not features. A test that reads
        /// DrvFeature must call LoadDriveFeatureInfo itself, as the second test does.
        /// </summary>
        static ProductInfoManager LoadShipped()
        {
            var mgr = new ProductInfoManager();
            DriveInfoFileHelper.Load(ShippedVmsi, mgr.DriveInfoMgr);
            // English is set so the name and unit lookups below return the en-us text.
            mgr.SetLanguage("en-us");
            return mgr;
        }

        [Fact]
        public void ShippedDriveInfoLoadsEveryDriveWithItsParameters()
        {
            DriveInfoManager drives = LoadShipped().DriveInfoMgr;

            // The expected order is the order GetDriveInternalIDs returns, so a reordered
            // catalogue fails here even with the same models.
            Assert.Equal(new[] { "GSD700_ECAT", "GSD620_CAN", "LTS600_ECAT", "GSD300_ECAM", "GSD600_CAN" },
                drives.GetDriveInternalIDs().Select(id => drives.GetDriveInfo(id).InternalModel));
            DriveInfo gsd700 = drives.GetDriveInfo("GSD700_ECAT");
            Assert.True(gsd700.Is700Series() && gsd700.IsEcatDrive() && gsd700.IsGSD700_ECT());

            // The identity words a connected drive answers pick the model; a firmware older than
            // the catalogue date does not.
            Assert.Same(gsd700, drives.GetDriveInfo(1, 72, 2020, 1, 1));
            Assert.Null(drives.GetDriveInfo(1, 72, 2019, 12, 31));

            PnInfo gain = gsd700.PnInfoMgr.GetPnInfo(200);
            // DefaultValue and MaxValue are raw byte arrays read by the data type; for Pn200 they
            // decode as UInt16 to 40 and 2000.
            Assert.Equal((uint)PnDataType.UInt16, gain.DataType);
            Assert.Equal(40, BitConverter.ToUInt16(gain.DefaultValue, 0));
            Assert.Equal(2000, BitConverter.ToUInt16(gain.MaxValue, 0));
            Assert.Equal(new ushort[] { 200, 201, 202, 203, 204, 205 }, gsd700.PnInfoMgr.GetPnAddressList(20));
            Assert.Equal("Position loop gain", gsd700.PnInfoMgr.ThePnNameInfo.Get(200));
            Assert.Equal("1/s", gsd700.PnInfoMgr.ThePnUnitInfo.Get(200));
            // SetLanguage on the drive switches its name table, so the same address now yields the
            // zh-cn name.
            gsd700.SetLanguage("zh-cn");
            Assert.Equal("位置环增益", gsd700.PnInfoMgr.ThePnNameInfo.Get(200));

            // The second axis of the two-axis drive has its parameters at 0x8000 up.
            Assert.NotNull(drives.GetDriveInfo("LTS600_ECAT").PnInfoMgr.GetPnInfo(0x8000 + 200));
        }

        [Fact]
        public void EachShippedDriveGetsTheFeaturesOfItsBranch()
        {
            DriveInfoManager drives = LoadShipped().DriveInfoMgr;
            // Fills each drive's DrvFeature, which LoadShipped leaves unloaded.
            drives.LoadDriveFeatureInfo();

            DriveFeature gsd700 = drives.GetDriveInfo("GSD700_ECAT").DrvFeature;
            Assert.True(gsd700.ParamEditorEnabled && gsd700.EcatMonitorEnabled && gsd700.IoCfgEnabled);
            Assert.Equal(5, gsd700.ParamEditorCfg.GetParamGroupCount());
            Assert.NotEmpty(gsd700.ParamEditorCfg.GetParamGroupByIndex(0).Text);
            Assert.IsType<IXRANEX.MotorLib.GSD700Motor>(gsd700.MotorCfg.TheMotor);

            DriveInfo s620 = drives.GetDriveInfo("GSD620_CAN");
            Assert.True(s620.IsRxPlatformSeries() && s620.Is620Series() && s620.DrvFeature.CANopenMonitorEnabled);

            DriveInfo lts600 = drives.GetDriveInfo("LTS600_ECAT");
            Assert.True(lts600.IsLTS600Series());
            Assert.Equal(2, lts600.AxisCount);
            // Axis 1 of the two-axis drive has its own feature object. Its address base, and its
            // editor's first group, start at 0x8000.
            Assert.Equal(0x8000, lts600.GetDriveFeature(1).PnAddrBase);
            Assert.Equal(0x8000, lts600.GetDriveFeature(1).ParamEditorCfg.GetParamGroupByIndex(0).StartPnAddress);

            DriveInfo s300 = drives.GetDriveInfo("GSD300_ECAM");
            Assert.True(s300.IsEcamDrive() && !s300.IsRxPlatformSeries());
            Assert.True(s300.DrvFeature.ParamMonitorEnabled);

            DriveInfo s600 = drives.GetDriveInfo("GSD600_CAN");
            Assert.True(s600.IsRxPlatformSeries() && s600.Is600Series() && s600.IsCanDrive() && !s600.IsLTS600Series());
            Assert.True(s600.DrvFeature.IoCfgEnabled && s600.DrvFeature.ParamEditorEnabled);
        }

        // The PST loop wizard and motion debug work on the drive's parameters at the addresses of
        // their own lists; one the drive info lacks is a box that refuses every value.
        [Fact]
        public void Gsd300HoldsWhatItsLoopWizardAndMotionDebugUse()
        {
            DriveInfo s300 = LoadShipped().DriveInfoMgr.GetDriveInfo("GSD300_ECAM");
            // ParameterInfoManager wraps the GSD300's PnInfoMgr; the loop data, motion data and
            // range checks below all read through it.
            var piManager = new ServoLib.Device.ParameterInfoManager(s300.PnInfoMgr);

            var loop = new ServoLib.Data.PSTLoopData();
            loop.Initialize(piManager);
            // Both sides are sorted, and the three loop lists are merged without duplicates, so
            // only the set of addresses counts.
            Assert.Equal(ServoLib.Device.PLoopAddress.items.Concat(ServoLib.Device.SLoopAddress.items)
                .Concat(ServoLib.Device.TLoopAddress.items).Distinct().OrderBy(a => a), loop.GetAddresses().OrderBy(a => a));
            var mc = new ServoLib.Data.MotionControlData();
            mc.Initialize(piManager);
            Assert.Equal(ServoLib.Device.MCAddress.AllParams.OrderBy(a => a), mc.GetPortsAddress().OrderBy(a => a));
            Assert.Equal(4, mc.GetParamData(ServoLib.Device.MCAddress.CurrentAddress).Length);

            // the ranges the dialogs state: Pn202 1-20000, Pn215 1-50000
            ushort value = 0;
            Assert.True(ServoLib.UI.ParamWizard.ParamCheck.UInt16_Check(piManager, "20000", 202, ref value));
            Assert.True(ServoLib.UI.ParamWizard.ParamCheck.UInt16_Check(piManager, "50000", 215, ref value));
            // Zero is below Pn215's minimum of 1, so the check refuses it.
            Assert.False(ServoLib.UI.ParamWizard.ParamCheck.UInt16_Check(piManager, "0", 215, ref value));
        }

        [Theory]
        [InlineData(200, false)] // a record byte, CRC left as it was
        [InlineData(16, true)]   // the file ID, CRC made to fit
        public void DamagedIndexIsRejected(int offset, bool fixCrc)
        {
            // Works on a copy of the whole folder so the files in the output folder stay intact
            // for the other tests.
            string dir = TestDirs.NewTemp();
            foreach (string file in Directory.GetFiles(ShippedVmsi))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            string index = Path.Combine(dir, "ii.vidx");
            byte[] encrypted = File.ReadAllBytes(index);
            byte[] data = new byte[encrypted.Length];
            var cryptor = new Cryptor();
            // The whole index is decrypted into data, which has the same length as the file.
            cryptor.DecryptFileBlock(encrypted, 0, encrypted.Length, data, 0);
            data[offset] ^= 0x01;
            if (fixCrc)
            {
                // CRC32 of bytes 16 to the end goes into bytes 0-3. With the checksum rewritten,
                // only the flipped file ID can cause the rejection.
                Array.Copy(BitConverter.GetBytes(CRC32.Calculate(data, 16, data.Length - 16)), 0, data, 0, 4);
            }
            cryptor.EncryptFileBlock(data, 0, data.Length, encrypted, 0);
            File.WriteAllBytes(index, encrypted);

            // Both cases throw the same exception: a bad checksum, and a bad ID with a good
            // checksum.
            Assert.Throws<VMLoadServoInfoFileException>(() => DriveInfoFileHelper.Load(dir, new DriveInfoManager()));
        }
    }
}
