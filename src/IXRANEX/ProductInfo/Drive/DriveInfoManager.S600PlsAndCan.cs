/*
 * Builds the feature set for two S600 drive variants, one with a pulse input and one with a CAN
 * port, by filling the DriveFeature held on a DriveInfo. Each LoadDriveFeature method runs a fixed
 * chain of S600 loaders on the same DriveFeature. Only the parameter-editor and I/O loaders
 * defined here differ between the two variants. Each of these loaders creates its config, marks it
 * enabled, sets the matching flag and property on DriveFeature and passes it to RegisterConfig. It
 * then fills the config with register addresses, which must match the drive's parameter map.
 */
using System.Text;
using System.Resources;

using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.ProductInfo.Language;

namespace IXRANEX.ProductInfo.Drive
{
    public partial class DriveInfoManager
    {
        #region - S600 + PLS -

        /// <summary>
        /// Every loader receives the same DriveFeature taken from drvInfo, so a later loader can
        /// overwrite anything an earlier one set on it. The calls run strictly in this order.
        /// </summary>
        private void S600_PLS_LoadDriveFeature(DriveInfo drvInfo)
        {
            DriveFeature drvFeature = drvInfo.DrvFeature;

            S600_ProgPortConfig_Load(drvFeature);

            S600_HotRebootConfig_Load(drvFeature);

            S600_EncoderResetConfig_Load(drvFeature);

            // The PLS variant uses its own editor layout of four 200-entry groups, not the
            // six-group CAN layout below.
            S600_PLS_ParamEditorConfig_Load(drvFeature);

            S600_MotorSetupConfig_Load(drvFeature);

            // Differs from the CAN I/O loader only in also enabling the pulse input config.
            S600_PLS_IOConfig_Load(drvFeature);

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

            S600_IO24V_ParamMonitorConfig_Load(drvFeature);

            S600_AlarmMonitorConfig_Load(drvFeature);

            // This variant turns the CANopen monitor off directly rather than through a loader.
            // The CAN variant never touches this flag, so there it keeps whatever value
            // DriveFeature already held.
            drvFeature.CANopenMonitorEnabled = false;

            S600_InnerScopeConfig_Load(drvFeature);

            S600_BackupRestoreConfig_Load(drvFeature);
        }

        /// <summary>
        /// Lays out four fixed groups end to end, each a 200-entry window: group 1 covers 0–199,
        /// group 2 covers 200–399, group 3 covers 400–599 and group 4 covers 600–799. A start
        /// address or count that overlaps a neighbour would put one parameter in two groups.
        /// </summary>
        private void S600_PLS_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            ParameterEditorConfig paramEditorCfg = new ParameterEditorConfig();
            paramEditorCfg.Enabled = true;

            // The groups are added to this same object after it is registered, so RegisterConfig
            // receives the instance that ends up holding them.
            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = paramEditorCfg;
            drvFeature.RegisterConfig(paramEditorCfg);


            ParameterGroup paramGroup = new ParameterGroup();

            paramGroup.Id = 1;
            paramGroup.Name = "SystemParameters";
            paramGroup.Text = LanguageManager.GetString("Name_SystemParameters");
            paramGroup.StartPnAddress = 0x0;
            paramGroup.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(paramGroup);


            paramGroup = new ParameterGroup();

            paramGroup.Id = 2;
            paramGroup.Name = "GainFilterParameters";
            paramGroup.Text = LanguageManager.GetString("Name_GainFilterParameters");
            paramGroup.StartPnAddress = 200;
            paramGroup.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(paramGroup);


            paramGroup = new ParameterGroup();

            paramGroup.Id = 3;
            paramGroup.Name = "ControlModeParameters";
            paramGroup.Text = LanguageManager.GetString("Name_ControlModeParameters");
            paramGroup.StartPnAddress = 400;
            paramGroup.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(paramGroup);


            paramGroup = new ParameterGroup();

            paramGroup.Id = 4;
            paramGroup.Name = "PortParameters";
            paramGroup.Text = LanguageManager.GetString("Name_PortParameters");
            paramGroup.StartPnAddress = 600;
            paramGroup.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(paramGroup);


            paramEditorCfg.EnableCustomGroup = true;
            paramGroup = new ParameterGroup();

