/*
 * Builds the feature configuration objects for two drive families and attaches each one to a
 * shared DriveFeature instance. The LES600 loaders each create one config, set its Enabled flag
 * and the matching flag on DriveFeature, store it in DriveFeature's typed property and pass it to
 * RegisterConfig. Some of them also fill in register addresses relative to PnAddrBase, so that
 * value must be set before they run. S620_CAN_LoadDriveFeature is the entry point for the CAN
 * variant of S620: it runs a fixed sequence of S620 loaders on one DriveFeature. Two of those
 * loaders, for the parameter editor and the I/O, use absolute register addresses with no base
 * offset.
 */
using System;
using System.Text;
using System.IO;
using IXRANEX.ProductInfo.Language;
using IXRANEX.ProductInfo.Drive.Feature;
using System.Windows.Forms;

namespace IXRANEX.ProductInfo.Drive
{
    public partial class DriveInfoManager
    {

        /// <summary>
        /// Follows the same create, enable, store and register steps as the other loaders, then
        /// adds six register addresses, each a fixed constant plus PnAddrBase. For example, with
        /// PnAddrBase 0x1000, ControlPn becomes 0x15DC and RunModePn becomes 0x15EF. The sum is
        /// computed as int and cast to ushort, so a base that pushes the total past 0xFFFF is
        /// truncated to 16 bits in an unchecked context.
        /// </summary>
        private void LES600_PositionTuneConfig_Load(DriveFeature drvFeature)
        {
            PositionTuneConfig cfg = new PositionTuneConfig();
            cfg.Enabled = true;

            drvFeature.PositionTuneEnabled = true;
            drvFeature.PositionTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            // The addresses are assigned after RegisterConfig, on the same cfg object that was
            // just stored and registered.
            ushort offset = drvFeature.PnAddrBase;

            cfg.ControlPn = (ushort)(0x05DC + offset);
            cfg.RunModePn = (ushort)(0x05EF + offset);
            cfg.TargetPositionPn = (ushort)(0x05E3 + offset);
            cfg.TargetVelocityPn = (ushort)(0x05E6 + offset);
            cfg.AccDecTimePn = (ushort)(0x05E5 + offset);
            cfg.ToggleTimePn = (ushort)(0x05E1 + offset);
        }


