/*
 * Holds one drive project: DriveProject creates its property object, data manager and file manager
 * up front. Attach then binds a DriveInfo, builds a ParameterInfoManager from it, hands both to
 * the data manager and sets the oscilloscope time base by platform series. UserPreference is
 * injected from outside through its setter. A dirty flag tracks unsaved changes and raises
 * DirtyFlagChanged only when it actually flips.
 */
using System;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;
using ServoLib.Device;
using ServoLib.Data;
using ServoLib.File;

namespace ServoLib.Project
{
    public class DriveProject
    {
        /// <summary>
        /// Starts clean; only SetDirtyFlag and ClearDirtyFlag change it, so IsDirty reflects the
        /// last of those calls.
        /// </summary>
        private bool dirty = false;

        // 相关属性
        private DriveInfo theDriveInfo = null;
        private DriveProjectProperty property = null;
        private ParameterInfoManager theParamInfoMgr = null;

        // 数据
        private DataManager dataMgr = null;
        private UserPreference userPreference = null;

        // 文件管理器
        private ServoFileManager fileMgr = null;

        /// <summary>
        /// constructor
        /// </summary>
        public DriveProject()
        {
            this.Initialize();
        }

        private void Initialize()
        {
            this.property = new DriveProjectProperty();

            this.dataMgr = new DataManager();

            this.fileMgr = new ServoFileManager();
        }

        /// <summary>
        /// 附着
        /// </summary>
        public void Attach(DriveInfo driveInfo)
        {
            // DrvInfo and ParamInfoMgr stay null until this runs; driveInfo must be non-null
            // because its PnInfoMgr is read on the next line.
            this.theDriveInfo = driveInfo;
            this.theParamInfoMgr = new ParameterInfoManager(driveInfo.PnInfoMgr);
            this.dataMgr.Attach(this.theDriveInfo, theParamInfoMgr);

            // The current sample parameters and the next-sample parameters get the same time base,
            // so the first and later captures agree; the Rx-platform value 0.03125 is a quarter of
            // the other branch's 0.125.
            OscilloscopeData theOscData = this.dataMgr.OscData;
            if (driveInfo.IsRxPlatformSeries())
            {
                // 采样周期
                theOscData.SampleData.SampleParam.TimeBaseUnit = 0.03125f;

                // 下次采样的采样参数 - 采样周期
                theOscData.NextSampleParam.TimeBaseUnit = 0.03125f;
            }
            else
            {
                theOscData.SampleData.SampleParam.TimeBaseUnit = 0.125f;
                theOscData.NextSampleParam.TimeBaseUnit = 0.125f;
            }
        }

        // 提供给外界的属性
        public DriveInfo DrvInfo
        {
            get { return this.theDriveInfo; }
        }

        public DriveProjectProperty Property
        {
            get { return this.property; }
        }

        public ParameterInfoManager ParamInfoMgr
        {
            get { return this.theParamInfoMgr; }
        }

        public DataManager DataMgr
        {
            get { return this.dataMgr; }
        }

        public UserPreference UserPreference
        {
            set { this.userPreference = value; }
            get { return this.userPreference; }
        }

        public ServoFileManager FileMgr
        {
            get { return this.fileMgr; }
        }

        public event EventHandler DirtyFlagChanged;

        public void SetDirtyFlag()
        {
            // Raising the event only on a false-to-true transition means repeated calls notify
            // listeners once.
            if (!this.dirty)
            {
                this.dirty = true;
                if (DirtyFlagChanged != null)
                {
                    DirtyFlagChanged(this, new System.EventArgs());
                }
            }
        }

        public void ClearDirtyFlag()
        {
            if (this.dirty)
            {
                this.dirty = false;
                if (DirtyFlagChanged != null)
                {
                    DirtyFlagChanged(this, new System.EventArgs());
                }
            }
        }

        public bool IsDirty()
        {
            return this.dirty;
        }
    }
}
