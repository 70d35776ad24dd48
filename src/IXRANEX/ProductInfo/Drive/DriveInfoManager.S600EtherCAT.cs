/*
 * Builds the feature set for S600 EtherCAT drives in two I/O variants, 5 V and 24 V, inside
 * DriveInfoManager. Each variant's entry method takes the DriveFeature from a DriveInfo and runs a
 * fixed series of loaders against it. Each loader creates one config object, sets its Enabled
 * flag, stores it on the matching DriveFeature property and flag, and registers it. The parameter
 * editor, I/O, monitor and position tune loaders then fill their config with parameter addresses:
 * editor groups, DI/VDI/AI/DO/VDO address maps, and monitor items with data type, word count,
 * scale and unit. The two variants share every loader except the I/O map and the parameter monitor
 * list.
 */
using System;
using System.Text;
using IXRANEX.MotorLib;

using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.ProductInfo.Language;

namespace IXRANEX.ProductInfo.Drive
{
    public partial class DriveInfoManager
    {
        /// <summary>
        /// Builds the 5 V I/O variant by running every loader against one DriveFeature. It differs
        /// from the 24 V builder only in the I/O loader and the parameter monitor loader. The
        /// shared calls in the two lists have to be kept matched when either list changes.
        /// </summary>
        private void S600_EtherCAT_IO5V_LoadDriveFeature(DriveInfo drvInfo)
        {
            // Every loader below writes into this one object, so after the call its properties
            // hold the configs built here.
            DriveFeature drvFeature = drvInfo.DrvFeature;

            S600_ProgPortConfig_Load(drvFeature);
            S600_HotRebootConfig_Load(drvFeature);
            S600_EncoderResetConfig_Load(drvFeature);
            S600_EtherCAT_ParamEditorConfig_Load(drvFeature);
            S600_MotorSetupConfig_Load(drvFeature);
            // Selects the 5 V I/O map, which declares two analog inputs. The 24 V builder uses its
            // own map with one.
            S600_EtherCAT_IO5V_IOConfig_Load(drvFeature);
            S600_MotorWizardConfig_Load(drvFeature);
            S600_JogConfig_Load(drvFeature);
            S600_PositionTuneConfig_Load(drvFeature);
            S600_VelocityTuneConfig_Load(drvFeature);
            S600_TorqueTuneConfig_Load(drvFeature);
            S600_MotorPoleAlignConfig_Load(drvFeature);
            S600_DoForceConfig_Load(drvFeature);
            S600_TuneFreeConfig_Load(drvFeature);
            S600_InertiaIdConfig_Load(drvFeature);
            S600_AutoTuneConfig_Load(drvFeature);
            S600_EasyFFTConfig_Load(drvFeature);
            S600_IOMonitorConfig_Load(drvFeature);
            // The 5 V build uses the shared monitor list here. The 24 V build uses
            // S600_IO24V_ParamMonitorConfig_Load, defined further down.
            S600_ParamMonitorConfig_Load(drvFeature);

            S600_AlarmMonitorConfig_Load(drvFeature);
            // The EtherCAT monitor loader carries no S600 prefix, and both variants call it.
            EtherCAT_EcatMonitorConfig_Load_700(drvFeature);
            S600_InnerScopeConfig_Load(drvFeature);
            S600_BackupRestoreConfig_Load(drvFeature);
        }
        /// <summary>
        /// Defines the parameter editor's groups as address windows. Groups 1–4 start 200 apart and
        /// each hold 200 entries, so group 1 covers 0x0000–0x00C7, group 2 covers 0x00C8–0x018F,
        /// group 3 covers 0x0190–0x0257 and group 4 covers 0x0258–0x031F.
        /// </summary>
        private void S600_EtherCAT_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            ParameterEditorConfig cfg1 = new ParameterEditorConfig();
            cfg1.Enabled = true;
            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = cfg1;
            // cfg1 is registered before any group is added. All groups are added to this same
            // instance afterwards.
            drvFeature.RegisterConfig(cfg1);

            // pg1 gets a new ParameterGroup before each block sets its fields. Groups already
            // added are therefore not changed by later assignments.
            ParameterGroup pg1 = new ParameterGroup();
            pg1.Id = 1;
            pg1.Name = "SystemParameters";
            pg1.Text = LanguageManager.GetString("Name_SystemParameters");
            // Start addresses are plain parameter indices: 0x0000 here, then 0x00C8 = 200, 0x0190
            // = 400, 0x0258 = 600 and 0x0384 = 900.
            pg1.StartPnAddress = 0x0000;
            pg1.MaxPnCount = 200;
            cfg1.AddParamGroup(pg1);

