using System;
using System.IO;
using IXRANEX.ProductInfo.Drive;
using ServoLib.Data.ECamModel;
using ServoLib.Device;
using ServoLib.UI.ECam;
using ServoLib.UI.ECam.File;
using Xunit;

namespace Lorvebex.Tests
{
    /// <summary>
    /// The cam editor's model side: the cam table file and the parameter range check.
    /// </summary>
    public partial class ECamTests
    {
        // The table is saved as whole pulses, one a row, truncated toward zero.
        [Fact]
        public void SavedCamTableIsLoadedBack()
        {
            var data = new ECamData();
            data.InterpPointsCount = 5;
            data.SetIY_S(new double[] { 0, 12.7, -3.2, 4000, 99999 }, 5);
            string file = Path.Combine(TestDirs.NewTemp(), "cam");

            ECamTable.Save(file, data);

            Assert.Equal(new[] { "0", "12", "-3", "4000", "99999" }, ECamTable.Load(file + ".csv"));
        }

        // Pn840 (0x348, I32) limited to -1000..1000: both limits pass, a value past either and an
        // address the drive does not have are rejected.
        [Fact]
        public void ParamCheckRejectsValuesOutsideTheDriveLimits()
        {
            var pn = new PnInfo { Address = 0x348, DataType = 20, Enable = true };
            BitConverter.GetBytes(-1000).CopyTo(pn.MinValue, 0);
            BitConverter.GetBytes(1000).CopyTo(pn.MaxValue, 0);
            var pnInfos = new PnInfoManager();
            pnInfos.AddPnInfo(pn);
            var piManager = new ParameterInfoManager(pnInfos);

            Assert.True(ECamParamCheck.Check(piManager, 0x348, -1000));
            Assert.True(ECamParamCheck.Check(piManager, 0x348, 1000));
            Assert.False(ECamParamCheck.Check(piManager, 0x348, 1001));
            Assert.False(ECamParamCheck.Check(piManager, 0x348, -1001));
            Assert.False(ECamParamCheck.Check(piManager, 0x349, 0));
        }
    }
}
