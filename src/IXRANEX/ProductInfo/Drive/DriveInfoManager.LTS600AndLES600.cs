/*
 * Builds the per-drive feature configuration objects for two drive models: a set of LTS600 loaders
 * and an LES600 EtherCAT path that creates a feature, loads it, then loads the features at indexes
 * 0 and 1. Each loader follows the same pattern: it creates a config, sets the config's Enabled
 * flag and the matching flag on the DriveFeature to the same value, stores the config on the
 * feature, and registers it. Many loaders then add parameter addresses, and each one is an offset
 * added to drvFeature.PnAddrBase, so the base must be set before any loader runs. The LES600
 * overload calls its loaders in a fixed sequence against one shared DriveFeature.
 */
using IXRANEX.ProductInfo.Language;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.MotorLib;

namespace IXRANEX.ProductInfo.Drive {
	public partial class DriveInfoManager {
		#region LTS600     
		/// <summary>
		/// Wires the position-tune config to six parameter addresses, each at a fixed offset from
		/// the feature's PnAddrBase. The Enabled flag, the feature flag, storage and registration
		/// happen first; the addresses are filled in afterwards on the same cfg object.
		/// </summary>
		private void LTS600_PositionTuneConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            PositionTuneConfig cfg = new PositionTuneConfig();
            cfg.Enabled = true;
            drvFeature.PositionTuneEnabled = true;
            drvFeature.PositionTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            // Reads the base once so every address below uses the same base. With a base of 0x8000
            // (32768), ControlPn becomes 1500 + 32768 = 34268.
            ushort baseAddr = drvFeature.PnAddrBase;
            // The offsets are not in address order: ToggleTime is 1505, TargetPosition 1507,
            // AccDecTime 1509, TargetVelocity 1510 and RunMode 1519, all relative to the base.
            cfg.ControlPn = (ushort)(1500 + baseAddr);
            cfg.RunModePn = (ushort)(1519 + baseAddr);
            cfg.TargetPositionPn = (ushort)(1507 + baseAddr);
            cfg.TargetVelocityPn = (ushort)(1510 + baseAddr);
            cfg.AccDecTimePn = (ushort)(1509 + baseAddr);
            cfg.ToggleTimePn = (ushort)(1505 + baseAddr);

        }