            pg1 = new ParameterGroup();
            pg1.Id = 2;
            pg1.Name = "GainFilterParameters";
            pg1.Text = LanguageManager.GetString("Name_GainFilterParameters");
            pg1.StartPnAddress = 0x00C8;
            pg1.MaxPnCount = 200;
            cfg1.AddParamGroup(pg1);

            pg1 = new ParameterGroup();
            pg1.Id = 3;
            pg1.Name = "ControlModeParameters";
            pg1.Text = LanguageManager.GetString("Name_ControlModeParameters");
            pg1.StartPnAddress = 0x0190;
            pg1.MaxPnCount = 200;
            cfg1.AddParamGroup(pg1);

            pg1 = new ParameterGroup();
            pg1.Id = 4;
            pg1.Name = "PortParameters";
            pg1.Text = LanguageManager.GetString("Name_PortParameters");
            pg1.StartPnAddress = 0x0258;
            pg1.MaxPnCount = 200;
            cfg1.AddParamGroup(pg1);

            pg1 = new ParameterGroup();
            pg1.Id = 5;
            pg1.Name = "EtherCATParameters";
            // The text key is "Name_EcatParameters", not the group Name. Renaming the group does
            // not change which label is looked up.
            pg1.Text = LanguageManager.GetString("Name_EcatParameters");
            // 0x0384 = 900 with 100 entries spans 900–999 (0x0384–0x03E7). Addresses 800–899 lie
            // in none of the five fixed groups.
            pg1.StartPnAddress = 0x0384;
            pg1.MaxPnCount = 100;
            cfg1.AddParamGroup(pg1);

            // The custom group is flagged before it is added. It is added through AddCustomGroup
            // rather than AddParamGroup, which keeps it apart from the five fixed groups.
            cfg1.EnableCustomGroup = true;

