/*
 * Sets up the S701 monitoring features on a DriveFeature: a default parameter-monitor list, an
 * alarm monitor, the internal scope and backup/restore. Each method creates its config, enables
 * it, stores it on the DriveFeature with its enable flag and registers it, then fills it where
 * needed. A monitor item says where to read a value (start address and register count), how to
 * treat it (DataType, Scale, Format) and how to label it (localised name, unit and note).
 */
using System.Text;
using System.Resources;

using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.ProductInfo.Language;

namespace IXRANEX.ProductInfo.Drive
{
    public partial class DriveInfoManager
    {
        /// <summary>
        /// Adds twenty-one default items in the order below. The item at 0x0400 is added first,
        /// ahead of the lower addresses starting at 0x03E8.
        /// </summary>
        private void S701_ParamMonitorConfig_Load(DriveFeature drvFeature)
        {
            ParamMonitorConfig paramMonitorCfg = new ParamMonitorConfig();
            paramMonitorCfg.Enabled = true;

            drvFeature.ParamMonitorEnabled = true;
            drvFeature.ParamMonitorCfg = paramMonitorCfg;
            drvFeature.RegisterConfig(paramMonitorCfg);


            // Each item reads PnCount registers starting at PnAddr. In this list, one-register
            // items use DataType 10 or 11, two-register items use 20 or 30, and the single
            // four-register item uses 22.
            ParamMonitorItemInfo monitorItemInfo = new ParamMonitorItemInfo();

            monitorItemInfo.PnAddr = 0x0400;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 11;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "";
            monitorItemInfo.Name = LanguageManager.GetString("Name_DriveModeNow");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            // Two-register items take consecutive pairs. 0x03E8 covers 0x3E8–0x3E9, so the next
            // item starts at 0x3EA, and so on up to 0x03F0–0x03F1.
            monitorItemInfo.PnAddr = 0x03E8;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 20;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "PLS";
            monitorItemInfo.Name = LanguageManager.GetString("Name_FeedbackPlsAcc");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03EA;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 20;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "RPM";
            monitorItemInfo.Name = LanguageManager.GetString("Name_MotorSpeed");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03EC;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 20;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "PLS";
            monitorItemInfo.Name = LanguageManager.GetString("Name_TrackErrorPls");  
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03EE;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 20;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "PLS";
            monitorItemInfo.Name = LanguageManager.GetString("Name_InsPlsAcc");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03F0;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 20;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "Kpps";
            monitorItemInfo.Name = LanguageManager.GetString("Name_InsPlsFrequency");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);


            monitorItemInfo = new ParamMonitorItemInfo();
            // Addresses 0x3F2–0x3F3 lie between the previous item and this one and are not
            // monitored here.
            monitorItemInfo.PnAddr = 0x03F4;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 11;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "1%";
            monitorItemInfo.Name = LanguageManager.GetString("Name_RegenerateBrakeLoadRate");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03F5;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 10;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "1%";
            monitorItemInfo.Name = LanguageManager.GetString("Name_ActualLoadRate");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03F6;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 10;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "1%";
            monitorItemInfo.Name = LanguageManager.GetString("Name_PeakLoadRate");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03F7;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 10;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "1%";
            monitorItemInfo.Name = LanguageManager.GetString("Name_InstantTorque");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);


