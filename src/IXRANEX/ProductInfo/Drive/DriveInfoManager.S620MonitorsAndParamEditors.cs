/*
 * Builds the drive feature configurations for several product variants. Every loader follows the
 * same steps: create a fresh config object, set its Enabled, store it on the given DriveFeature
 * along with the matching enabled flag, pass it to RegisterConfig, and then fill in its contents.
 * Parameter-monitor loaders add a fixed list of monitored values. Each value has a start address,
 * a word count, a data type, a scale, a unit, an optional Format and a localized name.
 * Parameter-editor loaders split the parameter address space into named groups, each with a start
 * address and a maximum count. The alarm loader sets the current-alarm code address and adds
 * fifteen blank entries; the scope and backup/restore loaders only create, enable and register.
 * The loaders touch no fields of DriveInfoManager, so their only shared inputs are the
 * DriveFeature passed in and LanguageManager.
 */
using IXRANEX.ProductInfo.Drive.Feature;

namespace IXRANEX.ProductInfo.Drive
{
    public partial class DriveInfoManager
    {
        /// <summary>
        /// Builds the 25-item S620 monitor list. RegisterConfig is called before any item is added,
        /// and every item is then added through config. Calling this again creates a new config,
        /// assigns it to drvFeature and registers that new object as well.
        /// </summary>
        private void S620_ParamMonitorConfig_Load(DriveFeature drvFeature)
        {
            ParamMonitorConfig config = new ParamMonitorConfig();
            config.Enabled = true;
            // The config's own Enabled and the feature's ParamMonitorEnabled are both set. This
            // loader sets them only to true, never to false.
            drvFeature.ParamMonitorEnabled = true;
            drvFeature.ParamMonitorCfg = config;
            drvFeature.RegisterConfig(config);

            // The item at 1024 is added first, ahead of the run that climbs from 1000, so the list
            // is not in address order.
            ParamMonitorItemInfo itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1024;
            // In every monitor entry in this file, PnCount equals the DataType width in 16-bit
            // words: 1 for UInt16 and Int16, 2 for Int32 and Float, and 4 for UInt64. Changing
            // DataType without PnCount breaks that pairing.
            itemInfo.PnCount = 1;
            // DataType holds the enum as a uint, so the PnDataType member is cast.
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            // Name holds whatever GetString returns for the key at the moment this loader runs.
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_DriveModeNow");
            itemInfo.Note = "";
            // The same local is then pointed at a new instance, so assignments for the next item
            // do not alter the entry just added.
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // A two-word item at 1000 covers 1000 and 1001, so the next item starts at 1002. The
            // same stepping by PnCount continues down the list.
            itemInfo.PnAddr = 1000;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_FeedbackPlsAcc");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1002;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "RPM";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_MotorSpeed");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1004;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_TrackErrorPls");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1006;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_InsPlsAcc");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1008;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            // The unit here is Kpps. The DBUS list uses KHz for the same address and language key.
            itemInfo.Unit = "Kpps";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_InsPlsFrequency");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1010;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            // Scale 0.001 and Format "0.000" belong together: a step of one thousandth needs three
            // decimals to show, giving values such as 1.234 V.
            itemInfo.Scale = 0.001f;
            itemInfo.Unit = "V";
            itemInfo.Format = "0.000";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_AnalogVoltageA1");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // 1010 is a one-word Int16, so 1012 would follow 1011. This list skips 1011, while the
            // DBUS list reads it as a second analog voltage.
            itemInfo.PnAddr = 1012;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_RegenerateBrakeLoadRate");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1013;
            itemInfo.PnCount = 1;
            // 1013 to 1015 are signed Int16, while 1012 and 1020 use UInt16 with the same "1%"
            // unit text.
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_ActualLoadRate");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1014;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_PeakLoadRate");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1015;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_InstantTorque");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1016;
            // A two-word Int32 covering 1016 and 1017, followed by another two-word value at 1018
            // and 1019.
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_EncoderSingleAbs");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1018;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_EncoderTurns");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1020;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_LoadInertiaRatio");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // The bus voltage here is a two-word Float covering 1021 and 1022 and shown with two
            // decimals. The DBUS list reads 1021 as a one-word Int16 and uses 1022 for a different
            // value.
            itemInfo.PnAddr = 1021;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Float;
            itemInfo.Scale = 1;
            itemInfo.Unit = "V";
            itemInfo.Format = "0.00";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_BusVoltage");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1023;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            // Scale 0.1 with Format "0.0": one decimal suits a step of one tenth, giving values
            // such as 25.3.
            itemInfo.Scale = 0.1f;
            itemInfo.Unit = "℃";
            itemInfo.Format = "0.0";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_PowerModuleTemp");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // 1024 is not repeated because it heads the list. 1025 is a two-word Float with an
            // empty unit and no Format set.
            itemInfo.PnAddr = 1025;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Float;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_CurrentLoopFrequency");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // This item covers 1027 and 1028. Nothing in this list reads 1029 or 1030 before the
            // next item at 1031.
            itemInfo.PnAddr = 1027;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_PositionLoopInsAccWithGear");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1031;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_EncoderErrorCount");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // The only four-word entry: a UInt64 spanning 1032 through 1035. 1036 and 1037 are not
            // read, so the next item starts at 1038.
            itemInfo.PnAddr = 1032;
            itemInfo.PnCount = 4;
            itemInfo.DataType = (uint)PnDataType.UInt64;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_RunTime");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1038;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_Multi-turnAbsoluteValueEncoderState");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // 1039 is not read; 1040 follows directly after the one-word item at 1038.
            itemInfo.PnAddr = 1040;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_HALLState");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1041;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            // Here the 0.1 step is written into the Unit text while Scale stays 1. The
            // power-module temperature at 1023 instead puts 0.1 in Scale and uses a plain degree
            // unit.
            itemInfo.Unit = "0.1°C";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_MotorTemperature");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // One-word signed current at 1042 with Scale 0.1 and one decimal, matching the pattern
            // used at 1023.
            itemInfo.PnAddr = 1042;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 0.1f;
            itemInfo.Unit = "A";
            itemInfo.Format = "0.0";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_PhaseCurrentRMSValue");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // In this list 1041 and 1042 are separate one-word values and 1043 is a two-word Int32
            // covering 1043 and 1044. The DBUS list gives 1041 a different, two-word meaning.
            itemInfo.PnAddr = 1043;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_PosInsCounter");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            // CustomEnabled is set last, after all default items are in place, and only to false.
            config.CustomEnabled = false;
        }

        /// <summary>
        /// Sets up the alarm monitor. Only the current-alarm entry receives an address; the fifteen
        /// added entries have no fields set here.
        /// </summary>
        private void S620_AlarmMonitorConfig_Load(DriveFeature drvFeature)
        {
            AlarmMonitorConfig config = new AlarmMonitorConfig();
            config.Enabled = true;
            drvFeature.AlarmMonitorEnabled = true;
            drvFeature.AlarmMonitorCfg = config;
            drvFeature.RegisterConfig(config);

            // The current-alarm entry is taken from the config itself rather than created with
            // new, and only its AlarmCodePnAddr is written.
            AlarmItemInfo itemInfo = config.NowAlarmItemCfg;
            // 1200 is the first address past 1199, the end of the highest parameter group defined
            // by the editor loaders below.
            itemInfo.AlarmCodePnAddr = 1200;

            // count fixes the number of extra alarm entries. Changing it changes how many times
            // AddAlarmItemConfig is called, and 0 would add none.
            int count = 15;
            for (int i = 0; i < count; i++)
            {
                // A fresh instance is made on every pass. Reassigning the local does not change
                // the NowAlarmItemCfg held by config.
                itemInfo = new AlarmItemInfo();
                config.AddAlarmItemConfig(itemInfo);
            }
        }

        /// <summary>
        /// Creates, enables, attaches and registers the scope config. No other settings are made on
        /// it in this file.
        /// </summary>
        private void S620_InnerScopeConfig_Load(DriveFeature drvFeature)
        {
            DriveOscConfig config = new DriveOscConfig();
            config.Enabled = true;
            drvFeature.InnerScopeEnabled = true;
            drvFeature.InnerScopeCfg = config;
            drvFeature.RegisterConfig(config);
        }

        /// <summary>
        /// Same four steps as the scope loader, for backup and restore. The config carries no
        /// further settings here.
        /// </summary>
        private void S620_BackupRestoreConfig_Load(DriveFeature drvFeature)
        {
            BackupRestoreConfig config = new BackupRestoreConfig();
            config.Enabled = true;
            drvFeature.BackupRestoreEnabled = true;
            drvFeature.BackupRestoreCfg = config;
            drvFeature.RegisterConfig(config);
        }
        #region S628

        /// <summary>
        /// Builds the 21-item DBUS monitor list. It shares most addresses, types and keys with the
        /// S620 list, but differs at 1008 (unit), 1011 (added), 1021 and 1022, 1023 (language key)
        /// and 1041. It leaves out 1025, 1027, 1032, 1038, 1040 and 1042.
        /// </summary>
        private void DBUS_ParamMonitorConfig_Load(DriveFeature drvFeature)
        {
            ParamMonitorConfig config = new ParamMonitorConfig();
            config.Enabled = true;
            // As in the S620 loader, the feature flag and the config's Enabled are both set to
            // true before registration.
            drvFeature.ParamMonitorEnabled = true;
            drvFeature.ParamMonitorCfg = config;
            drvFeature.RegisterConfig(config);

            ParamMonitorItemInfo itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1024;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_DriveModeNow");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1000;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_FeedbackPlsAcc");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1002;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "RPM";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_MotorSpeed");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1004;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_TrackErrorPls");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1006;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_InsPlsAcc");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1008;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "KHz";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_InsPlsFrequency");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1010;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 0.001f;
            itemInfo.Unit = "V";
            itemInfo.Format = "0.000";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_AnalogVoltageA1");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // Second analog input at 1011, using the same 0.001 scale and three-decimal format as
            // 1010. The S620 list does not read this address.
            itemInfo.PnAddr = 1011;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 0.001f;
            itemInfo.Unit = "V";
            itemInfo.Format = "0.000";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_AnalogVoltageA2");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1012;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_RegenerateBrakeLoadRate");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1013;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_ActualLoadRate");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1014;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_PeakLoadRate");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1015;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_InstantTorque");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1016;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_EncoderSingleAbs");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1018;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_EncoderTurns");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1020;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "1%";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_LoadInertiaRatio");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // Bus voltage here is a single signed word with Scale 1 and no Format, so it has no
            // fractional part. 1022 is freed for the battery voltage below.
            itemInfo.PnAddr = 1021;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "V";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_BusVoltage");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1022;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            // Scale 0.01 with Format "0.00": two decimals suit a step of one hundredth, giving
            // values such as 3.60 V.
            itemInfo.Scale = 0.01f;
            itemInfo.Unit = "V";
            itemInfo.Format = "0.00";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_EncoderBatteryVoltage");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1023;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.Int16;
            itemInfo.Scale = 0.1f;
            itemInfo.Unit = "℃";
            itemInfo.Format = "0.0";
            // Same address, type, scale and format as the S620 entry at 1023, but read under a
            // different language key.
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_PIMtemp");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // After 1023 this list jumps to 1031, with nothing read from 1024's neighbours 1025 to
            // 1030 apart from the 1024 item at the top.
            itemInfo.PnAddr = 1031;
            itemInfo.PnCount = 1;
            itemInfo.DataType = (uint)PnDataType.UInt16;
            itemInfo.Scale = 1;
            itemInfo.Unit = "";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_EncoderErrorCount");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            // A two-word Int32 covering 1041 and 1042, which the S620 list reads as two separate
            // one-word values. The next item therefore starts at 1043.
            itemInfo.PnAddr = 1041;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_FullLoopPlsCounter");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            itemInfo = new ParamMonitorItemInfo();
            itemInfo.PnAddr = 1043;
            itemInfo.PnCount = 2;
            itemInfo.DataType = (uint)PnDataType.Int32;
            itemInfo.Scale = 1;
            itemInfo.Unit = "PLS";
            itemInfo.Name = ProductInfo.Language.LanguageManager.GetString("Name_PosInsCounter");
            itemInfo.Note = "";
            config.AddDefaultItem(itemInfo);

            // As in the S620 loader, CustomEnabled is set after the last default item and only to
            // false.
            config.CustomEnabled = false;
        }

        /// <summary>
        /// Splits the parameter space into six editor groups. For the first five, each
        /// StartPnAddress plus MaxPnCount equals the next group's start: 0 + 200 = 200, up to 800 +
        /// 200 = 1000. The last group jumps to 1100 to 1199, so 1000 to 1099 falls in no group.
        /// That is the range the monitor lists in this file read from.
        /// </summary>
        private void DBUS_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            ParameterEditorConfig config = new ParameterEditorConfig();
            config.Enabled = true;
            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = config;
            drvFeature.RegisterConfig(config);

            ParameterGroup group = new ParameterGroup();
            group.Id = 1;
            // Name is a fixed identifier, while Text is the localized caption fetched once from
            // LanguageManager when this method runs.
            group.Name = "SystemParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_SystemParameters");
            group.StartPnAddress = 0;
            group.MaxPnCount = 200;
            // Groups are added in Id order 1 to 6, and each group object is new, so editing the
            // local afterwards does not touch groups already added.
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 2;
            group.Name = "GainFilterParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_GainFilterParameters");
            group.StartPnAddress = 200;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 3;
            group.Name = "ControlModeParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_ControlModeParameters");
            group.StartPnAddress = 400;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 4;
            group.Name = "PortParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_PortParameters");
            group.StartPnAddress = 600;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 5;
            group.Name = "PlcMotionParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_PlcMotionParameters");
            group.StartPnAddress = 800;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 6;
            group.Name = "CustomParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_CustomParameters");
            // The custom group starts at 1100, not at 1000 where group 5 ends, so 1000 to 1099 is
            // not offered for editing.
            group.StartPnAddress = 1100;
            group.MaxPnCount = 100;
            config.AddParamGroup(group);
        }

        /// <summary>
        /// Keeps the first four groups of the DBUS editor but gives seven groups in all. Group 5 is
        /// cut to 100, so 800 to 899 leaves 900 to 999 for the first CAN group. The second CAN
        /// group resumes at 1100, again leaving 1000 to 1099 in no group.
        /// </summary>
        private void CAN_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            ParameterEditorConfig config = new ParameterEditorConfig();
            config.Enabled = true;
            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = config;
            drvFeature.RegisterConfig(config);

            ParameterGroup group = new ParameterGroup();
            group.Id = 1;
            group.Name = "SystemParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_SystemParameters");
            group.StartPnAddress = 0;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 2;
            group.Name = "GainFilterParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_GainFilterParameters");
            group.StartPnAddress = 200;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 3;
            group.Name = "ControlModeParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_ControlModeParameters");
            group.StartPnAddress = 400;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 4;
            group.Name = "PortParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_PortParameters");
            group.StartPnAddress = 600;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 5;
            group.Name = "PlcMotionParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_PlcMotionParameters");
            group.StartPnAddress = 800;
            // MaxPnCount is 100 here against 200 in the other editor loaders: 800 + 100 = 900,
            // which is where CANParameters1 starts.
            group.MaxPnCount = 100;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 6;
            group.Name = "CANParameters1";
            // Both CAN groups use the same language key. The appended " 1" or " 2" is what tells
            // their captions apart, while Name differs as CANParameters1 and CANParameters2.
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_CanParameters") + " 1";
            group.StartPnAddress = 900;
            group.MaxPnCount = 100;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 7;
            group.Name = "CANParameters2";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_CanParameters") + " 2";
            // 900 + 100 = 1000, yet this group starts at 1100, so it ends at 1199, just below the
            // 1200 alarm-code address.
            group.StartPnAddress = 1100;
            group.MaxPnCount = 100;
            config.AddParamGroup(group);
        }
        #endregion


        /// <summary>
        /// Builds exactly the same six groups as DBUS_ParamEditorConfig_Load, with the same Ids,
        /// names, keys, start addresses and counts. Neither method calls the other, so a change
        /// meant for both must be made in each.
        /// </summary>
        private void LowVoltage_EtherCAT_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            // Each call creates a new ParameterEditorConfig and replaces drvFeature's
            // ParamEditorCfg. The group objects below are likewise new on every call.
            ParameterEditorConfig config = new ParameterEditorConfig();
            config.Enabled = true;
            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = config;
            drvFeature.RegisterConfig(config);

            ParameterGroup group = new ParameterGroup();
            group.Id = 1;
            group.Name = "SystemParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_SystemParameters");
            group.StartPnAddress = 0;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 2;
            group.Name = "GainFilterParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_GainFilterParameters");
            group.StartPnAddress = 200;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 3;
            group.Name = "ControlModeParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_ControlModeParameters");
            group.StartPnAddress = 400;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 4;
            group.Name = "PortParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_PortParameters");
            group.StartPnAddress = 600;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 5;
            group.Name = "PlcMotionParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_PlcMotionParameters");
            group.StartPnAddress = 800;
            group.MaxPnCount = 200;
            config.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 6;
            group.Name = "CustomParameters";
            group.Text = ProductInfo.Language.LanguageManager.GetString("Name_CustomParameters");
            // As in the DBUS editor, this group spans 1100 to 1199, leaving 1000 to 1099 outside
            // every group and ending just below the 1200 alarm-code address.
            group.StartPnAddress = 1100;
            group.MaxPnCount = 100;
            config.AddParamGroup(group);
        }
    }
}