            pg1 = new ParameterGroup();
            pg1.Id = 6;
            pg1.Name = "CustomParameters";
            pg1.Text = LanguageManager.GetString("Name_CustomParameters");
            // Start 0 with 65535 entries spans the whole ushort range, so any parameter address
            // falls inside the custom group.
            pg1.StartPnAddress = 0x0000;
            pg1.MaxPnCount = 65535;
            cfg1.AddCustomGroup(pg1);

        }
        /// <summary>
        /// Builds the 5 V I/O map: five physical DIs, sixteen virtual DIs, two analog inputs, three
        /// physical DOs and sixteen virtual DOs. Each is described by the parameter addresses
        /// holding its function, polarity, status or force values.
        /// </summary>
        private void S600_EtherCAT_IO5V_IOConfig_Load(DriveFeature drvFeature)
        {
            DriveIOConfig cfg1 = new DriveIOConfig();
            cfg1.Enabled = true;
            cfg1.PortFuncXEnabled = true;
            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = cfg1;
            // DiConfig, VdiConfig, AiConfig, DoConfig and VdoConfig are read from cfg1 rather than
            // created here. They are filled only after cfg1 has been registered.
            drvFeature.RegisterConfig(cfg1);
            cfg1.DiEnabled = true;
            DriveDIConfig diCfg = cfg1.DiConfig;
            diCfg.Enabled = true;
            // DiCount is the loop bound below and has to agree with the mask: 0x001F sets exactly
            // the five low bits, one per input. Changing the count without the mask and the arrays
            // puts them out of step.
            diCfg.DiCount = 5;
            diCfg.DiBitMask = 0x001F;//0000_0000_0001_1111
            diCfg.PlcXEnabled = false;

            // Gives one function address per input for each of the P, S and T mode tables. The
            // loop below computes the same addresses as 0x262+i, 0x278+i and 0x28E+i, so the lists
            // and the loop must change together.
            cfg1.DiConfig.AddPModePnAddrItems(0x262, 0x263, 0x264, 0x265, 0x266);
            cfg1.DiConfig.AddSModePnAddrItems(0x278, 0x279, 0x27A, 0x27B, 0x27C);
            cfg1.DiConfig.AddTModePnAddrItems(0x28E, 0x28F, 0x290, 0x291, 0x292);

            // The P-mode logic values are passed to DriveDIInfo as given, while the S and T arrays
            // stay all zero. Only the first DiCount entries are read, so the sixth entry is never
            // used. Any array shorter than DiCount would throw IndexOutOfRangeException in the
            // loop.
            ushort[] coILogicFunc = new ushort[] { 39, 40, 3, 4, 41, 0 };
            ushort[] coISLogicFunc = new ushort[6];
            ushort[] coITLogicFunc = new ushort[6];

            DriveDIInfo diInfo = null;
            for (UInt16 i = 0; i < diCfg.DiCount;i++ )
            {
                // For i = 2 this gives addresses 0x264, 0x27A and 0x290, with logic values 3, 0
                // and 0. The ushort casts are needed because a UInt16 plus an int constant is an
                // int.
                diInfo = new DriveDIInfo(
                    (ushort)(0x262 + i),
                    coILogicFunc[i],
                    (ushort)(0x278 + i),
                    coISLogicFunc[i],
                    (ushort)(0x28E + i),
                    coITLogicFunc[i]);

                diCfg.AddDiInfo(diInfo);
            }
            // Physical DIs get a polarity address and two status addresses. They get no control
            // address, because DiCtrlEnabled is false.
            diCfg.DiCtrlEnabled = false;
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = 0x2D7;
            diCfg.DiStatus1PnAddr = 0x2D4;
            diCfg.DiStatus2PnAddr = 0x2D5;

            //VDI
            cfg1.VdiEnabled = true;
            // The sixteen virtual inputs are packed two per parameter over the eight addresses
            // 0x2F9–0x300. Each address is listed twice in the array below.
            DriveDIConfig vdiCfg = cfg1.VdiConfig;
            vdiCfg.Enabled = true;
            vdiCfg.DiCount = 16;

            // The three arrays are read at the same index. For i = 4 the entry is 0x2FB, mask
            // 0x00FF and shift 0, the lower byte. For i = 5 it is 0x2FB, mask 0xFF00 and shift 8,
            // the upper byte. All three arrays and vdiLogicFunc must hold at least DiCount = 16
            // entries.
            ushort[] pnAddrList = new ushort[] { 0x2F9, 0x2F9, 0x2FA, 0x2FA, 0x2FB, 0x2FB, 0x2FC, 0x2FC, 0x2FD, 0x2FD, 0x2FE, 0x2FE, 0x2FF, 0x2FF, 0x300, 0x300 };
            ushort[] pnMaskList = new ushort[] { 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 };
            ushort[] pnShiftList = new ushort[] { 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 };
            // Every virtual input gets logic function 0, the array's default value.
            ushort[] vdiLogicFunc = new ushort[16];

            DriveDIInfo vdiInfo = null;
            for (UInt16 i = 0; i < vdiCfg.DiCount; i++)
            {
                vdiInfo = new DriveDIInfo(
                    pnAddrList[i],
                    pnMaskList[i],
                    pnShiftList[i],
                    vdiLogicFunc[i]);

                vdiCfg.AddDiInfo(vdiInfo);
            }
            // Unlike the physical DIs, virtual inputs have a control address. The same address
            // 0x2F5 is also given as status 1 below.
            vdiCfg.DiCtrlEnabled = true;
            vdiCfg.DiControlPnAddr = 0x2F5;
            vdiCfg.DiPolarityEnabled = true;
            vdiCfg.DiPolarityPnAddr = 0x2F7;
            vdiCfg.DiStatus1PnAddr = 0x2F5;

            // This variant has two analog channels. AiCount has to agree with the number of
            // AddAiInfo calls that follow.
            cfg1.AiEnabled = true;
            cfg1.AiConfig.Enabled = true;
            cfg1.AiConfig.AiCount = 2;

            // Channel 1 holds its function, filter, bias and dead-zone addresses, plus one
            // function address per mode. Its voltage sits at 0x3F2, the address the 24 V monitor
            // list shows as A1 voltage.
            DriveAIInfo aiInfo = new DriveAIInfo();
            aiInfo.AiFuncPnAddr = 0x2CE;
            aiInfo.PFuncPnAddr = 0x309;
            aiInfo.SFuncPnAddr = 0x30A;
            aiInfo.TFuncPnAddr = 0x30B;
            aiInfo.AiFilterPnAddr = 0x2D0;
            aiInfo.AiBiasPnAddr = 0x2D2;
            aiInfo.AiDeadZonePnAddr = 0x2DC;
            aiInfo.AiVoltagePnAddr = 0x3F2;

            cfg1.AiConfig.AddAiInfo(aiInfo);

            // Channel 2 uses each channel-1 address plus one: 0x2CE→0x2CF, 0x2D0→0x2D1,
            // 0x2D2→0x2D3, 0x2DC→0x2DD and 0x3F2→0x3F3. The exception is the per-mode function
            // addresses, which continue the run of three from 0x30C.
            aiInfo = new DriveAIInfo();
            aiInfo.AiFuncPnAddr = 0x2CF;
            aiInfo.PFuncPnAddr = 0x30C;
            aiInfo.SFuncPnAddr = 0x30D;
            aiInfo.TFuncPnAddr = 0x30E;
            aiInfo.AiFilterPnAddr = 0x2D1;
            aiInfo.AiBiasPnAddr = 0x2D3;
            aiInfo.AiDeadZonePnAddr = 0x2DD;
            aiInfo.AiVoltagePnAddr = 0x3F3;

            cfg1.AiConfig.AddAiInfo(aiInfo);

            cfg1.DoEnabled = true;

            DriveDOConfig doCfg = cfg1.DoConfig;
            doCfg.Enabled = true;
            // There are three outputs, and mask 0x0007 sets the three low bits to match DoCount.
            doCfg.DoCount = 3;
            doCfg.DoBitMask = 0x0007;//0000_0000_0000_0111
            doCfg.PlcYEnabled = false;
            // As with the DIs, these lists repeat the addresses the loop computes as 0x270+i,
            // 0x286+i and 0x29C+i.
            cfg1.DoConfig.AddPModePnAddrItems(0x270, 0x271, 0x272);
            cfg1.DoConfig.AddSModePnAddrItems(0x286, 0x287, 0x288);
            cfg1.DoConfig.AddTModePnAddrItems(0x29C, 0x29D, 0x29E);

            // The logic arrays hold four zero entries, but the loop reads only indices 0–2.
            ushort[] cnDOLogicFunc = new ushort[4];
            ushort[] cnSDOLogicFunc = new ushort[4];
            ushort[] cnTDOLogicFunc = new ushort[4];

            DriveDOInfo doInfo = null;
            for (UInt16 i = 0; i < doCfg.DoCount; i++)
            {
                // For i = 1 this gives 0x271, 0x287 and 0x29D, each with logic value 0.
                doInfo = new DriveDOInfo(
                    (ushort)(0x270 + i),
                    cnDOLogicFunc[i],
                    (ushort)(0x286+i),
                    cnSDOLogicFunc[i],
                    (ushort)(0x29C+i),
                    cnTDOLogicFunc[i]);

                doCfg.AddDoInfo(doInfo);
            }
            // Physical DOs get a polarity address (0x2C4) and a status address (0x2D6), with no
            // control address. They also get separate force-on (0x2D8) and force-off (0x2D9)
            // addresses.
            doCfg.DoCtrlEnabled = false;
            doCfg.DoPolarityEnabled = true;
            doCfg.DoPolarityPnAddr = 0x2C4;
            doCfg.DoStatusPnAddr = 0x2D6;
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = 0x2D8;
            doCfg.DoForceOffPnAddr = 0x2D9;
            
            //VDO
            cfg1.VdoEnabled = true;
            // Virtual outputs copy the virtual-input layout onto the next eight addresses,
            // 0x301–0x308, with two byte-wide entries per address.
            DriveDOConfig vdoCfg = cfg1.VdoConfig;
            vdoCfg.Enabled = true;
            vdoCfg.DoCount = 16;

            // The arrays are reassigned to new instances. The VDI entries above were built from
            // element values passed to their constructor, so reassigning does not affect them.
            pnAddrList = new ushort[] { 0x301, 0x301, 0x302, 0x302, 0x303, 0x303, 0x304, 0x304, 0x305, 0x305, 0x306, 0x306, 0x307, 0x307, 0x308, 0x308 };
            pnMaskList = new ushort[] { 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 };
            pnShiftList = new ushort[] { 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 };
            ushort[] vdoLogicFunc = new ushort[16];

            DriveDOInfo vdoInfo = null;
            for (UInt16 i = 0; i < vdoCfg.DoCount; i++)
            {
                vdoInfo = new DriveDOInfo(
                    pnAddrList[i],
                    pnMaskList[i],
                    pnShiftList[i],
                    vdoLogicFunc[i]);

                vdoCfg.AddDoInfo(vdoInfo);
            }
            // Virtual outputs get status and polarity addresses. They get no control address,
            // since DoCtrlEnabled is false, and no force addresses are set.
            vdoCfg.DoCtrlEnabled = false;
            vdoCfg.DoStatusPnAddr = 0x2F6;
            vdoCfg.DoPolarityEnabled = true;
            vdoCfg.DoPolarityPnAddr = 0x2F8;

        }
        /// <summary>
        /// Builds the 24 V variant. It runs the same loader sequence as the 5 V builder except for
        /// the I/O map and the parameter monitor list.
        /// </summary>
        private void S600_EtherCAT_IO24V_LoadDriveFeature(DriveInfo drvInfo)
        {
            DriveFeature drvFeature = drvInfo.DrvFeature;

            S600_ProgPortConfig_Load(drvFeature);
            S600_HotRebootConfig_Load(drvFeature);
            S600_EncoderResetConfig_Load(drvFeature);
            S600_EtherCAT_ParamEditorConfig_Load(drvFeature);
            S600_MotorSetupConfig_Load(drvFeature);
            // The 24 V map declares only analog channel 1.
            S600_EtherCAT_IO24V_IOConfig_Load(drvFeature);
            S600_MotorWizardConfig_Load(drvFeature);
            S600_JogConfig_Load(drvFeature);
            S600_PositionTuneConfig_Load(drvFeature);
            S600_VelocityTuneConfig_Load(drvFeature);
            S600_TorqueTuneConfig_Load(drvFeature);
            S600_MotorPoleAlignConfig_Load(drvFeature);
            S600_DoForceConfig_Load(drvFeature);
            S600_TuneFreeConfig_Load(drvFeature);
            S600_InertiaIdConfig_Load(drvFeature);
            S600_AutoTuneConfig_Load(drvFeature);
            S600_EasyFFTConfig_Load(drvFeature);
            S600_IOMonitorConfig_Load(drvFeature);
            // Uses the 24 V monitor list defined below, which includes the A1 voltage item at
            // 0x03F2.
            S600_IO24V_ParamMonitorConfig_Load(drvFeature);

            S600_AlarmMonitorConfig_Load(drvFeature);
            EtherCAT_EcatMonitorConfig_Load_700(drvFeature);
            S600_InnerScopeConfig_Load(drvFeature);
            S600_BackupRestoreConfig_Load(drvFeature);
        }
        #region//解决24V驱动器VID501页面没有A1电压读取问题
        /// <summary>
        /// Builds the same address map as the 5 V I/O loader everywhere except the analog section,
        /// which declares one channel instead of two. Any edit to the shared DI, VDI, DO or VDO
        /// tables has to be made in both methods.
        /// </summary>
        private void S600_EtherCAT_IO24V_IOConfig_Load(DriveFeature drvFeature)
        {
            DriveIOConfig cfg1 = new DriveIOConfig();
            cfg1.Enabled = true;
            cfg1.PortFuncXEnabled = true;
            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);
            cfg1.DiEnabled = true;
            DriveDIConfig diCfg = cfg1.DiConfig;
            diCfg.Enabled = true;
            diCfg.DiCount = 5;
            diCfg.DiBitMask = 0x001F;//0000_0000_0001_1111
            diCfg.PlcXEnabled = false;