            // Ids run 1–4 and then jump to 6 for the custom group. The CAN layout uses 7 because
            // it has six fixed groups.
            paramGroup.Id = 6;
            paramGroup.Name = "CustomParameters";
            paramGroup.Text = LanguageManager.GetString("Name_CustomParameters");
            // Start 0 with 65535 entries spans the whole ushort address range rather than one
            // window. It goes through AddCustomGroup, not AddParamGroup, so it is kept apart from
            // the fixed groups.
            paramGroup.StartPnAddress = 0;
            paramGroup.MaxPnCount = 65535;
            paramEditorCfg.AddCustomGroup(paramGroup);
        }

        /// <summary>
        /// Fills the I/O map with five physical inputs, sixteen virtual inputs, one analog input,
        /// three physical outputs and sixteen virtual outputs, and enables the pulse input. Each
        /// block sets its enable flag both on ioCfg and on its sub-config.
        /// </summary>
        private void S600_PLS_IOConfig_Load(DriveFeature drvFeature)
        {

            DriveIOConfig ioCfg = new DriveIOConfig();
            ioCfg.Enabled = true;
            ioCfg.PortFuncXEnabled = true;
            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = ioCfg;
            drvFeature.RegisterConfig(ioCfg);

            ioCfg.DiEnabled = true;
            DriveDIConfig diCfg = ioCfg.DiConfig;
            diCfg.Enabled = true;
            diCfg.DiCount = 5;
            // 0x1F sets the low five bits, one per input counted by DiCount. Changing DiCount
            // needs a matching mask; for example six inputs would need 0x3F.
            diCfg.DiBitMask = 0x1F;
            diCfg.PlcXEnabled = false;
            // Each list gives one function-parameter address per input for one control mode. The
            // lists run consecutively and must stay in step with the bases 0x262, 0x278 and 0x28E
            // used in the loop below.
            ioCfg.DiConfig.AddPModePnAddrItems(new ushort[] { 0x262, 0x263, 0x264, 0x265, 0x266 });
            ioCfg.DiConfig.AddSModePnAddrItems(new ushort[] { 0x278, 0x279, 0x27A, 0x27B, 0x27C });
            ioCfg.DiConfig.AddTModePnAddrItems(new ushort[] { 0x28E, 0x28F, 0x290, 0x291, 0x292 });
            // Six function codes are listed, but the loop reads only the first DiCount (five), so
            // the trailing 0x00 is not used. _0Items and _FFItems are zero-filled, so every input
            // gets 0 for those arguments.
            ushort[] funcItems = new ushort[] { 0x27, 0x28, 0x03, 0x04, 0x29, 0x00 };
            ushort[] _0Items = new ushort[6];
            ushort[] _FFItems = new ushort[6];
            DriveDIInfo diInfo = null;
            for (ushort i = 0; i < diCfg.DiCount; i++)
            {
                // Recomputes the addresses from the same bases as the lists above. For i = 2 the
                // entry is (0x264, 0x03, 0x27A, 0, 0x290, 0).
                diInfo = new DriveDIInfo((ushort)(0x262 + i), funcItems[i], (ushort)(0x278 + i), _0Items[i], (ushort)(0x28E + i), _FFItems[i]);
                diCfg.AddDiInfo(diInfo);
            }
            diCfg.DiCtrlEnabled = false;
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = 0x2D7;
            diCfg.DiStatus1PnAddr = 0x2D4;
            diCfg.DiStatus2PnAddr = 0x2D5;

            // Only this variant enables the pulse input; the CAN I/O loader leaves it off.
            ioCfg.PlsInputEnabled = true;
            ioCfg.PlsInputCfg.Enabled = true;


            ioCfg.VdiEnabled = true;
            DriveDIConfig vdiCfg = ioCfg.VdiConfig;
            vdiCfg.Enabled = true;
            vdiCfg.DiCount = 16;
            // Each address from 0x2F9 to 0x300 appears twice. The first time it is paired with
            // 0xFF and 0, the second time with 0xFF00 and 8. The masks cover the low and high byte
            // of a 16-bit value, so eight addresses serve sixteen entries.
            ushort[] funcItems160 = new ushort[] { 0x2F9, 0x2F9, 0x2FA, 0x2FA, 0x2FB, 0x2FB, 0x2FC, 0x2FC, 0x2FD, 0x2FD, 0x2FE, 0x2FE, 0x2FF, 0x2FF, 0x300, 0x300 };
            ushort[] _0Items160 = new ushort[] { 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00 };
            ushort[] _FFItems160 = new ushort[] { 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8 };
            ushort[] _IndexItems160 = new ushort[16];
            DriveDIInfo vdiInfo = null;
            // Uses the four-argument DriveDIInfo constructor, unlike the six-argument one for
            // physical inputs. For i = 3 it passes (0x2FA, 0xFF00, 0x8, 0); _IndexItems160 is
            // zero-filled.
            for (ushort i = 0; i < vdiCfg.DiCount; i++)
            {
                vdiInfo = new DriveDIInfo(funcItems160[i], _0Items160[i], _FFItems160[i], _IndexItems160[i]);
                vdiCfg.AddDiInfo(vdiInfo);
            }
            // Unlike physical inputs, virtual inputs have control enabled. Control and status1
            // both point at 0x2F5, and no second status address is set.
            vdiCfg.DiCtrlEnabled = true;
            vdiCfg.DiControlPnAddr = 0x2F5;
            vdiCfg.DiPolarityEnabled = true;
            vdiCfg.DiPolarityPnAddr = 0x2F7;
            vdiCfg.DiStatus1PnAddr = 0x2F5;


            ioCfg.AiEnabled = true;
            ioCfg.AiConfig.Enabled = true;
            // A single analog input carries its own function address, one per P, S and T mode, and
            // its filter, bias, dead-zone and voltage addresses.
            ioCfg.AiConfig.AiCount = 1;
            DriveAIInfo aiInfo = new DriveAIInfo();
            aiInfo.AiFuncPnAddr = 0x2CE;
            aiInfo.PFuncPnAddr = 0x309;
            aiInfo.SFuncPnAddr = 0x30A;
            aiInfo.TFuncPnAddr = 0x30B;
            aiInfo.AiFilterPnAddr = 0x2D0;
            aiInfo.AiBiasPnAddr = 0x2D2;
            aiInfo.AiDeadZonePnAddr = 0x2DC;
            aiInfo.AiVoltagePnAddr = 0x3F2;
            ioCfg.AiConfig.AddAiInfo(aiInfo);


            ioCfg.DoEnabled = true;
            Drive.Feature.DriveDOConfig doCfg = ioCfg.DoConfig;
            doCfg.Enabled = true;
            doCfg.DoCount = 3;                                          // DO01-03
            doCfg.DoBitMask = 0x7;                                      // 0b00000111
            doCfg.PlcYEnabled = false;
            // Outputs use the same per-mode layout as inputs, with bases 0x270, 0x286 and 0x29C
            // and one address per output.
            ioCfg.DoConfig.AddPModePnAddrItems(new ushort[] { 0x270, 0x271, 0x272 });
            ioCfg.DoConfig.AddSModePnAddrItems(new ushort[] { 0x286, 0x287, 0x288 });
            ioCfg.DoConfig.AddTModePnAddrItems(new ushort[] { 0x29C, 0x29D, 0x29E });
            // These arrays hold four zeros for three outputs, and only the first DoCount are read.
            // For i = 1 the entry is (0x271, 0, 0x287, 0, 0x29D, 0).
            ushort[] _0Items64 = new ushort[4];
            ushort[] _FFItems64 = new ushort[4];
            ushort[] _IndexItems64 = new ushort[4];
            DriveDOInfo doInfo = null;
            for (ushort i = 0; i < doCfg.DoCount; i++)
            {
                doInfo = new DriveDOInfo((ushort)(0x270 + i), _0Items64[i], (ushort)(0x286 + i), _FFItems64[i], (ushort)(0x29c + i), _IndexItems64[i]);
                doCfg.AddDoInfo(doInfo);
            }
            doCfg.DoCtrlEnabled = false;
            doCfg.DoPolarityEnabled = true;
            doCfg.DoPolarityPnAddr = 0x2C4;
            doCfg.DoStatusPnAddr = 0x2D6;
            // Force is configured only for physical outputs; the virtual-output block below leaves
            // it unset.
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = 0x2D8;
            doCfg.DoForceOffPnAddr = 0x2D9;

            ioCfg.VdoEnabled = true;
            // doCfg is reused here. From this line on it refers to VdoConfig, so every setting
            // below changes the virtual outputs, not the physical ones above.
            doCfg = ioCfg.VdoConfig;
            doCfg.Enabled = true;
            doCfg.DoCount = 16;
            // Uses the same pairing as the virtual inputs, over addresses 0x301–0x308. For i = 5
            // the entry is (0x303, 0xFF00, 0x8, 0); the last argument comes from the zero-filled
            // _CtrlItems256.
            ushort[] _0Items256 = new ushort[] { 0x301, 0x301, 0x302, 0x302, 0x303, 0x303, 0x304, 0x304, 0x305, 0x305, 0x306, 0x306, 0x307, 0x307, 0x308, 0x308 };
            ushort[] _FFItems256 = new ushort[] { 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00 };
            ushort[] _IndexItems256 = new ushort[] { 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8 };
            ushort[] _CtrlItems256 = new ushort[16];
            DriveDOInfo vdoInfo = null;
            for (ushort i = 0; i < doCfg.DoCount; i++)
            {
                vdoInfo = new DriveDOInfo(_0Items256[i], _FFItems256[i], _IndexItems256[i], _CtrlItems256[i]);
                doCfg.AddDoInfo(vdoInfo);
            }
            doCfg.DoCtrlEnabled = false;
            doCfg.DoStatusPnAddr = 0x2F6;
            doCfg.DoPolarityEnabled = true;
            doCfg.DoPolarityPnAddr = 0x2F8;
        }

