/*
 * Builds per-drive feature configurations for S600 and LTS600 drives. Nearly every loader follows
 * one pattern: create a config object, set its Enabled flag and the matching DriveFeature flag,
 * store it in the feature's property, then hand it to RegisterConfig. The DriveInfo entry point
 * adds a feature with axis index 1 and PnAddrBase 0x8000, then runs the DriveFeature overload on
 * features 0 and 1, which calls the LTS600 loaders in a fixed order. The parameter editor, IO and
 * motor-setup loaders compute their addresses as offsets from PnAddrBase, so the base must be set
 * before they run. The S600 parameter and alarm monitors use fixed addresses, and the parameter
 * monitor also fills in a preset item list.
 */
using System.Text;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.ProductInfo.Language;
using IXRANEX.MotorLib;

namespace IXRANEX.ProductInfo.Drive
{
    ///<summary>
    ///驱动器特点管理类
    ///包含特性：
    ///----软件配置文件路径；
    ///驱动器特性功能定制
    ///</summary>
    public partial class DriveInfoManager
    {
        ///<summary>
        ///扭矩调谐，驱动器参数装载
        ///</summary>
        private void S600_TorqueTuneConfig_Load(DriveFeature drvFeature)
        {
            // This is the template the other simple loaders copy: the config's own Enabled and the
            // feature's flag are both set to true, so the two never disagree after loading. The
            // property is assigned before RegisterConfig, so the feature already holds the config
            // when it is registered.
            TorqueTuneConfig cfg = new TorqueTuneConfig();
            cfg.Enabled = true;
            drvFeature.TorqueTuneEnbaled = true;
            drvFeature.TorqueTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///磁极定位，驱动器参数装载
        ///</summary>
        private void S600_MotorPoleAlignConfig_Load(DriveFeature drvFeature)
        {
            // Same four steps as torque tuning; only the config type and the feature members
            // differ.
            MotorPoleAlignConfig cfg = new MotorPoleAlignConfig();
            cfg.Enabled = true;
            drvFeature.MotorPoleAlignEnabled = true;
            drvFeature.MotorPoleAlignCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///DO力控，驱动器参数装载
        ///</summary>
        private void S600_DoForceConfig_Load(DriveFeature drvFeature)
        {
            // Same pattern, writing the DoForce members of the feature.
            DoForceConfig cfg = new DoForceConfig();
            cfg.Enabled = true;
            drvFeature.DoForceEnabled = true;
            drvFeature.DoForceCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///抑振一键自动调，驱动器参数装载
        ///</summary>
        private void S600_TuneFreeConfig_Load(DriveFeature drvFeature)
        {
            // Same pattern, writing the TuneFree members of the feature.
            TuneFreeConfig cfg = new TuneFreeConfig();
            cfg.Enabled = true;
            drvFeature.TuneFreeEnabled = true;
            drvFeature.TuneFreeCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///智能惯量辨识，驱动器参数装载
        ///</summary>
        private void S600_InertiaIdConfig_Load(DriveFeature drvFeature)
        {
            // Same pattern, writing the InertiaId members of the feature.
            InertiaIdConfig cfg = new InertiaIdConfig();
            cfg.Enabled = true;
            drvFeature.InertiaIdEnabled = true;
            drvFeature.InertiaIdCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///一键自动调谐，驱动器参数装载
        ///</summary>
        private void S600_AutoTuneConfig_Load(DriveFeature drvFeature)
        {
            // Same pattern, writing the AutoTune members of the feature.
            AutoTuneConfig cfg = new AutoTuneConfig();
            cfg.Enabled = true;
            drvFeature.AutoTuneEnabled = true;
            drvFeature.AutoTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }
        ///<summary>
        ///傻瓜式FFT，驱动器参数装载
        ///</summary>
        private void S600_EasyFFTConfig_Load(DriveFeature drvFeature)
        {
            // Same pattern, writing the EasyFFT members of the feature.
            EasyFFTConfig cfg = new EasyFFTConfig();
            cfg.Enabled = true;
            drvFeature.EasyFFTEnabled = true;
            drvFeature.EasyFFTCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///IO信号监控，驱动器参数装载
        ///</summary>
        private void S600_IOMonitorConfig_Load(DriveFeature drvFeature)
        {
            // The config type is DriveIOMonitorConfig while the feature members are named
            // IoMonitor; otherwise this matches the other loaders.
            DriveIOMonitorConfig cfg = new DriveIOMonitorConfig();
            cfg.Enabled = true;
            drvFeature.IoMonitorEnabled = true;
            drvFeature.IoMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///驱动器参数装载 -- 参数监控
        ///</summary>
        private void S600_ParamMonitorConfig_Load(DriveFeature drvFeature)
        {
            // The config is registered first; its default monitor list is filled in afterwards
            // through AddDefaultItem.
            ParamMonitorConfig cfg = new ParamMonitorConfig();
            cfg.Enabled = true;
            drvFeature.ParamMonitorEnabled = true;
            drvFeature.ParamMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            //预设驱动器监控参数
            ParamMonitorItemInfo paramItemInfo = new ParamMonitorItemInfo();
            // Each item gives a start address (PnAddr) and a word count (PnCount). These addresses
            // are plain numbers with no PnAddrBase added, unlike the editor and IO addresses
            // further down. The list is not in address order: this first item, 1024, sits between
            // the 1023 and 1025 entries below.
            paramItemInfo.PnAddr = 1024; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 11;
            paramItemInfo.Scale = 1f; paramItemInfo.Unit = ""; paramItemInfo.Name = LanguageManager.GetString("Name_DriveModeNow"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            // A new object is made for every entry, so no two entries in the default list share
            // one instance.
            paramItemInfo = new ParamMonitorItemInfo();
            // Two-word items use two consecutive addresses: 1000 covers 1000 and 1001, so the next
            // item starts at 1002, and likewise up to 1008.
            paramItemInfo.PnAddr = 1000; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 20;
            paramItemInfo.Scale = 1f; paramItemInfo.Unit = "PLS"; paramItemInfo.Name = LanguageManager.GetString("Name_FeedbackPlsAcc"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1002; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 20;
            paramItemInfo.Scale = 1f; paramItemInfo.Unit = "RPM"; paramItemInfo.Name = LanguageManager.GetString("Name_MotorSpeed"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1004; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 20;
            paramItemInfo.Scale = 1f; paramItemInfo.Unit = "PLS"; paramItemInfo.Name = LanguageManager.GetString("Name_TrackErrorPls"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1006; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 20;
            paramItemInfo.Scale = 1f; paramItemInfo.Unit = "PLS"; paramItemInfo.Name = LanguageManager.GetString("Name_InsPlsAcc"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1008; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 20;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "Kpps"; paramItemInfo.Name = LanguageManager.GetString("Name_InsPlsFrequency"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1010; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 10;
            // The scale of 1/1000 goes with Format "0.000", which prints three decimals, one per
            // power of ten in the scale. The temperature item at 1023 pairs 1/10 with "0.0" the
            // same way.
            paramItemInfo.Scale = 1f/1000; paramItemInfo.Unit = "V"; paramItemInfo.Format = "0.000"; paramItemInfo.Name = LanguageManager.GetString("Name_AnalogVoltageA1"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1011; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 10;
            paramItemInfo.Scale = 1f/1000; paramItemInfo.Unit = "V"; paramItemInfo.Format = "0.000"; paramItemInfo.Name = LanguageManager.GetString("Name_AnalogVoltageA2"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1012; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 11;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "1%"; paramItemInfo.Name = LanguageManager.GetString("Name_RegenerateBrakeLoadRate"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1013; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 10;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "1%"; paramItemInfo.Name = LanguageManager.GetString("Name_ActualLoadRate"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1014; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 10;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "1%"; paramItemInfo.Name = LanguageManager.GetString("Name_PeakLoadRate"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1015; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 10;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "1%"; paramItemInfo.Name = LanguageManager.GetString("Name_InstantTorque"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1016; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 20;
            // Single-turn position takes 1016 and 1017, and the turn count follows at 1018 and
            // 1019.
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "PLS"; paramItemInfo.Name = LanguageManager.GetString("Name_EncoderSingleAbs"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1018; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 20;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = ""; paramItemInfo.Name = LanguageManager.GetString("Name_EncoderTurns"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1020; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 11;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "1%"; paramItemInfo.Name = LanguageManager.GetString("Name_LoadInertiaRatio"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1021; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 10;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "V"; paramItemInfo.Name = LanguageManager.GetString("Name_BusVoltage"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            // Address 1022 is skipped: 1021 is a one-word item and the next entry in this run
            // starts at 1023.
            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1023; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 10;
            paramItemInfo.Scale = 1f/10; paramItemInfo.Unit = "℃"; paramItemInfo.Format = "0.0"; paramItemInfo.Name = LanguageManager.GetString("Name_PowerModuleTemp"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1025; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 30;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = ""; paramItemInfo.Name = LanguageManager.GetString("Name_CurrentLoopFrequency"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1027; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 20;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "PLS"; paramItemInfo.Name = LanguageManager.GetString("Name_PositionLoopInsAccWithGear"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            // The 1027 item covers 1027 and 1028, so 1029 and 1030 are not monitored and the list
            // resumes at 1031.
            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1031; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 11;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = ""; paramItemInfo.Name = LanguageManager.GetString("Name_EncoderErrorCount"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            // This is the only four-word item, covering 1032 through 1035. The following item
            // starts at 1040 and the last at 1043.
            paramItemInfo.PnAddr = 1032; paramItemInfo.PnCount = 4; paramItemInfo.DataType = 22;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = ""; paramItemInfo.Name = LanguageManager.GetString("Name_RunTime"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1040; paramItemInfo.PnCount = 1; paramItemInfo.DataType = 11;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = ""; paramItemInfo.Name = LanguageManager.GetString("Name_HALLState"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            paramItemInfo = new ParamMonitorItemInfo();
            paramItemInfo.PnAddr = 1043; paramItemInfo.PnCount = 2; paramItemInfo.DataType = 20;
            paramItemInfo.Scale = 1; paramItemInfo.Unit = "PLS"; paramItemInfo.Name = LanguageManager.GetString("Name_PosInsCounter"); paramItemInfo.Note = "";
            cfg.AddDefaultItem(paramItemInfo);

            // Set after all the defaults have been added, so it is the final state this loader
            // leaves on the monitor config.
            cfg.CustomEnabled = false;
        }

        ///<summary>
        ///报警监控，驱动器参数装载
        ///</summary>
        private void S600_AlarmMonitorConfig_Load(DriveFeature drvFeature)
        {
            // The config is registered before its item list is built, as with the parameter
            // monitor.
            AlarmMonitorConfig cfg = new AlarmMonitorConfig();
            cfg.Enabled = true;
            drvFeature.AlarmMonitorEnabled = true;
            drvFeature.AlarmMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            //初始化报警监控的设置列表
            AlarmItemInfo alarmItemInfo = cfg.NowAlarmItemCfg;
            // NowAlarmItemCfg is an object already held by cfg. Only its code address is set here:
            // 0x04B0, which is 1200 decimal, a fixed address without PnAddrBase.
            alarmItemInfo.AlarmCodePnAddr = 0x04B0;
            int count = 15;//报警监控页面，第1页中实际仅显示15行
            // Adds exactly count entries; a count of 0 would add none and leave only
            // NowAlarmItemCfg configured.
            for (int i = 0; i < count; i++)
            {
                // The local variable is reused from here on, so NowAlarmItemCfg is no longer
                // touched. The added entries get no fields set and keep whatever AlarmItemInfo
                // starts with.
                alarmItemInfo = new AlarmItemInfo();
                cfg.AddAlarmItemConfig(alarmItemInfo);
            }
        }

        ///<summary>
        ///内置示波器，驱动器参数装载
        ///</summary>
        private void S600_InnerScopeConfig_Load(DriveFeature drvFeature)
        {
            // Same pattern, writing the InnerScope members of the feature.
            DriveOscConfig cfg = new DriveOscConfig();
            cfg.Enabled = true;
            drvFeature.InnerScopeEnabled = true;
            drvFeature.InnerScopeCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///备份还原，驱动器参数装载
        ///</summary>
        private void S600_BackupRestoreConfig_Load(DriveFeature drvFeature)
        {
            // Same pattern, writing the BackupRestore members of the feature.
            BackupRestoreConfig cfg = new BackupRestoreConfig();
            cfg.Enabled = true;
            drvFeature.BackupRestoreEnabled = true;
            drvFeature.BackupRestoreCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        /// <summary>
        /// 添加支持EtherCAT协议的基本的驱动器功能
        /// </summary>
        private void LTS600_EtherCAT_LoadDriveFeature(DriveInfo drvInfo)
        {
            //DriveFeature
            DriveFeature drvFeature = new DriveFeature();
            // AxisIndex and the base 0x8000 (32768) are set before the feature is added and before
            // any loader runs. The editor, IO and motor-setup loaders read PnAddrBase to place
            // every address they build.
            drvFeature.AxisIndex = 1;
            drvFeature.PnAddrBase = 0x8000;
            drvInfo.AddDriveFeature(drvFeature);

            // Features are fetched back by position instead of using the object just created.
            // Index 0 and index 1 are each loaded only when GetDriveFeature returns non-null, so
            // if index 1 yields null, only one feature is set up.
            int curDrvNo = 0;
            DriveFeature firstDrvFeature = drvInfo.GetDriveFeature(curDrvNo);
            if (firstDrvFeature != null)
            {
                // This call binds to the DriveFeature overload because of the argument type; it
                // does not recurse into this method. That overload runs the loaders in a fixed
                // order: program port, hot reboot, encoder reset, parameter editor, motor setup,
                // IO, motor wizard, JOG, tuning, monitors, EtherCAT monitor, scope and backup.
                LTS600_EtherCAT_LoadDriveFeature(firstDrvFeature);
            }

            // The second lookup reuses drvFeature, so after this line it no longer refers to the
            // feature created above.
            curDrvNo++;
            drvFeature = drvInfo.GetDriveFeature(curDrvNo);
            if (drvFeature != null)
            {
                LTS600_EtherCAT_LoadDriveFeature(drvFeature);
            }
        }

        ///<summary>
        ///LTS600 驱动器特性扩展
        ///</summary>
        private void LTS600_EtherCAT_LoadDriveFeature(DriveFeature drvFeature)
        {
            //通讯接口，驱动器参数装载
            LTS600_ProgPortConfig_Load(drvFeature);

            //热重启，驱动器参数装载
            LTS600_HotRebootConfig_Load(drvFeature);
            //编码器复位，驱动器参数装载
            LTS600_EncoderResetConfig_Load(drvFeature);

            //参数编辑器，驱动器参数装载
            LTS600_EtherCAT_ParamEditorConfig_Load(drvFeature);

            //电机选型，驱动器参数装载
            LTS600_MotorSetupConfig_Load(drvFeature);

            //IO配置，驱动器参数装载
            LTS600_EtherCAT_IOConfig_Load(drvFeature);

            //电机向导，驱动器参数装载
            LTS600_MotorWizardConfig_Load(drvFeature);

            //JOG试运行，驱动器参数装载
            LTS600_JogConfig_Load(drvFeature);

            //位置单步调谐，驱动器参数装载
            LTS600_PositionTuneConfig_Load(drvFeature);

            //速度单步调谐，驱动器参数装载
            LTS600_VelocityTuneConfig_Load(drvFeature);

            //扭矩调谐，驱动器参数装载
            LTS600_TorqueTuneConfig_Load(drvFeature);

            //磁极定位，驱动器参数装载
            LTS600_MotorPoleAlignConfig_Load(drvFeature);

            //DO力控，驱动器参数装载
            LTS600_DoForceConfig_Load(drvFeature);

            //抑振一键自动调，驱动器参数装载
            LTS600_TuneFreeConfig_Load(drvFeature);

            //智能惯量辨识，驱动器参数装载
            LTS600_InertiaIdConfig_Load(drvFeature);

            //一键自动调谐，驱动器参数装载
            LTS600_AutoTuneConfig_Load(drvFeature);

            //傻瓜式FFT，驱动器参数装载
            LTS600_EasyFFTConfig_Load(drvFeature);

            //IO信号监控，驱动器参数装载
            LTS600_IOMonitorConfig_Load(drvFeature);

            //驱动器参数装载 -- 参数监控
            LTS600_ParamMonitorConfig_Load(drvFeature);

            //报警监控，驱动器参数装载
            LTS600_AlarmMonitorConfig_Load(drvFeature);

            //EtherCAT总线监控，驱动器参数装载
            EtherCAT_EcatMonitorConfig_Load_700(drvFeature);

            //内置示波器，驱动器参数装载
            LTS600_InnerScopeConfig_Load(drvFeature);

            //备份还原，驱动器参数装载
            LTS600_BackupRestoreConfig_Load(drvFeature);
        }

        ///<summary>
        ///参数编辑器，驱动器参数装载
        ///</summary>
        private void LTS600_EtherCAT_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            // The editor config is registered first; its parameter groups are added afterwards.
            ParameterEditorConfig cfg = new ParameterEditorConfig();
            cfg.Enabled = true;
            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            //-- 系统参数组
            ushort startPnBase = drvFeature.PnAddrBase;
            // Fixed groups sit at offsets from the base: system at +0, gain/filter at +200,
            // control mode at +400 and port at +600. Each holds 200 parameters, so together they
            // cover base to base+799 without overlap. With base 0x8000, the system group starts at
            // 32768.
            ParameterGroup group = new ParameterGroup();
            group.Id = 1;
            group.Name = "SystemParameters";
            group.Text = LanguageManager.GetString("Name_SystemParameters");
            group.StartPnAddress = startPnBase;
            group.MaxPnCount = 200;
            cfg.AddParamGroup(group);

            //-- Gain and Filter
            group = new ParameterGroup();
            group.Id = 2;
            group.Name = "GainFilterParameters";
            group.Text = LanguageManager.GetString("Name_GainFilterParameters");
            // The (ushort) cast is required because int plus ushort is int in C#. Any sum above
            // 65535 would wrap; base 0x8000 plus these offsets stays far below that.
            group.StartPnAddress = (ushort)(200 + startPnBase);
            group.MaxPnCount = 200;
            cfg.AddParamGroup(group);

            //-- Control Mode
            group = new ParameterGroup();
            group.Id = 3;
            group.Name = "ControlModeParameters";
            group.Text = LanguageManager.GetString("Name_ControlModeParameters");
            group.StartPnAddress = (ushort)(400 + startPnBase);
            group.MaxPnCount = 200;
            cfg.AddParamGroup(group);

            //-- 端口参数
            group = new ParameterGroup();
            group.Id = 4;
            group.Name = "PortParameters";
            group.Text = LanguageManager.GetString("Name_PortParameters");
            group.StartPnAddress = (ushort)(600 + startPnBase);
            group.MaxPnCount = 200;
            cfg.AddParamGroup(group);

            //-- EtherCAT Parameters
            group = new ParameterGroup();
            group.Id = 5;
            group.Name = "EtherCATParameters";
            group.Text = LanguageManager.GetString("Name_EcatParameters");
            // The EtherCAT group starts at +900, leaving +800 to +899 outside every fixed group,
            // and holds 100 parameters. With base 0x8000, it runs from 33668 to 33767.
            group.StartPnAddress = (ushort)(900 + startPnBase);
            group.MaxPnCount = 100;
            cfg.AddParamGroup(group);

            //-- 自定义参数
            cfg.EnableCustomGroup = true;
            // The custom group goes through AddCustomGroup rather than AddParamGroup. It starts at
            // the base itself, so its range overlaps every fixed group.
            group = new ParameterGroup();
            group.Id = 6;
            group.Name = "CustomParameters";
            group.Text = LanguageManager.GetString("Name_CustomParameters");
            group.StartPnAddress = startPnBase;
            // With base 0x8000 and 0x8000 entries, the last address is 0xFFFF, the highest value a
            // ushort can hold.
            group.MaxPnCount = 0x8000;//一个按照Pn最大行0x7FFFul来处理
            cfg.AddCustomGroup(group);
        }

        ///<summary>
        ///EtherCAT总线，IO配置，驱动器参数装载
        ///</summary>
        private void LTS600_EtherCAT_IOConfig_Load(DriveFeature drvFeature)
        {
            DriveIOConfig cfg = new DriveIOConfig();
            cfg.Enabled = true;
            // PortFuncXEnabled is set on the config before it is registered, together with its
            // Enabled flag.
            cfg.PortFuncXEnabled = true;
            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            // Every IO address below is this base plus an offset. Some offsets are written in
            // decimal next to hex ones, so convert before comparing: 727 is 0x2D7 and 708 is
            // 0x2C4.
            ushort startPnBase = drvFeature.PnAddrBase;
            //开放PLC使用 0：PLC不使用 1：PLC使用
            cfg.DiEnabled = true;
            DriveDIConfig diCfg = cfg.DiConfig;
            diCfg.Enabled = true;
            // DiCount 6 matches DiBitMask 0x003F (the six low bits) and the six entries in each
            // array below. The loop indexes those arrays up to DiCount, so raising the count
            // without lengthening them throws IndexOutOfRangeException.
            diCfg.DiCount = 6;
            diCfg.DiBitMask = 0x003F;
            diCfg.PlcXEnabled = false;
            // The P, S and T mode blocks start at 0x262, 0x278 and 0x28E, 0x16 (22) apart. The
            // DriveDIInfo loop rebuilds the same addresses from these start values, so a change to
            // one block has to be made in both places.
            cfg.DiConfig.AddPModePnAddrItems(new ushort[] {
                (ushort)(0x262 + startPnBase), (ushort)(0x263 + startPnBase), (ushort)(0x264 + startPnBase),
                (ushort)(0x265 + startPnBase), (ushort)(0x266 + startPnBase), (ushort)(0x267 + startPnBase)
            });
            cfg.DiConfig.AddSModePnAddrItems(new ushort[] {
                (ushort)(0x278 + startPnBase), (ushort)(0x279 + startPnBase), (ushort)(0x27A + startPnBase),
                (ushort)(0x27B + startPnBase), (ushort)(0x27C + startPnBase), (ushort)(0x27D + startPnBase)
            });
            cfg.DiConfig.AddTModePnAddrItems(new ushort[] {
                (ushort)(0x28E + startPnBase), (ushort)(0x28F + startPnBase), (ushort)(0x290 + startPnBase),
                (ushort)(0x291 + startPnBase), (ushort)(0x292 + startPnBase), (ushort)(0x293 + startPnBase)
            });

            //输入功能选择 参数 0x00:未使用 0x01：正向运行禁止（P-OT） 0x02：反向运行禁止（N-OT）
            //0x03：正向电流限制(P-CL) 0x04：反向电力限制 (N-CL) 0x05：外部异常(EXT1)
            //0x06：外部报警清除(EXT2) 0x0A：内部速度切换指令（VSEL1） 0x28：增益切换（GAIN）
            //0x29：转矩限制选择（TL_S）
            ushort[] iFunc = new ushort[] { 0x27, 0x28, 0x03, 0x04, 0x29, 0x00 };
            // iFunc gives one function code per input by index. Inputs 2 to 5 get 0x28, 0x03, 0x04
            // and 0x29 from the listed codes, and the sixth gets 0x00. Both flag arrays stay
            // zero-filled from new ushort[6].
            ushort[] flagPN238 = new ushort[6];
            ushort[] flagPN252 = new ushort[6];

            //数字量输入信号接口逻辑配置
            DriveDIInfo diConfigInfo = null;
            for (ushort diID = 0; diID < diCfg.DiCount; diID++)
            {
                // Worked case for diID 2 with base 0x8000: addresses 0x8264, 0x827A and 0x8290,
                // function 0x03, and both flags 0.
                diConfigInfo = new DriveDIInfo(
                    (ushort)(0x262 + diID + startPnBase), iFunc[diID], (ushort)(0x278 + diID + startPnBase),
                    flagPN238[diID], (ushort)(0x28E + diID + startPnBase), flagPN252[diID]);
                diCfg.AddDiInfo(diConfigInfo);
            }
            diCfg.DiCtrlEnabled = false;//PC是否允许写入数字量，1：允许. 0：不允许
            //数字量输入信号打开常态设定
            diCfg.DiPolarityEnabled = true;
            // Offset 727 is 0x2D7, right after the input status words 0x2D4 and 0x2D5 below and
            // the output status at 0x2D6.
            diCfg.DiPolarityPnAddr = (ushort)(727 + startPnBase);
            //数字量输入信号状态
            diCfg.DiStatus1PnAddr = (ushort)(0x2D4 + startPnBase);
            diCfg.DiStatus2PnAddr = (ushort)(0x2D5 + startPnBase);

            //PC软数字量输入信号设定
            cfg.VdiEnabled = true;
            // The soft inputs are configured through a second DriveDIConfig, VdiConfig, kept apart
            // from the physical DiConfig.
            DriveDIConfig viCfg = cfg.VdiConfig;
            viCfg.Enabled = true;
            viCfg.DiCount = 16;
            // The 16 soft inputs share eight words, 0x2F9 through 0x300, two per word; each
            // address appears twice in a row.
            ushort[] viPnAddr = new ushort[]
            {
                (ushort)(0x2f9+startPnBase), (ushort)(0x2f9+startPnBase), (ushort)(0x2fa+startPnBase), (ushort)(0x2fa+startPnBase),
                (ushort)(0x2fb+startPnBase), (ushort)(0x2fb+startPnBase), (ushort)(0x2fc+startPnBase), (ushort)(0x2fc+startPnBase),
                (ushort)(0x2fd+startPnBase), (ushort)(0x2fd+startPnBase), (ushort)(0x2fe+startPnBase), (ushort)(0x2fe+startPnBase),
                (ushort)(0x2ff+startPnBase), (ushort)(0x2ff+startPnBase), (ushort)(0x300+startPnBase), (ushort)(0x300+startPnBase)
            };
            // Entries alternate between bytes: even indexes carry 0x00FF with 0, odd ones 0xFF00
            // with 8. For example, index 5 maps to 0x2FB+base with 0xFF00 and 8, the upper byte of
            // the third word.
            ushort[] viConfig1 = new ushort[] { 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00 };
            ushort[] viConfig2 = new ushort[] { 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 };
            ushort[] viConfig3 = new ushort[16];
            DriveDIInfo viInfo = null;
            for (ushort diID = 0; diID < viCfg.DiCount; diID++)
            {
                // Soft inputs use the four-argument DriveDIInfo constructor, unlike the
                // six-argument one used for physical inputs. viConfig3 supplies zeros.
                viInfo = new DriveDIInfo(viPnAddr[diID], viConfig1[diID], viConfig2[diID], viConfig3[diID]);
                viCfg.AddDiInfo(viInfo);
            }
            // Unlike the physical inputs, soft inputs allow PC writes. The control and status
            // addresses are both 757 (0x2F5).
            viCfg.DiCtrlEnabled = true;
            viCfg.DiControlPnAddr = (ushort)(757 + startPnBase);
            viCfg.DiPolarityEnabled = true;
            viCfg.DiPolarityPnAddr = (ushort)(759 + startPnBase);
            viCfg.DiStatus1PnAddr = (ushort)(757 + startPnBase);

            //模拟量输入信号配置设定
            cfg.AiEnabled = false;
            // Analog input is turned off on both cfg and AiConfig. One DriveAIInfo is still filled
            // in and added, so the config holds its addresses even while disabled.
            cfg.AiConfig.Enabled = false;
            cfg.AiConfig.AiCount = 1;
            //AI1功能选择 0x00：未使用  0x01：速度限制（V-Lim）  0x02：速度前馈（V_FF）
            //0x03：转矩前馈（TRQ_FF）  0x04：转矩限制（T-Lim）
            DriveAIInfo aiInfo = new DriveAIInfo();
            // The decimal offsets 718, 720, 722 and 732 are 0x2CE, 0x2D0, 0x2D2 and 0x2DC; 0x309
            // to 0x30B follow the soft-output words.
            aiInfo.AiFuncPnAddr = (ushort)(718 + startPnBase);
            aiInfo.PFuncPnAddr = (ushort)(0x309 + startPnBase);
            aiInfo.SFuncPnAddr = (ushort)(0x30A + startPnBase);
            aiInfo.TFuncPnAddr = (ushort)(0x30B + startPnBase);
            aiInfo.AiFilterPnAddr = (ushort)(720 + startPnBase);
            aiInfo.AiBiasPnAddr = (ushort)(722 + startPnBase);
            aiInfo.AiDeadZonePnAddr = (ushort)(732 + startPnBase);
            aiInfo.AiVoltagePnAddr = (ushort)(1010 + startPnBase);//0x3f2
            cfg.AiConfig.AddAiInfo(aiInfo);

            //数字量输出信号配置设定
            cfg.DoEnabled = true;
            DriveDOConfig doCfg = cfg.DoConfig;
            doCfg.Enabled = true;
            // Outputs mirror the inputs: six outputs, mask 0x003F, and P/S/T blocks at 0x270,
            // 0x286 and 0x29C, 0x16 apart. The loop below rebuilds these same addresses.
            doCfg.DoCount = 6;
            doCfg.DoBitMask = 0x003F;//[D5 D4 D3 D2 D1 D0]

            doCfg.PlcYEnabled = false;
            cfg.DoConfig.AddPModePnAddrItems(new ushort[] {
                (ushort)(0x270 + startPnBase), (ushort)(0x271 + startPnBase), (ushort)(0x272 + startPnBase),
                (ushort)(0x273 + startPnBase), (ushort)(0x274 + startPnBase), (ushort)(0x275 + startPnBase)
            });
            cfg.DoConfig.AddSModePnAddrItems(new ushort[] {
                (ushort)(0x286 + startPnBase), (ushort)(0x287 + startPnBase), (ushort)(0x288 + startPnBase),
                (ushort)(0x289 + startPnBase), (ushort)(0x28A + startPnBase), (ushort)(0x28B + startPnBase)
            });
            cfg.DoConfig.AddTModePnAddrItems(new ushort[] {
                (ushort)(0x29C + startPnBase), (ushort)(0x29D + startPnBase), (ushort)(0x29E + startPnBase),
                (ushort)(0x29F + startPnBase), (ushort)(0x2A0 + startPnBase), (ushort)(0x2A1 + startPnBase)
            });
            //输出功能选择 0x00：（Servo Ready）驱动器初始化完成标示
            //0x01：伺服正常  0x02：定位完成（Positioning）
            //0x03：报警（ALARM）  0x04：报警代码输出（ALMOUT）
            //0x05：原点归位完成  0x06：减速停止状态  ……
            ushort[] doFunc = new ushort[6];
            // doFunc and both flag arrays are zero-filled, so every output gets function code 0
            // and zero flags.
            ushort[] doFlagPN238 = new ushort[6];
            ushort[] doFlagPN252 = new ushort[6];

            DriveDOInfo doConfigInfo = null;
            for (ushort doID = 0; doID < doCfg.DoCount; doID++)
            {
                // For doID 0 with base 0x8000, this builds 0x8270, 0x8286 and 0x829C.
                doConfigInfo = new DriveDOInfo(
                    (ushort)(0x270 + doID + startPnBase), doFunc[doID], (ushort)(0x286 + doID + startPnBase),
                    doFlagPN238[doID], (ushort)(0x29C + doID + startPnBase), doFlagPN252[doID]
                    );
                doCfg.AddDoInfo(doConfigInfo);
            }
            doCfg.DoCtrlEnabled = false;//PC是否允许写入数字量，1：允许. 0：不允许
            //数字量输出信号打开常态设定
            doCfg.DoPolarityEnabled = true;
            // Offset 708 is 0x2C4. The forced-on and forced-off offsets, 728 and 729, are 0x2D8
            // and 0x2D9, just after the input polarity at 0x2D7.
            doCfg.DoPolarityPnAddr = (ushort)(708 + startPnBase);
            //数字量输出信号状态
            doCfg.DoStatusPnAddr = (ushort)(0x2D6 + startPnBase);
            //数字量输出信号强制输出
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = (ushort)(728 + startPnBase);
            doCfg.DoForceOffPnAddr = (ushort)(729 + startPnBase);

            //PC软数字量输出信号设定
            cfg.VdoEnabled = true;
            DriveDOConfig voCfg = cfg.VdoConfig;
            voCfg.Enabled = true;
            voCfg.DoCount = 16;
            // Soft outputs repeat the soft-input layout in the next eight words, 0x301 through
            // 0x308: two outputs per word, with the same low-byte/high-byte pairs.
            ushort[] voPnAddr = new ushort[]
            {
                (ushort)(0x301+startPnBase), (ushort)(0x301+startPnBase), (ushort)(0x302+startPnBase), (ushort)(0x302+startPnBase),
                (ushort)(0x303+startPnBase), (ushort)(0x303+startPnBase), (ushort)(0x304+startPnBase), (ushort)(0x304+startPnBase),
                (ushort)(0x305+startPnBase), (ushort)(0x305+startPnBase), (ushort)(0x306+startPnBase), (ushort)(0x306+startPnBase),
                (ushort)(0x307+startPnBase), (ushort)(0x307+startPnBase), (ushort)(0x308+startPnBase), (ushort)(0x308+startPnBase)
            };
            ushort[] voConfig1 = new ushort[] { 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00 };
            ushort[] voConfig2 = new ushort[] { 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 };
            ushort[] voConfig3 = new ushort[16];
            DriveDOInfo voInfo = null;
            for (ushort diID = 0; diID < voCfg.DoCount; diID++)
            {
                voInfo = new DriveDOInfo(voPnAddr[diID], voConfig1[diID], voConfig2[diID], voConfig3[diID]);
                voCfg.AddDoInfo(voInfo);
            }
            // Unlike soft inputs, soft outputs keep DoCtrlEnabled false. Their status (758, 0x2F6)
            // and polarity (760, 0x2F8) sit between the soft-input addresses 757 and 759.
            voCfg.DoCtrlEnabled = false;
            voCfg.DoStatusPnAddr = (ushort)(758 + startPnBase);
            voCfg.DoPolarityEnabled = true;
            voCfg.DoPolarityPnAddr = (ushort)(760 + startPnBase);
        }
        
        /// <summary>
        /// 编程口参数装载
        /// </summary>
        private void LTS600_ProgPortConfig_Load(DriveFeature drvFeature)
        {
            // The first loader in the LTS600 sequence; it follows the same four steps as the
            // others.
            ProgPortConfig cfg = new ProgPortConfig();
            cfg.Enabled = true;
            drvFeature.ProgPortEnabled = true;
            drvFeature.ProgPortCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        /// <summary>
        /// 热重启，驱动器参数装载
        /// </summary>
        private void LTS600_HotRebootConfig_Load(DriveFeature drvFeature)
        {
            // Same pattern, writing the HotReboot members of the feature.
            HotRebootConfig cfg = new HotRebootConfig();
            cfg.Enabled = true;
            drvFeature.HotRebootEnabled = true;
            drvFeature.HotRebootCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        /// <summary>
        /// 编码器复位
        /// </summary>
        private void LTS600_EncoderResetConfig_Load(DriveFeature drvFeature)
        {
            // Same pattern, writing the EncoderReset members of the feature.
            EncoderResetConfig cfg = new EncoderResetConfig();
            cfg.Enabled = true;
            drvFeature.EncoderResetEnabled = true;
            drvFeature.EncoderResetCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///电机选型，驱动器参数装载
        ///</summary>
        private void LTS600_MotorSetupConfig_Load(DriveFeature drvFeature)
        {
            MotorSetupConfig cfg = new MotorSetupConfig();
            cfg.Enabled = true;
            drvFeature.MotorConfigEnabled = true;
            drvFeature.MotorCfg = cfg;
            drvFeature.RegisterConfig(cfg);
            // TheMotor is set after RegisterConfig and is built from PnAddrBase, so it gets the
            // same base as the editor and IO addresses.
            cfg.TheMotor = new GSD700Motor(drvFeature.PnAddrBase);
        }

        ///<summary>
        ///电机向导，驱动器参数装载
        ///</summary>
        private void LTS600_MotorWizardConfig_Load(DriveFeature drvFeature)
        {
            // The wizard config is created, stored and registered but left disabled on both the
            // config and the feature flag, so MotorWizardCfg is non-null while the feature is off.
            MotorWizardConfig cfg = new MotorWizardConfig();
            cfg.Enabled = false;
            drvFeature.MotorWizardEnabled = false;
            drvFeature.MotorWizardCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        ///<summary>
        ///JOG试运行，驱动器参数装载
        ///</summary>
        private void LTS600_JogConfig_Load(DriveFeature drvFeature)
        {
            // The last loader shown here; it follows the same enabled four-step pattern.
            JogConfig cfg = new JogConfig();
            cfg.Enabled = true;
            drvFeature.JogEnabled = true;
            drvFeature.JogCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }
    }
}