            cfg1.DiConfig.AddPModePnAddrItems(0x262, 0x263, 0x264, 0x265, 0x266);
            cfg1.DiConfig.AddSModePnAddrItems(0x278, 0x279, 0x27A, 0x27B, 0x27C);
            cfg1.DiConfig.AddTModePnAddrItems(0x28E, 0x28F, 0x290, 0x291, 0x292);

            ushort[] coILogicFunc = new ushort[] { 39, 40, 3, 4, 41, 0 };
            ushort[] coISLogicFunc = new ushort[6];
            ushort[] coITLogicFunc = new ushort[6];

            DriveDIInfo diInfo = null;
            for (UInt16 i = 0; i < diCfg.DiCount; i++)
            {
                diInfo = new DriveDIInfo(
                    (ushort)(0x262 + i),
                    coILogicFunc[i],
                    (ushort)(0x278 + i),
                    coISLogicFunc[i],
                    (ushort)(0x28E + i),
                    coITLogicFunc[i]);

                diCfg.AddDiInfo(diInfo);
            }
            diCfg.DiCtrlEnabled = false;
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = 0x2D7;
            diCfg.DiStatus1PnAddr = 0x2D4;
            diCfg.DiStatus2PnAddr = 0x2D5;

            //VDI
            cfg1.VdiEnabled = true;
            DriveDIConfig vdiCfg = cfg1.VdiConfig;
            vdiCfg.Enabled = true;
            vdiCfg.DiCount = 16;