        #endregion

        #region - S600 +CAN -

        /// <summary>
        /// Runs the same loader chain as the PLS variant, with the CAN parameter-editor and I/O
        /// loaders swapped in and without the explicit CANopen-monitor setting.
        /// </summary>
        private void S600_CAN_LoadDriveFeature(DriveInfo drvInfo)
        {
            DriveFeature drvFeature = drvInfo.DrvFeature;

            S600_ProgPortConfig_Load(drvFeature);

            S600_HotRebootConfig_Load(drvFeature);

            S600_EncoderResetConfig_Load(drvFeature);

            S600_CAN_ParamEditorConfig_Load(drvFeature);

            S600_MotorSetupConfig_Load(drvFeature);

            S600_CAN_IO24V_IOConfig_Load(drvFeature);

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

            S600_IO24V_ParamMonitorConfig_Load(drvFeature);

            S600_AlarmMonitorConfig_Load(drvFeature);

            S600_InnerScopeConfig_Load(drvFeature);

            S600_BackupRestoreConfig_Load(drvFeature);
        }

        /// <summary>
        /// Lays out six fixed groups. The first four are 100-entry windows: 0–99 system, 100–199
        /// CAN 1, 200–299 gain/filter and 300–399 CAN 2. They are followed by two 200-entry windows
        /// at 400–599 and 600–799. Because the CAN blocks sit between the shared groups,
        /// gain/filter shrinks from 200 entries in the PLS layout to 100.
        /// </summary>
        private void S600_CAN_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            ParameterEditorConfig paramEditorCfg = new ParameterEditorConfig();
            paramEditorCfg.Enabled = true;

            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = paramEditorCfg;
            drvFeature.RegisterConfig(paramEditorCfg);


