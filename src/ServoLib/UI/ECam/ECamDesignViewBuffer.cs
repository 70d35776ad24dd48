/*
 * Holds the editable state behind a cam design view: scalar settings kept mostly as text, display
 * and edit switches, and two fixed pools of point rows. The constructor eagerly allocates 1024
 * setting-point rows and 8192 interpolation-point rows. Each row owns a four-string array that
 * starts as empty strings, so both pools are full-sized before any caller touches them. Callers
 * fetch a row by index through the Get…ViewBuffer methods and write its cells in place through the
 * returned array. The Valid…Count properties record how many leading rows are in use, while the
 * Max…Count methods report the fixed pool sizes.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.UI.ECam
{
    // 设计编辑界面和获取轨迹控制点数据相关数据 
    public class ECamDesignViewBuffer
    {
        private int xUnit = 0;
        public int XUnit
        {
            get { return this.xUnit; }
            set { this.xUnit = value; }
        }
        private int yUnit = 0;
        public int YUnit
        {
            get { return this.yUnit; }
            set { this.yUnit = value; }
        }

        /// <summary>
        /// Starts at -1 rather than 0; the setter stores any value it is given without a range
        /// check.
        /// </summary>
        private int eCamGenType = -1;
        public int ECamGenType
        {
            get { return this.eCamGenType; }
            set { this.eCamGenType = value; }
        }

        /// <summary>
        /// Fixes the setting-point pool size: the constructor adds exactly this many rows and
        /// GetSettingPointViewBuffer uses it as its upper bound, so the list count and this
        /// constant stay equal.
        /// </summary>
        private const int settingPointsCount = 1024;
        private bool headTailIsContinuous = false;
        public bool HeadTailIsContinuous
        {
            get {
                return this.headTailIsContinuous;
            }
            set {
                this.headTailIsContinuous = value;
            }
        }

        private bool headTailIsSetable = false;
        public bool HeadTailIsSetable
        {
            get
            {
                return this.headTailIsSetable;
            }
            set
            {
                this.headTailIsSetable = value;
            }
        }

        /// <summary>
        /// These parameter properties hold raw text, not numbers; nothing in this class parses or
        /// validates them, and each starts as an empty string.
        /// </summary>
        private string startSlope = "";
        public string StartSlope
        {
            get { return this.startSlope; }
            set { this.startSlope = value; }
        }

        private string endSlope = "";
        public string EndSlope
        {
            get { return this.endSlope; }
            set { this.endSlope = value; }
        }

        private string startVelocity = "";
        public string StartVelocity
        {
            get { return this.startVelocity; }
            set { this.startVelocity = value; }
        }

        private string syncVelocity = "";
        public string SyncVelocity
        {
            get { return this.syncVelocity; }
            set { this.syncVelocity = value; }
        }

        private string syncStartPhase = "";
        public string SyncStartPhase
        {
            get { return this.syncStartPhase; }
            set { this.syncStartPhase = value; }
        }

        private string syncEndPhase = "";
        public string SyncEndPhase
        {
            get { return this.syncEndPhase; }
            set { this.syncEndPhase = value; }
        }

        private string cycleDisplacement = "";
        public string CycleDisplacement
        {
            get { return this.cycleDisplacement; }
            set { this.cycleDisplacement = value; }
        }
        
        private string syncPhaseUnit = "";
        public string SyncPhaseUnit
        {
            get { return this.syncPhaseUnit; }
            set { this.syncPhaseUnit = value; }
        }

        #region 飞剪参数
        // 飞剪调整值 *****************************
        private int flyingShearAdjustValue = 0;
        /// <summary>
        /// FlyingShearAdjustValue and FlyingShearAdjustValueText are stored independently, so
        /// setting one does not update the other.
        /// </summary>
        public int FlyingShearAdjustValue
        {
            get { return this.flyingShearAdjustValue; }
            set { this.flyingShearAdjustValue = value; }
        }
        private string flyingShearAdjustValueText = "";
        public string FlyingShearAdjustValueText
        {
            get { return this.flyingShearAdjustValueText; }
            set { this.flyingShearAdjustValueText = value; }
        }
        // 飞剪调整使能 *************************************
        private bool flyingsawIsEnabled = false;
        public bool FlyingsawIsEnabled
        {
            get { return this.flyingsawIsEnabled; }
            set { this.flyingsawIsEnabled = value; }
        }
        #endregion

        #region 打标头
        /// <summary>
        /// Starts at -1 like ECamGenType; the Ts_ text fields below start empty and are kept as raw
        /// strings.
        /// </summary>
        private int ts_AccDecMode = -1;
        public int Ts_AccDecMode
        {
            get { return this.ts_AccDecMode; }
            set { this.ts_AccDecMode = value; }
        }
        private string ts_SyncStartPhase = "";
        public string Ts_SyncStartPhase
        {
            get { return this.ts_SyncStartPhase; }
            set { this.ts_SyncStartPhase = value; }
        }
        private string ts_SyncEndPhase = "";
        public string Ts_SyncEndPhase
        {
            get { return this.ts_SyncEndPhase; }
            set { this.ts_SyncEndPhase = value; }
        }
        private string ts_SyncVelocity = "";
        public string Ts_SyncVelocity
        {
            get { return this.ts_SyncVelocity; }
            set { this.ts_SyncVelocity = value; }
        }
        private string ts_IdleZoneWidth = "";
        public string Ts_IdleZoneWidth
        {
            get { return this.ts_IdleZoneWidth; }
            set { this.ts_IdleZoneWidth = value; }
        }
        private string ts_ReturnVelocity = "";
        public string Ts_ReturnVelocity
        {
            get { return this.ts_ReturnVelocity; }
            set { this.ts_ReturnVelocity = value; }
        }
        private string ts_PhaseUnit = "";
        public string Ts_PhaseUnit
        {
            get { return this.ts_PhaseUnit; }
            set { this.ts_PhaseUnit = value; }
        }
        #endregion

        private bool settingGridIsVisible = true;
        /// <summary>
        /// 设置点网格是否可见
        /// </summary>
        public bool SettingGridIsVisible
        {
            get { return this.settingGridIsVisible; }
            set { this.settingGridIsVisible = value; }
        }

        /// <summary>
        /// Interpolation rows start read-only, unlike the setting-point grid, whose visibility and
        /// edit switches both start true.
        /// </summary>
        private bool interpGridIsEditable = false;
        //
        // InterpGridIsEditable
        //
        public bool InterpGridIsEditable
        {
            get {
                return this.interpGridIsEditable;
            }
            set {
                this.interpGridIsEditable = value;
            }
        }

        //
        // SettingPointIsEditable
        // 设置点是否可编辑
        //
        private bool settingPointIsEditable = true;
        public bool SettingPointIsEditable
        {
            get
            {
                return this.settingPointIsEditable;
            }
            set
            {
                this.settingPointIsEditable = value;
            }
        }

        private bool eCamTypeColumnIsValid = false;
        public bool ECamTypeColumnIsValid
        {
            get
            {
                return this.eCamTypeColumnIsValid;
            }
            set
            {
                this.eCamTypeColumnIsValid = value;
            }
        }

        private bool noteColumnIsValid = false;
        /// <summary>
        /// 备注列是否有效
        /// </summary>
        public bool NoteColumnIsValid
        {
            get { return this.noteColumnIsValid; }
            set { this.noteColumnIsValid = value; }
        }

        /// <summary>
        /// 设置点个数相关数据
        /// </summary>
        private int validSettingPointsCount = 0;
        //
        // ValidSettingPointsCount
        //
        public int ValidSettingPointsCount
        {
            get {
                return this.validSettingPointsCount;
            }
            // The value is stored as given and is not compared with MaxSettingPointsCount, so
            // keeping it within 0 to 1024 is up to the caller.
            set {
                this.validSettingPointsCount = value;
            }
        }
        //
        // MaxSettingPointsCount
        //
        public int MaxSettingPointsCount()
        {
            // Returns the pool size, 1024, not the number of rows in use; that number is
            // ValidSettingPointsCount.
            return settingPointsCount;
        }
        private List<ECamSettingPointViewBuffer> settingViewBuffer = new List<ECamSettingPointViewBuffer>();

        /// <summary>
        /// Returns the stored row object itself, so edits to its Buffer array change the held data
        /// directly. The index is checked against the constant pool size, not
        /// ValidSettingPointsCount. For example, index 1023 returns an allocated row even when only
        /// 5 rows are valid, while -1 or 1024 returns null, which callers must handle.
        /// </summary>
        public ECamSettingPointViewBuffer GetSettingPointViewBuffer(int index)
        {
            if (index < 0 || index >= settingPointsCount)
            {
                return null;
            }
            return this.settingViewBuffer[index];
        }


        /// <summary>
        /// // 插补点个数相关数据
        /// </summary>
        private int validInterpPointsCount = 0;
        //
        // ValidInterpPointsCount
        //
        public int ValidInterpPointsCount
        {
            get {
                return this.validInterpPointsCount;
            }
            set {
                this.validInterpPointsCount = value;
            }
        }

        //
        // MaxInterpPointsCount
        //
        private const int interpPointsCount = 8192;
        /// <summary>
        /// Returns 8192, the interpolation pool size, independent of ValidInterpPointsCount.
        /// </summary>
        public int MaxInterpPointsCount()
        {
            return interpPointsCount;
        }
        private List<ECamInterpolationPointViewBuffer> interpViewBuffer = new List<ECamInterpolationPointViewBuffer>();

        /// <summary>
        /// Same contract as GetSettingPointViewBuffer, over 8192 rows: indices 0 through 8191 yield
        /// a live row, and anything else yields null.
        /// </summary>
        public ECamInterpolationPointViewBuffer GetInterpolationPointViewBuffer(int index)
        {
            if (index < 0 || index >= interpPointsCount)
            {
                return null;
            }
            return this.interpViewBuffer[index];
        }


        /// <summary>
        /// Both pools must be filled here before any Get call. The getters index the lists directly
        /// and would throw ArgumentOutOfRangeException if a list were shorter than its constant.
        /// </summary>
        public ECamDesignViewBuffer()
        {

            // 读取设置点的初始值
            ECamSettingViewBuffer_Initialize();

            // 读取插补点的初始值
			ECamInterpViewBuffer_Initialize();
       }

        /// <summary>
        /// Adds a fresh row for every slot, so no two indices share one array.
        /// </summary>
        private void ECamSettingViewBuffer_Initialize()
        {
            for (int i = 0; i < settingPointsCount; i++)
            {
                settingViewBuffer.Add(new ECamSettingPointViewBuffer());
            }
        }
        private void ECamInterpViewBuffer_Initialize()
        {
			for (int i = 0; i < interpPointsCount; i++)
			{
				interpViewBuffer.Add(new ECamInterpolationPointViewBuffer());
			}
       }
    }



    /// <summary>
    /// A setting-point row of four text cells. The property exposes the array itself and has no
    /// setter, so the length stays 4 while cells are overwritten in place, as in Buffer[2] = value.
    /// </summary>
    public class ECamSettingPointViewBuffer
    {
        private string[] buffer = new string[] { "", "", "", "" };
        public string[] Buffer
        {
            get
            {
                return this.buffer;
            }
        }
    }

    /// <summary>
    /// Same four-cell layout as a setting-point row, used for each of the 8192 interpolation rows.
    /// </summary>
    public class ECamInterpolationPointViewBuffer
    {
        private string[] buffer = new string[] { "", "", "", "" };
        public string[] Buffer
        {
            get
            {
                return this.buffer;
            }
        }
    }
}