            ushort[] pnAddrList = new ushort[] { 0x2F9, 0x2F9, 0x2FA, 0x2FA, 0x2FB, 0x2FB, 0x2FC, 0x2FC, 0x2FD, 0x2FD, 0x2FE, 0x2FE, 0x2FF, 0x2FF, 0x300, 0x300 };
            ushort[] pnMaskList = new ushort[] { 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 };
            ushort[] pnShiftList = new ushort[] { 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 };
            ushort[] vdiLogicFunc = new ushort[16];

            DriveDIInfo vdiInfo = null;
            for (UInt16 i = 0; i < vdiCfg.DiCount; i++)
            {
                vdiInfo = new DriveDIInfo(
                    pnAddrList[i],
                    pnMaskList[i],
                    pnShiftList[i],
                    vdiLogicFunc[i]);

                vdiCfg.AddDiInfo(vdiInfo);
            }
            vdiCfg.DiCtrlEnabled = true;
            vdiCfg.DiControlPnAddr = 0x2F5;
            vdiCfg.DiPolarityEnabled = true;
            vdiCfg.DiPolarityPnAddr = 0x2F7;
            vdiCfg.DiStatus1PnAddr = 0x2F5;

            cfg1.AiEnabled = true;
            cfg1.AiConfig.Enabled = true;
            // AiCount 1 matches the single AddAiInfo call below. The channel-2 addresses 0x2CF,
            // 0x30C–0x30E and 0x3F3 are not declared for this variant.
            cfg1.AiConfig.AiCount = 1;

