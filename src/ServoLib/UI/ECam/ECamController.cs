/*
 * Sits between the cam-editing screens and an electronic cam model. It reads and writes the
 * settings of each cam and builds setting points for the flying-shear, trace-shear and
 * velocity-fitting modes. It hands setting points to a generator that fills shared interpolation
 * buffers, then rounds the results and stores them in the model. The constructor creates only the
 * error store, curve views, generator and an 8192-entry buffer, so Attach must run before anything
 * touches the project or model. Generation methods lock one object, and the download, upload,
 * export and CSV helpers move parameters and the packed cam table to and from commands and files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ServoLib.Data.ECamModel;
using ServoLib.Device;
using ServoLib.ECam;
using ServoLib.Project;
using ServoLib.File;
using ServoLib.UI.ECam.File;

namespace ServoLib.UI.ECam
{
    /// <summary>
    /// 电子凸轮控制器
    /// </summary>
    public class ECamController
    {
        #region 私有成员
        /// <summary>
        /// srvProject and model stay null after construction and are set only by Attach, so any
        /// member that reaches the project or the model before Attach throws
        /// NullReferenceException.
        /// </summary>
        private DriveProject srvProject;		// 伺服项目
        private ECamModel model;				// 模型
        /// <summary>
        /// Holds an error flag and a message per cam. Each check method sets the flag with a
        /// message when it rejects input and clears it when it passes, and the integer rounding
        /// step sets the flag again after every stored result.
        /// </summary>
        private ECamError eCamError;			// 错误信息
        private ECamCurvesView eCamCurvesView;	// 电子凸轮曲线显示
        private ECamGenerator eCamGen;			// ECam生成器
        /// <summary>
        /// One set of arrays shared by every cam and every generation mode. The generator writes
        /// into it inside the lock, and InterpData_Update passes those arrays to the model, so
        /// their contents belong to whichever cam was generated last.
        /// </summary>
        private ECamDataShip eCamDataBuffer;	// 电子凸轮数据缓冲区

        /// <summary>
        /// The page, burn and format settings in this group are only stored and returned by the
        /// properties below; nothing else in this class reads them. The table number starts at 1
        /// while both block indices start at 0.
        /// </summary>
        private int activePageIndex = 0;				// 当前活动页
        private bool enECamParams = true;				// 全局参数烧录允许
        private bool enECamTables = true;				// 电子凸轮表烧录允许
        private int targetCamTable = 1;					// 目标凸轮表 
        private int targetCamBlockIndex = 0;			// 目标凸轮块
        private bool formatAllECamBlocks = true;		// 格式化所有电子凸轮缓存器
        private int formatCamBlockIndex = 0;			// 格式化凸轮块

        // 用于防止在点击“按规划点生成曲线”和“刷新”按钮时，
        // 同时访问库中的生成函数，导致出错。
        // 使用方法如下：
        //		lock(syncObj)
        //		{
        //		    ... 访问生成器的任何代码
        //		}
        private object syncObj = new object();
        #endregion

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public ECamController()
        {
            // The constructor builds only project-independent objects; the project and its cam
            // model arrive later through Attach.
            Initialize();
        }

        /// <summary>
        /// 每当打开一个项目时，界面需要调用此方法
        /// </summary>
        /// <param name="srvPrj"></param>
        public void Attach(DriveProject srvPrj)
        {
            // Calling Attach again for another project points all later calls at that project's
            // cam data. The error store, curve views, generator and shared buffer are not
            // recreated and carry over.
            srvProject = srvPrj;
            model = srvPrj.DataMgr.ECamModelData;
        }

        /// <summary>
        /// 获取参数信息管理器
        /// </summary>
        public ParameterInfoManager TheParameterInfoManager
        {
            get { return this.srvProject.ParamInfoMgr; }
        }

        /// <summary>
        /// 获取当前伺服项目
        /// </summary>
        /// <returns></returns>
        public DriveProject GetProject()
        {
            return this.srvProject;
        }

        /// <summary>
        /// 获取模型
        /// </summary>
        /// <returns></returns>
        public ECamModel GetModelData()
        {
            return this.model;
        }

        /// <summary>
        /// 获取伺服驱动类型
        /// </summary>
        /// <returns></returns>
        public ushort GetDriveType()
        {
            return this.srvProject.DrvInfo.GetDriveType();
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        private void Initialize()
        {
            // 创建对象...
            eCamError = new ECamError();
            eCamCurvesView = new ECamCurvesView();
            eCamGen = new ECamGenerator();
            eCamDataBuffer = new ECamDataShip();

            // 8 * 1024 = 8192 entries, the same total that ECamCountChanged_Update divides among
            // the cams and that DownloadECamTable_GetData always packs, so one cam using every
            // point still fits. Count starts at 0 until a generation result sets it.
            int maxSize = 8 * 1024;
            eCamDataBuffer.X = new double[maxSize];
            eCamDataBuffer.SY = new double[maxSize];
            eCamDataBuffer.VY = new double[maxSize];
            eCamDataBuffer.AY = new double[maxSize];
            eCamDataBuffer.Count = 0;
        }
        #endregion

        #region 错误信息Error
        /// <summary>
        /// 获取错误标志
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <returns></returns>
        public bool GetErrorFlag(int eCamIndex)
        {
            return eCamError.GetFlag(eCamIndex);
        }

        /// <summary>
        /// 获取指定电子凸轮的错误信息
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string GetErrorMessage(int eCamIndex)
        {
            return eCamError.GetMessage(eCamIndex);
        }

        /// <summary>
        ///  获取错误信息。这是一个底层接口，外部不应该调用。
        /// </summary>
        /// <param name="err_code">电子凸轮函数库返回的错误编号</param>
        /// <returns></returns>
        public string GetErrorMessage(uint err_code)
        {
            // Takes a raw code from the cam function library. Because an int overload exists, a
            // call written with an int literal binds to GetErrorMessage(int eCamIndex) and returns
            // a cam's stored message, not the text for that code.
            return eCamError.GetErrorMessage(err_code);
        }
        #endregion

        #region 数据访问封装
        /// <summary>
        /// These properties only store what the editing screens select; the class never acts on
        /// them itself.
        /// </summary>
        public int ActivePageIndex
        {
            get { return activePageIndex; }
            set { activePageIndex = value; }
        }

        public bool EnECamParams
        {
            get { return enECamParams; }
            set { enECamParams = value; }
        }

        public bool EnECamTables
        {
            get { return enECamTables; }
            set { enECamTables = value; }
        }

        public int TargetCamTable
        {
            get { return targetCamTable; }
            set { targetCamTable = value; }
        }

        public int TargetCamBlockIndex
        {
            get { return targetCamBlockIndex; }
            set { targetCamBlockIndex = value; }
        }

        public bool FormatAllECamBlocks
        {
            get { return formatAllECamBlocks; }
            set { formatAllECamBlocks = value; }
        }

        public int FormatCamBlockIndex
        {
            get { return formatCamBlockIndex; }
            set { formatCamBlockIndex = value; }
        }

        /// <summary>
        /// 获取电子凸轮曲线视图
        /// </summary>
        /// <returns></returns>
        public ECamCurveView GetECamCurveView(int eCamIndex)
        {
            return this.eCamCurvesView.GetCurveView(eCamIndex);
        }
        #endregion

        #region ECamModel
        /// <summary>
        /// 获取全局电子凸轮参数
        /// </summary>
        /// <returns></returns>
        public ECamParams GetECamParams()
        {
            return this.model.GetParams();
        }

        /// <summary>
        /// 获取电子凸轮的个数
        /// </summary>
        /// <returns></returns>
        public ushort GetECamCount()
        {
            // A stored count of 0 is reported as 1, so callers that divide 8192 by this value,
            // such as ECamCountChanged_Update and UploadECamTable_SetData, never divide by zero
            // and always handle at least one cam.
            ECamParams p = this.model.GetParams();
            ushort cnt = p.GetECamCount();
            if (cnt == 0)
            {
                cnt = 1;
            }
            return cnt;
        }

        /// <summary>
        ///  获取主轴每循环脉冲数
        /// </summary>
        /// <returns></returns>
        public uint GetMasterCyclePulseCount()
        {
            ECamParams p = this.model.GetParams();
            uint cnt = p.GetMasterCyclePulseCount();
            return cnt;
        }

        #region 常规参数
        /// <summary>
        /// Every getter in this region returns a fixed fallback when the index has no cam data (0,
        /// 0.0, false, or -1 for the generate type and the acceleration mode), and every setter
        /// then does nothing. Elsewhere XUnit 1 means x values are typed in pulses and converted to
        /// degrees, while XUnit 0 values are parsed as they stand.
        /// </summary>
        public int GetXUnit(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0;
            }
            return data.XUnit;
        }

        public void SetXUnit(int eCamIndex, int newXUnit)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.XUnit = newXUnit;
            }
        }

        public int GetGenreateType(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return -1;
            }
            return data.GenerateType;
        }

        public void SetGenerateType(int eCamIndex, int newGenerateType)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.GenerateType = newGenerateType;
            }
        }

        /// <summary>
        /// GenerateAsMonoithic copies the start and end slopes into the generator parameters only
        /// when this flag is false.
        /// </summary>
        public bool GetHeadTailContinuity(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return false;
            }
            return data.HeadTailIsContinuous;
        }

        public void SetHeadTailContinuity(int eCamIndex, bool headTailIsContinuous)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.HeadTailIsContinuous = headTailIsContinuous;
            }
        }

        public double GetStartSlope(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.StartSlope;
        }

        public void SetStartSlope(int eCamIndex, double slope)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.StartSlope = slope;
            }
        }

        public double GetEndSlope(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.EndSlope;
        }

        public void SetEndSlope(int eCamIndex, double slope)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.EndSlope = slope;
            }
        }

        /// <summary>
        /// 获取启动速度
        /// </summary>
        /// <param name="eCamIndex">电子凸轮序号【0~N】。</param>
        /// <returns></returns>
        public double GetStartVelocity(int eCamIndex)
        {
            // In flying-shear mode this velocity is imposed at both the first and the last setting
            // point, and GenerateFlyingShear passes it to the generator as well.
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.StartVelocity;
        }

        /// <summary>
        /// 设置启动速度
        /// </summary>
        /// <param name="startVelocity">电子凸轮启动速度</param>
        public void SetStartVelocity(int eCamIndex, double startVelocity)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.StartVelocity = startVelocity;
            }
        }

        /// <summary>
        /// 获取同步速度
        /// </summary>
        /// <param name="eCamIndex">电子凸轮序号【0~N】。</param>
        /// <returns></returns>
        public double GetSychronizeVelocity(int eCamIndex)
        {
            // Flying-shear sync velocity, held at the sync point or across the whole sync section
            // by the setting-point builders.
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.SynchronizeVelocity;
        }

        /// <summary>
        /// 设置同步速度
        /// </summary>
        /// <param name="syncVelocity">同步速度</param>
        public void SetSynchronizeVelocity(int eCamIndex, double syncVelocity)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.SynchronizeVelocity = syncVelocity;
            }
        }

        /// <summary>
        /// 获取同步起始偏移量
        /// </summary>
        /// <param name="eCamIndex">电子凸轮序号【0~N】。</param>
        /// <returns></returns>
        public double GetSyncStartPhase(int eCamIndex)
        {
            // FlyingShear_SettingPoints_Generate overwrites this phase, and SyncEndPhase, with
            // their values snapped to interpolation points.
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.SyncStartPhase;
        }

        /// <summary>
        /// 设置同步起始偏移量
        /// </summary>
        /// <param name="startDisplacement">同步起始偏移 </param>
        public void SetSyncStartPhase(int eCamIndex, double startDisplacement)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.SyncStartPhase = startDisplacement;
            }
        }

        /// <summary>
        /// 获取同步结束偏移量
        /// </summary>
        /// <param name="eCamIndex">电子凸轮序号【0~N】。</param>
        /// <returns></returns>
        public double GetSyncEndPhase(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.SyncEndPhase;
        }

        /// <summary>
        /// 设置同步结束偏移量
        /// </summary>
        /// <param name="syncDisplacement">同步结束偏移量</param>
        public void SetSyncEndPhase(int eCamIndex, double syncDisplacement)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.SyncEndPhase = syncDisplacement;
            }
        }

        /// <summary>
        /// 获取凸轮轴机械周期距离
        /// </summary>
        /// <param name="eCamIndex">电子凸轮序号【0~N】。</param>
        /// <returns></returns>
        public double GetECamCycleDisplacement(int eCamIndex)
        {
            // Total travel of one cycle. The flying-shear builders use it, or half of it, as the y
            // target of the sync point and as the final y when the saw flag is off.
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.CycleDisplacement;
        }

        /// <summary>
        /// 设置凸轮每周期运动距离
        /// </summary>
        /// <param name="cycleDisplacement">电子凸轮凸轮每周期运动距离</param>
        public void SetECamCycleDisplacement(int eCamIndex, double cycleDisplacement)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.CycleDisplacement = cycleDisplacement;
            }
        }

        /// <summary>
        /// 获取飞剪/飞锯走刀位调整值
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <returns></returns>
        public double GetFlyingShearAdjustValue(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.FlyingShearAdjustValue;
        }

        /// <summary>
        /// 设置飞剪 / 飞锯走刀位调整值
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="adjustValue"></param>
        /// <returns></returns>
        public void SetFlyingShearAdjustValue(int eCamIndex, double adjustValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.FlyingShearAdjustValue = adjustValue;
            }
        }

        /// <summary>
        /// 获取飞锯控制标志
        /// </summary>
        /// <param name="eCamIndex">电子凸轮序号【0~N】。</param>
        /// <returns></returns>
        public bool GetFlyingsawControlFlag(int eCamIndex)
        {
            // When enabled, the flying-shear builders end the cycle back at y = 0 and put the sync
            // point at the full cycle displacement instead of half of it.
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return false;
            }
            return data.FlyingsawIsEnabled;
        }

        /// <summary>
        /// 设置飞锯控制标志
        /// </summary>
        /// <param name="eCamIndex">电子凸轮序号【0~N】。</param>
        /// <param name="enabled">使能标志</param>
        public void SetFlyingsawControlFlag(int eCamIndex, bool enabled)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.FlyingsawIsEnabled = enabled;
            }
        }

        /// <summary>
        /// 获取加减速模式
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <returns></returns>
        public int GetAccDecMode(int eCamIndex)
        {
            // Only 1 and 2 are acted on: 1 builds 8 linear trace-shear points and 2 builds 16
            // S-curve points. TraceShear_SettingPoints_Generate does nothing for any other value.
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return -1;
            }
            return data.AccDecMode;
        }

        /// <summary>
        /// 设置加减速模式
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="accDecMode"></param>
        public void SetAccDecMode(int eCamIndex, int accDecMode)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.AccDecMode = accDecMode;
            }
        }
        /// <summary>
        /// SyncVelocity2, the two phase-2 values, ReturnVelocity and IdleZoneWidth are the
        /// trace-shear inputs. The generators read them and write snapped phases and a snapped idle
        /// width back.
        /// </summary>
        public double GetSyncVelocity2(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.SyncVelocity2;
        }

        public void SetSyncVelocity2(int eCamIndex, double syncVelocity2)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.SyncVelocity2 = syncVelocity2;
            }
        }


        public double GetSyncStartPhase2(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.SyncStartPhase2;
        }

        public void SetSyncStartPhase2(int eCamIndex, double syncStartPhase2)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.SyncStartPhase2 = syncStartPhase2;
            }
        }

        public double GetSyncEndPhase2(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.SyncEndPhase2;
        }

        public void SetSyncEndPhase2(int eCamIndex, double syncEndPhase2)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.SyncEndPhase2 = syncEndPhase2;
            }
        }

        public double GetReturnVelocity(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.ReturnVelocity;
        }

        public void SetReturnVelocity(int eCamIndex, double returnVelocity)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.ReturnVelocity = returnVelocity;
            }
        }

        public double GetIdleZoneWidth(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.IdleZoneWidth;
        }

        public void SetIdleZoneWidth(int eCamIndex, double idleZoneWidth)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.IdleZoneWidth = idleZoneWidth;
            }
        }

        /// <summary>
        /// The A phases, target displacement and velocity, return-to-origin flag and S-curve
        /// portion are the velocity-fitting inputs read by VelocityFitting_SettingPoints_Generate
        /// and GenerateVelocityFitting.
        /// </summary>
        public double GetSyncStartPhaseA(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.SyncStartPhaseA;
        }

        public void SetSyncStartPhaseA(int eCamIndex, double newValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.SyncStartPhaseA = newValue;
            }
        }

        public double GetSyncEndPhaseA(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.SyncEndPhaseA;
        }

        public void SetSyncEndPhaseA(int eCamIndex, double newValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.SyncEndPhaseA = newValue;
            }
        }

        public double GetTargetDisplacement(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.TargetDisplacement;
        }

        public void SetTargetDisplacement(int eCamIndex, double newValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.TargetDisplacement = newValue;
            }
        }

        public double GetTargetVelocity(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.TargetVelocity;
        }

        public void SetTargetVelocity(int eCamIndex, double newValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.TargetVelocity = newValue;
            }
        }

        public bool GetReturnToOrg(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return false;
            }
            return data.ReturnToOrg;
        }

        public void SetReturnToOrg(int eCamIndex, bool newValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.ReturnToOrg = newValue;
            }
        }

        public double GetSCurvePortion(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return 0.0;
            }
            return data.SCurvePortion;
        }

        public void SetSCurvePortion(int eCamIndex, double newValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.SCurvePortion = newValue;
            }
        }
        #endregion

        #region 电子凸轮
        /// <summary>
        /// 获取指定的电子凸轮数据
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <returns></returns>
        public ECamData GetECamData(int eCamIndex)
        {
            return this.model.GetECamData(eCamIndex);
        }

        /// <summary>
        /// 飞剪模式下，判断运料时相位是否有效
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="syncPhase"></param>
        /// <returns></returns>
        public bool FlyingShear_SyncPhase_Check(int eCamIndex, ref double syncPhase)
        {
            // On success the ref argument is replaced by the phase in degrees; on failure it is
            // left as passed, so callers should use it only after a true return.
            ECamData ecamData = this.model.GetECamData(eCamIndex);
            if (ecamData == null)
            {
                return false;
            }
            int interp_cnt = ecamData.InterpPointsCount;

            // 注意：运料相位是如何表达的，有两种途径。
            // 如果是用脉冲表示的，需要先换算成角度。
            double tmp = syncPhase;
            if (ecamData.XUnit == 1)
            {
                uint pulse_cnt = this.GetMasterCyclePulseCount();
                // The pulse formula simplifies to syncPhase * 360 / pulse_cnt, so the
                // interpolation count cancels out. With 10000 pulses per master cycle, 2500 pulses
                // gives 90 degrees and 12000 pulses gives 432, which the range test then rejects.
                tmp = (syncPhase / (((double)pulse_cnt) / (interp_cnt - 1))) * (360.0 / (interp_cnt - 1));
            }

            // 运料相位必须在0～360范围内。
            if (tmp < 0.0 || tmp > 360.0)
            {
                return false;
            }

            // The converted value is written back only after it passed the 0 to 360 range test.
            syncPhase = tmp;
            return true;
        }

        /// <summary>
        /// 飞剪模式下，判断由规划点生成电子凸轮曲线时，规划点是否正确
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="err_code"></param>
        /// <returns></returns>
        public bool FlyingShear_SettingPoints_Generate_Check(int eCamIndex, ref uint err_code)
        {
            ECamData ecamData = this.model.GetECamData(eCamIndex);
            if (ecamData == null)
            {
                return false;
            }

            int interp_cnt = ecamData.InterpPointsCount;
            double syncPhase = ecamData.SyncStartPhase;
            double rtnPhase = ecamData.SyncEndPhase;

            // Snapping works on local copies, so the check never changes the stored phases; only
            // the returned indices are compared.
            int syncIndex = this.AlignSettingXToInterpX(ref syncPhase, interp_cnt);
            int rtnIndex = this.AlignSettingXToInterpX(ref rtnPhase, interp_cnt);

            // Both indices must lie in [3, interp_cnt - 4], which for 8192 points is 3 to 8188.
            // Each failing test writes its own distinct err_code. Equal sync and return indices
            // pass here and later select the 7-point shape.
            if (syncIndex < 3 || syncIndex > interp_cnt - 4)
            {
                err_code = 5;
                return false;
            }
            if (rtnIndex < 3 || rtnIndex > interp_cnt - 4)
            {
                err_code = 6;
                return false;
            }
            if (syncIndex > rtnIndex)
            {
                err_code = 7;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 飞剪模式下，根据规划点生成电子凸轮曲线
        /// </summary>
        /// <param name="eCamIndex"></param>
        public void FlyingShear_SettingPoints_Generate(int eCamIndex)
        {
            // Builds flying-shear setting points from the stored velocities, phases and
            // displacement and replaces the cam's setting points with them. GenerateFlyingShear
            // later turns these points into interpolation values.
            ECamData eCamData = this.model.GetECamData(eCamIndex);
            if (eCamData == null)
            {
                return;
            }

            //  输入参数：使用者提供给类库的凸轮参数
            int interp_cnt = eCamData.InterpPointsCount;
            double start_velocity = eCamData.StartVelocity;
            double sync_velocity = eCamData.SynchronizeVelocity;
            double sync_phase = eCamData.SyncStartPhase;
            double rtn_phase = eCamData.SyncEndPhase;
            double cycle_displacement = eCamData.CycleDisplacement;
            bool flyingsaw_is_enabled = eCamData.FlyingsawIsEnabled;

            // 辅助计算
            int sync_index = AlignSettingXToInterpX(ref sync_phase, interp_cnt);
            // Both phases are snapped through ref, and the snapped values are both compared here
            // and written back at the end.
            int rtn_index = AlignSettingXToInterpX(ref rtn_phase, interp_cnt);
            int sp_cnt = 0;
            double[] xs, ys;
            int[] sp_interp_indice;
            // A single sync point gives 7 setting points and a sync section gives 8, the only two
            // counts GenerateFlyingShear_Check accepts.
            if (sync_index == rtn_index)
            {
                sp_cnt = 7;
                xs = new double[sp_cnt];
                ys = new double[sp_cnt];
                sp_interp_indice = new int[sp_cnt];
                this.SyncPoint_FlyingShear_SettingPoints_Caculate(xs, ys, sp_interp_indice, sp_cnt, interp_cnt, start_velocity, sync_velocity, sync_phase, cycle_displacement, flyingsaw_is_enabled);
            }
            else
            {
                sp_cnt = 8;
                xs = new double[sp_cnt];
                ys = new double[sp_cnt];
                sp_interp_indice = new int[sp_cnt];
                this.SyncSection_FlyingShear_SettingPoints_Caculate(xs, ys, sp_interp_indice, sp_cnt, interp_cnt, start_velocity, sync_velocity, sync_phase, rtn_phase, cycle_displacement, flyingsaw_is_enabled);
            }

            // 向凸轮模型更新规划点数据
            eCamData.ClearSettingPoints();
            // The points were cleared first, so the model ends up holding exactly sp_cnt points,
            // each tagged with section type 1.
            int ecamType = 1; // 1：多项式
            for (int i = 0; i < sp_cnt; i++)
            {
                eCamData.AddSettingPoint(sp_interp_indice[i], ecamType, xs[i], ys[i]);
            }

            // Writing back the snapped phases keeps the stored phases on the same interpolation
            // points as the setting points just added.
            eCamData.SyncStartPhase = sync_phase;
            eCamData.SyncEndPhase = rtn_phase;
        }

        /// <summary>
        /// 飞剪模式下，计算一个同步点上的规划点
        /// </summary>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        /// <param name="sp_interp_indice"></param>
        /// <param name="sp_cnt"></param>
        /// <param name="interp_cnt"></param>
        /// <param name="start_velocity"></param>
        /// <param name="sync_velocity"></param>
        /// <param name="sync_phase"></param>
        /// <param name="cycle_displacement"></param>
        /// <param name="flyingsaw_is_enabled"></param>
        public void SyncPoint_FlyingShear_SettingPoints_Caculate(double[] xs, double[] ys, int[] sp_interp_indice, int sp_cnt, int interp_cnt,
            double start_velocity, double sync_velocity, double sync_phase, double cycle_displacement, bool flyingsaw_is_enabled)
        {
            // The x axis is split at thirds of each side of the sync phase. For sync_phase 120
            // this gives xs = 0, 40, 80, 120, 200, 280, 360 before snapping.
            int total_phase = 360;
            xs[0] = 0.0;
            xs[1] = xs[0] + sync_phase / 3.0;
            xs[2] = xs[0] + 2.0 * sync_phase / 3.0;			// 启动度速度的结束点

            xs[3] = sync_phase;								// 同步速度的开始点

            xs[4] = xs[3] + (total_phase - sync_phase) / 3.0;
            xs[5] = xs[3] + 2.0 * (total_phase - sync_phase) / 3.0;
            xs[6] = total_phase;

            for (int i = 0; i < sp_cnt; i++)
            {
                // Each x is snapped in place, and tmp1 and tmp2 below are taken from the snapped
                // xs[0], xs[3] and xs[6], so the y values follow the snapped positions.
                sp_interp_indice[i] = AlignSettingXToInterpX(ref xs[i], interp_cnt);
            }

            // The int cast truncates, so a cycle displacement of 1001 puts the sync point at 500.
            int displacementS = (int)(cycle_displacement / 2.0);
            double tmp1 = (xs[3] - xs[0]) / 3.0;
            double tmp2 = (xs[6] - xs[3]) / 3.0;

            ys[0] = 0.0;		// 运料的起始点位置=0.0
            // Without the saw flag the cam climbs to half the cycle at the sync point and on to
            // the full cycle at 360. With it, the cam reaches the full cycle at the sync point and
            // comes back to 0.
            ys[3] = flyingsaw_is_enabled ? cycle_displacement : displacementS;		// 运料的结束点位置
            ys[6] = flyingsaw_is_enabled ? 0.0 : cycle_displacement;				// 运料结束和飞锯、飞剪的倒退行为相关
            // Velocities at the seven points: the start velocity at both ends, the sync velocity
            // at the sync point, and four interior values solved for below.
            double[] vs = { start_velocity, 0.0, 0.0, sync_velocity, 0.0, 0.0, start_velocity };

            // vs[1] and vs[2] are chosen so a piecewise-linear velocity over the three equal
            // slices covers exactly ys[3] - ys[0]: tmp1 * (v0/2 + v1 + v2 + v3/2) = D. With D =
            // 500, tmp1 = 40, v0 = 0 and v3 = 10, this gives v1 = 1.25 and v2 = 6.25, and 40 *
            // 12.5 = 500.
            vs[1] = ((ys[3] - ys[0]) / (2.0 * tmp1)) - vs[3] / 2.0;
            vs[2] = ((ys[3] - ys[0]) / (2.0 * tmp1)) - vs[0] / 2.0;
            vs[4] = ((ys[6] - ys[3]) / (2.0 * tmp2)) - vs[6] / 2.0;
            vs[5] = ((ys[6] - ys[3]) / (2.0 * tmp2)) - vs[3] / 2.0;

            // Interior heights come from tmp/3 times weighted sums of neighbouring velocities.
            // Continuing the example gives ys[1] = 40/3 * 1.25 ≈ 16.67 and ys[2] = 500 - 40/3 *
            // 26.25 = 150.
            ys[1] = (tmp1 / 3.0) * (2.0 * vs[0] + vs[1]) + ys[0];
            ys[2] = ys[3] - (tmp1 / 3.0) * (vs[2] + 2.0 * vs[3]);
            ys[4] = (tmp2 / 3.0) * (2.0 * vs[3] + vs[4]) + ys[3];
            ys[5] = ys[6] - (tmp2 / 3.0) * (vs[5] + 2.0 * vs[6]);
        }

        /// <summary>
        /// 飞剪模式下，计算一段同步区上的规划点
        /// </summary>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        /// <param name="sp_interp_indice"></param>
        /// <param name="sp_cnt"></param>
        /// <param name="interp_cnt"></param>
        /// <param name="start_velocity"></param>
        /// <param name="sync_velocity"></param>
        /// <param name="sync_start_phase"></param>
        /// <param name="sync_end_phase"></param>
        /// <param name="cycle_displacement"></param>
        /// <param name="flyingsaw_is_enabled"></param>
        public void SyncSection_FlyingShear_SettingPoints_Caculate(double[] xs, double[] ys, int[] sp_interp_indice, int sp_cnt, int interp_cnt,
            double start_velocity, double sync_velocity, double sync_start_phase, double sync_end_phase, double cycle_displacement, bool flyingsaw_is_enabled)
        {
            // Same layout as the single-point case, but xs[3] to xs[4] is a held sync section. For
            // phases 100 and 200 this gives xs = 0, 33.3, 66.7, 100, 200, 253.3, 306.7, 360 before
            // snapping.
            int total_phase = 360;
            xs[0] = 0.0;
            xs[1] = xs[0] + sync_start_phase / 3.0;
            xs[2] = xs[0] + 2.0 * sync_start_phase / 3.0;	// 启动度速度的结束点

            xs[3] = sync_start_phase;						// 同步速度的开始点
            xs[4] = sync_end_phase;							// 同步速度的结束点
            xs[5] = xs[4] + (total_phase - sync_end_phase) / 3.0;
            xs[6] = xs[4] + 2.0 * (total_phase - sync_end_phase) / 3.0;
            xs[7] = total_phase;

            for (int i = 0; i < sp_cnt; i++)
            {
                sp_interp_indice[i] = AlignSettingXToInterpX(ref xs[i], interp_cnt);
            }

            // Travel inside the sync section is sync velocity times its width, truncated. For
            // cycle 1000, velocity 2 and section 100 to 200: S = 200, so without the saw flag SS =
            // 400 and R = 600, and with it SS = 800 and R = 1000.
            int displacementS = (int)(sync_velocity * (xs[4] - xs[3]));
            int displacementSS = flyingsaw_is_enabled ?
                                    (int)(cycle_displacement - displacementS) :
                                    (int)((cycle_displacement - displacementS) / 2.0);

            double displacementR = flyingsaw_is_enabled ?
                                    cycle_displacement :
                                    displacementSS + displacementS;

            double tmp1 = (xs[3] - xs[0]) / 3.0;

            double tmp3 = (xs[7] - xs[4]) / 3.0;

            ys[0] = 0.0;
            ys[3] = displacementSS;
            ys[4] = displacementR;
            ys[7] = flyingsaw_is_enabled ? 0.0 : cycle_displacement;
            // The sync velocity is imposed at both xs[3] and xs[4]. Only the lead-in and the
            // lead-out get solved interior velocities, using the same slice-area rule as the
            // single-point builder.
            double[] vs = { start_velocity, 0.0, 0.0, sync_velocity, sync_velocity, 0.0, 0.0, start_velocity };

            vs[1] = ((ys[3] - ys[0]) / (2.0 * tmp1)) - vs[3] / 2.0;
            vs[2] = ((ys[3] - ys[0]) / (2.0 * tmp1)) - vs[0] / 2.0;

            vs[5] = ((ys[7] - ys[4]) / (2.0 * tmp3)) - vs[7] / 2.0;
            vs[6] = ((ys[7] - ys[4]) / (2.0 * tmp3)) - vs[4] / 2.0;

            // ys[4] is not recomputed here, so the sync section runs straight from ys[3] to ys[4],
            // for example from 400 to 600 in the case above.
            ys[1] = (tmp1 * (2.0 * vs[0] + vs[1]) / 3.0) + ys[0];
            ys[2] = ys[3] - (tmp1 * (vs[2] + 2.0 * vs[3]) / 3.0);

            ys[5] = (tmp3 * (2.0 * vs[4] + vs[5]) / 3.0) + ys[4];
            ys[6] = ys[7] - (tmp3 * (vs[6] + 2.0 * vs[7]) / 3.0);
        }

        /// <summary>
        /// 追剪模式下，计算空回速度的合法范围。
        /// 采用最简单的方式，将理论上计算出来的最大范围，作为下限的最大值；0作为上限的最小值。
        /// 剥掉负号，抽象成正数范围。
        /// 虽然软件校验按照负值作用在控件上，但在此接口返回的是其绝对值。
        /// 用户录入的数据，直接给付这个方法，不需要考虑负数的问题。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="minValue">返回的下限最小值</param>
        /// <param name="maxValue">返回的上限最大值</param>
        /// <returns></returns>
        public bool TraceShear_GetReturnVelocityRange(int eCamIndex, ref double minValue, ref double maxValue)
        {
            // Works from the stored, unsnapped phase-2 values. The width left for the return is
            // 360 minus both sync phases and the idle zone.
            ECamData eCamData = this.model.GetECamData(eCamIndex);
            if (eCamData == null)
            {
                return false;
            }
            double idleWidth = eCamData.IdleZoneWidth;
            double syncWidth = 360.0 - (eCamData.SyncEndPhase2 + eCamData.SyncStartPhase2) - idleWidth;
            // float.Epsilon is the smallest positive float (about 1.4e-45), so in practice only
            // zero or negative widths are rejected here.
            double minStep = float.Epsilon;

            if (syncWidth < minStep)
            {
                // 保护，分母为0。
                return false;
            }
            else
            {
                // Worked case: end phase 100, start phase 30, idle width 50 and sync velocity 2
                // give syncWidth 180 and syncV -200. minValue = syncV / syncWidth ≈ -1.11 and
                // maxValue = 2 * syncV / syncWidth ≈ -2.22.
                double syncV = -eCamData.SyncEndPhase2 * eCamData.SyncVelocity2;

                double tmpMinValue = 0.0;
                double tmpMaxValue = 1.0;

                minValue = 2.0 * syncV / ((1.0 + tmpMaxValue) * syncWidth);
                maxValue = 2.0 * syncV / ((1.0 + tmpMinValue) * syncWidth);

                // The swap guarantees minValue <= maxValue whatever the signs are. In the case
                // above it yields -2.22 to -1.11.
                if (minValue > maxValue)
                {
                    double t = minValue;
                    minValue = maxValue;
                    maxValue = t;
                }

                return true;
            }
        }

        /// <summary>
        /// 追剪模式下，计算空闲区宽度的合法范围。
        /// 目前写成固定代码，直接返回范围。
        /// 如果遇到不合法的情况，可以返回一个假，让用户录入工具自动处理。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        public bool TraceShear_GetIdleZoneRange(int eCamIndex, ref double minValue, ref double maxValue)
        {
            ECamData eCamData = this.model.GetECamData(eCamIndex);
            if (eCamData == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 追剪模式下，验证同步起始相位合法性
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="syncPhase"></param>
        /// <returns></returns>
        public bool TraceShear_SyncPhase_Check(int eCamIndex, ref double syncPhase)
        {
            // Uses exactly the flying-shear rules: a pulse value is converted to degrees, and the
            // value must end up within 0 to 360.
            return FlyingShear_SyncPhase_Check(eCamIndex, ref syncPhase);
        }

        /// <summary>
        /// 追剪模式下，验证空闲区宽度合法性
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="idleZoneWidth"></param>
        /// <returns></returns>
        public bool TraceShear_IdleZoneWidth_Check(int eCamIndex, ref double idleZoneWidth)
        {
            ECamData ecamData = this.model.GetECamData(eCamIndex);
            if (ecamData == null)
            {
                return false;
            }
            int interp_cnt = ecamData.InterpPointsCount;

            // 注意：运料相位是如何表达的，有两种途径。
            // 如果是用脉冲表示的，需要先换算成角度。
            double tmp = 360.0 - idleZoneWidth;
            // In pulse mode the idle width is first turned into the remaining rotation in pulses
            // and then into degrees. With 10000 pulses and a width of 1000, tmp = 9000 pulses =
            // 324 degrees, so the width written back is 36 degrees.
            if (ecamData.XUnit == 1)
            {
                uint pulse_cnt = this.GetMasterCyclePulseCount();
                tmp = pulse_cnt - idleZoneWidth;
                tmp = (tmp / (((double)pulse_cnt) / (interp_cnt - 1))) * (360.0 / (interp_cnt - 1));
            }

            // 运料相位必须在0～360范围内。
            if (tmp < 0.0 || tmp > 360.0)
            {
                return false;
            }

            // On success the ref argument always comes back in degrees, whatever XUnit says. On
            // failure it is left unchanged.
            idleZoneWidth = 360.0 - tmp;
            return true;
        }

        /// <summary>
        /// 追剪模式下，判断由规划点生成电子凸轮曲线时，规划点是否正确
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="err_code"></param>
        /// <returns></returns>
        public bool TraceShear_SettingPoints_Generate_Check(int eCamIndex, ref uint err_code)
        {
            // Validates the trace-shear inputs with snapped copies, so the stored values stay
            // untouched. The tests run in order and stop at the first failure, each with its own
            // err_code.
            ECamData ecamData = this.model.GetECamData(eCamIndex);
            if (ecamData == null)
            {
                return false;
            }

            int accDecMode = ecamData.AccDecMode;
            double sync_v = ecamData.SyncVelocity2;
            double sync_st = ecamData.SyncStartPhase2;
            double sync_et = ecamData.SyncEndPhase2;
            double rtn_v = ecamData.ReturnVelocity;
            double zone = ecamData.IdleZoneWidth;
            int interp_cnt = ecamData.InterpPointsCount;

            // With this 10% floor the return segment may take at most 90% of the remaining width,
            // leaving the rest for the two lift segments.
            const double minW = 0.1;
            int syncStIndex = this.AlignSettingXToInterpX(ref sync_st, interp_cnt);
            int syncEtIndex = this.AlignSettingXToInterpX(ref sync_et, interp_cnt);
            double rotation = 360.0 - zone;
            int rotationIndex = this.AlignSettingXToInterpX(ref rotation, interp_cnt);
            // The idle zone is snapped from its end position, 360 - zone, so the zone is
            // recomputed as 360 minus the snapped rotation.
            zone = 360.0 - rotation;

            // Sync start, sync end and rotation indices must each lie strictly between 0 and
            // interp_cnt, and sync start must come before sync end.
            if (syncStIndex <= 0 || syncStIndex >= interp_cnt)
            {
                err_code = 5;
                return false;
            }

            if (syncEtIndex <= 0 || syncEtIndex >= interp_cnt)
            {
                err_code = 6;
                return false;
            }

            if (syncStIndex >= syncEtIndex)
            {
                err_code = 8;
                return false;
            }

            if (rotationIndex <= 0 || rotationIndex >= interp_cnt)
            {
                err_code = 9;
                return false;
            }

            // The same remaining width the linear and S-curve builders use. It must be positive,
            // and the rotation point must lie after the sync end.
            double syncW = 360.0 - zone - (sync_et + sync_st);
            if (rotationIndex <= syncEtIndex || syncW <= 0.0)
            {
                err_code = 10;
                return false;
            }

            // The expression reduces to sync_et * sync_v, the same value the linear builder
            // reaches at ys[3].
            double syncP = 0.5 * (sync_et - sync_st + (sync_et + sync_st)) * sync_v;		// 同步段位移
            // Worked case: start 30, end 100, velocity 2 and zone 50 give syncW 180 and syncP 200.
            // A return velocity of -2 gives retV = 200 - 180 = 20, which passes, while -4 gives
            // 100 - 180 = -80, which fails. A positive return velocity always fails.
            double retV = -2.0 * syncP / rtn_v - syncW;

            // 追剪速度越大
            if (retV <= 0.0 || syncW - retV < syncW * minW)
            {
                err_code = 11;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 追剪模式下，根据规划点生成电子凸轮曲线
        /// </summary>
        /// <param name="eCamIndex"></param>
        public void TraceShear_SettingPoints_Generate(int eCamIndex)
        {
            ECamData ecamData = this.model.GetECamData(eCamIndex);
            if (ecamData == null)
            {
                return;
            }

            int accDecMode = ecamData.AccDecMode;
            // The two branches match the setting-point counts GenerateTraceShear_Check later
            // demands: 8 for mode 1 and 16 for mode 2.
            if (accDecMode == 1)
            {
                this.TraceShear_SettingPoints_Generate_Linear(ecamData);
                return;
            }
            if (accDecMode == 2)
            {
                this.TraceShear_SettingPoints_Generate_SCurve(ecamData);
                return;
            }
        }

        /// <summary>
        /// 追剪模式下，根据规划点生成电子凸轮曲线。线性。
        /// </summary>
        /// <param name="eCamData"></param>
        private void TraceShear_SettingPoints_Generate_Linear(ECamData eCamData)
        {
            // Expects input that TraceShear_SettingPoints_Generate_Check accepted. It does no
            // checks of its own, so a zero return velocity would divide by zero below.
            double sync_v = eCamData.SyncVelocity2;
            double sync_st = eCamData.SyncStartPhase2;
            double sync_et = eCamData.SyncEndPhase2;
            double rtn_v = eCamData.ReturnVelocity;
            double zone = eCamData.IdleZoneWidth;
            int interp_cnt = eCamData.InterpPointsCount;

            // Snapping rewrites sync_st, sync_et and rotation in place. The snapped values shape
            // the points and are stored at the end.
            int syncStIndex = this.AlignSettingXToInterpX(ref sync_st, interp_cnt);
            int syncEtIndex = this.AlignSettingXToInterpX(ref sync_et, interp_cnt);
            double rotation = 360.0 - zone;
            int rotationIndex = this.AlignSettingXToInterpX(ref rotation, interp_cnt);
            zone = 360.0 - rotation;

            int sp_cnt = 8;
            double[] xs = new double[sp_cnt];
            double[] ys = new double[sp_cnt];
            int[] sp_interp_indice = new int[sp_cnt];
            // Layout: a ramp up from 0 to sync_st, the held sync from sync_st to sync_et, and a
            // ramp down of the same width ending at sync_et + sync_st. With start 30, end 100 and
            // velocity 2, the y values are 0, 30, 170 and 200.
            xs[0] = 0.0;
            xs[1] = sync_st;
            xs[2] = sync_et;
            xs[3] = sync_et + sync_st;

            ys[0] = 0.0;
            ys[1] = 0.5 * sync_st * sync_v;
            ys[2] = ys[1] + (sync_et - sync_st) * sync_v;
            ys[3] = ys[2] + ys[1];

            // Continuing the example with zone 50 and return velocity -2: syncW = 180, retV = 20
            // and liftW = 80, so xs[4..7] = 210, 230, 310, 360.
            double syncW = 360.0 - zone - (sync_et + sync_st);
            double retV = -2.0 * ys[3] / rtn_v - syncW;
            double liftW = (syncW - retV) / 2.0;

            xs[4] = xs[3] + liftW;
            xs[5] = xs[4] + retV;
            xs[6] = xs[5] + liftW;
            xs[7] = 360.0;

            // The return half goes 200 → 120 → 80 → 0, ending at 0 at xs[6] and holding there
            // through the idle zone to 360.
            ys[4] = ys[3] + 0.5 * liftW * rtn_v;
            ys[5] = ys[4] + retV * rtn_v;
            ys[6] = ys[5] + 0.5 * liftW * rtn_v;
            ys[7] = 0.0;

            // 同步
            for (int i = 0; i < sp_cnt; i++)
            {
                // The x values are snapped only after the y values were computed from them, so the
                // y values belong to the unsnapped positions.
                sp_interp_indice[i] = AlignSettingXToInterpX(ref xs[i], interp_cnt);
            }

            // 向凸轮模型更新规划点数据
            eCamData.ClearSettingPoints();
            // Every point gets section type 1026, the curve type GenerateTraceShear sends for
            // acceleration mode 1.
            int ecamType = 1026;
            for (int i = 0; i < sp_cnt; i++)
            {
                eCamData.AddSettingPoint(sp_interp_indice[i], ecamType, xs[i], ys[i]);
            }

            // Storing the snapped phases and the snapped idle width keeps the model consistent
            // with the points just added.
            eCamData.SyncStartPhase2 = sync_st;
            eCamData.SyncEndPhase2 = sync_et;

            // 空闲区宽度是需要修正一次的，因为计算可能使用的优化策略
            eCamData.IdleZoneWidth = zone;
        }

        /// <summary>
        /// 追剪模式下，根据规划点生成电子凸轮曲线。S曲线。
        /// </summary>
        /// <param name="eCamData"></param>
        private void TraceShear_SettingPoints_Generate_SCurve(ECamData eCamData)
        {
            double sync_v = eCamData.SyncVelocity2;
            double sync_st = eCamData.SyncStartPhase2;
            double sync_et = eCamData.SyncEndPhase2;
            double rtn_v = eCamData.ReturnVelocity;
            double zone = eCamData.IdleZoneWidth;
            int interp_cnt = eCamData.InterpPointsCount;

            int syncStIndex = this.AlignSettingXToInterpX(ref sync_st, interp_cnt);
            int syncEtIndex = this.AlignSettingXToInterpX(ref sync_et, interp_cnt);
            double rotation = 360.0 - zone;
            int rotationIndex = this.AlignSettingXToInterpX(ref rotation, interp_cnt);
            zone = 360.0 - rotation;

            int sp_cnt = 16;
            double[] xs = new double[sp_cnt];
            double[] ys = new double[sp_cnt];
            int[] sp_interp_indice = new int[sp_cnt];

            // ratioA and ratioB are the 1/2 and 1/6 factors of the quadratic and cubic terms when
            // a position is built from a constant third derivative.
            double ratioA = 0.5;			// 系数a值
            double ratioB = 1.0 / 6.0;		// 系数b值
            double[] qs = new double[15];	// 二阶系数
            double[] ks = new double[16];	// 一阶系数
            double[] vs = new double[16];	// 速度
            // 40% of each ramp bends the velocity up, the middle 20% is linear, and the last 40%
            // bends it down. For sync_st 30 the ramp points are 0, 12, 18 and 30.
            double percent = 0.4;			// 倾斜段（S曲线段）占启停段的百分比

            xs[0] = 0.0;
            xs[1] = sync_st * percent;
            xs[2] = sync_st - xs[1];
            xs[3] = sync_st;

            xs[4] = sync_et;
            xs[5] = sync_et + xs[1];
            xs[6] = sync_et + sync_st - xs[1];
            xs[7] = sync_et + sync_st;

            double delta0 = xs[1] - xs[0];
            double delta1 = xs[2] - xs[1];
            double delta2 = xs[3] - xs[2];
            double delta3 = xs[5] - xs[4];
            double delta4 = xs[6] - xs[5];
            double delta5 = xs[7] - xs[6];

            // qs[0] is chosen so the velocity climbs exactly to sync_v across the ramp: qs0 *
            // delta0 * (delta0 + 2 * delta1 + delta2) / 2 = sync_v. For deltas 12, 6, 12 and
            // velocity 2, qs0 = 4 / 432.
            qs[0] = 2.0 * sync_v / (delta0 * (delta0 + 2.0 * delta1 + delta2));
            qs[2] = -qs[0] * (delta0 / delta2);
            qs[4] = qs[2];
            qs[6] = qs[0];

            // ks are the slopes of the velocity at each point. They rise across the first bend,
            // stay flat in the middle, and fall back to 0 when qs[2] = -qs0 * delta0 / delta2 is
            // applied.
            ks[0] = 0.0;
            ks[1] = qs[0] * delta0;
            ks[2] = ks[1];
            ks[3] = 0.0;

            ks[4] = ks[3];
            ks[5] = ks[4] + qs[4] * delta3;
            ks[6] = ks[5];
            ks[7] = 0.0;

            // Continuing the example: vs[1] = 0.667, vs[2] = 1.333, and the last bend adds 1.333 -
            // 0.667, landing exactly on the sync velocity 2.
            vs[0] = 0.0;
            vs[1] = vs[0] + ks[0] * delta0 + ratioA * qs[0] * Math.Pow(delta0, 2.0f);
            vs[2] = vs[1] + ks[1] * delta1;
            vs[3] = sync_v;

            vs[4] = vs[3];
            vs[5] = vs[4] + ks[4] * delta3 + ratioA * qs[4] * Math.Pow(delta3, 2.0f);
            vs[6] = vs[5] + ks[5] * delta4;
            vs[7] = 0.0;

            ys[0] = 0.0;
            // ys[1] = 2.667 and ys[2] = 8.667 in the example. The ramp ends at st * v / 2 = 30,
            // the same area as the linear ramp, so the sync section starts at the same height in
            // both modes.
            ys[1] = ratioB * qs[0] * Math.Pow(delta0, 3.0f);
            ys[2] = ys[1] + vs[1] * delta1 + ratioA * ks[1] * Math.Pow(delta1, 2.0f);
            ys[3] = (sync_st * sync_v) / 2.0;

            ys[4] = ys[3] + (sync_et - sync_st) * sync_v;
            ys[5] = ys[4] + vs[4] * delta3 + ratioA * ks[4] * Math.Pow(delta3, 2.0f) + ratioB * qs[4] * Math.Pow(delta3, 3.0f);
            ys[6] = ys[5] + vs[5] * delta4 + ratioA * ks[5] * Math.Pow(delta4, 2.0f);
            // The ramp-down mirrors the ramp-up, so the forward half ends at et * v, the value the
            // check method also derives.
            ys[7] = ys[4] + ys[3];

            // The return is planned exactly like the linear builder, with the same syncW, retV and
            // liftW, but with an S profile on each lift.
            double syncW = 360.0 - zone - (sync_et + sync_st);
            double retV = -2.0 * ys[7] / rtn_v - syncW;
            double liftW = (syncW - retV) / 2.0;

            // Each lift splits into 40% bend, 20% linear and 40% bend, matching the ramps of the
            // forward half.
            double ratio2 = 0.4;				// 倾斜段（S曲线段）占启停段的百分比

            // Return x layout: lift from xs[7] to xs[10], constant return velocity to xs[11], then
            // a lift back down ending at xs[14] = xs[7] + syncW, which is 360 minus the snapped
            // idle zone.
            xs[8] = xs[7] + liftW * ratio2;
            xs[9] = xs[7] + liftW - liftW * ratio2;
            xs[10] = xs[7] + liftW;
            xs[11] = xs[10] + retV;
            xs[12] = xs[11] + liftW * ratio2;
            xs[13] = xs[11] + liftW - liftW * ratio2;
            xs[14] = xs[7] + syncW;

            double delta7 = xs[8] - xs[7];
            double delta8 = xs[9] - xs[8];
            double delta9 = xs[10] - xs[9];
            double delta10 = xs[12] - xs[11];
            double delta11 = xs[13] - xs[12];
            double delta12 = xs[14] - xs[13];

            // The same velocity-area rule as qs[0], now driving the velocity from 0 down to rtn_v,
            // negative for accepted input, across the first lift.
            qs[7] = 2.0 * rtn_v / (delta7 * (delta7 + 2.0 * delta8 + delta9));
            qs[9] = -qs[7] * (delta7 / delta9);
            qs[11] = qs[9];
            qs[13] = qs[7];

            ks[8] = ks[7] + qs[7] * delta7;
            ks[9] = ks[8];
            ks[10] = 0.0;
            ks[11] = ks[10];
            ks[12] = ks[11] + qs[11] * delta10;
            ks[13] = ks[12];
            ks[14] = 0.0;

            vs[8] = vs[7] + ks[7] * delta7 + ratioA * qs[7] * Math.Pow(delta7, 2.0f);
            vs[9] = vs[8] + ks[8] * delta8;
            vs[10] = rtn_v;
            vs[11] = vs[10];
            vs[12] = vs[11] + ks[11] * delta10 + ratioA * qs[11] * Math.Pow(delta10, 2.0f);
            vs[13] = vs[12] + ks[12] * delta11;
            vs[14] = 0.0;

            ys[8] = ys[7] + vs[7] * delta7 + ratioA * ks[7] * Math.Pow(delta7, 2.0f) + ratioB * qs[7] * Math.Pow(delta7, 3.0f);
            ys[9] = ys[8] + vs[8] * delta8 + ratioA * ks[8] * Math.Pow(delta8, 2.0f);
            // ys[10] and ys[11] use the linear formulas directly, so both lifts cover the same
            // distance as the linear builder's lifts.
            ys[10] = ys[7] + 0.5 * liftW * rtn_v;
            ys[11] = ys[10] + retV * rtn_v;
            ys[12] = ys[11] + vs[11] * delta10 + ratioA * ks[11] * Math.Pow(delta10, 2.0f) + ratioB * qs[11] * Math.Pow(delta10, 3.0f);
            ys[13] = ys[12] + vs[12] * delta11 + ratioA * ks[12] * Math.Pow(delta11, 2.0f);
            // The cam is placed back at 0 at xs[14] and again at 360, so it rests at zero across
            // the idle zone.
            ys[14] = 0.0;

            // 16 points in all, the count GenerateTraceShear_Check requires for acceleration mode
            // 2.
            xs[15] = 360.0;
            ys[15] = 0.0;

            // 同步
            for (int i = 0; i < sp_cnt; i++)
            {
                sp_interp_indice[i] = AlignSettingXToInterpX(ref xs[i], interp_cnt);
            }

            // 向凸轮模型更新规划点数据
            eCamData.ClearSettingPoints();
            // 1027 is the curve type GenerateTraceShear sends for acceleration mode 2, so every
            // point carries the same tag the generator is called with.
            int ecamType = 1027;
            for (int i = 0; i < sp_cnt; i++)
            {
                eCamData.AddSettingPoint(sp_interp_indice[i], ecamType, xs[i], ys[i]);
            }

            eCamData.SyncStartPhase2 = sync_st;
            eCamData.SyncEndPhase2 = sync_et;

            // 空闲区宽度是需要修正一次的，因为计算可能使用的优化策略
            eCamData.IdleZoneWidth = zone;
        }

        /// <summary>
        /// 速度衔接模式下，计算一个同步点上的规划点
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="err_code"></param>
        /// <returns></returns>
        public bool VelocityFitting_SettingPoints_Generate_Check(int eCamIndex, ref uint err_code)
        {
            return true;
        }

        /// <summary>
        /// 速度衔接模式下，根据规划点生成电子凸轮曲线
        /// </summary>
        /// <param name="eCamIndex"></param>
        public void VelocityFitting_SettingPoints_Generate(int eCamIndex)
        {
            // Builds velocity-fitting setting points from the A phases, target velocity and
            // displacement, and the S-curve portion. The builder writes snapped phases back in the
            // same way as the other modes.
            ECamData eCamData = this.model.GetECamData(eCamIndex);
            if (eCamData == null)
            {
                return;
            }

            // 输入参数：使用者提供给类库的凸轮参数
            double sync_st = eCamData.SyncStartPhaseA;
            // The phases are snapped before they reach the point builder, and the snapped values
            // are stored at the end.
            double sync_et = eCamData.SyncEndPhaseA;
            double tgt_v = eCamData.TargetVelocity;
            double tgt_d = eCamData.TargetDisplacement;
            bool ret_org = eCamData.ReturnToOrg;
            double scp = eCamData.SCurvePortion;
            int interp_cnt = eCamData.InterpPointsCount;

            // 输入参数：凸轮函数库所需参数
            int sp_cnt = 0;
            double[] xs = null;
            double[] ys = null;
            int[] sp_interp_indice = null;

            // 辅助计算
            int sync_st_index = this.AlignSettingXToInterpX(ref sync_st, interp_cnt);
            int sync_et_index = this.AlignSettingXToInterpX(ref sync_et, interp_cnt);

            // 根据状态计算过渡结束位置
            if (!ret_org)
            {
                // Only the not-returning-to-origin case builds points, 10 of them, one of the two
                // counts GenerateVelocityFilling_Check accepts.
                sp_cnt = 10;
                xs = new double[sp_cnt];
                ys = new double[sp_cnt];
                sp_interp_indice = new int[sp_cnt];
                double[] tmp1 = new double[sp_cnt];
                double[] tmp2 = new double[sp_cnt];
                double[] tmp3 = new double[sp_cnt];
                // A_Generate fills xs, ys and the interpolation indices in place. The three tmp
                // arrays are scratch space it receives sized to the point count.
                ECamVelocityFittingSettingPoint.A_Generate(xs, ys, sp_interp_indice, tmp1, tmp2, tmp3, sp_cnt, interp_cnt, scp, sync_st, sync_et, tgt_v, tgt_d);
            }

            // 向凸轮模型更新规划点数据
            eCamData.ClearSettingPoints();
            // With ReturnToOrg set, sp_cnt stays 0, so the cam's setting points are cleared and
            // none are added. The snapped phases are still written back.
            int ecamType = 1;		// 多项式
            for (int i = 0; i < sp_cnt; i++)
            {
                eCamData.AddSettingPoint(sp_interp_indice[i], ecamType, xs[i], ys[i]);
            }

            eCamData.SyncStartPhaseA = sync_st;
            eCamData.SyncEndPhaseA = sync_et;
        }
        #endregion
        #endregion

        #region 按照规划点配置凸轮曲线
        /// <summary>
        /// 在添加规划点、更改规划点的X值、生成曲线前，要求X值的单位一样。
        /// 如果上层关注不同角度表达的意义，需要将模型的X轴单位统一好再来访问。
        /// 这个方法就是干这件事情的。
        /// </summary>
        public void ECamCountChanged_Update()
        {
            // Every cam gets an equal integer share of the 8192 points. Three cams get 2730 each,
            // leaving 2 unused.
            int eCamCount = this.GetECamCount();
            int interpCount = 8192 / eCamCount;
            for (int i = 0; i < eCamCount; i++)
            {
                // Setting points are re-snapped using the new count before the model's own count
                // changes, then the model's x grid is refreshed for that count.
                this.ECamCountChanged_AlignSettingX(i, interpCount);
                this.SetInterpCount(i, interpCount);
                this.IX_Update(i);
            }
        }

        /// <summary>
        /// 每当插补点数量发生变化时，要调用如下方法，使规划点X值的定位位置发生改变。
        /// 相对位置发生改变时，自动约减掉空冗位置和重叠的位置。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="newInterpCnt"></param>
        private void ECamCountChanged_AlignSettingX(int eCamIndex, int newInterpCnt)
        {
            // Re-snaps every setting point after the first to the new interpolation grid. Any
            // point that lands on the same index as the previously kept point is dropped, and the
            // rest are stored again in their original order.
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return;
            }
            // With fewer than 2 points nothing is changed, not even re-snapped.
            int cnt = data.SettingPointsCount;
            if (cnt < 2)
            {
                // 不能修改节点数量的
                return;
            }

            double[] xSettingValues = data.X;
            double[] ySettingValues = data.Y;
            int[] sectionECamType = data.SectionsECamType;
            int[] settingInterpIndice = data.SettingPointInpterpIndice;

            int ptCount = 0;
            List<double> newXValues = new List<double>();
            List<double> newYValues = new List<double>();
            List<int> newSecionECamTypes = new List<int>();
            List<int> newInterpIndice = new List<int>();

            double newX = 0.0;
            int newIndex = 0;

            // The first point is copied as is, with its index unchanged, and seeds the duplicate
            // test.
            newXValues.Add(xSettingValues[0]);
            newYValues.Add(ySettingValues[0]);
            newSecionECamTypes.Add(sectionECamType[0]);
            newInterpIndice.Add(settingInterpIndice[0]);
            ptCount++;

            // 所有点，除首尾外，都需要约减掉冗余的和重叠的
            cnt--;
            for (int i = 1; i <= cnt; i++)
            {
                // assign first node's setting value and it's section ecam type
                newX = xSettingValues[i];

                // align the first setting point x value to a exact interp point.
                newIndex = this.AlignSettingXToInterpX(ref newX, newInterpCnt);
                // Compared only with the last kept point. If points 1 and 2 both snap to index 40
                // after point 0 at 40, both are dropped, and this includes the last point.
                if (newIndex == newInterpIndice[ptCount - 1])
                {
                    // 和上一个插补点重复--放弃
                    continue;
                }

                newXValues.Add(newX);
                newYValues.Add(ySettingValues[i]);
                newSecionECamTypes.Add(sectionECamType[i]);
                newInterpIndice.Add(newIndex);

                // It's a new node validate the setting point is intern
                ptCount++;
            }

            // 重新更新conf的SettingConfig节点对象
            xSettingValues = newXValues.ToArray();
            ySettingValues = newYValues.ToArray();
            sectionECamType = newSecionECamTypes.ToArray();
            settingInterpIndice = newInterpIndice.ToArray();

            // The model's point list is rebuilt from the kept points. Any values the model derives
            // from its points are its own business.
            data.ClearSettingPoints();
            for (int i = 0; i < ptCount; i++)
            {
                data.AddSettingPoint(settingInterpIndice[i], sectionECamType[i], xSettingValues[i], ySettingValues[i]);
            }
        }

        /// <summary>
        /// 将X值设置到合适的位置对应的插补点处
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="xValue"></param>
        /// <returns></returns>
        public int AlignSettingXToInterpX(ref double xValue, int interpCnt)
        {
            // Snaps xValue in place to the x of the chosen interpolation point and returns that
            // point's index. Callers rely on both outputs, the rewritten value and the index.
            return this.model.AlignSettingXToInterpX(ref xValue, interpCnt);
        }

        /// <summary>
        /// 转换相位数值，从插补点转换为脉冲。
        /// </summary>
        /// <param name="eCamData"></param>
        /// <param name="phaseA"></param>
        /// <returns></returns>
        public double ConvertPhase_A2PUnit(ECamData eCamData, ref double phaseA)
        {
            // Snaps the phase in place, then converts the index to pulses. With 10000 pulses and
            // 8192 points, index 4096 gives 4096 * 10000 / 8191 ≈ 5000.61, which rounds to 5001.
            double factor = this.ConvertPhase_A2PUnit_Factor(eCamData);
            int indice = this.AlignSettingXToInterpX(ref phaseA, eCamData.InterpPointsCount);
            return Math.Round(factor * indice, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 转换相位数值，从插补点转换为脉冲。转换因子，插补点和脉冲一一对应的因子。
        /// </summary>
        /// <param name="eCamData"></param>
        /// <returns></returns>
        public double ConvertPhase_A2PUnit_Factor(ECamData eCamData)
        {
            // Pulses per interpolation step. The first and last of InterpPointsCount points span
            // one master cycle, so there are count - 1 steps.
            uint pulseCount = this.GetMasterCyclePulseCount();
            return ((double)pulseCount) / (eCamData.InterpPointsCount - 1);
        }

        /// <summary>
        /// 转换相位数值，从脉冲转换为插补点。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="phaseA"></param>
        /// <returns></returns>
        public double ConvertPhase_P2AUnit(int eCamIndex, ref double phaseA)
        {
            ECamData eCamData = this.model.GetECamData(eCamIndex);
            if (eCamData == null)
            {
                return phaseA;
            }
            return phaseA;
        }

        /// <summary>
        /// 在指定位置处最否可以添加一个新的设置点
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="ptIndex"></param>
        /// <returns></returns>
        public bool CanInsertSettingPointAt(int eCamIndex, int ptIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return false;
            }
            // Generate types 3, 4 and 5 never allow inserting.
            if (data.GenerateType == 3 ||
                data.GenerateType == 5 ||
                data.GenerateType == 4)
            {
                return false;
            }
            int cnt = data.SettingPointsCount;
            // Insertion goes before point ptIndex, so ptIndex must be in [1, cnt - 1] and the
            // first point can never be pushed aside.
            if (ptIndex < 1 || ptIndex >= cnt)
            {
                return false;
            }

            // 求出前一个节点的索引，如果新插入的节点与前一个节点的插补点索引重叠时，返回错误。
            int position = ptIndex;
            int[] settingInterpIndice = data.SettingPointInpterpIndice;
            // A free interpolation index must exist between the neighbours. Indices 10 and 12
            // leave 11, so this returns true, while 10 and 11 leave nothing and return false.
            int startIndex = settingInterpIndice[position - 1] + 1;

            return startIndex < settingInterpIndice[position];
        }

        /// <summary>
        /// 添加新的设置节点
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="ptIndex"></param>
        public void InsertSettingPointAt(int eCamIndex, int ptIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return;
            }
            // Expects CanInsertSettingPointAt to have returned true. The new point takes the index
            // just before the current point, its x from the model's interpolation grid, y 0 and
            // section type 1.
            int position = ptIndex;
            int[] settingInterpIndice = data.SettingPointInpterpIndice;
            int newIndex = settingInterpIndice[position] - 1;
            double[] ix = data.GetIX();
            double newXValue = ix[newIndex];
            double newYValue = 0.0;
            int secionECamType = 1;		// 多项式
            data.InsertSettingPointAt(ptIndex, newIndex, secionECamType, newXValue, newYValue);
        }

        /// <summary>
        /// 在指定位置处可以删除吗？
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="ptIndex"></param>
        /// <returns></returns>
        public bool CanDeleteSettingPointAt(int eCamIndex, int ptIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return false;
            }
            if (data.GenerateType == 3 ||
                data.GenerateType == 5 ||
                data.GenerateType == 4)
            {
                return false;
            }
            // Generate type 1 keeps at least 4 points, the minimum GenerateAsMonoithic_Check
            // demands, so deleting down to 3 is refused.
            int cnt = data.SettingPointsCount;
            if (cnt <= 4 && data.GenerateType == 1)
            {
                // 整体控制模式
                return false;
            }
            // The first and last points are never deletable, so ptIndex must be in [1, cnt - 2].
            if (ptIndex <= 0 || ptIndex >= cnt - 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除指定位置处的设置节点
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="ptIndex"></param>
        public void DeleteSettingPointAt(int eCamIndex, int ptIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return;
            }
            data.DeleteSettingPointAt(ptIndex);
        }

        /// <summary>
        /// 验证设置节点X值的有效性
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="indexOfSelection"></param>
        /// <param name="valueText"></param>
        /// <param name="xValue"></param>
        /// <returns></returns>
        public bool SettingPointX_Check(int eCamIndex, int ptIndex, string valueText, ref double newValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return false;
            }

            // Parses the typed text by unit, snaps the result, and requires its index to lie
            // strictly between the neighbours' indices, so ptIndex must have a point on each side.
            int interpCount = data.InterpPointsCount;

            if (data.XUnit == 0)
            {
                // In degree mode the text is taken as a double. A parse failure leaves newValue at
                // 0, since TryParse assigns the default value.
                if (!double.TryParse(valueText, out newValue))
                {
                    return false;
                }
            }
            else if (data.XUnit == 1)
            {
                int v = 0;
                if (!int.TryParse(valueText, out v))
                {
                    return false;
                }
                uint pulseCount = GetMasterCyclePulseCount();
                // Pulse text must be an integer and is converted with the same pulses-to-degrees
                // formula as the phase checks. An XUnit other than 0 or 1 skips parsing and checks
                // the incoming value as it is.
                newValue = ((double)v) / (((double)pulseCount) / (interpCount - 1)) * (360.0 / (interpCount - 1));
            }

            int newInterpIndice = this.AlignSettingXToInterpX(ref newValue, interpCount);
            int position = ptIndex;
            int[] settingInterpIndice = data.SettingPointInpterpIndice;
            // Neighbour indices 100 and 200 accept a snapped index of 101 to 199. Reaching the
            // neighbour's index is refused, so points never share an interpolation point.
            int lIndex = settingInterpIndice[position - 1];
            int rIndex = settingInterpIndice[position + 1];
            if (newInterpIndice <= lIndex || newInterpIndice >= rIndex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将指定位置的X值更新到模型
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="indexOfSelection"></param>
        /// <param name="newValue"></param>
        public void SettinPointX_Update(int eCamIndex, int ptIndex, double newValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return;
            }
            int interpCount = data.InterpPointsCount;

            // The value is snapped again before storing, so the stored x always sits on an
            // interpolation point even if the caller passes an unsnapped value.
            int newInterpIndice = this.AlignSettingXToInterpX(ref newValue, interpCount);
            data.SetX(ptIndex, newValue);
            data.SetSettingPointInterpIndex(ptIndex, newInterpIndice);
        }

        /// <summary>
        /// 验证设置节点Y值的有效性
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="indexOfSelection"></param>
        /// <param name="valueText"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public bool SettingPointY_Check(int eCamIndex, int ptIndex, string valueText, ref int newValue)
        {
            // Only an integer parse, with no range test. The cam and point indices are not
            // consulted.
            if (!int.TryParse(valueText, out newValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将指定位置的Y值更新到模型
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="indexOfSelection"></param>
        /// <param name="newValue"></param>
        public void SettingPointY_Update(int eCamIndex, int ptIndex, double newValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return;
            }
            data.SetY(ptIndex, newValue);
        }

        /// <summary>
        /// 将指定位置的eCamType值更新到模型
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="indexOfSelection"></param>
        /// <param name="eCamType"></param>
        /// <returns></returns>
        public void SettingPointECamType_Update(int eCamIndex, int ptIndex, int eCamType)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return;
            }
            data.SetECamType(ptIndex, eCamType);
        }

        /// <summary>
        /// 获取设置节点的插补点索引，拖拽函数调用
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="indexOfSelection"></param>
        /// <returns></returns>
        public int GetSettingPointInterpIndex(int eCamIndex, int settingIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return -1;
            }
            int[] settingInterpIndice = data.SettingPointInpterpIndice;
            if (settingIndex < 0 || settingIndex >= settingInterpIndice.Length)
            {
                return -1;
            }
            return settingInterpIndice[settingIndex];
        }
        #endregion

        #region 插补节点Interp
        /// <summary>
        /// 插补点为插补值的新录入值是否有效。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="indexOfSelection"></param>
        /// <param name="valueText"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public bool InterpPointY_Check(int eCamIndex, int ptIndex, string valueText, ref int newValue)
        {
            if (!int.TryParse(valueText, out newValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 更新插补点插补值
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="indexOfSelection"></param>
        /// <param name="valueText"></param>
        /// <returns></returns>
        public void InterpPointY_Update(int eCamIndex, int interpIndex, int interpValue)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return;
            }
            // Writes into the manual-drawing values, which GenerateManualCreation later copies
            // into the interpolation data.
            data.ManualCreation_SetIY_S(interpIndex, interpValue);
        }

        /// <summary>
        ///  拖动插补点时，检测一个位置是否合法的插补点索引
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="indexOfInterp"></param>
        /// <returns></returns>
        public bool InterpIndexIsValid(int eCamIndex, int interpIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data == null)
            {
                return false;
            }
            return interpIndex >= 0 && interpIndex < data.InterpPointsCount;
        }
        #endregion

        #region 按照不同生成模式，生成插补值
        #region 整体控制模式
        /// <summary>
        /// 整体控制模式下，按规划点生成凸轮插补点。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <returns></returns>
        public bool GenerateAsMonoithic(int eCamIndex)
        {
            // Holding the lock makes this generation, its use of the shared buffer and its result
            // storage run one at a time against the other generation methods.
            lock (this.syncObj)
            {
                ECamData data = this.model.GetECamData(eCamIndex);
                if (data == null)
                {
                    return false;
                }

                // 对规划点个数做校验，整体控制必须至少4个点。
                // 这样其他的校验可以排除一些情况。
                if (!this.GenerateAsMonoithic_Check(eCamIndex, data))
                {
                    return false;
                }

                ECamMonolithicFuncParam funcPam = new ECamMonolithicFuncParam();
                funcPam.CurveType = data.MonolithicECamType;
                funcPam.SettingPointsCount = data.SettingPointsCount;
                funcPam.XSettingValues = data.X;
                funcPam.YSettingValues = data.Y;
                funcPam.SettingPointInterpIndice = data.SettingPointInpterpIndice;
                funcPam.HeadTailIsContinuous = data.HeadTailIsContinuous;
                // The slopes are handed over only for a non-continuous curve. A continuous head
                // and tail leaves them unset on the parameter object.
                if (!funcPam.HeadTailIsContinuous)
                {
                    funcPam.StartSlope = data.StartSlope;
                    funcPam.EndSlope = data.EndSlope;
                }
                funcPam.InterpCount = data.InterpPointsCount;

                // 取出model的X值
                data.IX_Update();
                // The x grid is refreshed, then only its first InterpCount values are copied into
                // the shared buffer. Later buffer entries keep whatever an earlier run left there.
                double[] x = data.GetIX();
                Array.Copy(x, 0, this.eCamDataBuffer.X, 0, funcPam.InterpCount);

                funcPam.CamData.X = eCamDataBuffer.X;
                funcPam.CamData.SY = eCamDataBuffer.SY;
                funcPam.CamData.VY = eCamDataBuffer.VY;
                funcPam.CamData.AY = eCamDataBuffer.AY;
                // There are two failure paths: the generator call itself returning false, and a
                // completed call whose Result is false. Neither updates the model.
                if (!this.eCamGen.Generate(funcPam))
                {
                    return false;
                }

                if (funcPam.Result)
                {
                    // Unlike the other modes, the stored length here comes from the CamData count
                    // the generator reports, not from InterpCount.
                    this.InterpData_Update(eCamIndex, data, funcPam.CamData.Count, funcPam.CamData.X, funcPam.CamData.SY, funcPam.CamData.VY, funcPam.CamData.AY);
                }

                return funcPam.Result;
            }
        }

        /// <summary>
        /// 整体控制模式下，生成凸轮插补点前做校验，确保输入合法。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="eCamData"></param>
        /// <returns></returns>
        private bool GenerateAsMonoithic_Check(int eCamIndex, ECamData eCamData)
        {
            // The generator's monolithic curve needs at least 4 setting points. Fewer points sets
            // the cam's error flag and message and returns false.
            if (eCamData.SettingPointsCount < 4)
            {
                this.eCamError.SetFlag(eCamIndex, true);
                this.eCamError.SetMessage(eCamIndex, this.eCamError.GetErrorMessage(1));
                return false;
            }
            this.eCamError.SetFlag(eCamIndex, false);
            return true;
        }
        #endregion

        #region 逐段控制模式
        /// <summary>
        /// 逐段控制模式下，按规划点生成凸轮插补点。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <returns></returns>
        public bool GenerateAsSubsection(int eCamIndex)
        {
            lock (this.syncObj)
            {
                ECamData data = this.model.GetECamData(eCamIndex);
                if (data == null)
                {
                    return false;
                }

                // 对规划点个数做校验，逐段控制必须至少2个点。
                // 这样其他的校验可以排除一些情况。
                if (!this.GenerateAsSubsection_Check(eCamIndex, data))
                {
                    return false;
                }

                double[] xSettingValues = data.X;
                double[] ySettingValues = data.Y;
                int[] sectionECamType = data.SectionsECamType;
                int[] settingInterpIndice = data.SettingPointInpterpIndice;

                ECamSubsectionFuncParam funcPam = new ECamSubsectionFuncParam();
                // The three arrays are reused windows of two points, refilled for each section
                // before every generator call.
                funcPam.XSettingValues = new double[2];
                funcPam.YSettingValues = new double[2];
                funcPam.SettingPointInterpIndice = new int[2];
                funcPam.InterpCount = data.InterpPointsCount;

                data.IX_Update();
                double[] x = data.GetIX();
                Array.Copy(x, 0, this.eCamDataBuffer.X, 0, funcPam.InterpCount);
                funcPam.CamData.X = eCamDataBuffer.X;
                funcPam.CamData.SY = eCamDataBuffer.SY;
                funcPam.CamData.VY = eCamDataBuffer.VY;
                funcPam.CamData.AY = eCamDataBuffer.AY;
                // One call per adjacent pair: 4 points give 3 calls on pairs (0,1), (1,2) and
                // (2,3). A failing call stops the loop, and Result then reflects the last call
                // made.
                for (int i = 0, maxNum = data.SettingPointsCount - 1; i < maxNum; i++)
                {
                    // The section type is read from the right-hand point of each pair, so a
                    // point's type describes the section that ends at it, and the first point's
                    // type is never used.
                    funcPam.CurveType = sectionECamType[i + 1];
                    Array.Copy(xSettingValues, i, funcPam.XSettingValues, 0, 2);
                    Array.Copy(ySettingValues, i, funcPam.YSettingValues, 0, 2);
                    Array.Copy(settingInterpIndice, i, funcPam.SettingPointInterpIndice, 0, 2);
                    if (!this.eCamGen.Generate(funcPam))
                    {
                        break;
                    }
                }

                if (funcPam.Result)
                {
                    // Count is set to the full interpolation count, so the whole buffer, filled
                    // section by section, is stored at once.
                    funcPam.CamData.Count = funcPam.InterpCount;
                    this.InterpData_Update(eCamIndex, data, funcPam.CamData.Count, funcPam.CamData.X, funcPam.CamData.SY, funcPam.CamData.VY, funcPam.CamData.AY);
                }

                return funcPam.Result;
            }
        }

        /// <summary>
        /// 逐段控制模式下，生成凸轮插补点前做校验，确保输入合法。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="eCamData"></param>
        /// <returns></returns>
        private bool GenerateAsSubsection_Check(int eCamIndex, ECamData eCamData)
        {
            if (eCamData.SettingPointsCount < 2)
            {
                this.eCamError.SetFlag(eCamIndex, true);
                this.eCamError.SetMessage(eCamIndex, this.eCamError.GetErrorMessage(2));
                return false;
            }
            this.eCamError.SetFlag(eCamIndex, false);
            return true;
        }
        #endregion

        #region 飞剪模式
        /// <summary>
        /// 飞剪模式下，按规划点生成凸轮插补点。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <returns></returns>
        public bool GenerateFlyingShear(int eCamIndex)
        {
            lock (this.syncObj)
            {
                ECamData data = this.model.GetECamData(eCamIndex);
                if (data == null)
                {
                    return false;
                }

                // 对规划点个数做校验。
                // 这样其他的校验可以排除一些情况。
                if (!this.GenerateFlyingShear_Check(eCamIndex, data))
                {
                    return false;
                }

                double[] xSettingValues = data.X;
                double[] ySettingValues = data.Y;
                int[] sectionECamType = data.SectionsECamType;
                int[] settingInterpIndice = data.SettingPointInpterpIndice;

                ECamFlyingShearFuncParam funcPam = new ECamFlyingShearFuncParam();
                // 1024 is the curve type sent for every flying-shear generation, whatever section
                // types the points carry.
                funcPam.CurveType = 1024;
                funcPam.SettingPointsCount = data.SettingPointsCount;
                funcPam.XSettingValues = data.X;
                funcPam.YSettingValues = data.Y;
                funcPam.SettingPointInterpIndice = data.SettingPointInpterpIndice;
                funcPam.StartVelocity = data.StartVelocity;
                funcPam.SynchronousVelocity = data.SynchronizeVelocity;
                funcPam.InterpCount = data.InterpPointsCount;

                data.IX_Update();
                double[] x = data.GetIX();
                Array.Copy(x, 0, this.eCamDataBuffer.X, 0, funcPam.InterpCount);
                funcPam.CamData.X = eCamDataBuffer.X;
                funcPam.CamData.SY = eCamDataBuffer.SY;
                funcPam.CamData.VY = eCamDataBuffer.VY;
                funcPam.CamData.AY = eCamDataBuffer.AY;
                if (!this.eCamGen.Generate(funcPam))
                {
                    return false;
                }

                if (funcPam.Result)
                {
                    funcPam.CamData.Count = funcPam.InterpCount;
                    this.InterpData_Update(eCamIndex, data, funcPam.CamData.Count, funcPam.CamData.X, funcPam.CamData.SY, funcPam.CamData.VY, funcPam.CamData.AY);
                }

                return funcPam.Result;
            }
        }

        /// <summary>
        /// 飞剪模式下，生成凸轮插补点前做校验，确保输入合法。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="eCamData"></param>
        /// <returns></returns>
        public bool GenerateFlyingShear_Check(int eCamIndex, ECamData eCamData)
        {
            // Only 7 or 8 setting points, as produced by FlyingShear_SettingPoints_Generate, are
            // accepted. Error text 4 is also used by the trace-shear and velocity-fitting checks.
            if (eCamData.SettingPointsCount != 7 &&
                eCamData.SettingPointsCount != 8)
            {
                eCamError.SetFlag(eCamIndex, true);
                eCamError.SetMessage(eCamIndex, eCamError.GetErrorMessage(4));
                return false;
            }
            eCamError.SetFlag(eCamIndex, false);
            return true;
        }
        #endregion

        #region 追剪模式
        /// <summary>
        /// 追剪模式下，按规划点生成凸轮插补点。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <returns></returns>
        public bool GenerateTraceShear(int eCamIndex)
        {
            lock (this.syncObj)
            {
                ECamData data = this.model.GetECamData(eCamIndex);
                if (data == null)
                {
                    return false;
                }

                // 对规划点个数做校验。
                // 这样其他的校验可以排除一些情况。
                if (!this.GenerateTraceShear_Check(eCamIndex, data))
                {
                    return false;
                }

                double[] xSettingValues = data.X;
                double[] ySettingValues = data.Y;
                int[] sectionECamType = data.SectionsECamType;
                int[] settingInterpIndice = data.SettingPointInpterpIndice;

                ECamTraceShearFuncParam funcPam = new ECamTraceShearFuncParam();
                // The curve type follows the acceleration mode, with the same values the
                // setting-point builders tag their points with: 1026 for linear and 1027 for
                // S-curve.
                if (data.AccDecMode == 1)
                {
                    // 线性方式
                    funcPam.CurveType = 1026;
                }
                else if (data.AccDecMode == 2)
                {
                    // S曲线方式
                    funcPam.CurveType = 1027;
                }
                funcPam.SettingPointsCount = data.SettingPointsCount;
                funcPam.XSettingValues = data.X;
                funcPam.YSettingValues = data.Y;
                funcPam.SettingPointInterpIndice = data.SettingPointInpterpIndice;
                funcPam.SyncVelocity = data.SyncVelocity2;
                funcPam.ReturnVelocity = data.ReturnVelocity;
                funcPam.InterpCount = data.InterpPointsCount;

                data.IX_Update();
                double[] x = data.GetIX();
                Array.Copy(x, 0, this.eCamDataBuffer.X, 0, funcPam.InterpCount);
                funcPam.CamData.X = eCamDataBuffer.X;
                funcPam.CamData.SY = eCamDataBuffer.SY;
                funcPam.CamData.VY = eCamDataBuffer.VY;
                funcPam.CamData.AY = eCamDataBuffer.AY;
                if (!this.eCamGen.Generate(funcPam))
                {
                    return false;
                }

                if (funcPam.Result)
                {
                    funcPam.CamData.Count = funcPam.InterpCount;
                    this.InterpData_Update(eCamIndex, data, funcPam.CamData.Count, funcPam.CamData.X, funcPam.CamData.SY, funcPam.CamData.VY, funcPam.CamData.AY);
                }

                return funcPam.Result;
            }
        }

        /// <summary>
        /// 追剪模式下，生成凸轮插补点前做校验，确保输入合法。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="eCamData"></param>
        /// <returns></returns>
        public bool GenerateTraceShear_Check(int eCamIndex, ECamData eCamData)
        {
            // Linear mode needs exactly 8 points and S-curve mode exactly 16. Other acceleration
            // modes are not tested here.
            if ((eCamData.AccDecMode == 1 && eCamData.SettingPointsCount != 8) ||
                (eCamData.AccDecMode == 2 && eCamData.SettingPointsCount != 16))
            {
                eCamError.SetFlag(eCamIndex, true);
                eCamError.SetMessage(eCamIndex, eCamError.GetErrorMessage(4));
                return false;
            }
            eCamError.SetFlag(eCamIndex, false);
            return true;
        }
        #endregion

        #region 手工绘制模式
        /// <summary>
        /// 手动编辑模式下生成凸轮曲线。
        /// </summary>
        /// <param name="eCamIndex"></param>
        public bool GenerateManualCreation(int eCamIndex)
        {
            lock (this.syncObj)
            {
                ECamData data = this.model.GetECamData(eCamIndex);
                if (data == null)
                {
                    return false;
                }

                // 由于控件内部和类库内部，两者对同一个dll引用了两份，因此内存中资源无法共享。
                // 这里不对原来规划点生成插补点，而是直接调用接口，将控件中插补点的xy值，传导到用设置控制范畴内。
                data.IX_Update();
                // Skips the generator and takes the manually drawn positions as they are. Velocity
                // and acceleration are stored as new zero-filled arrays of the interpolation
                // count.
                double[] x = data.GetIX();
                double[] s = data.ManualCreation_GetIY_S();
                int interpCnt = data.InterpPointsCount;
                double[] v = new double[interpCnt];
                double[] a = new double[interpCnt];

                this.InterpData_Update(eCamIndex, data, interpCnt, x, s, v, a);
                return true;
            }
        }
        #endregion

        #region 速度衔接模式
        /// <summary>
        /// 速度衔接模式下，按规划点生成凸轮插补点。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <returns></returns>
        public bool GenerateVelocityFitting(int eCamIndex)
        {
            lock (this.syncObj)
            {
                ECamData data = this.model.GetECamData(eCamIndex);
                if (data == null)
                {
                    return false;
                }

                if (!this.GenerateVelocityFilling_Check(eCamIndex, data))
                {
                    return false;
                }

                double[] xSettingValues = data.X;
                double[] ySettingValues = data.Y;
                int[] sectionECamType = data.SectionsECamType;
                int[] settingInterpIndice = data.SettingPointInpterpIndice;

                ECamVelocityFittingFuncParam funcPam = new ECamVelocityFittingFuncParam();
                // 1025 is the curve type sent for velocity fitting. The stored phases, target
                // values and return flag go to the generator along with the points.
                funcPam.CurveType = 1025;
                funcPam.SettingPointsCount = data.SettingPointsCount;
                funcPam.XSettingValues = data.X;
                funcPam.YSettingValues = data.Y;
                funcPam.SettingPointInterpIndice = data.SettingPointInpterpIndice;
                funcPam.SyncStartPhase = data.SyncStartPhaseA;
                funcPam.SyncEndPhase = data.SyncEndPhaseA;
                funcPam.SCurvePortion = data.SCurvePortion;
                funcPam.TargetDisplacement = data.TargetDisplacement;
                funcPam.TargetVelocity = data.TargetVelocity;
                funcPam.ReturnToOrg = data.ReturnToOrg;
                funcPam.InterpCount = data.InterpPointsCount;

                data.IX_Update();
                double[] x = data.GetIX();
                Array.Copy(x, 0, this.eCamDataBuffer.X, 0, funcPam.InterpCount);
                funcPam.CamData.X = eCamDataBuffer.X;
                funcPam.CamData.SY = eCamDataBuffer.SY;
                funcPam.CamData.VY = eCamDataBuffer.VY;
                funcPam.CamData.AY = eCamDataBuffer.AY;
                if (!this.eCamGen.Generate(funcPam))
                {
                    return false;
                }

                if (funcPam.Result)
                {
                    funcPam.CamData.Count = funcPam.InterpCount;
                    this.InterpData_Update(eCamIndex, data, funcPam.CamData.Count, funcPam.CamData.X, funcPam.CamData.SY, funcPam.CamData.VY, funcPam.CamData.AY);
                }

                return funcPam.Result;
            }
        }

        /// <summary>
        /// 速度衔接模式下，生成凸轮插补点前做校验，确保输入合法。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="eCamData"></param>
        /// <returns></returns>
        public bool GenerateVelocityFilling_Check(int eCamIndex, ECamData eCamData)
        {
            // Accepts 10 or 15 setting points. VelocityFitting_SettingPoints_Generate produces 10.
            if (eCamData.SettingPointsCount != 10 &&
                eCamData.SettingPointsCount != 15)
            {
                eCamError.SetFlag(eCamIndex, true);
                eCamError.SetMessage(eCamIndex, eCamError.GetErrorMessage(4));
                return false;
            }
            eCamError.SetFlag(eCamIndex, false);
            return true;
        }
        #endregion

        #region utils
        /// <summary>
        /// 将给定的主数据更新到模型中
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="eCamData"></param>
        /// <param name="length"></param>
        /// <param name="x"></param>
        /// <param name="sy"></param>
        /// <param name="vy"></param>
        /// <param name="ay"></param>
        private void InterpData_Update(int eCamIndex, ECamData eCamData, int length, double[] x, double[] sy, double[] vy, double[] ay)
        {
            // A non-positive length stores nothing, not even x values.
            if (length <= 0)
            {
                return;
            }

            if (x != null)
            {
                // x, velocity and acceleration are rounded to 15 decimals in place before storing.
                // When x is the shared buffer, this rewrites that buffer too.
                this.round_values(x, 15);
                eCamData.SetIX(x, length);
            }

            this.InterpData_Update(eCamIndex, eCamData, length, sy, vy, ay);
        }

        /// <summary>
        /// 将给定的导出数据更新到模型中
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="eCamData"></param>
        /// <param name="length"></param>
        /// <param name="sy"></param>
        /// <param name="vy"></param>
        /// <param name="ay"></param>
        private void InterpData_Update(int eCamIndex, ECamData eCamData, int length, double[] sy, double[] vy, double[] ay)
        {
            if (length <= 0)
            {
                return;
            }

            if (sy != null)
            {
                // Positions are rounded to whole numbers and clamped to the int range. This also
                // sets or clears the cam's error flag after every store.
                this.round_values_to_int32(eCamIndex, sy, 0);
                eCamData.SetIY_S(sy, length);
            }

            if (vy != null)
            {
                this.round_values(vy, 15);
                eCamData.SetIY_V(vy, length);
            }

            if (ay != null)
            {
                this.round_values(ay, 15);
                eCamData.SetIY_A(ay, length);
            }
        }

        /// <summary>
        /// 浮点数数值四舍五入
        /// </summary>
        /// <param name="values"></param>
        /// <param name="digits"></param>
        private void round_values(double[] values, int digits)
        {
            // Rounds the whole array, not just the stored length, so with the shared buffer all
            // 8192 entries are processed.
            int count = values.Length;
            for (int i = 0; i < count; i++)
            {
                values[i] = this.round(values[i], digits);
            }
        }

        /// <summary>
        /// 浮点数数值四舍五入,并且越界处理
        /// </summary>
        /// <param name="values"></param>
        /// <param name="digits"></param>
        private void round_values_to_int32(int eCamIndex, double[] values, int digits)
        {
            double v;
            bool outRanged = false;
            int count = values.Length;
            for (int i = 0; i < count; i++)
            {
                v = this.round(values[i], digits);
                // Clamping keeps later int conversions in range: 3e9 becomes 2147483647 and -3e9
                // becomes -2147483648.
                if (v > int.MaxValue)
                {
                    v = int.MaxValue;
                    if (!outRanged)
                    {
                        outRanged = true;
                    }
                }
                else if (v < int.MinValue)
                {
                    v = int.MinValue;
                    if (!outRanged)
                    {
                        outRanged = true;
                    }
                }
                values[i] = v;
            }

            // The flag is overwritten on every call, so a clean store clears any earlier error
            // flag for this cam, including one set by a check.
            this.eCamError.SetFlag(eCamIndex, outRanged);
            if (outRanged)
            {
                this.eCamError.SetMessage(eCamIndex, this.eCamError.GetErrorMessage(3));
            }
        }

        /// <summary>
        /// 浮点数四舍五入
        /// </summary>
        /// <param name="src"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        private double round(double src, int digits)
        {
            // AwayFromZero, 符合我们平时的四舍五入规则。
            return Math.Round(src, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 更新插补点数量
        /// </summary>
        /// <param name="newInterpCnt"></param>
        private void SetInterpCount(int eCamIndex, int newInterpCnt)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.InterpPointsCount = newInterpCnt;
            }
        }

        private void IX_Update(int eCamIndex)
        {
            ECamData data = this.model.GetECamData(eCamIndex);
            if (data != null)
            {
                data.IX_Update();
            }
        }
        #endregion
        #endregion

        #region 烧录
        /// <summary>
        /// 烧录全局参数时，需要通知列表命令信息
        /// </summary>
        /// <param name="cmdList"></param>
        /// <param name="cmdIndex"></param>
        /// <returns></returns>
        public uint DownloadParams_GetCmdList(uint[] cmdList, uint cmdIndex)
        {
            // Appends one three-uint command per writable ECam parameter, starting at slot
            // cmdIndex: 0, the parameter address, and the byte length. Returns the number of
            // commands appended.
            uint idx = cmdIndex;
            ECamParams eCamParam = this.model.GetParams();
            uint[] paramAddressArray = eCamParam.GetParamsAddress();
            uint paramAddress;
            // Command slot n starts at uint offset n * 3. The data readers depend on this layout
            // to find the address at +1 and the length at +2.
            uint j = cmdIndex * 3;
            int count = paramAddressArray.Length;
            for (int i = 0; i < count; i++)
            {
                paramAddress = paramAddressArray[i];
                var epi = this.GetParameterInfo(paramAddress);
                if (null == epi)
                {
                    continue;
                }

                // 只读参数，不能烧录
                if (epi.ValidTime == (byte)IXRANEX.ProductInfo.Drive.Feature.PnEffectTiming.ReadOnly)
                {
                    // Parameters with no info entry or a read-only effect timing are left out, so
                    // the burned set can be smaller than the address list.
                    continue;
                }

                cmdList[j++] = 0;
                cmdList[j++] = paramAddress;
                // The byte length is the length of the parameter's default value;
                // DownloadParams_GetData copies exactly this many bytes for it.
                cmdList[j++] = (uint)epi.DefValue.Length;
                cmdIndex++;
            }
            return cmdIndex - idx;
        }

        /// <summary>
        /// 获取烧录电子凸轮命令的接口时候，需要由控制器提供命令列表数据
        /// 调用本方法，将同时得到电子凸轮用户空间的地址和数据量，两个变量的值是约定好的。
        /// 由串口工具访问这个协议，指导发送参数和接口命令时的地址填充。
        /// </summary>
        /// <param name="cmdList"></param>
        /// <param name="cmdIndex"></param>
        public uint ECamTable_GetCmdList(uint[] cmdList, uint cmdIndex)
        {
            // 小于256kB的内存，按照128随机读写指令，工具通常完成一条命令只需要12ms。
            // 预估：32768 / 128 * 12 = 3072ms。
            uint address = 32768;
            // 32768 bytes is exactly the 8192 four-byte values that DownloadECamTable_GetData
            // packs.
            uint dataLength = 32768;
            return this.ECamTable_GetCmdList(cmdList, cmdIndex, address, dataLength);
        }

        private uint ECamTable_GetCmdList(uint[] cmdList, uint cmdIndex, uint address, uint dataLength)
        {
            uint idx = cmdIndex;
            // Commands carry 128 bytes each, while the address advances by 64 per command, half
            // the byte count.
            uint dataBlockLen = 128;
            uint rwLen = dataBlockLen / 2;
            //  命令占用3个uint的空间
            uint j = cmdIndex * 3;
            uint cnts = dataLength / dataBlockLen;
            // For 32768 bytes: 256 commands at addresses 32768, 32832 and on, with no remainder
            // command.
            for (uint i = 0; i < cnts; i++)
            {
                cmdList[j++] = 0;
                cmdList[j++] = address;
                cmdList[j++] = dataBlockLen;
                cmdIndex++;
                address += rwLen;
            }

            // A final shorter command covers any leftover bytes. 300 bytes would give two 128-byte
            // commands and one of 44 at address + 128.
            uint remain = dataLength % dataBlockLen;
            if (0 != remain)
            {
                cmdList[j++] = 0;
                cmdList[j++] = address;
                cmdList[j++] = remain;
                cmdIndex++;
            }

            return cmdIndex - idx;
        }

        /// <summary>
        /// 烧录参数时，根据表的表示，提取本地缓存上的参数
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        /// <param name="cmdList"></param>
        /// <param name="cmdIndex"></param>
        /// <param name="cmdCnt"></param>
        /// <returns></returns>
        public uint DownloadParams_GetData(byte[] buffer, uint dataIndex, uint[] cmdList, uint cmdIndex, uint cmdCnt)
        {
            // Walks cmdCnt commands from slot cmdIndex and copies each parameter's current bytes
            // into buffer at dataIndex. Returns the offset after the last byte, not a byte count.
            uint idx = dataIndex;
            ECamParams eCamParam = this.model.GetParams();
            byte[] cPam;
            uint j = cmdIndex * 3 + 1;	// 这个加1，是由 DownloadParams_GetCmdList 方法的填充逻辑决定的。

            // 这里只烧录cmdList中指定个数的数据就可以了，不需要把所有的数据都烧录到驱动器中。
            uint i = 0;
            for (; i < cmdCnt; i++)
            {
                cPam = eCamParam.GetParamValue(cmdList[j]);
                // The copy length comes from the command, so a parameter value shorter than its
                // default value would make Array.Copy throw.
                Array.Copy(cPam, 0, buffer, dataIndex, cmdList[j + 1]);
                dataIndex += cmdList[j + 1];
                j += 3;
            }

            return dataIndex;
        }

        /// <summary>
        /// 烧录电子凸轮表时，根据表的表示，提取本地缓存上的参数。
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        public uint DownloadECamTable_GetData(byte[] buffer, uint dataIndex)
        {
            uint idx = dataIndex;

            double[] sArray;
            int interpCnt;
            // Fixed size: the total interpolation count of all cams must not exceed 8192, and
            // unused slots stay 0 and are still sent.
            int[] ySeq = new int[8192];
            int j = 0;
            ECamData eCamData;
            int count = this.GetECamCount();
            // The cams are laid out back to back in cam order, each taking its own interpolation
            // count of entries.
            for (int i = 0; i < count; i++)
            {
                eCamData = this.model.GetECamData(i);
                sArray = eCamData.GetIY_S();
                interpCnt = eCamData.InterpPointsCount;
                for (int k = 0; k < interpCnt; k++)
                {
                    // 一定要进行Math.Truncate的，浮点转换到整型的截断操作。
                    ySeq[j++] = (int)Math.Truncate(sArray[k]);
                }
            }

            byte[] bArray;
            // Always writes 32768 bytes in the platform byte order of BitConverter. Returns the
            // byte count, unlike DownloadParams_GetData, which returns the end offset.
            for (int i = 0; i < 8192; i++)
            {
                bArray = BitConverter.GetBytes(ySeq[i]);
                Array.Copy(bArray, 0, buffer, dataIndex, 4);
                dataIndex += 4;
            }

            return dataIndex - idx;
        }

        /// <summary>
        /// 上传参数，获取命令数组
        /// </summary>
        /// <param name="cmdList"></param>
        /// <param name="cmdIndex"></param>
        /// <returns></returns>
        public uint UploadParams_GetCmdList(uint[] cmdList, uint cmdIndex)
        {
            // Same triplet layout as DownloadParams_GetCmdList, but read-only parameters are
            // included. Only parameters with no info entry are skipped.
            uint idx = cmdIndex;
            ECamParams eCamParam = this.model.GetParams();
            uint[] paramAddressArray = eCamParam.GetParamsAddress();
            uint paramAddress;
            uint j = cmdIndex * 3;
            int count = paramAddressArray.Length;

            // 上传全局参数不需要校验参数只能读写，还是两者都有。直接上传即可，和烧录全局参数是由很大区别的。
            for (int i = 0; i < count; i++)
            {
                paramAddress = paramAddressArray[i];
                var epi = this.GetParameterInfo(paramAddress);
                if (null == epi)
                {
                    continue;
                }

                cmdList[j++] = 0;
                cmdList[j++] = paramAddress;
                cmdList[j++] = (uint)epi.DefValue.Length;
                cmdIndex++;
            }
            return cmdIndex - idx;
        }

        /// <summary>
        /// 上传全局参数时，保存数据到本地缓存
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        /// <param name="cmdList"></param>
        /// <param name="cmdIndex"></param>
        /// <param name="cmdCnt"></param>
        public void UploadParams_SetData(byte[] buffer, uint dataIndex, uint[] cmdList, uint cmdIndex, uint cmdCnt)
        {
            ECamParams eCamParam = this.model.GetParams();
            // A single four-byte array is reused for every parameter, so each parameter's length
            // must be at most 4 bytes.
            byte[] cPam = new byte[4];
            uint paramAddress = 0;
            uint len = 0;
            uint j = (cmdIndex) * 3 + 1;
            for (uint i = 0; i < cmdCnt; i++)
            {
                // Reads the address and length from slots +1 and +2 and skips slot +0 of the next
                // triplet. The bytes are consumed from buffer in command order.
                paramAddress = cmdList[j++];
                len = cmdList[j++];
                j++;
                Array.Copy(buffer, dataIndex, cPam, 0, len);
                dataIndex += len;
                eCamParam.SetParamValue(paramAddress, cPam);
            }
        }

        /// <summary>
        /// 上传电子凸轮表时，保存数据到本地缓存
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        public void UploadECamTable_SetData(byte[] buffer, uint dataIndex)
        {
            // The arrays are sized by an equal share of 8192, and each cam's stored interpolation
            // count must not exceed that share.
            int ecamCount = this.GetECamCount();
            int interpCnt = 8192 / ecamCount;

            ECamData eCamData;
            double[] ys = new double[interpCnt];
            double[] vs = new double[interpCnt];
            double[] az = new double[interpCnt];

            int maxIdx = 0;

            for (int i = 0; i < ecamCount; i++)
            {
                eCamData = this.model.GetECamData(i);
                interpCnt = eCamData.InterpPointsCount;
                for (int j = 0; j < interpCnt; j++)
                {
                    // The values are read in the same back-to-back cam order that
                    // DownloadECamTable_GetData writes.
                    ys[j] = BitConverter.ToInt32(buffer, (int)dataIndex);
                    dataIndex += 4;
                }

                // Velocity and acceleration are rebuilt as first and second differences per
                // interpolation step, with index 0 set to 0. Positions 0, 10, 30 give velocities
                // 0, 10, 20 and accelerations 0, 10, 10.
                vs[0] = 0.0;
                maxIdx = interpCnt - 1;
                for (int j = 0; j < maxIdx; j++)
                {
                    vs[j + 1] = ys[j + 1] - ys[j];
                }

                az[0] = 0.0;
                maxIdx = interpCnt - 1;
                for (int j = 0; j < maxIdx; j++)
                {
                    az[j + 1] = vs[j + 1] - vs[j];
                }

                // Positions go through the same integer rounding and clamping as generated data,
                // which also resets the cam's error flag.
                this.InterpData_Update(i, eCamData, interpCnt, ys, vs, az);
            }
        }
        #endregion

        #region 导出、导入
        #region 导出、导入配置文件
        public void Export_Save(string fileName)
        {
            // The export is built in a 512000-byte buffer, and only the byte count the helper
            // reports is saved.
            byte[] buffer = new byte[512000];
            int count = ECamExportFileHelper.GenerateExportData(buffer, this.model);
            ServoFileHelper.Save(fileName, buffer, count);
        }

        public void Import_Load(string fileName)
        {
            byte[] buffer = new byte[512000];
            // The file is read into a fixed 512000-byte buffer and parsed straight into the model,
            // which is then marked dirty so the project counts as changed.
            ServoFileHelper.Load(fileName, buffer);
            ECamExportFileHelper.ParseImportData(buffer, 0, this.model);

            // 外观载入完成后，将内存中的数据设置为脏
            this.srvProject.SetDirtyFlag();
        }
        #endregion

        #region 导出、导入凸轮表.CSV
        /// <summary>
        /// 将指定的凸轮表导出成文件【CSV格式】
        /// </summary>
        /// <param name="eCamIndex">凸轮表序号</param>
        /// <param name="fileName">带路径的文件路径</param>
        public void ExportECamTable_Save(int eCamIndex, string fileName)
        {
            ECamData ecamData = this.GetECamData(eCamIndex);
            if (ecamData != null)
            {
                ECamTable.Save(fileName, ecamData);
            }
        }

        /// <summary>
        /// 将指定的CSV文件数据导入到模型中
        /// </summary>
        /// <param name="fileName"></param>
        public string[] ImportECamTable_Load(string fileName)
        {
            // Returns the file's values as strings for the caller to parse. The model is not
            // changed until ImportECamTable_Update runs.
            return ECamTable.Load(fileName);
        }

        /// <summary>
        /// 将凸轮表导入到模型中
        /// 如果是手工绘制模式，需要同时更新手工绘制的插补值。
        /// </summary>
        /// <param name="eCamIndex"></param>
        /// <param name="sValues"></param>
        public void ImportECamTable_Update(int eCamIndex, int[] sValues)
        {
            ECamData data = this.GetECamData(eCamIndex);
            if (data == null)
            {
                return;
            }

            int iCount = data.InterpPointsCount;
            double[] iS = new double[iCount];
            // Copies the first InterpPointsCount values, widening int to double. A shorter array
            // makes Array.Copy throw, and extra values are ignored. Velocity and acceleration are
            // stored as zeros.
            System.Array.Copy(sValues, iS, iCount);
            double[] iV = new double[iCount];
            double[] iA = new double[iCount];
            this.InterpData_Update(eCamIndex, data, iCount, iS, iV, iA);

            // For generate type 6 the manual-drawing values are also replaced, so a later
            // GenerateManualCreation reproduces the imported table.
            if (data.GenerateType == 6)
            {
                data.ManualCreation_SetIY_S(iS);
            }
        }

        /// <summary>
        /// 判断指定的文件是否时有效的动作文件
        /// </summary>
        /// <param name="fileName">文件路径名</param>
        /// <returns></returns>
        public bool IsEcmFile(string fileName)
        {
            // 扩展名：.ecm
            string ext = Path.GetExtension(fileName);
            // Ordinal, case-sensitive comparison, so "a.ECM" is not accepted.
            return string.Equals(ext, ".ecm");
        }

        /// <summary>
        /// 判断指定的文件是否时有效的凸轮表文件
        /// </summary>
        /// <param name="fileName">文件路径名</param>
        /// <returns></returns>
        public bool IsCsvFile(string fileName)
        {
            // 扩展名：.csv
            string ext = Path.GetExtension(fileName);
            return string.Equals(ext, ".csv");
        }
        #endregion

        #region 临时文件设置
        /// <summary>
        /// 记录最近一次操作的路径
        /// </summary>
        /// <param name="recentPath"></param>
        public void SetRecentWorkPath(string recentPath)
        {
            srvProject.UserPreference.SetRecentPath(recentPath);
        }

        /// <summary>
        /// 获取最近一次操作的路径
        /// </summary>
        /// <returns></returns>
        public string GetRecentWorkPath()
        {
            // A null, empty or no-longer-existing recent folder falls back to the project's work
            // path.
            string s = srvProject.UserPreference.GetRecentPath();
            bool e = !string.IsNullOrEmpty(s);
            if (e)
            {
                // 这里判断目录是否依然存在。
                e = Directory.Exists(s);
            }
            if (!e)
            {
                // 最近目录读取失败，则使用缺省路径。
                s = srvProject.FileMgr.Workpath;
            }
            return s;
        }
        #endregion
        #endregion

        /// <summary>
        /// 获取参数的信息映射
        /// </summary>
        /// <param name="paramAddress"></param>
        /// <returns></returns>
        private ParameterInfo GetParameterInfo(uint paramAddress)
        {
            // May return null; both command-list builders skip such addresses.
            return this.srvProject.ParamInfoMgr.Get(paramAddress);
        }
    }
}