            ParameterGroup paramGroup = new ParameterGroup();

            paramGroup.Id = 1;
            paramGroup.Name = "SystemParameters";
            paramGroup.Text = LanguageManager.GetString("Name_SystemParameters");
            paramGroup.StartPnAddress = 0;
            paramGroup.MaxPnCount = 100;
            paramEditorCfg.AddParamGroup(paramGroup);


            paramGroup = new ParameterGroup();

            paramGroup.Id = 2;
            paramGroup.Name = "CanParameters1";
            paramGroup.Text = LanguageManager.GetString("Name_CanParameters1");
            paramGroup.StartPnAddress = 100;
            paramGroup.MaxPnCount = 100;
            paramEditorCfg.AddParamGroup(paramGroup);



            paramGroup = new ParameterGroup();

            paramGroup.Id = 3;
            paramGroup.Name = "GainFilterParameters";
            paramGroup.Text = LanguageManager.GetString("Name_GainFilterParameters");
            paramGroup.StartPnAddress = 200;
            paramGroup.MaxPnCount = 100;
            paramEditorCfg.AddParamGroup(paramGroup);


            paramGroup = new ParameterGroup();

            paramGroup.Id = 4;
            paramGroup.Name = "CanParameters2";
            paramGroup.Text = LanguageManager.GetString("Name_CanParameters2");
            paramGroup.StartPnAddress = 300;
            paramGroup.MaxPnCount = 100;
            paramEditorCfg.AddParamGroup(paramGroup);


            paramGroup = new ParameterGroup();

            paramGroup.Id = 5;
            paramGroup.Name = "ControlModeParameters";
            paramGroup.Text = LanguageManager.GetString("Name_ControlModeParameters");
            paramGroup.StartPnAddress = 400;
            paramGroup.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(paramGroup);