            monitorItemInfo = new ParamMonitorItemInfo();
            // After four one-register items at 0x3F4–0x3F7, the two-register items resume at 0x3F8
            // and 0x3FA.
            monitorItemInfo.PnAddr = 0x03F8;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 20;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "PLS";
            monitorItemInfo.Name = LanguageManager.GetString("Name_EncoderSingleAbs");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03FA;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 20;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "";
            monitorItemInfo.Name = LanguageManager.GetString("Name_EncoderTurns");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);



            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03FC;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 11;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "1%";
            monitorItemInfo.Name = LanguageManager.GetString("Name_LoadInertiaRatio");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x03FD;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 10;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "V";
            monitorItemInfo.Name = LanguageManager.GetString("Name_BusVoltage");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            // 0x3FE is skipped. Scale 0.1 with Format "0.0" keeps one decimal, so a raw 352 would
            // show as 35.2 if Scale multiplies the raw value. This is the only item given a
            // localised note.
            monitorItemInfo.PnAddr = 0x03FF;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 10;
            monitorItemInfo.Scale = 0.1f;
            monitorItemInfo.Unit = "℃";
            monitorItemInfo.Format = "0.0";
            monitorItemInfo.Name =LanguageManager.GetString("Name_PowerModuleTemp");
            monitorItemInfo.Note = LanguageManager.GetString("Note_PowerModuleTemp");
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            // Covers 0x401–0x402 right after the one-register item at 0x0400. It is the only item
            // with DataType 30.
            monitorItemInfo.PnAddr = 0x0401;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 30;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "";
            monitorItemInfo.Name = LanguageManager.GetString("Name_CurrentLoopFrequency");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x0403;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 20;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "PLS";
            monitorItemInfo.Name = LanguageManager.GetString("Name_PositionLoopInsAccWithGear");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);



            monitorItemInfo = new ParamMonitorItemInfo();
            // 0x405–0x406 sit unused after the pair at 0x403–0x404.
            monitorItemInfo.PnAddr = 0x0407;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 11;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "";
            monitorItemInfo.Name = LanguageManager.GetString("Name_EncoderErrorCount");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x0408;
            // Run time spans 0x408–0x40B, the only four-register item. The next item starts at
            // 0x413.
            monitorItemInfo.PnCount = 4;
            monitorItemInfo.DataType = 22;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "";
            monitorItemInfo.Name = LanguageManager.GetString("Name_RunTime");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x0413;
            monitorItemInfo.PnCount = 2;
            monitorItemInfo.DataType = 20;
            monitorItemInfo.Scale = 1;
            monitorItemInfo.Unit = "PLS";
            monitorItemInfo.Name = LanguageManager.GetString("Name_PosInsCounter");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            monitorItemInfo = new ParamMonitorItemInfo();
            monitorItemInfo.PnAddr = 0x0418;
            monitorItemInfo.PnCount = 1;
            monitorItemInfo.DataType = 10;
            // Uses the same 0.1 scale and "0.0" format as the power-module temperature, but has no
            // note.
            monitorItemInfo.Scale = 0.1f;
            monitorItemInfo.Unit = "℃";
            monitorItemInfo.Format = "0.0";
            monitorItemInfo.Name = LanguageManager.GetString("Name_RadiatorTemperature");
            monitorItemInfo.Note = "";
            paramMonitorCfg.AddDefaultItem(monitorItemInfo);

            // The custom-item switch is turned off after the defaults are added, so only the list
            // above is configured here.
            paramMonitorCfg.CustomEnabled = false;
        }

        /// <summary>
        /// Points the current alarm at its code address and adds fifteen history entries.
        /// </summary>
        private void S701_AlarmMonitorConfig_Load(DriveFeature drvFeature)
        {
            AlarmMonitorConfig alarmMonitorCfg = new AlarmMonitorConfig();
            alarmMonitorCfg.Enabled = true;

            drvFeature.AlarmMonitorEnabled = true;
            drvFeature.AlarmMonitorCfg = alarmMonitorCfg;
            drvFeature.RegisterConfig(alarmMonitorCfg);


            // NowAlarmItemCfg is taken from the new config rather than created, so the address is
            // written into the object alarmMonitorCfg already holds.
            AlarmItemInfo alarmItemInfo = alarmMonitorCfg.NowAlarmItemCfg;
            alarmItemInfo.AlarmCodePnAddr = 0x04B0;          // ALARM 4B0H

            const int ALARM_ITEM_COUNT = 15;            // 报警记录条数
            // Each entry is a fresh AlarmItemInfo with no field set here, so the history entries
            // keep AlarmItemInfo's defaults. Changing ALARM_ITEM_COUNT changes how many are added.
            for (int i = 0; i < ALARM_ITEM_COUNT; i++)
            {
                alarmItemInfo = new AlarmItemInfo();
                alarmMonitorCfg.AddAlarmItemConfig(alarmItemInfo);       // ALARM 0-14
            }
        }

        /// <summary>
        /// Only enables the internal scope with a default DriveOscConfig; no channels or addresses
        /// are set here.
        /// </summary>
        private void S701_InnerScopeConfig_Load(DriveFeature drvFeature)
        {
            DriveOscConfig innerScopeCfg = new DriveOscConfig();
            innerScopeCfg.Enabled = true;

            drvFeature.InnerScopeEnabled = true;
            drvFeature.InnerScopeCfg = innerScopeCfg;
            drvFeature.RegisterConfig(innerScopeCfg);
        }

        /// <summary>
        /// Only enables backup/restore with a default BackupRestoreConfig. The flag, the property
        /// and the registration are set together, as in the other loaders.
        /// </summary>
        private void S701_BackupRestoreConfig_Load(DriveFeature drvFeature)
        {
            BackupRestoreConfig backupRestoreCfg = new BackupRestoreConfig();
            backupRestoreCfg.Enabled = true;
            drvFeature.BackupRestoreEnabled = true;
            drvFeature.BackupRestoreCfg = backupRestoreCfg;
            drvFeature.RegisterConfig(backupRestoreCfg);
        }
    }
}