        /// <summary>
        /// Enables the feature and registers it but sets no register addresses. The torque,
        /// pole-align, DO-force, tune-free, inertia and auto-tune loaders below follow the same
        /// four-step pattern.
        /// </summary>
        private void LES600_VelocityTuneConfig_Load(DriveFeature drvFeature)
        {
            VelocityTuneConfig cfg = new VelocityTuneConfig();
            cfg.Enabled = true;

            drvFeature.VelocityTuneEnabled = true;
            drvFeature.VelocityTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LES600_TorqueTuneConfig_Load(DriveFeature drvFeature)
        {
            TorqueTuneConfig cfg = new TorqueTuneConfig();
            cfg.Enabled = true;

            drvFeature.TorqueTuneEnbaled = true;
            drvFeature.TorqueTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LES600_MotorPoleAlignConfig_Load(DriveFeature drvFeature)
        {
            MotorPoleAlignConfig cfg = new MotorPoleAlignConfig();
            cfg.Enabled = true;

            drvFeature.MotorPoleAlignEnabled = true;
            drvFeature.MotorPoleAlignCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LES600_DoForceConfig_Load(DriveFeature drvFeature)
        {
            DoForceConfig cfg = new DoForceConfig();
            cfg.Enabled = true;

            drvFeature.DoForceEnabled = true;
            drvFeature.DoForceCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LES600_TuneFreeConfig_Load(DriveFeature drvFeature)
        {
            TuneFreeConfig cfg = new TuneFreeConfig();
            cfg.Enabled = true;

            drvFeature.TuneFreeEnabled = true;
            drvFeature.TuneFreeCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LES600_InertiaIdConfig_Load(DriveFeature drvFeature)
        {
            InertiaIdConfig cfg = new InertiaIdConfig();
            cfg.Enabled = true;

            drvFeature.InertiaIdEnabled = true;
            drvFeature.InertiaIdCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }


        private void LES600_AutoTuneConfig_Load(DriveFeature drvFeature)
        {
            AutoTuneConfig cfg = new AutoTuneConfig();
            cfg.Enabled = true;

            drvFeature.AutoTuneEnabled = true;
            drvFeature.AutoTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        /// <summary>
        /// Unlike its neighbours, this loader sets false on both the config and the DriveFeature
        /// flag. The config is still stored and registered, so EasyFFTCfg is non-null but disabled.
        /// </summary>
        private void LES600_EasyFFTConfig_Load(DriveFeature drvFeature)
        {
            EasyFFTConfig cfg = new EasyFFTConfig();
            cfg.Enabled = false;

            drvFeature.EasyFFTEnabled = false;
            drvFeature.EasyFFTCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        private void LES600_IOMonitorConfig_Load(DriveFeature drvFeature)
        {
            DriveIOMonitorConfig cfg = new DriveIOMonitorConfig();
            cfg.Enabled = true;

            drvFeature.IoMonitorEnabled = true;
            drvFeature.IoMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        /// <summary>
        /// After the usual four steps, fills the monitor config with a fixed list of default items,
        /// one new ParamMonitorItemInfo per AddDefaultItem call. It then switches custom items off.
        /// </summary>
        private void LES600_ParamMonitorConfig_Load(DriveFeature drvFeature)
        {
            ParamMonitorConfig cfg = new ParamMonitorConfig();
            cfg.Enabled = true;

            drvFeature.ParamMonitorEnabled = true;
            drvFeature.ParamMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            // All monitor addresses are offset by PnAddrBase. Each item's PnCount must match its
            // data type: Int32 and Float take 2 registers, 16-bit types take 1, and the UInt64 item
            // takes 4.
            ushort offset = drvFeature.PnAddrBase;
            // The variable is reused, but each item is a fresh instance, so no two added entries
            // share an object.
            ParamMonitorItemInfo itemInfo = null;

            itemInfo = new ParamMonitorItemInfo();
            // Items are added in this listed sequence and are not sorted by address. This first
            // item sits at 0x0400, while the next ones start lower, at 0x03E8.
            itemInfo.PnAddr = (ushort)(0x0400 + offset);
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Uint16;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "";
            itemInfo.Name = LanguageManager.GetString("Name_DriveModeNow");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // The Int32 items from 0x03E8 to 0x03F0 step by 2 to match their two registers. For
            // example, 0x03E8 spans 0x03E8 and 0x03E9, so the next item starts at 0x03EA.
            itemInfo.PnAddr = (ushort)(0x03E8 + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "PLS";
            itemInfo.Name = LanguageManager.GetString("Name_FeedbackPlsAcc");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x03EA + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "RPM";
            itemInfo.Name = LanguageManager.GetString("Name_MotorSpeed");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x03EC + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "PLS";
            itemInfo.Name = LanguageManager.GetString("Name_TrackErrorPls");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x03EE + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "PLS";
            itemInfo.Name = LanguageManager.GetString("Name_InsPlsAcc");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x03F0 + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "Kpps";
            itemInfo.Name = LanguageManager.GetString("Name_InsPlsFrequency");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // The item at 0x03F0 ends at 0x03F1, and this list resumes at 0x03F4. Addresses 0x03F2
            // and 0x03F3 get no monitor item here.
            itemInfo.PnAddr = (ushort)(0x03F4 + offset);
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Uint16;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "1%";
            itemInfo.Name = LanguageManager.GetString("Name_RegenerateBrakeLoadRate");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // The single-register items from 0x03F4 to 0x03F7 sit at consecutive addresses.
            itemInfo.PnAddr = (ushort)(0x03F5 + offset);
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "1%";
            itemInfo.Name = LanguageManager.GetString("Name_ActualLoadRate");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x03F6 + offset);
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "1%";
            itemInfo.Name = LanguageManager.GetString("Name_PeakLoadRate");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x03F7 + offset);
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "1%";
            itemInfo.Name = LanguageManager.GetString("Name_InstantTorque");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x03F8 + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "PLS";
            itemInfo.Name = LanguageManager.GetString("Name_EncoderSingleAbs");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // The turn count spans 0x03FA and 0x03FB, so the one-register load-inertia item
            // follows at 0x03FC.
            itemInfo.PnAddr = (ushort)(0x03FA + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "";
            itemInfo.Name = LanguageManager.GetString("Name_EncoderTurns");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x03FC + offset);
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Uint16;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "1%";
            itemInfo.Name = LanguageManager.GetString("Name_LoadInertiaRatio");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x03FD + offset);
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "V";
            itemInfo.Name = LanguageManager.GetString("Name_BusVoltage");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // The bus-voltage item at 0x03FD takes one register, and this one starts at 0x03FF, so
            // 0x03FE is not listed. Only this item sets a Scale other than 1.0, a Format string
            // and a localized Note.
            itemInfo.PnAddr = (ushort)(0x03FF + offset);
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 0.1f;
            itemInfo.Unit = "℃";
            itemInfo.Format = "0.0";
            itemInfo.Name = LanguageManager.GetString("Name_PowerModuleTemp");
            itemInfo.Note = LanguageManager.GetString("Note_PowerModuleTemp");
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // Float occupies two registers, 0x0401 and 0x0402. It directly follows the
            // one-register item at 0x0400.
            itemInfo.PnAddr = (ushort)(0x0401 + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Float;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "";
            itemInfo.Name = LanguageManager.GetString("Name_CurrentLoopFrequency");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // This Int32 item covers 0x0403 and 0x0404. The next item starts at 0x0407, so 0x0405
            // and 0x0406 are not listed.
            itemInfo.PnAddr = (ushort)(0x0403 + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "PLS";
            itemInfo.Name = LanguageManager.GetString("Name_PositionLoopInsAccWithGear");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x0407 + offset);
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Uint16;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "";
            itemInfo.Name = LanguageManager.GetString("Name_EncoderErrorCount");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            // This 4-register UInt64 item covers 0x0408 to 0x040B.
            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = (ushort)(0x0408 + offset);
            itemInfo.PnCount = 4;
            itemInfo.DataType = (uint)PnDataType.UInt64;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "";
            itemInfo.Name = LanguageManager.GetString("Name_RunTime");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // This item resumes at 0x0413 after the UInt64 item that ends at 0x040B.
            itemInfo.PnAddr = (ushort)(0x0413 + offset);
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1.0f;
            itemInfo.Unit = "PLS";
            itemInfo.Name = LanguageManager.GetString("Name_PosInsCounter");
            itemInfo.Note = "";
            cfg.AddDefaultItem(itemInfo);

            // Set only after all default items have been added.
            cfg.CustomEnabled = false;

        }


        /// <summary>
        /// Gives the current-alarm item its code address relative to PnAddrBase, then appends a
        /// fixed number of alarm item entries.
        /// </summary>
        private void LES600_AlarmMonitorConfig_Load(DriveFeature drvFeature)
        {
            AlarmMonitorConfig cfg = new AlarmMonitorConfig();
            cfg.Enabled = true;

            drvFeature.AlarmMonitorEnabled = true;
            drvFeature.AlarmMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            AlarmItemInfo alarmItemInfo = cfg.NowAlarmItemCfg;
            // With PnAddrBase 0, the address is 0x04B0. Only the current-alarm item receives an
            // address in this loader.
            alarmItemInfo.AlarmCodePnAddr = (ushort)(0x04B0 + drvFeature.PnAddrBase);


            // Each pass adds a newly constructed AlarmItemInfo with no properties set, so the
            // entries are distinct objects left at their defaults.
            int initAlarmCount = 15;
            for (int i = 0; i < initAlarmCount; i++)
            {
                alarmItemInfo = new AlarmItemInfo();
                cfg.AddAlarmItemConfig(alarmItemInfo);
            }
        }


        private void LES600_InnerScopeConfig_Load(DriveFeature drvFeature)
        {
            DriveOscConfig cfg = new DriveOscConfig();
            cfg.Enabled = true;

            drvFeature.InnerScopeEnabled = true;
            drvFeature.InnerScopeCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }


        private void LES600_BackupRestoreConfig_Load(DriveFeature drvFeature)
        {
            BackupRestoreConfig cfg = new BackupRestoreConfig();
            cfg.Enabled = true;

            drvFeature.BackupRestoreEnabled = true;
            drvFeature.BackupRestoreCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        /// <summary>
        /// Reads DrvFeature once and hands the same instance to every loader, so all configs
        /// accumulate on one DriveFeature. Only the motor setup loader also receives drvInfo. The
        /// CAN-specific steps are the parameter editor, the 24V I/O and the CANopen monitor
        /// loaders; the rest are the shared S620 loaders, run in this order.
        /// </summary>
        private void S620_CAN_LoadDriveFeature(DriveInfo drvInfo)
        {
            DriveFeature drvFeature = drvInfo.DrvFeature;

            S620_ProgPortConfig_Load(drvFeature);
            S620_HotRebootConfig_Load(drvFeature);
            S620_EncoderResetConfig_Load(drvFeature);
            S620_CAN_ParamEditorConfig_Load(drvFeature);
            S620_MotorSetupConfig_Load(drvInfo, drvFeature);
            S620_CAN_IO24V_IOConfig_Load(drvFeature);
            S620_MotorWizardConfig_Load(drvFeature);
            S620_JogConfig_Load(drvFeature);
            S620_PositionTuneConfig_Load(drvFeature);
            S620_VelocityTuneConfig_Load(drvFeature);
            S620_TorqueTuneConfig_Load(drvFeature);
            S620_MotorPoleAlignConfig_Load(drvFeature);
            S620_DoForceConfig_Load(drvFeature);
            S620_TuneFreeConfig_Load(drvFeature);
            S620_InertiaIdConfig_Load(drvFeature);
            S620_AutoTuneConfig_Load(drvFeature);
            S620_EasyFFTConfig_Load(drvFeature);
            S620_IOMonitorConfig_Load(drvFeature);
            S620_ParamMonitorConfig_Load(drvFeature);
            S620_AlarmMonitorConfig_Load(drvFeature);
            S620_CAN_CANopenMonitorConfig_Load(drvFeature);
            S620_InnerScopeConfig_Load(drvFeature);
            S620_BackupRestoreConfig_Load(drvFeature);
        }
        /// <summary>
        /// Registers the editor config, then adds seven fixed parameter groups with absolute start
        /// addresses (no PnAddrBase) and one custom group. Ids run from 1 to 8 in order of
        /// addition.
        /// </summary>
        private void S620_CAN_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            ParameterEditorConfig config = new ParameterEditorConfig();
            config.Enabled = true;

            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = config;
            drvFeature.RegisterConfig(config);

            ParameterGroup grp = new ParameterGroup();
            grp.Id = 1;
            grp.Name = "SystemParameters";
            grp.Text = LanguageManager.GetString("Name_SystemParameters");
            // The groups are contiguous. 0x0000 plus 100 entries ends at 0x0063, so the next group
            // starts at 0x0064 (100), then 0x00C8 (200) and 0x012C (300).
            grp.StartPnAddress = 0x0000;
            grp.MaxPnCount = 100;
            config.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 2;
            grp.Name = "CanParameters1";
            grp.Text = LanguageManager.GetString("Name_CanParameters1");
            grp.StartPnAddress = 0x0064;
            grp.MaxPnCount = 100;
            config.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 3;
            grp.Name = "GainFilterParameters";
            grp.Text = LanguageManager.GetString("Name_GainFilterParameters");
            grp.StartPnAddress = 0x00C8;
            grp.MaxPnCount = 100;
            config.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 4;
            grp.Name = "CanParameters2";
            grp.Text = LanguageManager.GetString("Name_CanParameters2");
            grp.StartPnAddress = 0x012C;
            grp.MaxPnCount = 100;
            config.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 5;
            grp.Name = "ControlModeParameters";
            grp.Text = LanguageManager.GetString("Name_ControlModeParameters");
            // From here each group allows 200 entries: 0x0190 (400) through 0x0257, then 0x0258
            // (600). The gap before 0x0320 (800) matches that group's 200-entry size, and 0x0320
            // plus 200 ends at 0x03E7.
            grp.StartPnAddress = 0x0190;
            grp.MaxPnCount = 200;
            config.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 6;
            grp.Name = "PortParameters";
            grp.Text = LanguageManager.GetString("Name_PortParameters");
            grp.StartPnAddress = 0x0258;
            grp.MaxPnCount = 200;
            config.AddParamGroup(grp);

            grp = new ParameterGroup();
            grp.Id = 7;
            grp.Name = "ControlModeParameters2";
            grp.Text = LanguageManager.GetString("Name_ControlModeParameters2");
            grp.StartPnAddress = 0x0320;
            grp.MaxPnCount = 200;
            config.AddParamGroup(grp);

            // The custom group is added through AddCustomGroup, not AddParamGroup. It starts at
            // 0x0000 with a maximum of 0xFFFF, which covers the whole 16-bit address space.
            config.EnableCustomGroup = true;
            grp = new ParameterGroup();
            grp.Id = 8;
            grp.Name = "CustomParameters";
            grp.Text = LanguageManager.GetString("Name_CustomParameters");
            grp.StartPnAddress = 0x0000;
            grp.MaxPnCount = 0xFFFF;
            config.AddCustomGroup(grp);

        }
        /// <summary>
        /// Builds the I/O config with absolute addresses: four physical inputs, sixteen virtual
        /// inputs, one analog input, two physical outputs and sixteen virtual outputs. Each section
        /// is enabled on ioConfig and then filled through its own sub-config object.
        /// </summary>
        private void S620_CAN_IO24V_IOConfig_Load(DriveFeature drvFeature)
        {
            DriveIOConfig ioConfig = new DriveIOConfig();
            ioConfig.Enabled = true;
            ioConfig.PortFuncXEnabled = true;

            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = ioConfig;
            drvFeature.RegisterConfig(ioConfig);


            DriveDIConfig diSegcfg = null;

            ioConfig.DiEnabled = true;

            diSegcfg = ioConfig.DiConfig;
            diSegcfg.Enabled = true;
            // The mask 0x000F holds one bit for each of the four inputs.
            diSegcfg.DiCount = 4;
            diSegcfg.DiBitMask = 0x000F;
            diSegcfg.PlcXEnabled = false;
            // These three runs of four consecutive addresses are the same ones the loop below
            // computes from 0x0262, 0x0278 and 0x028E.
            ioConfig.DiConfig.AddPModePnAddrItems(new ushort[] { 0x0262, 0x0263, 0x0264, 0x0265 });
            ioConfig.DiConfig.AddSModePnAddrItems(new ushort[] { 0x0278, 0x0279, 0x027A, 0x027B });
            ioConfig.DiConfig.AddTModePnAddrItems(new ushort[] { 0x028E, 0x028F, 0x0290, 0x0291 });

            // Each array holds one value per input. The first, second and third arrays pair with
            // the 0x0262, 0x0278 and 0x028E address runs in the constructor call below.
            ushort[] fiDiArr = new ushort[] { 0x0027, 0x0028, 0x0003, 0x0004 };
            ushort[] fvDiArr = new ushort[] { 0x0000, 0x0000, 0x0000, 0x0000 };
            ushort[] ftDiArr = new ushort[] { 0x0000, 0x0000, 0x0000, 0x0000 };

            DriveDIInfo diInfo = null;
            // The loop is bounded by DiCount but indexes four-element arrays, so DiCount and the
            // array lengths must stay equal. For example, i = 2 gives addresses 0x0264, 0x027A and
            // 0x0290, with values 0x0003, 0 and 0.
            for (ushort i = 0; i < diSegcfg.DiCount; i++)
            {
                diInfo = new DriveDIInfo((ushort)(0x0262 + i), fiDiArr[i], (ushort)(0x0278 + i), fvDiArr[i], (ushort)(0x028E + i), ftDiArr[i]);
                diSegcfg.AddDiInfo(diInfo);
            }

            // Physical inputs get polarity and two status addresses, but no control address
            // because control is disabled.
            diSegcfg.DiCtrlEnabled = false;
            diSegcfg.DiPolarityEnabled = true;
            diSegcfg.DiPolarityPnAddr = 0x02D7;
            diSegcfg.DiStatus1PnAddr = 0x02D4;
            diSegcfg.DiStatus2PnAddr = 0x02D5;

            ioConfig.VdiEnabled = true;
            diSegcfg = ioConfig.VdiConfig;
            diSegcfg.Enabled = true;
            // The sixteen virtual inputs are packed two per register across 0x02F9 to 0x0300. Even
            // indices take the low byte (mask 0x00FF, shift 0) and odd indices take the high byte
            // (mask 0xFF00, shift 8). For example, i = 5 gives 0x02FB, mask 0xFF00 and shift 8.
            diSegcfg.DiCount = 16;
            ushort[] vdiPnAddrArr = new ushort[] { 0x02F9, 0x02F9, 0x02FA, 0x02FA, 0x02FB, 0x02FB, 0x02FC, 0x02FC, 0x02FD, 0x02FD, 0x02FE, 0x02FE, 0x02FF, 0x02FF, 0x0300, 0x0300 };
            ushort[] vdiBitMaskArr = new ushort[] { 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 };
            ushort[] vdiBitShiftArr = new ushort[] { 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008 };
            ushort[] vdiPForceArr = new ushort[] { 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000 };
            diInfo = null;
            for (ushort i = 0; i < diSegcfg.DiCount; i++)
            {
                // This uses the four-argument DriveDIInfo constructor, which takes a register,
                // mask, shift and value, instead of the six-argument form used for physical
                // inputs.
                diInfo = new DriveDIInfo(vdiPnAddrArr[i], vdiBitMaskArr[i], vdiBitShiftArr[i], vdiPForceArr[i]);
                diSegcfg.AddDiInfo(diInfo);
            }

            // Unlike the physical inputs, virtual inputs have control enabled with its own
            // address.
            diSegcfg.DiCtrlEnabled = true;
            diSegcfg.DiControlPnAddr = 0x02F5;
            diSegcfg.DiPolarityEnabled = true;
            diSegcfg.DiPolarityPnAddr = 0x02F7;
            diSegcfg.DiStatus1PnAddr = 0x02F5;


            //Analogue input/output 模拟量输入输出

            ioConfig.AiEnabled = true;
            // Exactly one analog input is described. Its function, filter, bias, dead-zone and
            // voltage addresses are all absolute.
            ioConfig.AiConfig.Enabled = true;
            ioConfig.AiConfig.AiCount = 1;
            DriveAIInfo aiInfo = new DriveAIInfo();
            aiInfo.AiFuncPnAddr = 0x02CE;
            aiInfo.PFuncPnAddr = 0x0309;
            aiInfo.SFuncPnAddr = 0x030A;
            aiInfo.TFuncPnAddr = 0x030B;
            aiInfo.AiFilterPnAddr = 0x02D0;
            aiInfo.AiBiasPnAddr = 0x02D2;
            aiInfo.AiDeadZonePnAddr = 0x02DC;
            aiInfo.AiVoltagePnAddr = 0x03F2;
            ioConfig.AiConfig.AddAiInfo(aiInfo);

            ioConfig.DoEnabled = true;
            DriveDOConfig doSegCfg = ioConfig.DoConfig;
            doSegCfg.Enabled = true;
            doSegCfg.DoCount = 2;
            // The mask 0x0003 holds one bit for each of the two outputs. The three address runs
            // start at 0x0270, 0x0286 and 0x029C, and the loop below recomputes them as base plus
            // index.
            doSegCfg.DoBitMask = 0x0003;
            doSegCfg.PlcYEnabled = false;
            ioConfig.DoConfig.AddPModePnAddrItems(new ushort[] { 0x0270, 0x0271 });
            ioConfig.DoConfig.AddSModePnAddrItems(new ushort[] { 0x0286, 0x0287 });
            ioConfig.DoConfig.AddTModePnAddrItems(new ushort[] { 0x029C, 0x029D });

            // All output values are zero. As with the inputs, each array's length must equal
            // DoCount because the loop indexes them by i.
            ushort[] fiDoArr = new ushort[] { 0, 0 };
            ushort[] fvDoArr = new ushort[] { 0, 0 };
            ushort[] ftDoArr = new ushort[] { 0, 0 };

            DriveDOInfo doInfo = null;
            for (ushort i = 0; i < doSegCfg.DoCount; i++)
            {
                doInfo = new DriveDOInfo((ushort)(0x0270 + i), fiDoArr[i], (ushort)(0x0286 + i), fvDoArr[i], (ushort)(0x029C + i), ftDoArr[i]);
                doSegCfg.AddDoInfo(doInfo);
            }

            // Physical outputs have no control address. They do get polarity, status and separate
            // force-on and force-off addresses.
            doSegCfg.DoCtrlEnabled = false;
            doSegCfg.DoPolarityEnabled = true;
            doSegCfg.DoPolarityPnAddr = 0x02C4;
            doSegCfg.DoStatusPnAddr = 0x02D6;
            doSegCfg.DoForceEnabled = true;
            doSegCfg.DoForceOnPnAddr = 0x02D8;
            doSegCfg.DoForceOffPnAddr = 0x02D9;



            ioConfig.VdoEnabled = true;
            doSegCfg = ioConfig.VdoConfig;
            doSegCfg.Enabled = true;
            // Uses the same two-per-register byte packing as the virtual inputs, across 0x0301 to
            // 0x0308. For example, i = 0 takes the low byte of 0x0301 and i = 15 takes the high
            // byte of 0x0308.
            doSegCfg.DoCount = 16;
            ushort[] vdoPnAddrArr = new ushort[] { 0x0301, 0x0301, 0x0302, 0x0302, 0x0303, 0x0303, 0x0304, 0x0304, 0x0305, 0x0305, 0x0306, 0x0306, 0x0307, 0x0307, 0x0308, 0x0308 };
            ushort[] vdoBitMaskArr = new ushort[] { 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 };
            ushort[] vdoBitShiftArr = new ushort[] { 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008, 0x0000, 0x0008 };
            ushort[] vdoPForceArr = new ushort[] { 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000 };
            doInfo = null;
            for (ushort i = 0; i < doSegCfg.DoCount; i++)
            {
                doInfo = new DriveDOInfo(vdoPnAddrArr[i], vdoBitMaskArr[i], vdoBitShiftArr[i], vdoPForceArr[i]);
                doSegCfg.AddDoInfo(doInfo);
            }
            // Virtual outputs keep control disabled and set only status and polarity addresses. No
            // force addresses are set for them.
            doSegCfg.DoCtrlEnabled = false;
            doSegCfg.DoStatusPnAddr = 0x02F6;
            doSegCfg.DoPolarityEnabled = true;
            doSegCfg.DoPolarityPnAddr = 0x02F8;


        }
    }
}