            DriveAIInfo aiInfo =new DriveAIInfo();
            aiInfo.AiFuncPnAddr = 0x2CE;
            aiInfo.PFuncPnAddr = 0x309;
            aiInfo.SFuncPnAddr = 0x30A;
            aiInfo.TFuncPnAddr = 0x30B;
            aiInfo.AiFilterPnAddr = 0x2D0;
            aiInfo.AiBiasPnAddr = 0x2D2;
            aiInfo.AiDeadZonePnAddr = 0x2DC;
            // This voltage address is the one the monitor list below reads as A1 voltage.
            aiInfo.AiVoltagePnAddr = 0x3F2;

            cfg1.AiConfig.AddAiInfo(aiInfo);

            cfg1.DoEnabled = true;

            DriveDOConfig doCfg = cfg1.DoConfig;
            doCfg.Enabled = true;
            doCfg.DoCount = 3;
            doCfg.DoBitMask = 0x0007;//0000_0000_0000_0111
            doCfg.PlcYEnabled = false;
            cfg1.DoConfig.AddPModePnAddrItems(0x270, 0x271, 0x272);
            cfg1.DoConfig.AddSModePnAddrItems(0x286, 0x287, 0x288);
            cfg1.DoConfig.AddTModePnAddrItems(0x29C, 0x29D, 0x29E);

            ushort[] cnDOLogicFunc = new ushort[4];
            ushort[] cnSDOLogicFunc = new ushort[4];
            ushort[] cnTDOLogicFunc = new ushort[4];

            DriveDOInfo doInfo = null;
            for (UInt16 i = 0; i < doCfg.DoCount; i++)
            {
                doInfo = new DriveDOInfo(
                    (ushort)(0x270 + i),
                    cnDOLogicFunc[i],
                    (ushort)(0x286 + i),
                    cnSDOLogicFunc[i],
                    (ushort)(0x29C + i),
                    cnTDOLogicFunc[i]);

                doCfg.AddDoInfo(doInfo);
            }
            doCfg.DoCtrlEnabled = false;
            doCfg.DoPolarityEnabled = true;
            doCfg.DoPolarityPnAddr = 0x2C4;
            doCfg.DoStatusPnAddr = 0x2D6;
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = 0x2D8;
            doCfg.DoForceOffPnAddr = 0x2D9;

            //VDO
            cfg1.VdoEnabled = true;
            DriveDOConfig vdoCfg = cfg1.VdoConfig;
            vdoCfg.Enabled = true;
            vdoCfg.DoCount = 16;

            pnAddrList = new ushort[] { 0x301, 0x301, 0x302, 0x302, 0x303, 0x303, 0x304, 0x304, 0x305, 0x305, 0x306, 0x306, 0x307, 0x307, 0x308, 0x308 };
            pnMaskList = new ushort[] { 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00, 0x00FF, 0xFF00 };
            pnShiftList = new ushort[] { 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8, 0, 8 };
            ushort[] vdoLogicFunc = new ushort[16];

