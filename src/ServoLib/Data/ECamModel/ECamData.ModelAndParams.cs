/*
 * Builds and holds the default electronic-cam setup. ECamModel.Initialize creates one ECamParams,
 * fills its parameter slots from the ParameterInfoManager defaults, then creates four ECamData
 * curves that all share the same default shape. ECamParams is a fixed table of byte buffers keyed
 * by parameter address: callers read copies through GetParamValue and write through SetParamValue,
 * which only accepts addresses registered in its Initialize. AlignSettingXToInterpX snaps a phase
 * in degrees to the nearest interpolation index, so setting points sit exactly on the interpolated
 * grid. Initialize must run before GetParams or GetECamData give anything usable.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.Data.ECamModel
{
    public class ECamModel
    {
        /// <summary>
        /// Filled only by Initialize. Before that the list is empty, so GetECamData throws for
        /// indexes 0 to 3 instead of returning null.
        /// </summary>
        private List<ECamData> eCamItems = new List<ECamData>();
        private ECamParams eCamParams;
        private const int maxECamCount = 4;

        public int GetMaxECamCount()
        {
            return maxECamCount;
        }

        public ECamParams GetParams()
        {
            return eCamParams;
        }

        /// <summary>
        /// Out-of-range indexes give null. The bound is the constant maxECamCount, not the list
        /// length.
        /// </summary>
        public ECamData GetECamData(int index)
        {
            if (index < 0 || index >= maxECamCount)
                return null;
            return eCamItems[index];
        }

        /// <summary>
        /// Order matters here: eCamParams must exist before ECamParams_Initialize writes into it.
        /// Each call replaces the parameters and appends four more curves to eCamItems.
        /// </summary>
        public void Initialize(ServoLib.Device.ParameterInfoManager piManager)
        {
            eCamParams = new ECamParams();

            ECamParams_Initialize(piManager);

            for (int id = 0; id < maxECamCount; id++)
            {
                var ecam = new ECamData();
                ECamData_Initialize(ecam, ECamParams_Initialize_InitialSettingPointCount);
                eCamItems.Add(ecam);
            }
        }

        /// <summary>
        /// Asks the manager about each address that ECamParams registered and copies that address's
        /// DefValue into the slot. Addresses the manager does not know keep their zero bytes, and
        /// SetParamValue ignores a default that is shorter than the slot. piManager must not be
        /// null.
        /// </summary>
        private void ECamParams_Initialize(ServoLib.Device.ParameterInfoManager piManager)
        {
            ServoLib.Device.ParameterInfo pi = null;
            uint[] addrs = eCamParams.GetParamsAddress();

            foreach (uint a in addrs)
            {
                pi = piManager.Get(a);
                if (pi != null)
                {
                    eCamParams.SetParamValue(a, pi.DefValue);
                }
            }
        }

        /// <summary>
        /// Number of interpolation points per curve. The last index, 8191, is the 360-degree end of
        /// the grid.
        /// </summary>
        private const int ECamParams_Initialize_InitialSettingPointCount = 8192;

        /// <summary>
        /// Applies the default curve settings and four setting points: index 0 at 0 degrees, 90 and
        /// 270 degrees snapped to the grid, and the last index at 360 degrees.
        /// </summary>
        private void ECamData_Initialize(ECamData eCamData, int initInterpCnt)
        {
            eCamData.XUnit = ECamUnit.Angle;
            eCamData.YUnit = ECamUnit.Pulse;
            eCamData.GenerateType = 1;
            int newCount = ECamParams_Initialize_InitialSettingPointCount;
            eCamData.InterpPointsCount = newCount;
            eCamData.HeadTailIsContinuous = true;
            eCamData.StartSlope = 0;
            eCamData.EndSlope = 0;
            eCamData.StartVelocity = 0;
            eCamData.SynchronizeVelocity = 10;
            eCamData.SyncStartPhase = 90;
            eCamData.SyncEndPhase = 270;
            eCamData.CycleDisplacement = 10000;
            eCamData.AccDecMode = 1;
            eCamData.SyncVelocity2 = 10;
            eCamData.SyncStartPhase2 = 30;
            eCamData.SyncEndPhase2 = 120;
            eCamData.ReturnVelocity = -10;
            eCamData.IdleZoneWidth = 60;

            // The first and last points go to indexes 0 and newCount - 1 without alignment,
            // because 0 and 360 degrees already fall exactly on the ends of the grid.
            eCamData.AddSettingPoint(0, 1, 0, 0);
            double phase = 90;
            // With 8192 points the step is 360/8191 ≈ 0.04395 degrees. 90 / step = 2047.75, which
            // rounds to index 2048, so phase becomes 2048 × step ≈ 90.011.
            int xi = AlignSettingXToInterpX(ref phase, newCount);
            eCamData.AddSettingPoint(xi, 1, phase, 0);
            phase = 270;
            // 270 / step = 6143.25, which rounds to index 6143, so phase becomes ≈ 269.989.
            xi = AlignSettingXToInterpX(ref phase, newCount);
            eCamData.AddSettingPoint(xi, 1, phase, 0);
            eCamData.AddSettingPoint(newCount - 1, 1, 360, 0);
        }

        /// <summary>
        /// Returns the index of the grid point nearest to xValue and overwrites xValue with that
        /// point's exact phase. The grid spans 0 to 360 degrees in interpCnt - 1 equal steps, so
        /// interpCnt must be at least 2. Math.Round uses its default round-to-even rule, which only
        /// matters when xValue lies exactly midway between two points.
        /// </summary>
        public int AlignSettingXToInterpX(ref double xValue, int interpCnt)
        {
            double ss = 360d / (interpCnt - 1);

            int xi = (int)Math.Round(xValue / ss);

            // Derived again from the index rather than kept as given, so callers see the phase the
            // index really stands for.
            xValue = round(ss * xi);
            return xi;
        }

        /// <summary>
        /// Rounds to 15 decimal places, the most Math.Round accepts, and rounds midpoints away from
        /// zero.
        /// </summary>
        public double round(double src)
        {
            return Math.Round(src, 15, MidpointRounding.AwayFromZero);
        }
    }


    #region<< class ECamParams>>

    /// <summary>
    /// A fixed set of e-cam parameter buffers keyed by address. Each buffer's length, 2 or 4 bytes,
    /// is set once in Initialize and never changes, because SetParamValue copies into the existing
    /// array.
    /// </summary>
    public class ECamParams
    {
        /// <summary>
        /// Parameter addresses (Pn number = address in decimal) read and written by ECamRecord.
        /// </summary>
        public const uint CompensationStrategyParamID = 0x0345;
        public const uint CompensationStyleParamID = 0x0346;
        public const uint CompensationTypeParamID = 0x0347;
        public const uint MasterAxisTimesPulseParamID = 0x0348;
        public const uint MultiSensorDelayDeviationParamID = 0x034A;
        public const uint SensorDelayedErrorParamID = 0x034B;
        public const uint ReferLength4DeviationParamID = 0x034C;
        public const uint SlaveAxisPulsePerCycleParamID = 0x034E;
        public const uint SlaveAxisCyclePulseCountParamID = 0x034F;
        public const uint SlaveAxisReturnVelocityParamID = 0x0350;
        public const uint SlaveAxisAccDecPeriodParamID = 0x0351;
        public const uint SlaveAxisSynchronizeZoneParamID = 0x0353;
        public const uint FixedFlyingsawParamID = 0x0355;
        public const uint FixedFlyingsawCircleControlParamID = 0x0356;
        public const uint FixedFlyingsawConfigParamID = 0x0357;
        public const uint FixedFlyingsawVelocityParamID = 0x0358;
        public const uint SpeedReductionRatioParamID = 0x035A;
        public const uint ServoSizingVelocityParamID = 0x035B;
        public const uint ServoSizingAccParamID = 0x035C;
        public const uint ServoSizingDecParamID = 0x035D;
        public const uint FlyingsawTestVelocityParamID = 0x035E;
        public const uint FlyingsawTestAccParamID = 0x035F;
        public const uint FlyingsawTestDecParamID = 0x0360;
        public const uint FlyingsawTestVctStepParamID = 0x0361;
        public const uint FlyingsawSizingTestVelocityParamID = 0x0362;
        public const uint FlyingsawSizingTestPositionParamID = 0x0363;
        public const uint ServoSizingSelfLearnCountParamID = 0x0365;
        public const uint SpeedReductionRatioDenominatorParamID = 0x0368;
        public const uint FollowUpFilterConstantParamID = 0x0369;
        public const uint FollowUpVelocitySwdCoefficientParamID = 0x036B;
        public const uint FixedFlyingsawBandCoefficientParamID = 0x036D;
        public const uint MasterAxisReturnBandCoefficientParamID = 0x036F;
        public const uint AccLengthParamID = 0x0373;
        public const uint AccLength1ParamID = 0x0374;
        public const uint AccLength2ParamID = 0x0375;

        private Dictionary<uint, byte[]> data = new Dictionary<uint, byte[]>();

        public ECamParams()
        {
            Initialize();
        }

        /// <summary>
        /// 858 is 0x035A, a 2-byte slot. BitConverter reads it in the machine's byte order.
        /// </summary>
        public ushort GetECamCount()
        {
            byte[] buf = GetParamValue(858);
            return BitConverter.ToUInt16(buf, 0);
        }

        /// <summary>
        /// 856 is 0x0358, a 4-byte slot, read as an unsigned 32-bit value in the machine's byte
        /// order.
        /// </summary>
        public uint GetMasterCyclePulseCount()
        {
            byte[] buf = GetParamValue(856);
            return BitConverter.ToUInt32(buf, 0);
        }

        /// <summary>
        /// Returns a new array, so callers may change it without affecting the table.
        /// </summary>
        public uint[] GetParamsAddress()
        {
            uint[] addrs = new uint[data.Count];
            data.Keys.CopyTo(addrs, 0);
            return addrs;
        }

        /// <summary>
        /// Returns a copy, so changing the result does not change the stored value. An unregistered
        /// address gives null.
        /// </summary>
        public byte[] GetParamValue(uint address)
        {
            if (!data.ContainsKey(address))
            {
                return null;
            }
            byte[] db = data[address];
            if (db == null)
            {
                return null;
            }
            else
            {
                byte[] src = new byte[db.Length];
                Array.Copy(db, src, src.Length);
                return src;
            }
        }

        /// <summary>
        /// Silently ignores unregistered addresses, null input and values shorter than the slot. A
        /// longer value is cut to the slot size: writing 4 bytes into a 2-byte slot keeps only the
        /// first 2.
        /// </summary>
        public void SetParamValue(uint address, byte[] paramValue)
        {
            if (!data.ContainsKey(address))
            {
                return;
            }
            byte[] db = data[address];
            if (db == null || paramValue == null)
            {
                return;
            }
            if (db.Length <= paramValue.Length)
            {
                Array.Copy(paramValue, db, db.Length);
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated address, so each address can appear only once here.
        /// The length given to each entry is the size that every later read and write uses.
        /// </summary>
        private void Initialize()
        {
            data.Add(0x0000_0345, new byte[2]);
            data.Add(0x0000_0346, new byte[2]);
            data.Add(0x0000_0347, new byte[2]);
            data.Add(0x0000_0348, new byte[4]);
            data.Add(0x0000_034A, new byte[2]);
            data.Add(0x0000_034B, new byte[2]);
            data.Add(0x0000_034C, new byte[4]);
            data.Add(0x0000_034E, new byte[2]);
            data.Add(0x0000_034F, new byte[2]);
            data.Add(0x0000_0350, new byte[2]);
            data.Add(0x0000_035D, new byte[2]);
            data.Add(0x0000_0351, new byte[4]);
            data.Add(0x0000_0353, new byte[4]);
            data.Add(0x0000_0355, new byte[2]);
            data.Add(0x0000_0356, new byte[2]);
            data.Add(0x0000_0357, new byte[2]);

            //masterCyclePulseCount
            data.Add(0x0000_0358, new byte[4]);
            //ecamCount
            data.Add(0x0000_035A, new byte[2]);

            data.Add(0x0000_035B, new byte[2]);
            data.Add(0x0000_035C, new byte[2]);
            data.Add(0x0000_035E, new byte[2]);
            data.Add(0x0000_035F, new byte[2]);
            data.Add(0x0000_0360, new byte[2]);
            data.Add(0x0000_0361, new byte[2]);
            data.Add(0x0000_0362, new byte[2]);
            data.Add(0x0000_0363, new byte[4]);
            data.Add(0x0000_0365, new byte[2]);
            data.Add(0x0000_0368, new byte[2]);
            data.Add(0x0000_0369, new byte[4]);
            data.Add(0x0000_036B, new byte[4]);
            data.Add(0x0000_036D, new byte[4]);
            data.Add(0x0000_036F, new byte[4]);
            data.Add(0x0000_0373, new byte[2]);
            data.Add(0x0000_0374, new byte[2]);
            data.Add(0x0000_0375, new byte[2]);
        }
    }

    #endregion
}
