/*
 * Builds the feature configuration objects of two servo drive series on a shared DriveFeature: a
 * set of S700 loaders, and an S701 EtherCAT entry point that runs its loaders in a fixed order on
 * drvInfo.DrvFeature. Nearly every loader follows one pattern: create a config object, set its
 * Enabled flag, set the matching ...Enabled flag and ...Cfg property on DriveFeature, then pass
 * that same object to RegisterConfig. Some loaders then fill the registered object with data:
 * default parameter-monitor items, alarm slots, parameter-editor address groups, I/O register maps
 * and position-run registers. All addresses, counts and masks here are literal constants, many in
 * hex.
 */
using System;
using System.Text;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.ProductInfo.Language;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.ProductInfo.Drive
{
    ///<summary>伺服手册产品，驱动功能特性函数</summary>
    public partial class DriveInfoManager
    {
        ///<summary>(S700)保持操作（强制操作）运行功能的配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_DoForceConfig_Load(DriveFeature drvFeature)
        {
            // Pattern shared by the simple loaders: the config is built and enabled first, then
            // the DriveFeature flag, the ...Cfg property and RegisterConfig all receive this one
            // doForceCfg reference.
            DoForceConfig doForceCfg = new DoForceConfig();
            doForceCfg.Enabled = true;

            // DriveFeature.DoForceEnabled and doForceCfg.Enabled are separate assignments, both
            // true here; turning the feature off in this loader means changing both lines, not
            // one.
            drvFeature.DoForceEnabled = true;
            drvFeature.DoForceCfg = doForceCfg;
            drvFeature.RegisterConfig(doForceCfg);
        }        
        

        ///<summary>(S700)自动调整功能配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_TuneFreeConfig_Load(DriveFeature drvFeature)
        {
            // Same enable-and-register pattern; this loader sets no tuning values of its own.
            TuneFreeConfig tuneFreeCfg = new TuneFreeConfig();
            tuneFreeCfg.Enabled = true;
            
            drvFeature.TuneFreeEnabled = true;
            drvFeature.TuneFreeCfg = tuneFreeCfg;
            drvFeature.RegisterConfig(tuneFreeCfg);
        }
        

        ///<summary>(S700)负载惯量测定配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_InertiaIdConfig_Load(DriveFeature drvFeature)
        {
            // Inertia identification, like auto-tune and easy FFT below, sets nothing beyond the
            // two Enabled flags and the registration.
            InertiaIdConfig inertiaIdCfg = new InertiaIdConfig();
            inertiaIdCfg.Enabled = true;

            drvFeature.InertiaIdEnabled = true;
            drvFeature.InertiaIdCfg = inertiaIdCfg;
            drvFeature.RegisterConfig(inertiaIdCfg);
        }        

        
        ///<summary>(S700)自调谐功能配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_AutoTuneConfig_Load(DriveFeature drvFeature)
        {
            AutoTuneConfig autoTuneCfg = new AutoTuneConfig();
            autoTuneCfg.Enabled = true;
            
            drvFeature.AutoTuneEnabled = true;
            drvFeature.AutoTuneCfg = autoTuneCfg;
            drvFeature.RegisterConfig(autoTuneCfg);
        }


        ///<summary>(S700)简易频率特性测试配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_EasyFFTConfig_Load(DriveFeature drvFeature)
        {
            EasyFFTConfig easyFFTCfg = new EasyFFTConfig();
            easyFFTCfg.Enabled = true;
            
            drvFeature.EasyFFTEnabled = true;
            drvFeature.EasyFFTCfg = easyFFTCfg;
            drvFeature.RegisterConfig(easyFFTCfg);
        }
        
        
        ///<summary>(S700)I/O监控配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_IOMonitorConfig_Load(DriveFeature drvFeature)
        {
            // The S700 I/O monitor only registers its config; no DI or DO layout is set in this
            // loader.
            DriveIOMonitorConfig ioMonitorCfg = new DriveIOMonitorConfig();
            ioMonitorCfg.Enabled = true;
            
            drvFeature.IoMonitorEnabled = true;
            drvFeature.IoMonitorCfg = ioMonitorCfg;
            drvFeature.RegisterConfig(ioMonitorCfg);
        }
                

        ///<summary>(S700)参数监控配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_ParamMonitorConfig_Load(DriveFeature drvFeature)
        {
            // pmCfg is registered before its default items are added, and the items go into this
            // same instance, the one stored as DriveFeature.ParamMonitorCfg.
            ParamMonitorConfig pmCfg = new ParamMonitorConfig();
            pmCfg.Enabled = true;

            drvFeature.ParamMonitorEnabled = true;
            drvFeature.ParamMonitorCfg = pmCfg;
            drvFeature.RegisterConfig(pmCfg);


            // One item variable is reused, but each block assigns a fresh ParamMonitorItemInfo
            // first, so every AddDefaultItem call gets its own object. In every item here PnCount
            // matches the data width in 16-bit words: Int16 and UInt16 take 1, Int32 and Float
            // take 2, UInt64 takes 4.
            ParamMonitorItemInfo item = null;
            item = new ParamMonitorItemInfo();
            // Address 1024 is added first even though it sits between 1023 (power module
            // temperature) and 1025 (current loop frequency); every later item is added in
            // ascending address order. Its Unit stays empty.
            item.PnAddr = 1024;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int16;
            item.Scale = 1.0f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_DriveModeNow");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            // Two-word values advance in steps of two: 1000, 1002, 1004, 1006 and 1008 each cover
            // their own address and the next, so each following item starts two higher.
            item.PnAddr = 1000;
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_FeedbackPlsAcc");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1002;
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "RPM";
            item.Name = LanguageManager.GetString("Name_MotorSpeed");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1004;
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_TrackErrorPls");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1006;
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_InsPlsAcc");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1008;
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "Kpps";
            item.Name = LanguageManager.GetString("Name_InsPlsFrequency");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1010;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            // Scale 0.001 pairs with Format "0.000" so the three decimals match the thousandth
            // step: a raw 1500 times 0.001 is 1.5, which "0.000" writes as 1.500.
            item.Scale = 0.001f;
            item.Unit = "V";
            item.Format = "0.000";
            item.Name = LanguageManager.GetString("Name_AnalogVoltageA1");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            // Second analog input sits at the next single register, 1011, with the same unsigned
            // type, scale and format as 1010.
            item.PnAddr = 1011;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            item.Scale = 0.001f;
            item.Unit = "V";
            item.Format = "0.000";
            item.Name = LanguageManager.GetString("Name_AnalogVoltageA2");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            // 1012 to 1015 are four one-word percentage items; 1012 is Int16 while 1013 to 1015
            // are UInt16, so only the first can carry a negative raw value.
            item.PnAddr = 1012;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int16;
            item.Scale = 1f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_RegenerateBrakeLoadRate");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1013;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            item.Scale = 1f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_ActualLoadRate");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1014;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            item.Scale = 1f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_PeakLoadRate");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1015;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            item.Scale = 1f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_InstantTorque");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            // 1016 and 1018 each span two words, so after 1018-1019 the next free address is 1020.
            item.PnAddr = 1016;
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_EncoderSingleAbs");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1018;
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1.0f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_EncoderTurns");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1020;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int16;
            item.Scale = 1f;
            item.Unit = "1%";
            item.Name = LanguageManager.GetString("Name_LoadInertiaRatio");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            // Scale is given as the integer literal 1, which converts implicitly to the same value
            // as the 1f used elsewhere. No default item uses address 1022.
            item.PnAddr = 1021;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            item.Scale = 1;
            item.Unit = "V";
            item.Name = LanguageManager.GetString("Name_BusVoltage");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1023;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.UInt16;
            // Scale 0.1 with Format "0.0" keeps one decimal: a raw 253 times 0.1 is 25.3. This is
            // the only item whose Note is not empty; it also comes from LanguageManager.
            item.Scale = 0.1f;
            item.Unit = "℃";
            item.Format = "0.0";
            item.Name = LanguageManager.GetString("Name_PowerModuleTemp");
            item.Note = LanguageManager.GetString("Note_PowerModuleTemp");
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1025;
            item.PnCount = 2;
            // Two registers hold a Float, as for the same item of the other series.
            item.DataType = (uint)PnDataType.Float;
            item.Scale = 1f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_CurrentLoopFrequency");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            // 1027 covers 1027-1028; 1029 and 1030 have no default item and the next one starts at
            // 1031.
            item.PnAddr = 1027;
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_PositionLoopInsAccWithGear");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1031;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int16;
            item.Scale = 1f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_EncoderErrorCount");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1032;
            // Run time spans four words, 1032 to 1035, as an unsigned 64-bit value; the next item
            // jumps to 1043, so 1036 to 1042 have no default item.
            item.PnCount = 4;
            item.DataType = (uint)PnDataType.UInt64;
            item.Scale = 1f;
            item.Unit = "";
            item.Name = LanguageManager.GetString("Name_RunTime");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            item = new ParamMonitorItemInfo();
            item.PnAddr = 1043;
            item.PnCount = 2;
            item.DataType = (uint)PnDataType.Int32;
            item.Scale = 1f;
            item.Unit = "PLS";
            item.Name = LanguageManager.GetString("Name_PosInsCounter");
            item.Note = "";
            pmCfg.AddDefaultItem(item);

            // Set after all defaults are added; CustomEnabled is false while the default items
            // above stay in pmCfg.
            pmCfg.CustomEnabled = false;
        }


        ///<summary>(S700)报警监控配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_AlarmMonitorConfig_Load(DriveFeature drvFeature)
        {
            AlarmMonitorConfig alarmCfg = new AlarmMonitorConfig();
            alarmCfg.Enabled = true;
            
            drvFeature.AlarmMonitorEnabled = true;
            drvFeature.AlarmMonitorCfg = alarmCfg;
            drvFeature.RegisterConfig(alarmCfg);


            // item first refers to the config's existing NowAlarmItemCfg object, whose alarm code
            // address becomes 1200; the variable is then reused for new objects, so only this
            // first object gets an address here.
            AlarmItemInfo item = alarmCfg.NowAlarmItemCfg;
            item.AlarmCodePnAddr = 1200;
            
            // Adds 15 alarm item configs made with the parameterless constructor; none of their
            // fields is set in this loop.
            int count = 15;
            for (int i = 0; i < count; i++)
            {
                item = new AlarmItemInfo();
                alarmCfg.AddAlarmItemConfig(item);
            }
        }


        ///<summary>(S700)内部示波器配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_InnerScopeConfig_Load(DriveFeature drvFeature)
        {
            // Inner scope, like backup and restore below, only needs the enable-and-register
            // pattern; no channels or addresses are set.
            DriveOscConfig oscCfg = new DriveOscConfig();
            oscCfg.Enabled = true;

            drvFeature.InnerScopeEnabled = true;
            drvFeature.InnerScopeCfg = oscCfg;
            drvFeature.RegisterConfig(oscCfg);
        }
        

        ///<summary>(S700)备份与恢复配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S700_BackupRestoreConfig_Load(DriveFeature drvFeature)
        {
            BackupRestoreConfig backupRestoreCfg = new BackupRestoreConfig(); 
            backupRestoreCfg.Enabled = true;

            drvFeature.BackupRestoreEnabled = true;
            drvFeature.BackupRestoreCfg = backupRestoreCfg;
            drvFeature.RegisterConfig(backupRestoreCfg);
        }
        #region EtherCAT专业版驱动功能配置函数

        ///<summary>负载驱动功能特性配置（S701）</summary>
        /// <param name="drvInfo">驱动对象驱动</param>
        private void S701_EtherCAT_LoadDriveFeature(DriveInfo drvInfo)
        {
            // Every loader below works on this one DriveFeature, so they share state through it,
            // and those that call RegisterConfig do so in this call order. If drvInfo.DrvFeature
            // is null, the first loader throws NullReferenceException on its first property
            // assignment.
            DriveFeature drvFeature = drvInfo.DrvFeature;
            S701_ProgPortConfig_Load(drvFeature);
            S701_HotRebootConfig_Load(drvFeature);
            S701_EncoderResetConfig_Load(drvFeature);
            S701_EtherCAT_ParamEditorConfig_Load(drvFeature);
            S701_MotorSetupConfig_Load(drvFeature);
            S701_EtherCAT_IOConfig_Load(drvFeature);
            S701_MotorWizardConfig_Load(drvFeature);
            S701_JogConfig_Load(drvFeature);
            S701_PositionTuneConfig_Load(drvFeature);

            S701_VelocityTuneConfig_Load(drvFeature);

            S701_TorqueTuneConfig_Load(drvFeature);
            S701_MotorPoleAlignConfig_Load(drvFeature);
            S701_DoForceConfig_Load(drvFeature);
            S701_TuneFreeConfig_Load(drvFeature);
            S701_InertiaIdConfig_Load(drvFeature);
            S701_AutoTuneConfig_Load(drvFeature);
            S701_EasyFFTConfig_Load(drvFeature);
            S701_IOMonitorConfig_Load(drvFeature);
            S701_ParamMonitorConfig_Load(drvFeature);
            S701_AlarmMonitorConfig_Load(drvFeature);
            EtherCAT_EcatMonitorConfig_Load_700(drvFeature);
            S701_InnerScopeConfig_Load(drvFeature);
            S701_BackupRestoreConfig_Load(drvFeature);
        }


        ///<summary>(S701)驱动参数编辑器</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_EtherCAT_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            // The editor config is registered first; its groups are then added to this same
            // paramEditorCfg instance.
            ParameterEditorConfig paramEditorCfg = new ParameterEditorConfig();
            paramEditorCfg.Enabled = true;

            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = paramEditorCfg;
            drvFeature.RegisterConfig(paramEditorCfg);


            // Groups 1 to 4 each start 200 above the previous and allow 200 parameters: 0-199,
            // 200-399, 400-599, 600-799. Group 5 starts at 900 with 100 slots, 900-999, so 800 to
            // 899 fall in no fixed group. Name stays a fixed English string while Text is
            // localized.
            ParameterGroup group = null;
            
            group = new ParameterGroup();
            group.Id = 1;
            group.Name = "SystemParameters"; //"系统参数"
            group.Text = LanguageManager.GetString("Name_SystemParameters"); //"系统参数"
            group.StartPnAddress = 0;
            group.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(group);
            

            group = new ParameterGroup();
            group.Id = 2;
            group.Name = "GainFilterParameters"; //"增益与滤波参数"
            group.Text = LanguageManager.GetString("Name_GainFilterParameters"); //"增益与滤波参数"
            group.StartPnAddress = 200;
            group.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 3;
            group.Name = "ControlModeParameters"; //"控制模式参数"
            group.Text = LanguageManager.GetString("Name_ControlModeParameters"); //"控制模式参数"
            group.StartPnAddress = 400;
            group.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(group);

            group = new ParameterGroup();
            group.Id = 4;
            group.Name = "PortParameters"; //通讯参数
            group.Text = LanguageManager.GetString("Name_PortParameters"); //通讯参数
            group.StartPnAddress = 600;
            group.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(group);
            
            group = new ParameterGroup();
            group.Id = 5;
            group.Name = "EtherCATParameters"; //EtherCat参数
            group.Text = LanguageManager.GetString("Name_EcatParameters"); //EtherCat参数
            group.StartPnAddress = 900;
            group.MaxPnCount = 100;
            paramEditorCfg.AddParamGroup(group);
            

            //自定义组
            paramEditorCfg.EnableCustomGroup = true;            
            // Group 6 starts at 0 with 65535 slots, covering the whole 16-bit address range, and
            // goes through AddCustomGroup rather than AddParamGroup; EnableCustomGroup is set to
            // true just before it.
            group = new ParameterGroup();
            group.Id = 6;
            group.Name = "CustomParameters"; //自定义参数
            group.Text = LanguageManager.GetString("Name_CustomParameters"); // "自定义参数";
            group.StartPnAddress = 0;
            group.MaxPnCount = 65535;
            paramEditorCfg.AddCustomGroup(group);
        }



        ///<summary>（S701）EtherCat 专业版系列伺服驱动器驱动I/O功能配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_EtherCAT_IOConfig_Load(DriveFeature drvFeature)
        {
            //驱动I/O配置            
            DriveIOConfig ioConfig = new DriveIOConfig();
            // The DI, VDI, AI, DO and VDO sub-configs below are taken from ioConfig's properties
            // and filled in place; none of them is replaced with a new object.
            ioConfig.Enabled = true;
            ioConfig.PortFuncXEnabled = true;

            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = ioConfig;
            drvFeature.RegisterConfig(ioConfig);


            //驱动输入DI配置            
            ioConfig.DiEnabled = true;
            DriveDIConfig diCfg = ioConfig.DiConfig;                  
            diCfg.Enabled = true;
            // Five physical inputs; DiBitMask 31 is binary 11111, one bit per input.
            diCfg.DiCount = 5;
            diCfg.DiBitMask = 31;
            diCfg.PlcXEnabled = false;//专业版不支持

            // One register per input for each of the P, S and T modes. The loop below rebuilds the
            // same addresses as base plus index, so a changed base must be changed in both places;
            // for example input 2 uses 0x264, 0x27A and 0x290. In decimal 0x262 is 610, inside the
            // 600-799 port parameter group.
            ioConfig.DiConfig.AddPModePnAddrItems(new ushort[]{0x262, 0x263, 0x264, 0x265, 0x266});
            ioConfig.DiConfig.AddSModePnAddrItems(new ushort[]{0x278, 0x279, 0x27A, 0x27B, 0x27C });
            ioConfig.DiConfig.AddTModePnAddrItems(new ushort[]{0x28E, 0x28F, 0x290, 0x291, 0x292 });

            // The loop reads only the first DiCount (5) entries: input 0 gets function 39, input 2
            // gets 3, input 4 gets 41. A DiCount above 6 would index past these arrays and throw
            // IndexOutOfRangeException.
            ushort[] bitFuncList = new ushort[] { 39, 40, 3, 4, 41, 0 }; /// I/O端口功能范围为0~65535
            // New C# arrays are zero-filled, so every input gets 0 from plcXList and plcMList.
            ushort[] plcXList = new ushort[6];
            ushort[] plcMList = new ushort[6];
            DriveDIInfo diInfo = null;
            for (ushort i = 0; i < diCfg.DiCount; i++)
            {                
                diInfo = new DriveDIInfo((ushort)(0x262 + i), bitFuncList[i], 
                    (ushort)(0x278 + i), plcXList[i], 
                    (ushort)(0x28E + i), plcMList[i]);
                diCfg.AddDiInfo(diInfo);
            }
                         
            // DI control is off, so no control register is set; polarity is at 0x2D7 (727) and the
            // two status registers at 0x2D4 and 0x2D5 (724, 725), all in the port parameter group.
            diCfg.DiCtrlEnabled = false;
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = 0x2D7;
            diCfg.DiStatus1PnAddr = 0x2D4;
            diCfg.DiStatus2PnAddr = 0x2D5;


            /// 虚拟输入VDI配置
            ioConfig.VdiEnabled = true;
            DriveVDIConfig vdiCfg = ioConfig.VdiConfig;            
            vdiCfg.Enabled = true;
            // Sixteen virtual inputs packed two per register. The three tables are read in
            // parallel by index: entry i uses register allocSourceSignalList[i] with either the
            // low byte (mask 0x00FF, offset 0) or the high byte (mask 0xFF00, offset 8). Example:
            // VDI 5 is 0x2FB high byte, VDI 14 is 0x300 low byte. Each table has 16 entries,
            // matching DiCount.
            vdiCfg.DiCount = 16;            
            ushort[] allocSourceSignalList = new ushort[]
                    { 
                        0x2F9, 0x2F9, 0x2FA, 0x2FA, 0x2FB, 0x2FB, 0x2FC, 0x2FC, 
                        0x2FD, 0x2FD, 0x2FE, 0x2FE, 0x2FF, 0x2FF, 0x300, 0x300 
                    };            
            ushort[] allocBitMaskList = new ushort[]
                    { 
                         0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 
                         0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 
                    };           
            ushort[] allocBitOffsetList = new ushort[]
                     {
                        0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 
                     };
            // Zero-filled, so every virtual input gets 0 as its last constructor argument; virtual
            // inputs use the four-argument DriveDIInfo constructor, physical ones the six-argument
            // one.
            ushort[] vdiSourceSignalList = new ushort[16];      
            DriveDIInfo vdiInfo = null;
            for (ushort i = 0; i < vdiCfg.DiCount; i++)
            {
                vdiInfo = new DriveDIInfo(allocSourceSignalList[i], allocBitMaskList[i], 
                        allocBitOffsetList[i], vdiSourceSignalList[i]);
                vdiCfg.AddDiInfo(vdiInfo);
            }

            // Unlike physical DI, virtual input control is enabled, with control at 0x2F5 and
            // polarity at 0x2F7.
            vdiCfg.DiCtrlEnabled = true;
            vdiCfg.DiControlPnAddr = 0x2F5;
            vdiCfg.DiPolarityEnabled = true;
            vdiCfg.DiPolarityPnAddr = 0x2F7;            
            vdiCfg.DiStatus1PnAddr = 0x2F5;


            ///模拟量输入配置 AI
            ioConfig.AiEnabled = false;
            // Analog input is turned off at both the ioConfig and aiCfg levels, while AiCount is
            // still set to 2.
            DriveAIConfig aiCfg = ioConfig.AiConfig;       
            aiCfg.Enabled = false;
            aiCfg.AiCount = 2;


            //驱动输出DO配置
            ioConfig.DoEnabled = true;
            DriveDOConfig doCfg = ioConfig.DoConfig;                  
            doCfg.Enabled = true;
            // Three physical outputs; DoBitMask 15 is binary 1111.
            doCfg.DoCount = 3;
            doCfg.DoBitMask = 15;
            doCfg.PlcYEnabled = false;///专业版不支持

            // Same scheme as the inputs: bases 0x270, 0x286 and 0x29C are rebuilt in the loop as
            // base plus index, so output 1 uses 0x271, 0x287 and 0x29D.
            ioConfig.DoConfig.AddPModePnAddrItems(new ushort[]{0x270, 0x271, 0x272});
            ioConfig.DoConfig.AddSModePnAddrItems(new ushort[]{0x286, 0x287, 0x288});
            ioConfig.DoConfig.AddTModePnAddrItems(new ushort[]{0x29C, 0x29D, 0x29E});

            // bitFuncList now refers to a new zero-filled array of four, so every output gets
            // function 0 and the loop reads the first three. The DI infos built earlier are
            // unaffected, since their ushort arguments were passed by value.
            bitFuncList = new ushort[4]; /// I/O端口功能范围为0~65535
            ushort[] plcOList = new ushort[4];
            ushort[] aiNumList = new ushort[4];
            DriveDOInfo doInfo = null;
            for (ushort i = 0; i < doCfg.DoCount; i++)
            {
                doInfo = new DriveDOInfo((ushort)(0x270 + i), bitFuncList[i], 
                    (ushort)(0x286 + i), plcOList[i], 
                    (ushort)(0x29C + i), aiNumList[i]);
                doCfg.AddDoInfo(doInfo);
            }

            doCfg.DoCtrlEnabled = false;/// 只读值
            doCfg.DoPolarityEnabled = true;
            // Output polarity at 0x2C4 and status at 0x2D6; force-on and force-off use the
            // consecutive registers 0x2D8 and 0x2D9, just after DI polarity at 0x2D7.
            doCfg.DoPolarityPnAddr = 0x2C4;
            doCfg.DoStatusPnAddr = 0x2D6;//只读值
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = 0x2D8;
            doCfg.DoForceOffPnAddr = 0x2D9;
            


            /// 虚拟输出VD0配置
            ioConfig.VdoEnabled = true;
            DriveVDOConfig vdoCfg = ioConfig.VdoConfig;
            vdoCfg.Enabled = true;
            vdoCfg.DoCount = 16;
            // Virtual outputs use the same two-per-register byte layout as the virtual inputs, on
            // 0x301 to 0x308, the eight registers right after the inputs' 0x2F9 to 0x300. Example:
            // VDO 9 is 0x305 high byte. Replacing the tables does not change the VDI infos already
            // built, since those took their values by copy.
            allocSourceSignalList = new ushort[]
                    { 
                        0x301, 0x301, 0x302, 0x302, 0x303, 0x303, 0x304, 0x304, 
                        0x305, 0x305, 0x306, 0x306, 0x307, 0x307, 0x308, 0x308 
                    };  
            allocBitMaskList = new ushort[]
                    { 
                         0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 
                         0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 
                    };           
            allocBitOffsetList = new ushort[]
                     {
                        0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 
                     };
            ushort[] vdoSourceSignalList = new ushort[16];      
            DriveDOInfo vdoInfo = null;            
            for (ushort i = 0; i < vdoCfg.DoCount; i++)
            {
                vdoInfo = new DriveDOInfo(allocSourceSignalList[i], allocBitMaskList[i], 
                        allocBitOffsetList[i], vdoSourceSignalList[i]);
                vdoCfg.AddDoInfo(vdoInfo);                
            }

            // VDO control is off and has no control register; status 0x2F6 sits between VDI
            // control 0x2F5 and VDI polarity 0x2F7, and VDO polarity 0x2F8 precedes VDI's first
            // source register 0x2F9.
            vdoCfg.DoCtrlEnabled = false;///只读
            vdoCfg.DoStatusPnAddr = 0x2F6;//只读
            vdoCfg.DoPolarityEnabled = true;
            vdoCfg.DoPolarityPnAddr = 0x2F8;
            
        }
        #endregion

        ///<summary>串口编程配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_ProgPortConfig_Load(DriveFeature drvFeature)
        {
            // First loader in the S701 sequence; it sets nothing on the port config beyond
            // Enabled.
            ProgPortConfig progPortCfg = new ProgPortConfig();
            progPortCfg.Enabled = true;

            drvFeature.ProgPortEnabled = true;
            // The object stored on DriveFeature is the same progPortCfg that is registered on
            // the next line.
            drvFeature.ProgPortCfg = progPortCfg;
            drvFeature.RegisterConfig(progPortCfg);

        }


        ///<summary>(S701)驱动器热重启配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_HotRebootConfig_Load(DriveFeature drvFeature)
        {
            // Hot reboot, like encoder reset next, carries no addresses; only the enable flags and
            // the registration are set.
            HotRebootConfig hotRebootCfg = new HotRebootConfig();
            hotRebootCfg.Enabled = true;

            drvFeature.HotRebootEnabled = true;
            drvFeature.HotRebootCfg = hotRebootCfg;
            drvFeature.RegisterConfig(hotRebootCfg);
        }
        

        ///<summary>(S701)编码器清零配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_EncoderResetConfig_Load(DriveFeature drvFeature)
        {
            EncoderResetConfig encResetCfg = new EncoderResetConfig();
            encResetCfg.Enabled = true;

            drvFeature.EncoderResetEnabled = true;
            drvFeature.EncoderResetCfg = encResetCfg;
            drvFeature.RegisterConfig(encResetCfg);
        }
        

        ///<summary>(S701)电机设置配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_MotorSetupConfig_Load(DriveFeature drvFeature)
        {
            //电机设置
            MotorSetupConfig motorCfg = new MotorSetupConfig();            
            motorCfg.Enabled = true;
            
            // motorCfg is registered before TheMotor is assigned, so the motor object is attached
            // afterwards to the instance already stored and registered on DriveFeature.
            drvFeature.MotorConfigEnabled = true;
            drvFeature.MotorCfg = motorCfg;
            drvFeature.RegisterConfig(motorCfg);


            //电机初始化
            motorCfg.TheMotor = new GSD700Motor();
            
        }
        
        
        ///<summary>(S701)向导设置配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_MotorWizardConfig_Load(DriveFeature drvFeature)
        {
            MotorWizardConfig motorWizardCfg = new MotorWizardConfig();            
            motorWizardCfg.Enabled = true;
            
            drvFeature.MotorWizardEnabled = true;
            drvFeature.MotorWizardCfg = motorWizardCfg;
            drvFeature.RegisterConfig(motorWizardCfg);
        }
        
        
        ///<summary>(S701)JOG运行配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_JogConfig_Load(DriveFeature drvFeature)
        {
            JogConfig jogCfg = new JogConfig();            
            jogCfg.Enabled = true;

            drvFeature.JogEnabled = true;
            drvFeature.JogCfg = jogCfg;
            drvFeature.RegisterConfig(jogCfg);
        }
        
        
        ///<summary>(S701)位置运行功能配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_PositionTuneConfig_Load(DriveFeature drvFeature)
        {
            // The run registers are assigned after RegisterConfig, on the same registered
            // instance.
            PositionTuneConfig posTuneCfg = new PositionTuneConfig();
            posTuneCfg.Enabled = true;            

            drvFeature.PositionTuneEnabled = true;
            drvFeature.PositionTuneCfg = posTuneCfg;
            drvFeature.RegisterConfig(posTuneCfg);


            // In decimal these registers are 1500 (control), 1505, 1507, 1509, 1510 and 1519, all
            // above the 0-999 fixed editor groups and only inside the custom group's range.
            posTuneCfg.ControlPn = 0x5DC;
            posTuneCfg.RunModePn = 0x5EF;
            posTuneCfg.TargetPositionPn = 0x5E3;
            posTuneCfg.TargetVelocityPn = 0x5E6;
            posTuneCfg.AccDecTimePn = 0x5E5;
            posTuneCfg.ToggleTimePn = 0x5E1;
        }


        ///<summary>(S701)速度运行功能配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_VelocityTuneConfig_Load(DriveFeature drvFeature)
        {
            // Velocity and torque run configs get no register addresses here, unlike position run
            // above.
            VelocityTuneConfig velTuneCfg = new VelocityTuneConfig();
            velTuneCfg.Enabled = true;            

            drvFeature.VelocityTuneEnabled = true;
            drvFeature.VelocityTuneCfg = velTuneCfg;
            drvFeature.RegisterConfig(velTuneCfg);
        }
        

        ///<summary>(S701)扭矩运行功能配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_TorqueTuneConfig_Load(DriveFeature drvFeature)
        {
            TorqueTuneConfig tqTuneCfg = new TorqueTuneConfig();
            tqTuneCfg.Enabled = true;            

            drvFeature.TorqueTuneEnbaled = true;
            drvFeature.TorqueTuneCfg = tqTuneCfg;
            drvFeature.RegisterConfig(tqTuneCfg);
        }


        ///<summary>(S701)电机磁极检测功能配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_MotorPoleAlignConfig_Load(DriveFeature drvFeature)
        {
            // Pole detection uses only the enable-and-register pattern; no detection parameters
            // are set.
            MotorPoleAlignConfig alignPoleCfg = new MotorPoleAlignConfig();
            alignPoleCfg.Enabled = true;            

            drvFeature.MotorPoleAlignEnabled = true;
            drvFeature.MotorPoleAlignCfg = alignPoleCfg;
            drvFeature.RegisterConfig(alignPoleCfg);
        }
        

        ///<summary>(S701)保持操作（强制操作）运行功能的配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_DoForceConfig_Load(DriveFeature drvFeature)
        {
            // From here to the I/O monitor, the S701 loaders repeat the S700 ones line for line;
            // each creates its own new config object, so the two series never share an instance.
            DoForceConfig doForceCfg = new DoForceConfig();
            doForceCfg.Enabled = true;

            drvFeature.DoForceEnabled = true;
            drvFeature.DoForceCfg = doForceCfg;
            drvFeature.RegisterConfig(doForceCfg);
        }
        

        ///<summary>(S701)自动调整功能配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_TuneFreeConfig_Load(DriveFeature drvFeature)
        {
            TuneFreeConfig tuneFreeCfg = new TuneFreeConfig();
            tuneFreeCfg.Enabled = true;
            
            drvFeature.TuneFreeEnabled = true;
            drvFeature.TuneFreeCfg = tuneFreeCfg;
            drvFeature.RegisterConfig(tuneFreeCfg);
        }
        

        ///<summary>(S701)负载惯量测定配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_InertiaIdConfig_Load(DriveFeature drvFeature)
        {
            // As for S700, nothing is set beyond the two Enabled flags and registration.
            InertiaIdConfig inertiaIdCfg = new InertiaIdConfig();
            inertiaIdCfg.Enabled = true;

            drvFeature.InertiaIdEnabled = true;
            drvFeature.InertiaIdCfg = inertiaIdCfg;
            drvFeature.RegisterConfig(inertiaIdCfg);
        }
        

        ///<summary>(S701)自调谐功能配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_AutoTuneConfig_Load(DriveFeature drvFeature)
        {
            AutoTuneConfig autoTuneCfg = new AutoTuneConfig();
            autoTuneCfg.Enabled = true;
            
            drvFeature.AutoTuneEnabled = true;
            drvFeature.AutoTuneCfg = autoTuneCfg;
            drvFeature.RegisterConfig(autoTuneCfg);
        }


        ///<summary>(S701)简易频率特性测试配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_EasyFFTConfig_Load(DriveFeature drvFeature)
        {
            EasyFFTConfig easyFFTCfg = new EasyFFTConfig();
            easyFFTCfg.Enabled = true;
            
            drvFeature.EasyFFTEnabled = true;
            drvFeature.EasyFFTCfg = easyFFTCfg;
            drvFeature.RegisterConfig(easyFFTCfg);
        }
        
        
        ///<summary>(S701)I/O监控配置</summary>
        /// <param name="drvFeature">驱动功能特性对象</param>
        private void S701_IOMonitorConfig_Load(DriveFeature drvFeature)
        {
            // The S701 I/O monitor sets no addresses of its own; the DI, DO, VDI and VDO register
            // map is held in IoCfg, built by the EtherCAT I/O loader.
            DriveIOMonitorConfig ioMonitorCfg = new DriveIOMonitorConfig();
            ioMonitorCfg.Enabled = true;
            
            drvFeature.IoMonitorEnabled = true;
            drvFeature.IoMonitorCfg = ioMonitorCfg;
            drvFeature.RegisterConfig(ioMonitorCfg);
        }


    }
}