            DriveDOInfo vdoInfo = null;
            for (UInt16 i = 0; i < vdoCfg.DoCount; i++)
            {
                vdoInfo = new DriveDOInfo(
                    pnAddrList[i],
                    pnMaskList[i],
                    pnShiftList[i],
                    vdoLogicFunc[i]);

                vdoCfg.AddDoInfo(vdoInfo);
            }
            vdoCfg.DoCtrlEnabled = false;
            vdoCfg.DoStatusPnAddr = 0x2F6;
            vdoCfg.DoPolarityEnabled = true;
            vdoCfg.DoPolarityPnAddr = 0x2F8;
        }
        /// <summary>
        /// Builds the default parameter monitor list for the 24 V variant. Each item gives a start
        /// address, a data type, a scale, a unit and a localized name. It also gives the count of
        /// consecutive addresses it spans, which follows the type width: 1 for 16-bit, 2 for 32-bit
        /// and 4 for 64-bit types. Custom items are switched off at the end.
        /// </summary>
        private void S600_IO24V_ParamMonitorConfig_Load(DriveFeature drvFeature)
        {
            ParamMonitorConfig cfg1 = new ParamMonitorConfig();
            cfg1.Enabled = true;
            drvFeature.ParamMonitorEnabled = true;
            drvFeature.ParamMonitorCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);

            // pmInfo is replaced with a new item before each block, so items already added are not
            // altered by later assignments.
            ParamMonitorItemInfo pmInfo = new ParamMonitorItemInfo();

            // The drive-mode item at 0x0400 is added first, ahead of the lower addresses that
            // follow. Items go in by call order, not by address.
            pmInfo.PnAddr = 0x0400;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.UInt16;
            pmInfo.Scale = 1;
            pmInfo.Unit = "";
            pmInfo.Name = LanguageManager.GetString("Name_DriveModeNow");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            //--Monitor--Position
            pmInfo = new ParamMonitorItemInfo();
            // Int32 items span two addresses, so the next item starts two higher. 0x03E8 covers
            // 0x03E8–0x03E9, and the speed item starts at 0x03EA.
            pmInfo.PnAddr = 0x03E8;
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.Int32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "PLS";
            pmInfo.Name = LanguageManager.GetString("Name_FeedbackPlsAcc");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03EA;
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.Int32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "RPM";
            pmInfo.Name = LanguageManager.GetString("Name_MotorSpeed");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03EC;
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.Int32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "PLS";
            pmInfo.Name = LanguageManager.GetString("Name_TrackErrorPls");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03EE;
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.Int32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "PLS";
            pmInfo.Name = LanguageManager.GetString("Name_InsPlsAcc");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03F0;
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.Int32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "Kpps";
            pmInfo.Name = LanguageManager.GetString("Name_InsPlsFrequency");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);
            
            // ADC A1
            pmInfo = new ParamMonitorItemInfo();
            // A single Int16 address is used here, so a negative voltage reading keeps its sign.
            pmInfo.PnAddr = 0x03F2;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.Int16;
            // Writing 1.0f / 1000 keeps float division; 1 / 1000 in integers would be 0. With
            // format 0.000, a raw 2500 times 0.001 shows as 2.500 V.
            pmInfo.Scale = 1.0f / 1000;
            pmInfo.Unit = "V";
            pmInfo.Format = "0.000";
            pmInfo.Name = LanguageManager.GetString("Name_AnalogVoltageA1");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            //--Monitor--Torque
            pmInfo = new ParamMonitorItemInfo();
            // The load-rate and torque items at 0x03F4–0x03F7 are one address each, in units of 1
            // %. Only the first is unsigned.
            pmInfo.PnAddr = 0x03F4;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.UInt16;
            pmInfo.Scale = 1;
            pmInfo.Unit = "1%";
            pmInfo.Name = LanguageManager.GetString("Name_RegenerateBrakeLoadRate");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03F5;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.Int16;
            pmInfo.Scale = 1;
            pmInfo.Unit = "1%";
            pmInfo.Name = LanguageManager.GetString("Name_ActualLoadRate");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03F6;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.Int16;
            pmInfo.Scale = 1;
            pmInfo.Unit = "1%";
            pmInfo.Name = LanguageManager.GetString("Name_PeakLoadRate");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03F7;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.Int16;
            pmInfo.Scale = 1;
            pmInfo.Unit = "1%";
            pmInfo.Name = LanguageManager.GetString("Name_InstantTorque");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03F8;
            // The encoder position is a two-address Int32 at 0x03F8–0x03F9. The turn count follows
            // at 0x03FA–0x03FB.
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.Int32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "PLS";
            pmInfo.Name = LanguageManager.GetString("Name_EncoderSingleAbs");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03FA;
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.Int32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "";
            pmInfo.Name = LanguageManager.GetString("Name_EncoderTurns");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03FC;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.UInt16;
            pmInfo.Scale = 1;
            pmInfo.Unit = "1%";
            pmInfo.Name = LanguageManager.GetString("Name_LoadInertiaRatio");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x03FD;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.Int16;
            pmInfo.Scale = 1;
            pmInfo.Unit = "V";
            pmInfo.Name = LanguageManager.GetString("Name_BusVoltage");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            // Bus voltage at 0x03FD takes one address, so 0x03FE is left out and temperature
            // starts at 0x03FF.
            pmInfo.PnAddr = 0x03FF;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.Int16;
            // A scale of 1/10 with format 0.0 shows a raw 356 as 35.6 ℃.
            pmInfo.Scale = 1.0f / 10;
            pmInfo.Unit = "℃";
            pmInfo.Format = "0.0";
            pmInfo.Name = LanguageManager.GetString("Name_PowerModuleTemp");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            // 0x0400 was already added at the top, so the run continues at 0x0401. The current
            // loop frequency spans 0x0401–0x0402, and the gear position item spans 0x0403–0x0404.
            pmInfo.PnAddr = 0x0401;
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.UInt32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "";
            pmInfo.Name = LanguageManager.GetString("Name_CurrentLoopFrequency");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x0403;
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.Int32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "PLS";
            pmInfo.Name = LanguageManager.GetString("Name_PositionLoopInsAccWithGear");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            // The next item is at 0x0407, so 0x0405–0x0406 are not shown.
            pmInfo.PnAddr = 0x0407;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.UInt16;
            pmInfo.Scale = 1;
            pmInfo.Unit = "";
            pmInfo.Name = LanguageManager.GetString("Name_EncoderErrorCount");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            // The UInt64 run time spans four addresses, 0x0408–0x040B.
            pmInfo.PnAddr = 0x0408;
            pmInfo.PnCount = 4;
            pmInfo.DataType = (uint)PnDataType.UInt64;
            pmInfo.Scale = 1;
            pmInfo.Unit = "";
            pmInfo.Name = LanguageManager.GetString("Name_RunTime");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            //hall: 4xxxH address
            pmInfo = new ParamMonitorItemInfo();
            // The HALL state is one address at 0x0410. The next item starts at 0x0413, leaving
            // 0x0411–0x0412 unshown.
            pmInfo.PnAddr = 0x0410;
            pmInfo.PnCount = 1;
            pmInfo.DataType = (uint)PnDataType.UInt16;
            pmInfo.Scale = 1;
            pmInfo.Unit = "";
            pmInfo.Name = LanguageManager.GetString("Name_HALLState");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            pmInfo = new ParamMonitorItemInfo();
            pmInfo.PnAddr = 0x0413;
            pmInfo.PnCount = 2;
            pmInfo.DataType = (uint)PnDataType.Int32;
            pmInfo.Scale = 1;
            pmInfo.Unit = "PLS";
            pmInfo.Name = LanguageManager.GetString("Name_PosInsCounter");
            pmInfo.Note = "";
            cfg1.AddDefaultItem(pmInfo);

            // Only the default items above are offered, because custom monitor entries are
            // disabled for this variant.
            cfg1.CustomEnabled = false;
        }
        #endregion

        /// <summary>
        /// The program port, hot reboot, encoder reset, motor wizard, jog and velocity tune loaders
        /// all follow one pattern. Each creates its config, enables it, sets the DriveFeature flag
        /// and property, and registers it, without adding address data.
        /// </summary>
        private void S600_ProgPortConfig_Load(DriveFeature drvFeature)
        {
            ProgPortConfig cfg1 = new ProgPortConfig();
            cfg1.Enabled = true;
            drvFeature.ProgPortEnabled = true;
            drvFeature.ProgPortCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);
        }
        private void S600_HotRebootConfig_Load(DriveFeature drvFeature)
        {
            HotRebootConfig cfg1 = new HotRebootConfig();
            cfg1.Enabled = true;
            drvFeature.HotRebootEnabled = true;
            drvFeature.HotRebootCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);
        }
        private void S600_EncoderResetConfig_Load(DriveFeature drvFeature)
        {
            EncoderResetConfig cfg1 = new EncoderResetConfig();
            cfg1.Enabled = true;
            drvFeature.EncoderResetEnabled = true;
            drvFeature.EncoderResetCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);
        }
        private void S600_MotorSetupConfig_Load(DriveFeature drvFeature)
        {
            MotorSetupConfig cfg1 = new MotorSetupConfig();
            cfg1.Enabled = true;
            drvFeature.MotorConfigEnabled = true;
            drvFeature.MotorCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);
            // The motor model is attached after registration, on the same cfg1 instance that was
            // registered.
            cfg1.TheMotor = new GSD700Motor();
        }
        private void S600_MotorWizardConfig_Load(DriveFeature drvFeature)
        {
            MotorWizardConfig cfg1 = new MotorWizardConfig();
            cfg1.Enabled = true;
            drvFeature.MotorWizardEnabled = true;
            drvFeature.MotorWizardCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);
        }
        private void S600_JogConfig_Load(DriveFeature drvFeature)
        {
            JogConfig cfg1 = new JogConfig();
            cfg1.Enabled = true;
            drvFeature.JogEnabled = true;
            drvFeature.JogCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);
        }

        /// <summary>
        /// Besides the common pattern, this loader stores six tuning parameter addresses, all
        /// within 0x05DC–0x05EF. They are written after RegisterConfig, onto the registered
        /// instance.
        /// </summary>
        private void S600_PositionTuneConfig_Load(DriveFeature drvFeature)
        {
            PositionTuneConfig cfg1 = new PositionTuneConfig();
            cfg1.Enabled = true;
            drvFeature.PositionTuneEnabled = true;
            drvFeature.PositionTuneCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);

            cfg1.ControlPn = 0x05DC;
            cfg1.RunModePn = 0x05EF;
            cfg1.TargetPositionPn = 0x05E3;
            cfg1.TargetVelocityPn = 0x05E6;
            cfg1.AccDecTimePn = 0x05E5;
            cfg1.ToggleTimePn = 0x05E1;
        }
        /// <summary>
        /// Unlike position tuning, this loader sets no parameter addresses on its config.
        /// </summary>
        private void S600_VelocityTuneConfig_Load(DriveFeature drvFeature)
        {
            VelocityTuneConfig cfg1 = new VelocityTuneConfig();
            cfg1.Enabled = true;
            drvFeature.VelocityTuneEnabled = true;
            drvFeature.VelocityTuneCfg = cfg1;
            drvFeature.RegisterConfig(cfg1);
        }
    }
}
