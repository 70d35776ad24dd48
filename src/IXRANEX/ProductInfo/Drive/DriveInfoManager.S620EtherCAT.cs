/*
 * Builds the feature set for an S620 EtherCAT drive. S620_EtherCAT_LoadDriveFeature takes the
 * DriveFeature held by a DriveInfo and runs a fixed sequence of loaders on it. Each loader creates
 * one config object, sets its Enabled flag, stores it in the matching DriveFeature property,
 * raises that property's enabled flag, and passes it to RegisterConfig. Some loaders then fill
 * their config with data: parameter groups, the DI/DO/AI and virtual IO register maps, monitor
 * items, position-tune registers, or a motor model chosen by drive series. The CANopen monitor
 * loader follows the same pattern, but the EtherCAT sequence does not call it.
 */
using System.Text;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.ProductInfo.Language;

namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// 驱动器信息管理类
    /// </summary>
    public partial class DriveInfoManager
    {
        /// <summary>
        /// Sets up a CANopen monitor page of nineteen read-only items. Every item reads one Int32
        /// parameter, uses view format 10 and takes its note text from LanguageManager.
        /// </summary>
        private void S620_CAN_CANopenMonitorConfig_Load(DriveFeature drvFeature)
        {
            CANopenMonitorConfig config = new CANopenMonitorConfig();
            // The config's own Enabled flag and the feature's CANopenMonitorEnabled flag are two
            // separate switches, and both are set to true here.
            config.Enabled = true;

            drvFeature.CANopenMonitorEnabled = true;
            drvFeature.CANopenMonitorCfg = config;

            // Registration comes before any monitor items are added. Every other loader here also
            // registers the config first and fills it in afterwards.
            drvFeature.RegisterConfig(config);

            #region 监视项配置
            // Each entry gets a new CANopenMonitorItemInfo before its fields are set. The variable
            // is reused only as a name. PnCount 1 means each item covers a single parameter
            // address.
            CANopenMonitorItemInfo item = new CANopenMonitorItemInfo();
            item.PnAddr = 48;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_CanBaudRate_List");
            // Items are added in list order, not address order. Address 35 follows 48 and 49, so
            // inserting or moving an entry changes where it appears in the list.
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 49;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_CanNodeID");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 35;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_CanMonitorWatch");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            // Addresses 1050 to 1059 are consecutive. The code then skips to 1062 to 1063 and 1078
            // to 1081, so 1060, 1061 and 1064 to 1077 are not monitored.
            item.PnAddr = 1050;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_CANLastAlarmCode");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1051;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_NMTState_List");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1052;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_HeartbeatConsumer1NodeState");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1053;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_HeartbeatConsumer2NodeState");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1054;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_HeartbeatConsumer3NodeState");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1055;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_HeartbeatConsumer4NodeState");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1056;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_MaxHeartbeatTimeOFHeartbeatConsumer1");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1057;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_MaxHeartbeatTimeOFHeartbeatConsumer2");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1058;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_MaxHeartbeatTimeOFHeartbeatConsumer3");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1059;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_MaxHeartbeatTimeOFHeartbeatConsumer4");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1062;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_402StateMachineState");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1063;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_EachModeStateMachineState");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1078;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_MultiSegmentNumber");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1079;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_MachineResetNumber");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1080;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_CANReceiveErrorCumulatNumber");
            config.AddMonitorItem(item);

            item = new CANopenMonitorItemInfo();
            item.PnAddr = 1081;
            item.PnCount = 1;
            item.DataType = (uint)PnDataType.Int32;
            item.ViewFormat = 10;
            item.Note = LanguageManager.GetString("Note_CANSendErrorCumulatNumber");
            config.AddMonitorItem(item);
            #endregion
        }

        /// <summary>
        /// Fills the DriveFeature of the given DriveInfo by calling each loader once, in this
        /// order. Each loader replaces its own config property, so calling this method again
        /// replaces those configs with new instances.
        /// </summary>
        private void S620_EtherCAT_LoadDriveFeature(DriveInfo drvInfo)
        {
            // All loaders write into this one DriveFeature instance. Only the motor setup loader
            // also needs drvInfo itself, because it chooses the motor model by drive series.
            DriveFeature drvFeature = drvInfo.DrvFeature;

            S620_ProgPortConfig_Load(drvFeature);
            S620_HotRebootConfig_Load(drvFeature);
            S620_EncoderResetConfig_Load(drvFeature);
            // Uses the EtherCAT-specific parameter editor, whose sixth group covers addresses 900
            // to 999.
            S620_EtherCAT_ParamEditorConfig_Load(drvFeature);
            S620_MotorSetupConfig_Load(drvInfo, drvFeature);
            // Loads the EtherCAT 24V IO map: four DI, sixteen virtual DI, one AI, two DO and
            // sixteen virtual DO.
            S620_EtherCAT_IO24V_IOConfig_Load(drvFeature);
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
            // This monitor loader comes from the EtherCAT_ family rather than the S620_ family.
            // The CANopen monitor loader defined above is not part of this sequence.
            EtherCAT_EcatMonitorConfig_Load_700(drvFeature);
            S620_InnerScopeConfig_Load(drvFeature);
            S620_BackupRestoreConfig_Load(drvFeature);
        }

        /// <summary>
        /// 加载参数编辑配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_EtherCAT_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            // Splits the parameter address space into six contiguous groups and one custom group.
            // Groups 1 to 4 start at 0, 200, 400 and 600 and hold 200 addresses each, covering 0
            // to 799. Groups 5 and 6 start at 800 and 900 and hold 100 each, covering 800 to 999.
            // The groups do not overlap. For example, address 610 (0x0262) falls in group 4, since
            // 600 ≤ 610 < 800.
            ParameterEditorConfig config = new ParameterEditorConfig();
            config.Enabled = true;

            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = config;

            drvFeature.RegisterConfig(config);

            #region 参数分组配置

            ParameterGroup pg = new ParameterGroup();
            pg.Id = 1;
            pg.Name = "SystemParameters";
            pg.Text = LanguageManager.GetString("Name_SystemParameters");
            // Only the first four start addresses are cast to ushort. The later ones are plain
            // integer constants, and they compile as long as they fit the property's type.
            pg.StartPnAddress = (ushort)0;
            pg.MaxPnCount = 200;
            config.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 2;
            pg.Name = "GainFilterParameters";
            pg.Text = LanguageManager.GetString("Name_GainFilterParameters");
            pg.StartPnAddress = (ushort)200;
            pg.MaxPnCount = 200;
            config.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 3;
            pg.Name = "ControlModeParameters";
            pg.Text = LanguageManager.GetString("Name_ControlModeParameters");
            pg.StartPnAddress = (ushort)400;
            pg.MaxPnCount = 200;
            config.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 4;
            pg.Name = "PortParameters";
            pg.Text = LanguageManager.GetString("Name_PortParameters");
            pg.StartPnAddress = (ushort)600;
            pg.MaxPnCount = 200;
            config.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 5;
            pg.Name = "ControlModeParameters2";
            pg.Text = LanguageManager.GetString("Name_ControlModeParameters2");
            pg.StartPnAddress = 800;
            pg.MaxPnCount = 100;
            config.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 6;
            pg.Name = "EtherCATParameters";
            pg.Text = LanguageManager.GetString("Name_EcatParameters");
            pg.StartPnAddress = 900;
            pg.MaxPnCount = 100;
            config.AddParamGroup(pg);

            // The custom group is switched on before it is added. It is added through
            // AddCustomGroup rather than AddParamGroup, so it stays apart from the six numbered
            // groups.
            config.EnableCustomGroup = true;
            pg = new ParameterGroup();
            pg.Id = 7;
            pg.Name = "CustomParameters";
            pg.Text = LanguageManager.GetString("Name_CustomParameters");
            // With start 0 and a count of 65535, the custom group spans the whole 16-bit address
            // range. That includes addresses above 999, such as the position-tune registers at
            // 0x5DC (1500).
            pg.StartPnAddress = 0;
            pg.MaxPnCount = 65535;
            config.AddCustomGroup(pg);
            #endregion
        }

        /// <summary>
        /// Builds the IO register map. For each physical port it records one function register per
        /// control mode (P, S and T). It also records the shared polarity, status and force
        /// registers for each IO kind. Virtual inputs and outputs pack two functions into each
        /// register, one per byte. Most addresses here lie in the port parameter group, 600 to 799.
        /// For example, 0x0262 is 610 and 0x0308 is 776.
        /// </summary>
        private void S620_EtherCAT_IO24V_IOConfig_Load(DriveFeature drvFeature)
        {
            DriveIOConfig ioCfg = new DriveIOConfig();
            ioCfg.Enabled = true;
            ioCfg.PortFuncXEnabled = true;

            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = ioCfg;

            drvFeature.RegisterConfig(ioCfg);

            #region 数字量输出输出入
            ioCfg.DiEnabled = true;                       //使能数字量输入
            DriveDIConfig diCfg = ioCfg.DiConfig;
            diCfg.Enabled = true;
            // DiBitMask 0x0F sets the four low bits, one per input, and must agree with DiCount.
            diCfg.DiCount = 4;
            diCfg.DiBitMask = 0x0F;
            diCfg.PlcXEnabled = false;
            // The three mode lists use blocks of four consecutive addresses spaced 0x16 (22)
            // apart: P 0x0262 to 0x0265, S 0x0278 to 0x027B, T 0x028E to 0x0291.
            ioCfg.DiConfig.AddPModePnAddrItems(new ushort[] { 0x0262, 0x0263, 0x0264, 0x0265 });
            ioCfg.DiConfig.AddSModePnAddrItems(new ushort[] { 0x0278, 0x0279, 0x027A, 0x027B });
            ioCfg.DiConfig.AddTModePnAddrItems(new ushort[] { 0x028E, 0x028F, 0x0290, 0x0291 });

            // Default function codes, indexed by port: port 0 gets 39 and port 3 gets 4.
            ushort[] DiFuncDefaultValArray = { 39, 40, 3, 4 };

            // Both arrays are zero-filled and never written. Every DI therefore gets 0 as its
            // per-port control and polarity address, and the shared polarity register set below is
            // used instead.
            ushort[] DiCtrlPnAddrArray = new ushort[4];
            ushort[] DiPolarityPnAddrArray = new ushort[4];

            DriveDIInfo diInfo = null;
            // The loop runs to DiCount but reads four-element arrays. Raising DiCount above 4
            // without lengthening the arrays throws IndexOutOfRangeException.
            for (ushort port = 0; port < diCfg.DiCount; port++)
            {
                // Recomputes each mode address from the same base plus the port index, so these
                // bases must match the lists added above. For port 2 the arguments are 0x0264,
                // default 3, 0x027A, 0, 0x0290 and 0.
                diInfo = new DriveDIInfo((ushort)(0x0262 + port), DiFuncDefaultValArray[port],
                                        (ushort)(0x0278 + port), DiCtrlPnAddrArray[port],
                                        (ushort)(0x028E + port), DiPolarityPnAddrArray[port]);
                diCfg.AddDiInfo(diInfo);
            }

            // Per-port DI control is off. Polarity for all four inputs uses the single register
            // 0x02D7, and status is split across 0x02D4 and 0x02D5.
            diCfg.DiCtrlEnabled = false;
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = 0x02D7;
            diCfg.DiStatus1PnAddr = 0x02D4;
            diCfg.DiStatus2PnAddr = 0x02D5;

            ioCfg.VdiEnabled = true;                      //使能虚拟数字量输入

            DriveDIConfig vdiCfg = ioCfg.VdiConfig;
            vdiCfg.Enabled = true;
            // The sixteen virtual inputs share eight function registers, 0x2F9 to 0x300. Each
            // register holds two inputs.
            vdiCfg.DiCount = 16;

            //虚拟输入DI功能地址:0x02F9~0x0300
            ushort[] vdiPnAddrArray = new ushort[] { 0x2F9, 0x2F9, 0x2FA, 0x2FA, 0x2FB, 0x2FB, 0x2FC, 0x2FC, 0x2FD, 0x2FD, 0x2FE, 0x2FE, 0x2FF, 0x2FF, 0x300, 0x300 };
            // Even-numbered inputs take the low byte (mask 0x00FF, shift 0) and odd-numbered
            // inputs take the high byte (mask 0xFF00, shift 8). For example, vport 5 maps to
            // register 0x2F9 + 5/2 = 0x2FB with mask 0xFF00 and shift 8. The three arrays must
            // stay in step, index by index.
            ushort[] vdiVirtCodeMaskArray = new ushort[] { 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 };
            ushort[] vdiVirtCodeShiftBitsArray = new ushort[] { 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 };

            // All per-input control addresses are zero. Virtual DI control uses the shared
            // register set just below.
            ushort[] vdiCtrlPnAddrArray = new ushort[16];
            DriveDIInfo vdiInfo = null;
            for (ushort vport = 0; vport < vdiCfg.DiCount; vport++)
            {
                // This four-argument constructor takes a register, a byte mask, a shift and a
                // control address, not the per-mode address triple used for physical DI.
                vdiInfo = new DriveDIInfo(vdiPnAddrArray[vport], vdiVirtCodeMaskArray[vport],
                                            vdiVirtCodeShiftBitsArray[vport], vdiCtrlPnAddrArray[vport]);
                vdiCfg.AddDiInfo(vdiInfo);
            }

            vdiCfg.DiCtrlEnabled = true;
            vdiCfg.DiControlPnAddr = 0x02F5;
            vdiCfg.DiPolarityEnabled = true;
            vdiCfg.DiPolarityPnAddr = 0x02F7;
            vdiCfg.DiStatus1PnAddr = 0x02F5;

            ioCfg.AiEnabled = true;                       //使能AI

            ioCfg.AiConfig.Enabled = true;
            // AiCount is 1 and exactly one DriveAIInfo is added, so the two must change together.
            ioCfg.AiConfig.AiCount = 1;
            DriveAIInfo aiInfo = null;
            aiInfo = new DriveAIInfo();
            aiInfo.AiFuncPnAddr = 0x02CE;
            // Besides its general function register 0x02CE, the analog input has a separate
            // function register for each control mode, P, S and T, at 0x0309 to 0x030B.
            aiInfo.PFuncPnAddr = 0x0309;
            aiInfo.SFuncPnAddr = 0x030A;
            aiInfo.TFuncPnAddr = 0x030B;
            aiInfo.AiFilterPnAddr = 0x02D0;
            aiInfo.AiBiasPnAddr = 0x02D2;
            aiInfo.AiDeadZonePnAddr = 0x02DC;
            // The voltage register 0x03F2 (1010) lies outside all six numbered parameter groups.
            aiInfo.AiVoltagePnAddr = 0x03F2;
            ioCfg.AiConfig.AddAiInfo(aiInfo);

            //数字量输出DO功能地址：0x0270～0x0271
            ioCfg.DoEnabled = true;                       //使能数字量输出

            DriveDOConfig doCfg = ioCfg.DoConfig;
            doCfg.Enabled = true;
            doCfg.DoCount = 2;
            // DoBitMask 0x03 sets the two low bits, one per output, to match DoCount 2.
            doCfg.DoBitMask = 0x03;
            doCfg.PlcYEnabled = false;
            // Uses the same 0x16 spacing as the DI lists: P 0x0270 to 0x0271, S 0x0286 to 0x0287,
            // T 0x029C to 0x029D.
            ioCfg.DoConfig.AddPModePnAddrItems(new ushort[] { 0x0270, 0x0271 });
            ioCfg.DoConfig.AddSModePnAddrItems(new ushort[] { 0x0286, 0x0287 });
            ioCfg.DoConfig.AddTModePnAddrItems(new ushort[] { 0x029C, 0x029D });

            // Zero-filled and never written, so every output's control, status and polarity
            // address is 0 and the shared registers set after the loop are used.
            ushort[] DoCtrlPnAddrArray = new ushort[2];
            ushort[] DoStatusPnAddrArray = new ushort[2];
            ushort[] DoPolarityPnAddrArray = new ushort[2];

            DriveDOInfo doInfo = null;
            // The arrays hold two elements, so DoCount cannot exceed 2 unless they grow. For dport
            // 1 the arguments are 0x0271, 0, 0x0287, 0, 0x029D and 0.
            for (ushort dport = 0; dport < doCfg.DoCount; dport++)
            {
                doInfo = new DriveDOInfo((ushort)(0x0270 + dport), DoCtrlPnAddrArray[dport],
                                        (ushort)(0x0286 + dport), DoStatusPnAddrArray[dport],
                                        (ushort)(0x029C + dport), DoPolarityPnAddrArray[dport]);
                doCfg.AddDoInfo(doInfo);
            }

            // Per-port DO control is off. Polarity and status each use one shared register.
            // Forcing uses separate on and off registers, 0x02D8 and 0x02D9.
            doCfg.DoCtrlEnabled = false;
            doCfg.DoPolarityEnabled = true;
            doCfg.DoPolarityPnAddr = 0x02C4;
            doCfg.DoStatusPnAddr = 0x02D6;
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = 0x02D8;
            doCfg.DoForceOffPnAddr = 0x02D9;

            ioCfg.VdoEnabled = true;                      //使能数字量虚拟输出

            DriveDOConfig vdoCfg = ioCfg.VdoConfig;
            vdoCfg.Enabled = true;
            // Virtual outputs use the same two-per-register byte packing as the virtual inputs,
            // over 0x0301 to 0x0308.
            vdoCfg.DoCount = 16;

            //虚拟数字输出功能Y1-Y16功能地址选择范围0~255。PCS为0x0301~0x0308地址
            ushort[] vdoPnAddrArray = new ushort[] { 0x0301, 0x0301, 0x0302, 0x0302, 0x0303, 0x0303, 0x0304, 0x0304, 0x0305, 0x0305, 0x0306, 0x0306, 0x0307, 0x0307, 0x0308, 0x0308 };
            // vport 15 maps to 0x0301 + 15/2 = 0x0308, the high byte, with mask 0xFF00 and shift
            // 8. vport 14 maps to the low byte of the same register.
            ushort[] vdoVirtCodeMaskArray = new ushort[] { 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 };
            ushort[] vdoVirtCodeShiftBitsArray = new ushort[] { 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 };

            // Per-output status addresses are zero. Virtual DO status is read through the shared
            // register 0x02F6.
            ushort[] vdoStatusPnAddrArray = new ushort[16];
            DriveDOInfo vdoInfo = null;
            for (ushort vport = 0; vport < vdoCfg.DoCount; vport++)
            {
                vdoInfo = new DriveDOInfo(vdoPnAddrArray[vport], vdoVirtCodeMaskArray[vport],
                                          vdoVirtCodeShiftBitsArray[vport], vdoStatusPnAddrArray[vport]);
                vdoCfg.AddDoInfo(vdoInfo);
            }

            vdoCfg.DoCtrlEnabled = false;
            vdoCfg.DoStatusPnAddr = 0x02F6;
            vdoCfg.DoPolarityEnabled = true;
            vdoCfg.DoPolarityPnAddr = 0x02F8;
            #endregion
        }

        /// <summary>
        /// 端口功能配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_ProgPortConfig_Load(DriveFeature drvFeature)
        {
            // The programmable port feature is only enabled and registered. No register addresses
            // are set on it here.
            ProgPortConfig progPortCfg = new ProgPortConfig();
            progPortCfg.Enabled = true;

            drvFeature.ProgPortEnabled = true;
            drvFeature.ProgPortCfg = progPortCfg;

            drvFeature.RegisterConfig(progPortCfg);
        }

        /// <summary>
        /// 热重启配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_HotRebootConfig_Load(DriveFeature drvFeature)
        {
            // Enables hot reboot with a default HotRebootConfig.
            HotRebootConfig config = new HotRebootConfig();
            config.Enabled = true;

            drvFeature.HotRebootEnabled = true;
            drvFeature.HotRebootCfg = config;

            drvFeature.RegisterConfig(config);
        }


        /// <summary>
        /// 编码器重置配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_EncoderResetConfig_Load(DriveFeature drvFeature)
        {
            // Enables encoder reset with a default EncoderResetConfig.
            EncoderResetConfig config = new EncoderResetConfig();
            config.Enabled = true;

            drvFeature.EncoderResetEnabled = true;
            drvFeature.EncoderResetCfg = config;

            drvFeature.RegisterConfig(config);
        }

        /// <summary>
        /// Chooses the motor model by drive series. The checks run in order resolver, Plus, then
        /// Basic, and the first match wins. So a drive that passes more than one check gets the
        /// model of the earliest match.
        /// </summary>
        private void S620_MotorSetupConfig_Load(DriveInfo drvInfo, DriveFeature drvFeature)
        {
            MotorSetupConfig config = new MotorSetupConfig();
            config.Enabled = true;

            drvFeature.MotorConfigEnabled = true;
            drvFeature.MotorCfg = config;

            drvFeature.RegisterConfig(config);

            if (drvInfo.Is620ResolverSeries()) { config.TheMotor = new GSD620ResolverMotor(); }
            else if (drvInfo.Is620PlusSeries()) { config.TheMotor = new GSD620PlusMotor(); }
            else if (drvInfo.Is620BasicSeries()) { config.TheMotor = new GSD620BasicMotor(); }
            else
            {
                // A drive that matches no series gets the Basic model too, so TheMotor is always
                // set when this method returns.
                config.TheMotor = new GSD620BasicMotor();
            }
        }

        /// <summary>
        /// 电机安装向导配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_MotorWizardConfig_Load(DriveFeature drvFeature)
        {
            // Enables the motor wizard with a default config and sets no extra fields.
            MotorWizardConfig config = new MotorWizardConfig();
            config.Enabled = true;

            drvFeature.MotorWizardEnabled = true;
            drvFeature.MotorWizardCfg = config;

            drvFeature.RegisterConfig(config);
        }

        /// <summary>
        /// Jog配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_JogConfig_Load(DriveFeature drvFeature)
        {
            // Enables jog with a default config.
            JogConfig config = new JogConfig();
            config.Enabled = true;

            drvFeature.JogEnabled = true;
            drvFeature.JogCfg = config;

            drvFeature.RegisterConfig(config);
        }

        /// <summary>
        /// 位置调谐配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_PositionTuneConfig_Load(DriveFeature drvFeature)
        {
            PositionTuneConfig config = new PositionTuneConfig();
            config.Enabled = true;

            drvFeature.PositionTuneEnabled = true;
            drvFeature.PositionTuneCfg = config;

            drvFeature.RegisterConfig(config);

            // All six position-tune registers lie between 0x5DC (1500) and 0x5EF (1519). These are
            // outside the numbered parameter groups but inside the custom group's range. Unlike
            // the loaders around it, this config is given explicit register addresses.
            config.ControlPn = 0x5DC;
            config.RunModePn = 0x5EF;
            config.TargetPositionPn = 0x5E3;
            config.TargetVelocityPn = 0x5E6;
            config.AccDecTimePn = 0x5E5;
            config.ToggleTimePn = 0x5E1;
        }
        /// <summary>
        /// 速度调谐配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_VelocityTuneConfig_Load(DriveFeature drvFeature)
        {

            // Enables velocity tuning with a default config and no register addresses.
            VelocityTuneConfig config = new VelocityTuneConfig();
            config.Enabled = true;

            drvFeature.VelocityTuneEnabled = true;
            drvFeature.VelocityTuneCfg = config;

            drvFeature.RegisterConfig(config);
        }
        /// <summary>
        /// 力矩调谐配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_TorqueTuneConfig_Load(DriveFeature drvFeature)
        {
            TorqueTuneConfig config = new TorqueTuneConfig();
            config.Enabled = true;

            // The enable flag is set through the TorqueTuneEnbaled property, spelled as the
            // property is spelled.
            drvFeature.TorqueTuneEnbaled = true;
            drvFeature.TorqueTuneCfg = config;

            drvFeature.RegisterConfig(config);
        }


        /// <summary>
        /// Motor Pole Align配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_MotorPoleAlignConfig_Load(DriveFeature drvFeature)
        {
            // Enables motor pole alignment with a default config.
            MotorPoleAlignConfig config = new MotorPoleAlignConfig();
            config.Enabled = true;

            drvFeature.MotorPoleAlignEnabled = true;
            drvFeature.MotorPoleAlignCfg = config;

            drvFeature.RegisterConfig(config);
        }

        /// <summary>
        /// DO force跳转页面
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_DoForceConfig_Load(DriveFeature drvFeature)
        {
            // Enables the DO force page. The force registers themselves are set on the DO config
            // in the IO loader.
            DoForceConfig config = new DoForceConfig();
            config.Enabled = true;

            drvFeature.DoForceEnabled = true;
            drvFeature.DoForceCfg = config;

            drvFeature.RegisterConfig(config);
        }

        private void S620_TuneFreeConfig_Load(DriveFeature drvFeature)
        {
            // Enables tune-free with a default config.
            TuneFreeConfig config = new TuneFreeConfig();
            config.Enabled = true;

            drvFeature.TuneFreeEnabled = true;
            drvFeature.TuneFreeCfg = config;

            drvFeature.RegisterConfig(config);
        }

        /// <summary>
        /// 惯量辨识配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_InertiaIdConfig_Load(DriveFeature drvFeature)
        {
            // Enables inertia identification with a default config.
            InertiaIdConfig config = new InertiaIdConfig();
            config.Enabled = true;

            drvFeature.InertiaIdEnabled = true;
            drvFeature.InertiaIdCfg = config;

            drvFeature.RegisterConfig(config);
        }

        /// <summary>
        /// 自动调谐配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_AutoTuneConfig_Load(DriveFeature drvFeature)
        {
            // Enables auto tuning with a default config.
            AutoTuneConfig config = new AutoTuneConfig();
            config.Enabled = true;

            drvFeature.AutoTuneEnabled = true;
            drvFeature.AutoTuneCfg = config;

            drvFeature.RegisterConfig(config);
        }

        /// <summary>
        /// 简谐滤波器
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_EasyFFTConfig_Load(DriveFeature drvFeature)
        {
            // Enables the EasyFFT feature with a default config.
            EasyFFTConfig config = new EasyFFTConfig();
            config.Enabled = true;

            drvFeature.EasyFFTEnabled = true;
            drvFeature.EasyFFTCfg = config;

            drvFeature.RegisterConfig(config);
        }

        /// <summary>
        /// IO监视配置
        /// </summary>
        /// <param name="drvFeature"></param>
        private void S620_IOMonitorConfig_Load(DriveFeature drvFeature)
        {
            // Enables IO monitoring with a default config. No addresses are set here.
            DriveIOMonitorConfig config = new DriveIOMonitorConfig();
            config.Enabled = true;

            drvFeature.IoMonitorEnabled = true;
            drvFeature.IoMonitorCfg = config;

            drvFeature.RegisterConfig(config);
        }
    }
}