		/// <summary>
		/// Only enables and registers the velocity-tune config; unlike the position loader, it sets
		/// no parameter addresses.
		/// </summary>
		private void LTS600_VelocityTuneConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            VelocityTuneConfig cfg = new VelocityTuneConfig();
            cfg.Enabled = true;
            drvFeature.VelocityTuneEnabled = true;
            drvFeature.VelocityTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }
		
		private void LTS600_TorqueTuneConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            TorqueTuneConfig cfg = new TorqueTuneConfig();
            cfg.Enabled = true;
            drvFeature.TorqueTuneEnbaled = true;
            drvFeature.TorqueTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
            
        }

		/// <summary>
		/// Same pattern with no extra setup; the per-feature flag on drvFeature and cfg.Enabled are
		/// kept equal so both places report the same state.
		/// </summary>
		private void LTS600_MotorPoleAlignConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            MotorPoleAlignConfig cfg = new MotorPoleAlignConfig();
            cfg.Enabled = true;
            drvFeature.MotorPoleAlignEnabled = true;
            drvFeature.MotorPoleAlignCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LTS600_DoForceConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            DoForceConfig cfg = new DoForceConfig();
            cfg.Enabled = true;
            drvFeature.DoForceEnabled = true;
            drvFeature.DoForceCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LTS600_TuneFreeConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            TuneFreeConfig cfg = new TuneFreeConfig();
            cfg.Enabled = true;
            drvFeature.TuneFreeEnabled = true;
            drvFeature.TuneFreeCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LTS600_InertiaIdConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            InertiaIdConfig cfg = new InertiaIdConfig();
            cfg.Enabled = true;
            drvFeature.InertiaIdEnabled = true;
            drvFeature.InertiaIdCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LTS600_AutoTuneConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            AutoTuneConfig cfg = new AutoTuneConfig();
            cfg.Enabled = true;
            drvFeature.AutoTuneEnabled = true;
            drvFeature.AutoTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        /// <summary>
        /// EasyFFT is the one LTS600 feature turned off: both cfg.Enabled and EasyFFTEnabled are
        /// false, yet the config is still stored and registered on the feature.
        /// </summary>
        private void LTS600_EasyFFTConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            EasyFFTConfig cfg = new EasyFFTConfig();
            cfg.Enabled = false;
            drvFeature.EasyFFTEnabled = false;
            drvFeature.EasyFFTCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }
        
        private void LTS600_IOMonitorConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            DriveIOMonitorConfig cfg = new DriveIOMonitorConfig();
            cfg.Enabled = true;
            drvFeature.IoMonitorEnabled = true;
            drvFeature.IoMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        /// <summary>
        /// Registers the parameter monitor and fills it with the default list of monitored values,
        /// then turns off custom entries. Each item gives a start address relative to the base, a
        /// register count that matches its data type (1 for 16-bit, 2 for 32-bit, 4 for 64-bit), a
        /// scale, a unit and a localized name.
        /// </summary>
        private void LTS600_ParamMonitorConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            ParamMonitorConfig cfg = new ParamMonitorConfig();
            cfg.Enabled = true;
            drvFeature.ParamMonitorEnabled = true;
            drvFeature.ParamMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            // One ParamMonitorItemInfo variable is reused, but a new object is created for each
            // entry, so each item passed to AddDefaultItem is a separate instance.
            ushort baseAddr = drvFeature.PnAddrBase;
            ParamMonitorItemInfo item;
            // The first item added is at offset 1024, so items are added in this listed sequence,
            // not in address order.
            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1024 + baseAddr);
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            item.Scale = 1.0f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_DriveModeNow");
            item.Note = "";            
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            // A 32-bit value spans two parameter registers, so the next item starts at 1002.
            // Offsets 1000, 1002, 1004, 1006 and 1008 each take two registers.
            item.PnAddr = (ushort)(1000 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_FeedbackPlsAcc");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1002 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "RPM";
            item.Name = LanguageManager.GetString("Name_MotorSpeed");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1004 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_TrackErrorPls");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1006 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_InsPlsAcc");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1008 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "Kpps";
            item.Name = LanguageManager.GetString("Name_InsPlsFrequency");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            // From here the items are mostly single-register 16-bit values at 1012 to 1015. Some
            // are unsigned and some are signed (Int16), as set on each item.
            item.PnAddr = (ushort)(1012 + baseAddr);
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            item.Scale = 1.0f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_RegenerateBrakeLoadRate");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1013 + baseAddr);
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int16;
            item.Scale = 1.0f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_ActualLoadRate");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1014 + baseAddr);
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int16;
            item.Scale = 1.0f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_PeakLoadRate");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1015 + baseAddr);
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int16;
            item.Scale = 1.0f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_InstantTorque");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1016 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_EncoderSingleAbs");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1018 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_EncoderTurns");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1020 + baseAddr);
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            item.Scale = 1.0f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_LoadInertiaRatio");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1021 + baseAddr);
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int16;
            item.Scale = 1.0f;
            item.Unit = "V";
            item.Name = LanguageManager.GetString("Name_BusVoltage");
            item.Note = "";
            cfg.AddDefaultItem(item);

            // The power module temperature is stored as a signed 16-bit raw value. Scale 0.1 and
            // the one-decimal Format go together: a raw 253 corresponds to 25.3 ℃. This is the
            // only item here that sets a Format or a Note.
            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1023 + baseAddr);
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int16;
            item.Scale = 0.1f;
            item.Unit = "℃";
            item.Format = "0.0";
            item.Name = LanguageManager.GetString("Name_PowerModuleTemp");
            item.Note = LanguageManager.GetString("Note_PowerModuleTemp");
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1025 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.UInt32;
            item.Scale = 1.0f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_CurrentLoopFrequency");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1027 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_PositionLoopInsAccWithGear");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1031 + baseAddr);
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            item.Scale = 1.0f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_EncoderErrorCount");
            item.Note = "";
            cfg.AddDefaultItem(item);

            // Run time is a 64-bit unsigned value, so it occupies four registers, offsets 1032 to
            // 1035.
            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1032 + baseAddr);
            item.PnCount = 4;
            item.DataType = (uint)PnDataType.UInt64;
            item.Scale = 1.0f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_RunTime");
            item.Note = "";
            cfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = (ushort)(1043 + baseAddr);
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_PosInsCounter");
            item.Note = "";
            cfg.AddDefaultItem(item);            
            // Set after all the default items are added. The monitor then shows only this built-in
            // list.
            cfg.CustomEnabled = false;
            
        }

        /// <summary>
        /// Registers the alarm monitor. It points the existing current-alarm item at offset 1200
        /// from the base, then appends 15 alarm item configs.
        /// </summary>
        private void LTS600_AlarmMonitorConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            AlarmMonitorConfig cfg = new AlarmMonitorConfig();
            cfg.Enabled = true;
            drvFeature.AlarmMonitorEnabled = true;
            drvFeature.AlarmMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            AlarmItemInfo item;
            // NowAlarmItemCfg is an object that already belongs to cfg; only its alarm code
            // address is changed here, and no new item is made.
            item = cfg.NowAlarmItemCfg;
            item.AlarmCodePnAddr = (ushort)(1200 + drvFeature.PnAddrBase);

            // Each of the 15 appended items is a fresh AlarmItemInfo with no fields set in this
            // method.
            for (int i = 0; i < 15; ++i) {
                item = new AlarmItemInfo();
                cfg.AddAlarmItemConfig(item);
            }
        }

        private void LTS600_InnerScopeConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            DriveOscConfig cfg = new DriveOscConfig();
            cfg.Enabled = true;
            drvFeature.InnerScopeEnabled = true;
            drvFeature.InnerScopeCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LTS600_BackupRestoreConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            BackupRestoreConfig cfg = new BackupRestoreConfig();
            cfg.Enabled = true;
            drvFeature.BackupRestoreEnabled = true;
            drvFeature.BackupRestoreCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        #endregion

        #region LES600
        /// <summary>
        /// Entry point for an LES600 EtherCAT drive. It adds one DriveFeature covering all axes at
        /// base 0x8000, then looks up the features at indexes 0 and 1 and runs the full loader
        /// sequence on each one that is not null.
        /// </summary>
        private void LES600_EtherCAT_LoadDriveFeature(DriveInfo drvInfo) {
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature ax1 = new IXRANEX.ProductInfo.Drive.Feature.DriveFeature();
            // The feature represents AXIS_ALL rather than a single axis. The base 0x8000 (32768)
            // is added to every parameter offset used by the loaders below.
            ax1.AxisIndex = (int)AxisId.AXIS_ALL; ;            
            ax1.PnAddrBase = 0x8000;
            drvInfo.AddDriveFeature(ax1);

            // Lookups happen after AddDriveFeature, so the feature just added can be among those
            // returned. A null result for an index is skipped without error.
            int feadrIndex = 0;
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature fea = drvInfo.GetDriveFeature(feadrIndex);
            if (fea != null)
            {
                LES600_EtherCAT_LoadDriveFeature(fea);
            }
            feadrIndex++;

            // ax1 is reused to hold the feature at index 1, so after this line it may no longer
            // refer to the feature created above.
            ax1 = drvInfo.GetDriveFeature(feadrIndex);
            if (ax1 != null)
            {
                LES600_EtherCAT_LoadDriveFeature(ax1);
            }
        }

        /// <summary>
        /// Runs every LES600 loader on one feature in a fixed order, so configs are registered in
        /// that order. The loaders share only drvFeature and its PnAddrBase, so each call reads the
        /// same base.
        /// </summary>
        private void LES600_EtherCAT_LoadDriveFeature(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            LES600_ProgPortConfig_Load(drvFeature);
            LES600_HotRebootConfig_Load(drvFeature);
            LES600_EncoderResetConfig_Load(drvFeature);
            LES600_EtherCAT_ParamEditorConfig_Load(drvFeature);
            LES600_MotorSetupConfig_Load(drvFeature);
            LES600_EtherCAT_IOConfig_Load(drvFeature);
            LES600_MotorWizardConfig_Load(drvFeature);
            LES600_JogConfig_Load(drvFeature);
            LES600_PositionTuneConfig_Load(drvFeature);
            LES600_VelocityTuneConfig_Load(drvFeature);
            LES600_TorqueTuneConfig_Load(drvFeature);
            LES600_MotorPoleAlignConfig_Load(drvFeature);
            LES600_DoForceConfig_Load(drvFeature);
            LES600_TuneFreeConfig_Load(drvFeature);
            LES600_InertiaIdConfig_Load(drvFeature);
            LES600_AutoTuneConfig_Load(drvFeature);
            LES600_EasyFFTConfig_Load(drvFeature);
            LES600_IOMonitorConfig_Load(drvFeature);
            LES600_ParamMonitorConfig_Load(drvFeature);
            LES600_AlarmMonitorConfig_Load(drvFeature);
            // The EtherCAT monitor setup comes from a loader outside the LES600_ set, and it is
            // called between the alarm monitor and inner scope loaders.
            EtherCAT_EcatMonitorConfig_Load_700(drvFeature);
            LES600_InnerScopeConfig_Load(drvFeature);
            LES600_BackupRestoreConfig_Load(drvFeature);
        }

        /// <summary>
        /// Defines the parameter editor's fixed groups, each a numbered window of parameter
        /// addresses from a start offset, and a custom group that spans the whole range.
        /// </summary>
        private void LES600_EtherCAT_ParamEditorConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            ParameterEditorConfig cfg = new ParameterEditorConfig();
            cfg.Enabled = true;
            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            // With base 0x8000, group 2 starts at 32768 + 200 = 32968 and covers 200 registers, up
            // to 33167.
            ushort baseAddr = drvFeature.PnAddrBase;
            ParameterGroup grp;
            grp = new ParameterGroup();
            grp.Id = 1;
            grp.Name = "SystemParameters";
            grp.Text = LanguageManager.GetString("Name_SystemParameters");
            // Groups 1 to 4 are 200 registers each: offsets 0–199, 200–399, 400–599 and 600–799.
            // The EtherCAT group starts at 900 and holds 100 registers.
            grp.StartPnAddress = baseAddr;
            grp.MaxPnCount = 200;
            cfg.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 2;
            grp.Name = "GainFilterParameters";
            grp.Text = LanguageManager.GetString("Name_GainFilterParameters");
            grp.StartPnAddress = (ushort)(200 + baseAddr);
            grp.MaxPnCount = 200;
            cfg.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 3;
            grp.Name = "ControlModeParameters";            
            grp.Text = LanguageManager.GetString("Name_ControlModeParameters");
            grp.StartPnAddress = (ushort)(400 + baseAddr);
            grp.MaxPnCount = 200;
            cfg.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 4;
            grp.Name = "PortParameters";
            grp.Text = LanguageManager.GetString("Name_PortParameters");
            grp.StartPnAddress = (ushort)(600 + baseAddr);
            grp.MaxPnCount = 200;
            cfg.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 5;
            grp.Name = "EtherCATParameters";
            grp.Text = LanguageManager.GetString("Name_EcatParameters");
            grp.StartPnAddress = (ushort)(900 + baseAddr);
            grp.MaxPnCount = 100;
            cfg.AddParamGroup(grp);

            // Custom groups are switched on before the custom group is added. That group is added
            // with AddCustomGroup rather than AddParamGroup, starts at the base and allows up to
            // 0x8000 (32768) registers.
            cfg.EnableCustomGroup = true;
            grp = new ParameterGroup();
            grp.Id = 6;
            grp.Name = "CustomParameters";
            grp.Text = LanguageManager.GetString("Name_CustomParameters");
            grp.StartPnAddress = baseAddr;
            grp.MaxPnCount = 0x8000;
            cfg.AddCustomGroup(grp);
        }
        
        /// <summary>
        /// Fills the drive I/O config with 4 physical DIs, 16 virtual DIs, one disabled analog
        /// input, 8 physical DOs and 16 virtual DOs. Every address is an offset from the base.
        /// </summary>
        private void LES600_EtherCAT_IOConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            DriveIOConfig cfg = new DriveIOConfig();
            cfg.Enabled = true;
            cfg.PortFuncXEnabled = true;
            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            ushort baseAddr = drvFeature.PnAddrBase;

            // DiBitMask 0x000F has exactly four bits set, matching DiCount 4. Changing the count
            // needs a matching mask.
            cfg.DiEnabled = true;
            DriveDIConfig diCfg = cfg.DiConfig;
            diCfg.Enabled = true;
            diCfg.DiCount = 4;
            diCfg.DiBitMask = 0x000F;
            diCfg.PlcXEnabled = false;
            // Each control mode has its own run of four consecutive addresses. P mode uses
            // 0x262–0x265, S mode 0x278–0x27B and T mode 0x28E–0x291, so the modes sit 0x16 (22)
            // apart.
            cfg.DiConfig.AddPModePnAddrItems(new ushort[]{
                (ushort)(0x262 + baseAddr),
				(ushort)(0x263 + baseAddr),
				(ushort)(0x264 + baseAddr),
				(ushort)(0x265 + baseAddr)});

            cfg.DiConfig.AddSModePnAddrItems(new ushort[]{
				(ushort)(0x278 + baseAddr),
				(ushort)(0x279 + baseAddr),
				(ushort)(0x27A + baseAddr),
				(ushort)(0x27B + baseAddr)});

            cfg.DiConfig.AddTModePnAddrItems(new ushort[]{
				(ushort)(0x28E + baseAddr),
				(ushort)(0x28F + baseAddr),
				(ushort)(0x290 + baseAddr),
				(ushort)(0x291 + baseAddr)});

            // Holds one value per physical DI, read by index in the loop below. Its length must be
            // at least DiCount.
            ushort[] diIndex = new ushort[] { 39, 40, 3, 4};

            // New arrays are zero-filled, so every DI gets 0 for the S-mode and T-mode values
            // passed below.
            ushort[] sFuncs = new ushort[4];
            ushort[] tFuncs = new ushort[4];
            DriveDIInfo diInfo = null;
            // Rebuilds the same per-mode addresses as the tables above, so the offsets here and
            // there must stay in step. For i = 2 the addresses are 0x264, 0x27A and 0x290 plus the
            // base, with diIndex value 3.
            for (ushort i = 0; i < diCfg.DiCount; ++i) {
                diInfo = new DriveDIInfo((ushort)(0x262 + i + baseAddr), 
                    diIndex[i], 
                    (ushort)(0x278 + i + baseAddr), 
                    sFuncs[i], 
                    (ushort)(0x28E + i + baseAddr), 
                    tFuncs[i]);
                diCfg.AddDiInfo(diInfo);
            }
            

            // Physical DIs have polarity at 0x2D7 and two status registers at 0x2D4 and 0x2D5, but
            // no control register.
            diCfg.DiCtrlEnabled = false;
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = (ushort)(0x2D7 + baseAddr);
            diCfg.DiStatus1PnAddr = (ushort)(0x2D4 + baseAddr);
            diCfg.DiStatus2PnAddr = (ushort)(0x2D5 + baseAddr);
            
            // Sixteen virtual DIs are packed two per 16-bit register across eight registers, 0x2F9
            // to 0x300.
            cfg.VdiEnabled = true;
            DriveDIConfig vdiCfg = cfg.VdiConfig;
            vdiCfg.Enabled = true;
            vdiCfg.DiCount = 16;            
            // Each register address appears twice, once for its low-byte input and once for its
            // high-byte input. Entry i pairs with bitmasks[i] and bitshifts[i].
            ushort[] addrs = new ushort[] {
                (ushort)(0x2F9 + baseAddr), (ushort)(0x2F9 + baseAddr),
				(ushort)(0x2FA + baseAddr), (ushort)(0x2FA + baseAddr),
				(ushort)(0x2FB + baseAddr), (ushort)(0x2FB + baseAddr),
				(ushort)(0x2FC + baseAddr), (ushort)(0x2FC + baseAddr),
				(ushort)(0x2FD + baseAddr), (ushort)(0x2FD + baseAddr),
				(ushort)(0x2FE + baseAddr), (ushort)(0x2FE + baseAddr),
				(ushort)(0x2FF + baseAddr), (ushort)(0x2FF + baseAddr),
				(ushort)(0x300 + baseAddr), (ushort)(0x300 + baseAddr),
            };
            // 0x00FF with shift 0 selects the low byte, and 0xFF00 with shift 8 moves the high
            // byte down. For example, entry 3 is 0x2FA plus the base, mask 0xFF00, shift 8.
            ushort[] bitmasks = new ushort[] {
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
            };
            ushort[] bitshifts = new ushort[] {
                0, 8,
                0, 8,
                0, 8,
                0, 8,
                0, 8,
                0, 8,
                0, 8,
                0, 8
            };
            // Zero-filled, so every virtual DI is created with index value 0.
            ushort[] vdiIndex = new ushort[16];
            diInfo = null;
            for (ushort i = 0; i < vdiCfg.DiCount; ++i) {
                diInfo = new DriveDIInfo(addrs[i],
                    bitmasks[i],
                    bitshifts[i],
                    vdiIndex[i]);
                vdiCfg.AddDiInfo(diInfo);
            }
            // Virtual DIs are controllable through 0x2F5, and their first status register is also
            // set to 0x2F5. Polarity is at 0x2F7.
            vdiCfg.DiCtrlEnabled = true;
            vdiCfg.DiControlPnAddr = (ushort)(0x2F5 + baseAddr);
            vdiCfg.DiPolarityEnabled = true;
            vdiCfg.DiPolarityPnAddr = (ushort)(0x2F7 + baseAddr);
            vdiCfg.DiStatus1PnAddr = (ushort)(0x2F5 + baseAddr);

            // The analog input is disabled at both levels, but one AiInfo with its full address
            // set is still added. AiCount matches that single entry.
            cfg.AiEnabled = false;
            cfg.AiConfig.Enabled = false;
            cfg.AiConfig.AiCount = 1;
            IXRANEX.ProductInfo.Drive.Feature.DriveAIInfo aiInfo = new IXRANEX.ProductInfo.Drive.Feature.DriveAIInfo();
            aiInfo.AiFuncPnAddr = (ushort)(0x2CE + baseAddr);
            aiInfo.PFuncPnAddr = (ushort)(0x309 + baseAddr);
            aiInfo.SFuncPnAddr = (ushort)(0x30A + baseAddr);
            aiInfo.TFuncPnAddr = (ushort)(0x30B + baseAddr);
            aiInfo.AiFilterPnAddr = (ushort)(0x2D0 + baseAddr);
            aiInfo.AiBiasPnAddr = (ushort)(0x2D2 +baseAddr);
            aiInfo.AiDeadZonePnAddr = (ushort)(0x2DC + baseAddr);
            aiInfo.AiVoltagePnAddr = (ushort)(0x3F2 + baseAddr);
            cfg.AiConfig.AddAiInfo(aiInfo);

            // DoBitMask 0x00FF has eight bits set, matching DoCount 8. P, S and T mode addresses
            // start at 0x270, 0x286 and 0x29C, again 0x16 apart.
            cfg.DoEnabled = true;
            DriveDOConfig doCfg = cfg.DoConfig;
            doCfg.Enabled = true;
            doCfg.DoCount = 8;
            doCfg.DoBitMask = 0x00FF;
            doCfg.PlcYEnabled = false;            
            cfg.DoConfig.AddPModePnAddrItems(new ushort[]{
                    (ushort)(0x270 + baseAddr),
					(ushort)(0x271 + baseAddr),
					(ushort)(0x272 + baseAddr),
					(ushort)(0x273 + baseAddr),
					(ushort)(0x274 + baseAddr),
					(ushort)(0x275 + baseAddr),
					(ushort)(0x276 + baseAddr),
					(ushort)(0x277 + baseAddr)});

            cfg.DoConfig.AddSModePnAddrItems(new ushort[] { 
                (ushort)(0x286 + baseAddr),
                (ushort)(0x287 + baseAddr),
                (ushort)(0x288 + baseAddr),
                (ushort)(0x289 + baseAddr),
                (ushort)(0x28A + baseAddr),
                (ushort)(0x28B + baseAddr),
                (ushort)(0x28C + baseAddr),
                (ushort)(0x28D + baseAddr)});
            
            cfg.DoConfig.AddTModePnAddrItems(new ushort[]{
					(ushort)(0x29C + baseAddr),
					(ushort)(0x29D + baseAddr),
					(ushort)(0x29E + baseAddr),
					(ushort)(0x29F + baseAddr),
					(ushort)(0x2A0 + baseAddr),
					(ushort)(0x2A1 + baseAddr),
					(ushort)(0x2A2 + baseAddr),
					(ushort)(0x2A3 + baseAddr)});
            
            // All three arrays are zero-filled. sFuncs1 is passed after the P-mode address and
            // bDirectOuts after the S-mode address, in the constructor's argument order.
            ushort[] sFuncs1 = new ushort[8];
            ushort[] bDirectOuts = new ushort[8];
            ushort[] tFuncs1 = new ushort[8];
            DriveDOInfo doInfo = null;
            // Recomputes the same per-mode addresses as the three tables above. For i = 7 they are
            // 0x277, 0x28D and 0x2A3 plus the base.
            for (ushort i = 0; i < doCfg.DoCount; ++i) {
                doInfo = new DriveDOInfo((ushort)(0x270 + i + baseAddr), 
                    sFuncs1[i], 
                    (ushort)(0x286 + i + baseAddr), 
                    bDirectOuts[i], 
                    (ushort)(0x29C + i + baseAddr), 
                    tFuncs1[i]);

                doCfg.AddDoInfo(doInfo);
            }
            doCfg.DoCtrlEnabled = false;
            doCfg.DoPolarityEnabled = true;
            doCfg.DoPolarityPnAddr = (ushort)(0x2C4 + baseAddr);
            doCfg.DoStatusPnAddr = (ushort)(0x2D6 + baseAddr);

            // Forcing outputs uses separate on and off registers, 0x2D8 and 0x2D9. Polarity is at
            // 0x2C4 and status at 0x2D6.
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = (ushort)(0x2D8 + baseAddr);
            doCfg.DoForceOffPnAddr = (ushort)(0x2D9 + baseAddr);

            // Sixteen virtual DOs use the same two-per-register layout as the virtual DIs, over
            // registers 0x301 to 0x308. addrs, bitmasks and bitshifts are given new arrays here
            // rather than reused in place.
            cfg.VdoEnabled = true;
            DriveDOConfig vdoCfg = cfg.VdoConfig;
            vdoCfg.Enabled = true;
            vdoCfg.DoCount = 16;
            addrs = new ushort[]{
                (ushort)(0x301 + baseAddr), (ushort)(0x301 + baseAddr),
				(ushort)(0x302 + baseAddr), (ushort)(0x302 + baseAddr),
				(ushort)(0x303 + baseAddr), (ushort)(0x303 + baseAddr),
				(ushort)(0x304 + baseAddr), (ushort)(0x304 + baseAddr),
				(ushort)(0x305 + baseAddr), (ushort)(0x305 + baseAddr),
				(ushort)(0x306 + baseAddr), (ushort)(0x306 + baseAddr),
				(ushort)(0x307 + baseAddr), (ushort)(0x307 + baseAddr),
				(ushort)(0x308 + baseAddr), (ushort)(0x308 + baseAddr),
            };
            bitmasks = new ushort[]{
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
                0x00FF, 0xFF00,
            };
            bitshifts = new ushort[]{
                0, 8,
                0, 8,
                0, 8,
                0, 8,
                0, 8,
                0, 8,
                0, 8,
                0, 8
            };
            // Zero-filled, so every virtual DO index is 0. The loop reads entry i of each of the
            // three arrays.
            ushort[] vdoIndex = new ushort[16];
            doInfo = null;
            for (ushort i = 0; i < vdoCfg.DoCount; ++i) {
                doInfo = new DriveDOInfo(addrs[i],
                    bitmasks[i],
                    bitshifts[i],
                    vdoIndex[i]);
                vdoCfg.AddDoInfo(doInfo);
            }
            // Virtual DOs have no control register. Their status is at 0x2F6 and polarity at
            // 0x2F8.
            vdoCfg.DoCtrlEnabled = false;
            vdoCfg.DoStatusPnAddr = (ushort)(0x2F6 + baseAddr);
            vdoCfg.DoPolarityEnabled = true;
            vdoCfg.DoPolarityPnAddr = (ushort)(0x2F8 + baseAddr);            
        }

        private void LES600_ProgPortConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            ProgPortConfig cfg = new ProgPortConfig();
            cfg.Enabled = true;
            drvFeature.ProgPortEnabled = true;            
            drvFeature.ProgPortCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LES600_HotRebootConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            HotRebootConfig cfg = new HotRebootConfig();
            cfg.Enabled = true;
            drvFeature.HotRebootEnabled = true;
            drvFeature.HotRebootCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LES600_EncoderResetConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            EncoderResetConfig cfg = new EncoderResetConfig();
            cfg.Enabled = true;
            drvFeature.EncoderResetEnabled = true;
            drvFeature.EncoderResetCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LES600_MotorSetupConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            MotorSetupConfig cfg = new MotorSetupConfig();
            cfg.Enabled = true;
            drvFeature.MotorConfigEnabled = true;
            drvFeature.MotorCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            // The motor object gets the same base as the feature, so its addresses line up with
            // the rest of this feature's parameters.
            cfg.TheMotor = new GSD700Motor(drvFeature.PnAddrBase);
        }

        /// <summary>
        /// The motor wizard is registered but turned off in both cfg.Enabled and
        /// MotorWizardEnabled.
        /// </summary>
        private void LES600_MotorWizardConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            MotorWizardConfig cfg = new MotorWizardConfig();
            cfg.Enabled = false;
            drvFeature.MotorWizardEnabled = false;
            drvFeature.MotorWizardCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        /// <summary>
        /// Enables and registers jog with no further settings.
        /// </summary>
        private void LES600_JogConfig_Load(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature) {
            JogConfig cfg = new JogConfig();
            cfg.Enabled = true;
            drvFeature.JogEnabled = true;
            drvFeature.JogCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }
        #endregion
    }    
}