            paramGroup = new ParameterGroup();

            paramGroup.Id = 6;
            paramGroup.Name = "PortParameters";
            paramGroup.Text = LanguageManager.GetString("Name_PortParameters");
            paramGroup.StartPnAddress = 600;
            paramGroup.MaxPnCount = 200;
            paramEditorCfg.AddParamGroup(paramGroup);


            paramEditorCfg.EnableCustomGroup = true;                    // 自定义参数功能号
            paramGroup = new ParameterGroup();

            // Id 7 follows the six fixed groups. With start 0 and 65535 entries it spans the full
            // ushort range, like the PLS custom group.
            paramGroup.Id = 7;
            paramGroup.Name = "CustomParameters";
            paramGroup.Text = LanguageManager.GetString("Name_CustomParameters");
            paramGroup.StartPnAddress = 0;
            paramGroup.MaxPnCount = 65535;
            paramEditorCfg.AddCustomGroup(paramGroup);
        }

        /// <summary>
        /// Identical to the PLS I/O loader except that the pulse input config is never enabled. The
        /// address tables are duplicated, so a change to a shared address has to be made in both
        /// loaders.
        /// </summary>
        private void S600_CAN_IO24V_IOConfig_Load(DriveFeature drvFeature)
        {
            DriveIOConfig ioCfg = new DriveIOConfig();
            ioCfg.Enabled = true;
            ioCfg.PortFuncXEnabled = true;
            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = ioCfg;
            drvFeature.RegisterConfig(ioCfg);

            ioCfg.DiEnabled = true;
            Drive.Feature.DriveDIConfig diCfg = ioCfg.DiConfig;
            diCfg.Enabled = true;
            diCfg.DiCount = 5;
            diCfg.DiBitMask = 0x1F;
            diCfg.PlcXEnabled = false;
            ioCfg.DiConfig.AddPModePnAddrItems(new ushort[] { 0x262, 0x263, 0x264, 0x265, 0x266 });
            ioCfg.DiConfig.AddSModePnAddrItems(new ushort[] { 0x278, 0x279, 0x27A, 0x27B, 0x27C });
            ioCfg.DiConfig.AddTModePnAddrItems(new ushort[] { 0x28E, 0x28F, 0x290, 0x291, 0x292 });
            ushort[] funcItems = new ushort[] { 0x27, 0x28, 0x03, 0x04, 0x29, 0x00 };
            ushort[] _0Items = new ushort[6];
            ushort[] _FFItems = new ushort[6];
            DriveDIInfo diInfo = null;
            for (ushort i = 0; i < diCfg.DiCount; i++)
            {
                // For i = 4 the entry is (0x266, 0x29, 0x27C, 0, 0x292, 0), the last input covered
                // by the 0x1F mask.
                diInfo = new DriveDIInfo((ushort)(0x262 + i), funcItems[i], (ushort)(0x278 + i), _0Items[i], (ushort)(0x28E + i), _FFItems[i]);
                diCfg.AddDiInfo(diInfo);
            }
            diCfg.DiCtrlEnabled = false;
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = 0x2D7;
            diCfg.DiStatus1PnAddr = 0x2D4;
            diCfg.DiStatus2PnAddr = 0x2D5;


            ioCfg.VdiEnabled = true;
            Drive.Feature.DriveDIConfig vdiCfg = ioCfg.VdiConfig;
            vdiCfg.Enabled = true;
            vdiCfg.DiCount = 16;
            ushort[] funcItems160 = new ushort[] { 0x2F9, 0x2F9, 0x2FA, 0x2FA, 0x2FB, 0x2FB, 0x2FC, 0x2FC, 0x2FD, 0x2FD, 0x2FE, 0x2FE, 0x2FF, 0x2FF, 0x300, 0x300 };
            ushort[] _0Items160 = new ushort[] { 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00 };
            ushort[] _FFItems160 = new ushort[] { 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8 };
            ushort[] _IndexItems160 = new ushort[16];
            DriveDIInfo vdiInfo = null;
            for (ushort i = 0; i < vdiCfg.DiCount; i++)
            {
                vdiInfo = new DriveDIInfo(funcItems160[i], _0Items160[i], _FFItems160[i], _IndexItems160[i]);
                vdiCfg.AddDiInfo(vdiInfo);
            }
            // As in the PLS loader, control and status1 of the virtual inputs share 0x2F5.
            vdiCfg.DiCtrlEnabled = true;
            vdiCfg.DiControlPnAddr = 0x2F5;
            vdiCfg.DiPolarityEnabled = true;
            vdiCfg.DiPolarityPnAddr = 0x2F7;
            vdiCfg.DiStatus1PnAddr = 0x2F5;


            ioCfg.AiEnabled = true;
            ioCfg.AiConfig.Enabled = true;
            ioCfg.AiConfig.AiCount = 1;
            DriveAIInfo aiInfo = new DriveAIInfo();
            aiInfo.AiFuncPnAddr = 0x2CE;
            aiInfo.PFuncPnAddr = 0x309;
            aiInfo.SFuncPnAddr = 0x30A;
            aiInfo.TFuncPnAddr = 0x30B;
            aiInfo.AiFilterPnAddr = 0x2D0;
            aiInfo.AiBiasPnAddr = 0x2D2;
            aiInfo.AiDeadZonePnAddr = 0x2DC;
            aiInfo.AiVoltagePnAddr = 0x3F2;
            ioCfg.AiConfig.AddAiInfo(aiInfo);


            ioCfg.DoEnabled = true;
            Drive.Feature.DriveDOConfig doCfg = ioCfg.DoConfig;
            doCfg.Enabled = true;
            doCfg.DoCount = 3;                                          // DO01-03
            doCfg.DoBitMask = 0x7;                                      // 0b00000111
            doCfg.PlcYEnabled = false;
            ioCfg.DoConfig.AddPModePnAddrItems(new ushort[] { 0x270, 0x271, 0x272 });
            ioCfg.DoConfig.AddSModePnAddrItems(new ushort[] { 0x286, 0x287, 0x288 });
            ioCfg.DoConfig.AddTModePnAddrItems(new ushort[] { 0x29C, 0x29D, 0x29E });
            ushort[] _0Items64 = new ushort[4];
            ushort[] _FFItems64 = new ushort[4];
            ushort[] _IndexItems64 = new ushort[4];
            DriveDOInfo doInfo = null;
            for (ushort i = 0; i < doCfg.DoCount; i++)
            {
                // For i = 2 the entry is (0x272, 0, 0x288, 0, 0x29E, 0); the fourth array slot is
                // never read.
                doInfo = new DriveDOInfo((ushort)(0x270 + i), _0Items64[i], (ushort)(0x286 + i), _FFItems64[i], (ushort)(0x29c + i), _IndexItems64[i]);
                doCfg.AddDoInfo(doInfo);
            }
            doCfg.DoCtrlEnabled = false;
            doCfg.DoPolarityEnabled = true;
            doCfg.DoPolarityPnAddr = 0x2C4;
            doCfg.DoStatusPnAddr = 0x2D6;
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = 0x2D8;
            doCfg.DoForceOffPnAddr = 0x2D9;

            ioCfg.VdoEnabled = true;
            // doCfg now points at VdoConfig, so the lines below configure the virtual outputs
            // only.
            doCfg = ioCfg.VdoConfig;
            doCfg.Enabled = true;
            doCfg.DoCount = 16;
            ushort[] _0Items256 = new ushort[] { 0x301, 0x301, 0x302, 0x302, 0x303, 0x303, 0x304, 0x304, 0x305, 0x305, 0x306, 0x306, 0x307, 0x307, 0x308, 0x308 };
            ushort[] _FFItems256 = new ushort[] { 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00, 0xFF, 0xFF00 };
            ushort[] _IndexItems256 = new ushort[] { 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8, 0x0, 0x8 };
            ushort[] _CtrlItems256 = new ushort[16];
            DriveDOInfo vdoInfo = null;
            for (ushort i = 0; i < doCfg.DoCount; i++)
            {
                // For i = 0 the entry is (0x301, 0xFF, 0x0, 0), and for i = 1 it is (0x301,
                // 0xFF00, 0x8, 0).
                vdoInfo = new DriveDOInfo(_0Items256[i], _FFItems256[i], _IndexItems256[i], _CtrlItems256[i]);
                doCfg.AddDoInfo(vdoInfo);
            }
            doCfg.DoCtrlEnabled = false;
            doCfg.DoStatusPnAddr = 0x2F6;
            doCfg.DoPolarityEnabled = true;
            doCfg.DoPolarityPnAddr = 0x2F8;
        }

        #endregion

    }
}
