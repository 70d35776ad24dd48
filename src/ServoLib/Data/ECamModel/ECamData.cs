/*
 * Keeps the data of a cam profile in two layers. The setting points live in four parallel lists
 * (x, y, per-point type and interpolation index). The add, insert, delete and clear methods change
 * all four together and refresh settingPointCount from x.Count each time. The interpolated curve
 * lives in fixed 8192-entry arrays. IX_Update fills ix from InterpPointsCount, while SetIX and
 * SetIY_S/V/A copy caller arrays in and record min, max and their indices in three ECamDataRange
 * objects. The many scalar properties are stored as given with no checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServoLib.Data.ECamModel
{
    public class ECamGenerateType
    {
        /// <summary>
        /// Invalid (-1) also seeds XUnit and YUnit, not only GenerateType, so -1 in any of the
        /// three means the initial default is still in place.
        /// </summary>
        public const int Invalid = -1;
        public const int Monolithic = 1;
        public const int Sections = 2;
        public const int Flyingsaw = 3;
        public const int Velocity = 4;
        public const int Traceshear = 5;
        public const int UserReated = 6;
    }
    
    public class ECamAccDecMode
    {
        /// <summary>
        /// NA (-1) is the initial AccDecMode; the AccDecMode setter takes any int, so these
        /// constants are not enforced.
        /// </summary>
        public const int NA = -1;
        public const int Linear = 1;
        public const int SCurve = 2;
    }

    public class ECamData
    {
        //전자캠에 쓰이는 데이터를 관리한다..

        public ECamData()
        {
            Initialize();
        }
        /// <summary>
        /// Allocates the manual S array and the four interpolation arrays at full capacity
        /// MaxInterpPointCount (8192) up front. No setter ever resizes them, and entries never
        /// written stay 0.0.
        /// </summary>
        private void Initialize()
        {
            this.x = new List<double>();
            this.y = new List<double>();
            this.sectionsECamType = new List<int>();

            this.settingPointInpterpIndice = new List<int>();


            this.manual_creation_iy_s = new double[MaxInterpPointCount];

            this.sValueRange = new ECamDataRange();
            this.vValueRange = new ECamDataRange();
            this.aValueRange = new ECamDataRange();

            this.ix = new double[MaxInterpPointCount];
            this.iy_S = new double[MaxInterpPointCount];
            this.iy_V = new double[MaxInterpPointCount];
            this.iy_A = new double[MaxInterpPointCount];
        }
        public int XUnit
        {
            get { return xUnit; }
            set { xUnit = value; }
        }
        private int xUnit = ECamGenerateType.Invalid;
        public int YUnit
        {
            get { return yUnit; }
            set { yUnit = value; }
        }
        private int yUnit = ECamGenerateType.Invalid;
        public int GenerateType
        {
            get { return generateType; }
            set { generateType = value; }
        }
        private int generateType = ECamGenerateType.Invalid;

        public int MonolithicECamType
        {
            get { return monolithicECamType; }
            set { monolithicECamType = value; }
        }
        private int monolithicECamType = 0;

        public bool HeadTailIsContinuous
        {//양 끝을 같게 한다.
            get { return headTailIsContinuous; }
            set { headTailIsContinuous = value; }
        }
        private bool headTailIsContinuous = false;

        public double StartSlope
        {
            get { return startSlope; }
            set { startSlope = value; }
        }

        public double EndSlope
        {
            get { return endSlope; }
            set { endSlope = value; }
        }
        private double startSlope;
        private double endSlope;


        public double StartVelocity
        {
            get { return startVelocity; }
            set { startVelocity = value; }
        }
        public double SynchronizeVelocity
        {
            get { return synchronizeVelocity; }
            set { synchronizeVelocity = value; }
        }
        public double SyncStartPhase
        {
            get { return syncStartPhase; }
            set { syncStartPhase = value; }
        }
        public double SyncEndPhase
        {
            get { return syncEndPhase; }
            set { syncEndPhase = value; }
        }
        public double CycleDisplacement
        {
            get { return cycleDisplacement; }
            set { cycleDisplacement = value; }
        }
        public double FlyingShearAdjustValue
        {
            get { return flyingShearAdjustValue; }
            set { flyingShearAdjustValue = value; }
        }
        public bool FlyingsawIsEnabled
        {
            get { return flyingsawIsEnabled; }
            set { flyingsawIsEnabled = value; }
        }
        private double startVelocity = 0.0;
        private double synchronizeVelocity = 0.0;
        private double syncStartPhase = 0.0;
        private double syncEndPhase = 0.0;
        private double cycleDisplacement = 0.0;
        private double flyingShearAdjustValue = 0.0;
        private bool flyingsawIsEnabled = false;

        public int AccDecMode
        {
            get { return accDecMode; }
            set { accDecMode = value; }
        }
        private int accDecMode = ECamAccDecMode.NA; // or Linear(1), or SCurve(2)

        public double SyncVelocity2
        {
            get { return syncVelocity2; }
            set { syncVelocity2 = value; }
        }
        public double SyncStartPhase2
        {
            get { return syncStartPhase2; }
            set { syncStartPhase2 = value; }
        }
        public double SyncEndPhase2
        {
            get { return syncEndPhase2; }
            set { syncEndPhase2 = value; }
        }
        public double ReturnVelocity
        {
            get { return returnVelocity; }
            set { returnVelocity = value; }
        }
        public double IdleZoneWidth
        {
            get { return idleZoneWidth; }
            set { idleZoneWidth = value; }
        }
        private double syncVelocity2 = 0.0;
        private double syncStartPhase2 = 0.0;
        private double syncEndPhase2 = 0.0;
        private double returnVelocity = 0.0;
        private double idleZoneWidth = 0.0;
        /// <summary>
        /// Returns the live array, not a copy, so writes through it change this object directly.
        /// </summary>
        public double[] ManualCreation_GetIY_S()
        {
            return manual_creation_iy_s;
        }
        /// <summary>
        /// Indices outside 0..8191 are ignored without any signal.
        /// </summary>
        public void ManualCreation_SetIY_S(int interp_index, double interp_value)
        {
            if (interp_index >= 0 && interp_index < ECamData.MaxInterpPointCount)
            {
                manual_creation_iy_s[interp_index] = interp_value;
            }

        }
        /// <summary>
        /// Copies sValues.Length entries from index 0 and leaves later entries as they were. A null
        /// array, or one longer than 8192, makes Array.Copy throw.
        /// </summary>
        public void ManualCreation_SetIY_S(double[] sValues)
        {
            System.Array.Copy(sValues, manual_creation_iy_s, sValues.Length);
        }
        private double[] manual_creation_iy_s;//수동 전자캠의 경우, 최대값 최소값

        public double SyncStartPhaseA
        {
            get { return syncStartPhaseA; }
            set { syncStartPhaseA = value; }
        }
        public double SyncEndPhaseA
        {
            get { return syncEndPhaseA; }
            set { syncEndPhaseA = value; }
        }
        public double TargetDisplacement
        {
            get { return targetDisplacement; }
            set { targetDisplacement = value; }
        }
        public double TargetVelocity
        {
            get { return targetVelocity; }
            set { targetVelocity = value; }
        }
        public bool ReturnToOrg
        {
            get { return returnToOrg; }
            set { returnToOrg = value; }
        }
        private double syncStartPhaseA = 0.0;
        private double syncEndPhaseA = 0.0;
        private double targetDisplacement = 0.0;
        private double targetVelocity = 0.0;
        private bool returnToOrg = false;
        /// <summary>
        /// Defaults to 0.5; the setter accepts any value.
        /// </summary>
        private double sCurvePortion = 0.5;
        public double SCurvePortion
        {
            get
            {
                return sCurvePortion;
            }
            set
            {
                sCurvePortion = value;
            }
        }
        /// <summary>
        /// Read-only: mirrors x.Count and is refreshed by every method that adds, inserts, deletes
        /// or clears points.
        /// </summary>
        public int SettingPointsCount
        {
            get { return settingPointCount; }
        }

        private int settingPointCount = 0;
        /// <summary>
        /// X, Y, SectionsECamType and SettingPointInpterpIndice return new arrays via ToArray, so
        /// editing a returned array changes nothing here; points change only through the Set, Add,
        /// Insert and Delete methods.
        /// </summary>
        public double[] X
        {
            get { return x.ToArray(); }
        }
        public double[] Y
        {
            get { return y.ToArray(); }
        }
        public int[] SectionsECamType
        {
            get { return sectionsECamType.ToArray(); }
        }
        public int[] SettingPointInpterpIndice
        {
            get { return settingPointInpterpIndice.ToArray(); }
        }
        /// <summary>
        /// A section joins consecutive points, so valid indices run 0..count-2, and its length
        /// counts both ends: interp indices 0 and 100 give 100 - 0 + 1 = 101. Any other index
        /// returns -1, including every index when fewer than two points exist.
        /// </summary>
        public int GetSectionLength(int index)
        {
            if (index < 0 || index >= settingPointCount - 1)
            {
                return -1; //error
            }
            return (settingPointInpterpIndice[index + 1] - settingPointInpterpIndice[index]) + 1;
        }
        /// <summary>
        /// Appends to all four lists in step, so position i names the same point in each. Neither
        /// MaxSettingPointCount nor the order of xValue or interpIndex is checked here.
        /// </summary>
        public void AddSettingPoint(int interpIndex, int eCamType, double xValue, double yValue)
        {
            this.x.Add(xValue);
            this.y.Add(yValue);
            this.sectionsECamType.Add(eCamType);
            this.settingPointInpterpIndice.Add(interpIndex);
            this.settingPointCount = this.x.Count;
        }
        /// <summary>
        /// Inserts before the existing point at index, so only 0..count-1 is accepted and an empty
        /// list always returns false; adding at the end goes through AddSettingPoint.
        /// </summary>
        public bool InsertSettingPointAt(int index, int interpIndex, int eCamType, double xValue, double yValue)
        {
            if (index < 0 || index >= settingPointCount)
            {
                return false;
            }
            this.x.Insert(index, xValue);
            this.y.Insert(index, yValue);
            this.sectionsECamType.Insert(index, eCamType);
            this.settingPointInpterpIndice.Insert(index, interpIndex);
            this.settingPointCount = this.x.Count;
            return true;
        }
        /// <summary>
        /// Accepts 0..count-2, so the last point stays in place: with 3 points only indices 0 and 1
        /// succeed, and with one point none does.
        /// </summary>
        public bool DeleteSettingPointAt(int index)
        {
            if (index < 0 || index >= settingPointCount - 1)
            {
                return false;
            }
            this.x.RemoveAt(index);
            this.y.RemoveAt(index);
            this.sectionsECamType.RemoveAt(index);
            this.settingPointInpterpIndice.RemoveAt(index);
            this.settingPointCount = this.x.Count;
            return true;
        }
        /// <summary>
        /// SetSettingPointInterpIndex, GetX and SetX share the 0..count-2 bound of
        /// DeleteSettingPointAt.
        /// </summary>
        public bool SetSettingPointInterpIndex(int index, int interpIndex)
        {
            if (index < 0 || index >= settingPointCount - 1)
            {
                return false;
            }
            this.settingPointInpterpIndice[index] = interpIndex;
            return true;
        }
        /// <summary>
        /// On false, xValue keeps whatever the caller passed in.
        /// </summary>
        public bool GetX(int index, ref double xValue)
        {
            if (index < 0 || index >= settingPointCount - 1)
            {
                return false;
            }
            xValue = this.x[index];
            return true;
        }
        public bool SetX(int index, double xValue)
        {
            if (index < 0 || index >= settingPointCount - 1)
            {
                return false;
            }
            this.x[index] = xValue;
            return true;
        }
        /// <summary>
        /// Unlike SetX, every point 0..count-1 is accepted.
        /// </summary>
        public bool SetY(int index, double yValue)
        {
            if (index < 0 || index >= settingPointCount)
            {
                return false;
            }
            this.y[index] = yValue;
            return true;
        }
        /// <summary>
        /// Index 0 is rejected, so the first point keeps the type it was added with; only points
        /// 1..count-1 can change.
        /// </summary>
        public bool SetECamType(int index, int eCamType)
        {
            if (index <= 0 || index >= settingPointCount)
            {
                return false;
            }
            this.sectionsECamType[index] = eCamType;
            return true;
        }
        /// <summary>
        /// Empties the setting points only; the interpolation arrays, the three ranges and
        /// InterpPointsCount keep their contents.
        /// </summary>
        public void ClearSettingPoints()
        {
            this.settingPointCount = 0;
            this.x.Clear();
            this.y.Clear();
            this.sectionsECamType.Clear();
            this.settingPointInpterpIndice.Clear();
        }

        /// <summary>
        /// Not checked on set. IX_Update writes ix[0..value-1], so a value above 8192 makes it
        /// throw IndexOutOfRangeException.
        /// </summary>
        public int InterpPointsCount
        {
            get { return interpPointsCount; }
            set { interpPointsCount = value; }
        }
        /// <summary>
        /// Fixed capacity of ix, iy_S, iy_V, iy_A and the manual S array.
        /// </summary>
        public const int MaxInterpPointCount = 8 * 1024;
        public const int MaxSettingPointCount = 8 * 1024;
        public ECamDataRange SValueRange
        {
            get { return sValueRange; }
        }
        public ECamDataRange VValueRange
        {
            get { return vValueRange; }
        }
        public ECamDataRange AValueRange
        {
            get { return aValueRange; }
        }

        /// <summary>
        /// Spaces interpPointsCount values evenly from 0 to 360 inclusive: with 5 points the step
        /// is 360 / 4 = 90, giving 0, 90, 180, 270, 360. A count of 0 passes the guard and writes
        /// nothing. A count of 1 gives a step of 360 / 0 = infinity, so ix[0] becomes NaN. The X
        /// parts of the ranges are not touched here; only SetIX updates them.
        /// </summary>
        public bool IX_Update()
        {
            //X축값 설정
            if (this.interpPointsCount < 0)
            {
                return false;
            }
            double joint = 360.0 / (interpPointsCount - 1);
            for (int i = 0; i < interpPointsCount; i++)
            {
                this.ix[i] = round(joint * i);
            }
            return true;
        }
        /// <summary>
        /// Returns the live 8192-entry array; which leading entries are meaningful depends on the
        /// last IX_Update or SetIX call.
        /// </summary>
        public double[] GetIX()
        {
            return ix;
        }
        /// <summary>
        /// Lengths below 2 are ignored. The same X extremes go into all three ranges, so each
        /// describes the same array. Xs[0] seeds min and max, and strict comparisons keep the first
        /// index on ties: Xs = {0, 90, 360, 360} gives XMin 0 at index 0 and XMax 360 at index 2.
        /// InterpPointsCount is not changed. A length above 8192 or above Xs.Length throws.
        /// </summary>
        public void SetIX(double[] Xs, int length)
        {
            if (length < 2) return;

            IXRange_Initialize(this.sValueRange, Xs);
            IXRange_Initialize(this.vValueRange, Xs);
            IXRange_Initialize(this.aValueRange, Xs);

            for (int i = 0; i < length; i++)
            {
                this.ix[i] = Xs[i];

                IXRange_Update(this.sValueRange, i, Xs[i]);
                IXRange_Update(this.vValueRange, i, Xs[i]);
                IXRange_Update(this.aValueRange, i, Xs[i]);
            }
        }

        public double[] GetIY_S()
        {
            return iy_S;
        }
        /// <summary>
        /// Same scheme as SetIX for the Y values, touching only the Y fields of sValueRange;
        /// SetIY_V and SetIY_A below do the same with their own array and range.
        /// </summary>
        public void SetIY_S(double[] SYs, int length)
        {
            if (length < 2) return;

            IYRange_Initialize(this.sValueRange, SYs);

            for (int i = 0; i < length; i++)
            {
                this.iy_S[i] = SYs[i];
                IYRange_Update(this.sValueRange, i, SYs[i]);
            }
        }
        /// <summary>
        /// Like the other interpolation getters, hands out the live array.
        /// </summary>
        public double[] GetIY_V()
        {
            return iy_V;
        }
        public void SetIY_V(double[] VYs, int length)
        {
            if (length < 2) return;

            IYRange_Initialize(this.vValueRange, VYs);

            for (int i = 0; i < length; i++)
            {
                this.iy_V[i] = VYs[i];
                IYRange_Update(this.vValueRange, i, VYs[i]);
            }
        }
        public double[] GetIY_A()
        {
            return iy_A;
        }
        public void SetIY_A(double[] AYs, int length)
        {
            if (length < 2) return;

            IYRange_Initialize(this.aValueRange, AYs);

            for (int i = 0; i < length; i++)
            {
                this.iy_A[i] = AYs[i];
                IYRange_Update(this.aValueRange, i, AYs[i]);
            }
        }
        /// <summary>
        /// Seeds both extremes from element 0, so the update loop only has to compare against them.
        /// </summary>
        private void IXRange_Initialize(ECamDataRange range, double[] Xs)
        {
            range.XMinIndex = 0;
            range.XMin = Xs[range.XMinIndex];
            range.XMaxIndex = 0;
            range.XMax = Xs[range.XMaxIndex];
        }
        private void IXRange_Update(ECamDataRange range, int index, double x)
        {
            if (range.XMin > x)
            {
                range.XMin = x;
                range.XMinIndex = index;
            }
            if (range.XMax < x)
            {
                range.XMax = x;
                range.XMaxIndex = index;
            }
        }

        private void IYRange_Initialize(ECamDataRange range, double[] Ys)
        {
            range.YMinIndex = 0;
            range.YMin = Ys[range.YMinIndex];
            range.YMaxIndex = 0;
            range.YMax = Ys[range.YMaxIndex];
        }
        private void IYRange_Update(ECamDataRange range, int index, double y)
        {
            if (range.YMin > y)
            {
                range.YMin = y;
                range.YMinIndex = index;
            }
            if (range.YMax < y)
            {
                range.YMax = y;
                range.YMaxIndex = index;
            }
        }
        /// <summary>
        /// Math.Round accepts at most 15 fractional digits, so this is the finest rounding it
        /// offers; ties go away from zero.
        /// </summary>
        private double round(double src)
        {
            return Math.Round(src, 15, MidpointRounding.AwayFromZero);
        }
        private List<double> x;
        private List<double> y;
        private List<int> sectionsECamType;
        /// <summary>
        /// Per setting point, the index of that point in the interpolated arrays; GetSectionLength
        /// subtracts neighbouring entries.
        /// </summary>
        public List<int> settingPointInpterpIndice;

        private ECamDataRange sValueRange;
        private ECamDataRange vValueRange;
        private ECamDataRange aValueRange;

        private int interpPointsCount = 0;
        private double[] ix; //내부적으로 자동생성됨. 360/(주기길이)
        private double[] iy_S;
        private double[] iy_V;
        private double[] iy_A;
    }
    /// <summary>
    /// Extremes and their indices for one curve. SetIX fills the X half and one SetIY_* method
    /// fills the Y half, independently. Every field reads 0 until the first such call.
    /// </summary>
    public class ECamDataRange
    {
        public int XMinIndex
        {
            get { return xMinIndex; }
            set { xMinIndex = value; }
        }
        public double XMin
        {
            get { return xMin; }
            set { xMin = value; }
        }
        public int XMaxIndex
        {
            get { return xMaxIndex; }
            set { xMaxIndex = value; }
        }
        public double XMax
        {
            get { return xMax; }
            set { xMax = value; }
        }
        public int YMinIndex
        {
            get { return yMinIndex; }
            set { yMinIndex = value; }
        }
        public double YMin
        {
            get { return yMin; }
            set { yMin = value; }
        }
        public int YMaxIndex
        {
            get { return yMaxIndex; }
            set { yMaxIndex = value; }
        }
        public double YMax
        {
            get { return yMax; }
            set { yMax = value; }
        }
        private int xMinIndex = 0;
        private double xMin = 0.0;
        private int xMaxIndex = 0;
        private double xMax = 0.0;
        private int yMinIndex = 0;
        private double yMin = 0.0;
        private int yMaxIndex = 0;
        private double yMax = 0.0;
    }
}
