/*
 * Builds the feature configuration objects for the S601 drive's I/O and for the PLS and EtherCAT
 * variants of the S700 drive, and attaches them to a DriveFeature. S700_PLS_LoadDriveFeature and
 * S700_EtherCAT_LoadDriveFeature are the S700 entry points: each takes the DriveInfo's DrvFeature
 * and passes it to a fixed series of loaders. Every loader follows one pattern: create a config,
 * set its Enabled flag, set the matching enable flag and property on the DriveFeature, then call
 * RegisterConfig. The I/O loaders also fill tables of parameter addresses and function codes for
 * digital, analog and virtual channels in the P, S and T modes. The two S700 variants differ only
 * in the parameter editor, I/O and ECAT monitor loaders.
 */
using System;
using System.Text;
using System.IO;

using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.ProductInfo.Drive
{
    public partial class DriveInfoManager
    {
        #region S601
        /// <summary>
        /// Fills the S601 I/O config: five digital inputs, three digital outputs, and two analog
        /// inputs only for drives where IsSmartDrive returns true. Unlike the S700 loaders, it
        /// takes the whole DriveInfo, because the analog-input decision needs IsSmartDrive.
        /// </summary>
        private void S601_IOConfig_Load(DriveInfo drvInfo)
        {
            // PortFuncXEnabled is left false here, while both S700 I/O loaders set it to true.
            DriveIOConfig ioCfg = new DriveIOConfig();
            ioCfg.Enabled = true;
            ioCfg.PortFuncXEnabled = false;
            drvInfo.DrvFeature.IoCfgEnabled = true;
            drvInfo.DrvFeature.IoCfg = ioCfg;
            // The config is attached and registered first, and its DI, AI and DO sections are
            // filled in afterwards on the same ioCfg variable.
            drvInfo.DrvFeature.RegisterConfig(ioCfg);

            ioCfg.DiEnabled = true;
            DriveDIConfig diCfg = ioCfg.DiConfig;

            diCfg.Enabled = true;
            // The mask is DiCount ones in binary: 31 is 0b11111, one bit for each of the five
            // inputs, D.IN0 to D.IN4. If the port count changes, the mask and the five-entry
            // address arrays below must change with it.
            diCfg.DiCount = 5;             // S601的数字输入端口个数：S601只有5个输入端口
            diCfg.DiBitMask = 31;
            diCfg.PlcXEnabled = true;

            //数字输入信号参数。
            diCfg.AddPlcXPnAddrItems(new ushort[] { 734, 735, 736, 737, 738 });
            // The P, S and T lists use three blocks of parameter addresses, starting at 610, 632
            // and 654, with one address per input. The loop below derives the same addresses again
            // from those start values.
            diCfg.AddPModePnAddrItems(new ushort[] { 610, 611, 612, 613, 614 });
            diCfg.AddSModePnAddrItems(new ushort[] { 632, 633, 634, 635, 636 });
            diCfg.AddTModePnAddrItems(new ushort[] { 654, 655, 656, 657, 658});

            //数字隐藏输入信号参数。
            diCfg.AddHiddenClearPnAddrItems(new uint[] { 615, 616, 617, 618, 619, 620, 621, 637, 638, 639, 640, 641, 642, 643, 659, 660, 661, 662, 663, 664, 665 });


            #region Di
            //数字输入功能种类：正脉冲A相输入，正脉冲B相输入，负脉冲A相输入，负脉冲B相输入，读取QS3，位置偏差清除，驱动器报警清除，禁止转矩指令下限值，禁止转矩指令上限值。（Tag： 701 - 711）
            //对应数字输入套口码： 1, 2, 3, 4, 5, 6, 8, 10, 11（D.IN0 – D.IN8）
            ushort[] PmodeFs = new ushort[] { 1, 2, 3, 4, 5, 6, 8, 10, 11, 0, 0, 0 };

            //数字输入功能种类：正脉冲A相输入，正脉冲B相输入，同步数字输入1种类号，同步数字输入2种类号，读取QS3，位置偏差清除，驱动器报警清除，禁止转矩指令下限值，禁止转矩指令上限值。（Tag： 701 - 711）
            //对应数字输入套口码： 1, 2, 3, 4, 5, 6, 8, 10, 11（D.IN0 – D.IN8）
            ushort[] SmodeFs = new ushort[] { 1, 2, 3, 4, 5, 6, 8, 10, 11, 14, 15, 16 };

            //对应数字输入套口码： 1, 2, 0, 0, 5, 0, 8, 10, 11（D.IN0 – D.IN8）
            ushort[] TmodeFs = new ushort[] { 1, 2, 0, 0, 5, 0, 8, 10, 11, 14, 15, 16 };

            // Only the first DiCount entries of each function-code array are read. The arrays are
            // longer than five, so the codes after index 4 are never used for the S601. If DiCount
            // is raised past an array's length, the indexing throws IndexOutOfRangeException.
            DriveDIInfo diInfo = null;
            for (ushort i = 0; i < diCfg.DiCount; i++)
            {
                // Each input gets three address and function-code pairs, one per mode. For
                // example, at i = 2 the pairs are P 612 with code 3, S 634 with code 3, and T 656
                // with code 0. These are the third entries of the lists added above.
                diInfo = new DriveDIInfo((ushort)(610 + i), PmodeFs[i], (ushort)(632 + i), SmodeFs[i], (ushort)(654 + i), TmodeFs[i]);
                diCfg.AddDiInfo(diInfo);
            }

            // Input status is split over two parameters, 724 and 725. Polarity has a single
            // parameter, 727.
            diCfg.DiCtrlEnabled = false; //本驱动器不支持输入信号控制操作。
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = 727;
            diCfg.DiStatus1PnAddr = 724;
            diCfg.DiStatus2PnAddr = 725;
            #endregion

            // Any drive for which IsSmartDrive returns false gets AiEnabled false, and the block
            // below is skipped, so its AiConfig is never filled in.
            ioCfg.AiEnabled = drvInfo.IsSmartDrive();
            #region Ai
            if (ioCfg.AiEnabled == true)
            {
                DriveAIConfig aiCfg = ioCfg.AiConfig;
                aiCfg.Enabled = true;
                // AiCount is set to 2, and exactly two DriveAIInfo objects follow. The second
                // channel's function, filter, bias and dead-zone addresses are each one above the
                // first channel's, and its voltage address is 1011 against 1010.
                aiCfg.AiCount = 2;
                DriveAIInfo aiInfo = new DriveAIInfo();
                aiInfo.AiFuncPnAddr = 718;
                aiInfo.AiFilterPnAddr = 720;
                aiInfo.AiBiasPnAddr = 722;
                aiInfo.AiDeadZonePnAddr = 732;
                aiInfo.AiVoltagePnAddr = 1010;
                aiCfg.AddAiInfo(aiInfo);


                aiInfo = new DriveAIInfo();
                aiInfo.AiFuncPnAddr = 719;
                aiInfo.AiFilterPnAddr = 721;
                aiInfo.AiBiasPnAddr = 723;
                aiInfo.AiDeadZonePnAddr = 733;
                aiInfo.AiVoltagePnAddr = 1011;
                aiCfg.AddAiInfo(aiInfo);
            }
            #endregion

            ioCfg.DoEnabled = true;
            #region S601 Do Config
            // DoCount is 3, so the outputs use mask 7 (0b111). The S700 uses four outputs with
            // mask 15.
            DriveDOConfig doCfg = ioCfg.DoConfig;
            doCfg.Enabled = true;
            doCfg.DoCount = 3;             // S601的数字输出端口个数：S601只有3个输出端口
            doCfg.DoBitMask = 7;
            doCfg.PlcYEnabled = true;

            //数字输出信号参数。
            doCfg.AddPlcYPnAddrItems(new ushort[] { 746, 747, 748 });
            doCfg.AddPModePnAddrItems(new ushort[] { 624, 625, 626 });
            doCfg.AddSModePnAddrItems(new ushort[] { 646, 647, 648 });
            doCfg.AddTModePnAddrItems(new ushort[] { 668, 669, 670 });

            //数字隐藏输出信号参数。
            doCfg.AddHiddenClearPnAddrItems(new uint[] { 627, 628, 629, 630, 631, 649, 650, 651, 652, 653, 671, 672, 673, 674, 675 });
            //数字输出功能种类：定位完成信号，到达速度信号，转矩限制中信号，速度限制中信号，零速箝位中信号，警告中信号，报警中信号，ALM Warning，报警（反相），警告（反相）。（Tag：712 - 721）
            //对应数字输出套口码： 1, 2, 3, 4, 5, 6, 8, 9（D.OUT0 – D.OUT7）
            ushort[] DoPmodeFs = new ushort[] { 1, 2, 3, 4, 5, 6, 8, 9 };

            //数字输出功能种类：定位完成信号，到达速度信号，转矩限制中信号，速度限制中信号，零速箝位中信号，警告中信号，报警中信号，ALM Warning，报警（反相），警告（反相）。（Tag：712 - 721）
            //对应数字输出套口码： 1, 2, 3, 4, 5, 6, 8, 9（D.OUT0 – D.OUT7）
            ushort[] DoSmodeFs = new ushort[] { 1, 2, 3, 4, 5, 6, 8, 9 };

            //对应数字输出套口码： 1, 2, 0, 4, 5, 6, 8, 0（D.OUT0 – D.OUT7）
            ushort[] DoTmodeFs = new ushort[] { 1, 2, 0, 4, 5, 6, 8, 0 };     // 具体NS800C的支持的范围，据实际需要进行设置

            // As with the inputs, only the first DoCount (3) entries of the eight-entry DoPmodeFs,
            // DoSmodeFs and DoTmodeFs arrays are used. At i = 0 the pairs are P 624 with code 1, S
            // 646 with code 1, and T 668 with code 1.
            DriveDOInfo doInfo = null;
            for (ushort i = 0; i < doCfg.DoCount; i++)
            {
                // The start addresses 624, 646 and 668 must stay in step with the P, S and T lists
                // passed to AddPModePnAddrItems and the two calls after it.
                doInfo = new DriveDOInfo((ushort)(624 + i), DoPmodeFs[i], (ushort)(646 + i), DoSmodeFs[i], (ushort)(668 + i), DoTmodeFs[i]);
                doCfg.AddDoInfo(doInfo);
            }

            // Output control is disabled. Forcing is enabled, with separate on and off parameters,
            // 728 and 729. The status is read from 726.
            doCfg.DoPolarityEnabled = true;    //数字输出的极性
            doCfg.DoPolarityPnAddr = 785;
            doCfg.DoCtrlEnabled = false;       //数字输出的控制
            doCfg.DoStatusPnAddr = 726;
            doCfg.DoForceEnabled = true;       //数字输出的强制开闭
            doCfg.DoForceOnPnAddr = 728;
            doCfg.DoForceOffPnAddr = 729;
            #endregion
        }

        /// <summary>
        /// Turns on the I/O monitor feature for the S601 with a default DriveIOMonitorConfig. No
        /// addresses are set on it here.
        /// </summary>
        private void S601_IOMonitorConfig_Load(DriveFeature drvFeature)
        {
            DriveIOMonitorConfig cfg = new DriveIOMonitorConfig();
            cfg.Enabled = true;
            drvFeature.IoMonitorEnabled = true;
            drvFeature.IoMonitorCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }
        #endregion

        #region S700 PLS
        /// <summary>
        /// Loads all S700 PLS features into drvInfo.DrvFeature in a fixed sequence. Only three
        /// steps are PLS-specific: the parameter editor, the I/O loader, and the absence of the
        /// ECAT monitor. The list is otherwise the same as S700_EtherCAT_LoadDriveFeature, so a
        /// change to the shared steps belongs in both.
        /// </summary>
        private void S700_PLS_LoadDriveFeature(DriveInfo drvInfo)
        {
            // Every loader below receives this same DriveFeature instance and sets its own flag
            // and config property on it.
            DriveFeature drvFeature = drvInfo.DrvFeature;
            this.S700_ProgPortConfig_Load(drvFeature);
            this.S700_HotRebootConfig_Load(drvFeature);
            this.S700_EncoderResetConfig_Load(drvFeature);
            this.S700_PLS_ParamEditorConfig_Load(drvFeature);

            //驱动器电机配置操作的支持
            this.S700_MotorSetupConfig_Load(drvFeature);

            //驱动器输入输出的支持
            this.S700_PLS_IOConfig_Load(drvFeature);

            //驱动器电机向导的支持
            this.S700_MotorWizardConfig_Load(drvFeature);

            //驱动器点动运转的支持
            this.S700_JogConfig_Load(drvFeature);

            //驱动器定位调试的支持
            this.S700_PositionTuneConfig_Load(drvFeature);

            //驱动器速度调试的支持
            this.S700_VelocityTuneConfig_Load(drvFeature);

            //驱动器转矩调试的支持
            this.S700_TorqueTuneConfig_Load(drvFeature);

            //驱动器电机磁极校正的支持
            this.S700_MotorPoleAlignConfig_Load(drvFeature);

            //驱动器强制开闭的支持
            this.S700_DoForceConfig_Load(drvFeature);

            //驱动器自由调试的支持
            this.S700_TuneFreeConfig_Load(drvFeature);

            //驱动器惯量辨识的支持
            this.S700_InertiaIdConfig_Load(drvFeature);

            //驱动器自动调整的支持
            this.S700_AutoTuneConfig_Load(drvFeature);

            //驱动器简易FFT分析的支持
            this.S700_EasyFFTConfig_Load(drvFeature);

            //驱动器IO监视的支持
            this.S700_IOMonitorConfig_Load(drvFeature);

            //驱动器参数实时监视的支持
            this.S700_ParamMonitorConfig_Load(drvFeature);


            //驱动器警报实时监视的支持
            this.S700_AlarmMonitorConfig_Load(drvFeature);

            //驱动器机内示波器的支持
            this.S700_InnerScopeConfig_Load(drvFeature);

            //驱动器参数备份和还原的支持
            this.S700_BackupRestoreConfig_Load(drvFeature);
        }

        //驱动器PLS类型的参数编辑器的支持
        private void S700_PLS_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            // Builds the parameter editor for the PLS variant. It has four fixed groups with ids 1
            // to 4 and a custom group with id 6. Id 5 is not used here; the EtherCAT editor uses
            // it for its extra group.
            ParameterEditorConfig editor = new ParameterEditorConfig();
            editor.Enabled = true;
            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = editor;
            drvFeature.RegisterConfig(editor);

            //操作系统、I/F规格选择。(Tag: 1600 – 1699)   1, 3-Pn000 .hex
            //增益、滤波系数设定。（Tag: 1700 – 1799）    2, Pn100－Pn300 and Pn400
            //控制方式设定。（Tag:1800 – 1899）           3,  Pn200－Pn3FF, 4, Pn400-Pn700, 5, Pn600-Pn900,

            //PLS规格自定义通讯SID参数。（Tag: 1900 - 1999）

            ParameterGroup pg = new ParameterGroup();
            // Name is a fixed identifier. Text is the display string that LanguageManager looks up
            // by its resource key.
            pg.Id = 1;
            pg.Name = "SystemParameters";
            pg.Text = Language.LanguageManager.GetString("Name_SystemParameters");
            // Groups are laid out one after another by start address and MaxPnCount. Group 1
            // covers addresses 0 to 199, and group 2 starts at 0x00C8, which is 200.
            pg.StartPnAddress = 0x0000;
            pg.MaxPnCount = 200;
            editor.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 2;
            pg.Name = "GainFilterParameters";
            pg.Text = Language.LanguageManager.GetString("Name_GainFilterParameters");
            // 0x00C8 is 200, and with 200 entries this group covers addresses 200 to 399.
            pg.StartPnAddress = 0x00C8;
            pg.MaxPnCount = 200;
            editor.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 3;
            pg.Name = "ControlModeParameters";
            pg.Text = Language.LanguageManager.GetString("Name_ControlModeParameters");
            // 0x0190 is 400, so this group covers addresses 400 to 599. It ends right where the
            // port group begins.
            pg.StartPnAddress = 0x0190;
            pg.MaxPnCount = 200;
            editor.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 4;
            pg.Name = "PortParameters";
            pg.Text = Language.LanguageManager.GetString("Name_PortParameters");
            // 0x0258 is 600, and with MaxPnCount 300 this group covers addresses 600 to 899. The
            // I/O addresses used in this file, 610 to 785, fall inside it.
            pg.StartPnAddress = 0x0258;
            pg.MaxPnCount = 300;
            editor.AddParamGroup(pg);

            // The custom group is added with AddCustomGroup rather than AddParamGroup.
            // EnableCustomGroup is set before the group is added.
            editor.EnableCustomGroup = true;
            pg = new ParameterGroup();
            pg.Id = 6;
            pg.Name = "CustomParameters";
            pg.Text = Language.LanguageManager.GetString("Name_CustomParameters");
            pg.StartPnAddress = 0x0000;
            // The custom group starts at 0 and allows up to 65535 entries (UInt16.MaxValue), so
            // its range is not limited to any one of the fixed groups.
            pg.MaxPnCount = UInt16.MaxValue;
            editor.AddCustomGroup(pg);
        }

        //驱动器PLS类型的输入输出的支持
        private void S700_PLS_IOConfig_Load(DriveFeature drvFeature)
        {
            #region PLS Digital Input & Output
            //数字量输入
            DriveIOConfig ioCfg = new DriveIOConfig();
            // Builds the S700 PLS I/O config. It has six digital inputs, sixteen virtual inputs,
            // two analog inputs with per-mode function addresses, four digital outputs, sixteen
            // virtual outputs, and a pulse input.
            ioCfg.Enabled = true;
            // PortFuncXEnabled is true here, while the S601 loader sets it false. PlcXEnabled and
            // PlcYEnabled below are false here, whereas the S601 loader sets both true and adds
            // PLC address lists.
            ioCfg.PortFuncXEnabled = true;
            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = ioCfg;
            drvFeature.RegisterConfig(ioCfg);

            ioCfg.DiEnabled = true;
            DriveDIConfig diCfg = ioCfg.DiConfig;

            diCfg.Enabled = true;
            // Six inputs use mask 63 (0b111111). The address lists below each have six entries,
            // running 610 to 615, 632 to 637, and 654 to 659.
            diCfg.DiCount = 6;
            diCfg.DiBitMask = 63;
            diCfg.PlcXEnabled = false;

            // No PLC-X address list is added, which matches PlcXEnabled being false above.
            ioCfg.DiConfig.AddPModePnAddrItems(new ushort[] { 610, 611, 612, 613, 614, 615 }); //数字输入信号参数。
            ioCfg.DiConfig.AddSModePnAddrItems(new ushort[] { 632, 633, 634, 635, 636, 637 }); //数字输入信号参数。
            ioCfg.DiConfig.AddTModePnAddrItems(new ushort[] { 654, 655, 656, 657, 658, 659 }); //数字输入信号参数。

            /*
              //S700_PLS的数字输入种类如下：（通电后所有输入口配置都从1开始，见NS700C网络通讯规格说明书V3.01.pdf （Page 47））
              - 1：     （正脉冲A相输入）
              - 2：     （正脉冲B相输入）
              - 3：     （读取QS3）
              - 4：
              - 27：    （位置偏差清除）
              - 28:     （驱动器报警清除）
              - 38:     （正转转矩限制开关）
              - 39:     （禁止转矩指令下限值）
              - 40:     （禁止转矩指令上限值）
              - 41:     （N信号清零）
              - 58:     （启动到最后一行）
              ...
             */
            #region Pmode
            ushort[] PmodeFs = new ushort[] { 39, 40, 3, 4, 41, 0 };
            #endregion

            #region Smode
            // In S and T mode, all six inputs get function code 0. Only the P-mode array carries
            // nonzero codes.
            ushort[] SmodeFs = new ushort[] { 0, 0, 0, 0, 0, 0 };
            #endregion

            #region Tmode
            ushort[] TmodeFs = new ushort[] { 0, 0, 0, 0, 0, 0 };
            #endregion

            // At i = 4 the P pair is address 614 with code 41, taken from the fifth entry of
            // PmodeFs. All six arrays have exactly DiCount entries, so raising DiCount without
            // lengthening them throws IndexOutOfRangeException.
            DriveDIInfo diInfo = null;
            for (ushort i = 0; i < diCfg.DiCount; i++)
            {
                // This uses the same address arithmetic as the S601 loop, with start values 610,
                // 632 and 654 plus the port index.
                diInfo = new DriveDIInfo((ushort)(610 + i), PmodeFs[i], (ushort)(632 + i), SmodeFs[i], (ushort)(654 + i), TmodeFs[i]);
                diCfg.AddDiInfo(diInfo);
            }

            diCfg.DiCtrlEnabled = false; //本驱动器不支持输入信号控制操作。
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = 727;
            diCfg.DiStatus1PnAddr = 724;
            diCfg.DiStatus2PnAddr = 725;

            //脉冲输入（脉冲给定，仅用于PLS类型）
            ioCfg.PlsInputEnabled = true;
            // The pulse input is the one I/O section that this PLS loader sets and the EtherCAT
            // loader does not.
            ioCfg.PlsInputCfg.Enabled = true;

            //虚拟数字输入
            ioCfg.VdiEnabled = true;
            // Virtual inputs use the four-argument DriveDIInfo constructor: address, mask, offset
            // and search value. They take no per-mode function codes.
            DriveVDIConfig vdiCfg = ioCfg.VdiConfig;
            vdiCfg.Enabled = true;
            vdiCfg.DiCount = 16;

            // Two virtual inputs share each parameter, 761 to 768, so 16 inputs need 8 addresses.
            // The four arrays are matched by index and must each hold DiCount (16) entries.
            ushort[] vdiAdds = new ushort[] { 761, 761, 762, 762, 763, 763, 764, 764, 765, 765, 766, 766, 767, 767, 768, 768 };
            // Even indices take the low byte (mask 0x00ff, offset 0) and odd indices take the high
            // byte (mask 0xff00, offset 8). For example, index 3 reads bits 8 to 15 of parameter
            // 762.
            ushort[] vdiMasks = new ushort[] { 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00 };
            ushort[] vdiOffsets = new ushort[] { 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08 };
            // The search values are left at the array's default for every entry.
            ushort[] vdiSearches = new ushort[16];
            DriveDIInfo vdiInfo = null;
            for (ushort i = 0; i < vdiCfg.DiCount; i++)
            {
                vdiInfo = new DriveDIInfo(vdiAdds[i], vdiMasks[i], vdiOffsets[i], vdiSearches[i]);
                vdiCfg.AddDiInfo(vdiInfo);
            }
            // Virtual inputs allow control, unlike the physical inputs, and 757 is set as both the
            // control address and the first status address. No second status address is set.
            vdiCfg.DiCtrlEnabled = true;
            vdiCfg.DiControlPnAddr = 757;
            vdiCfg.DiPolarityEnabled = true;
            vdiCfg.DiPolarityPnAddr = 759;
            vdiCfg.DiStatus1PnAddr = 757;


            // AiEnabled is set to true just before the check, so for the S700 the block below
            // always runs.
            ioCfg.AiEnabled = true;
            #region Ai
            if (ioCfg.AiEnabled == true)
            {
                ioCfg.AiConfig.Enabled = true;
                ioCfg.AiConfig.AiCount = 2;
                DriveAIInfo aiInfo = new DriveAIInfo();
                aiInfo.AiFuncPnAddr = 718;
                // Besides the S601 addresses, each S700 analog input has separate P, S and T
                // function addresses. They are 777 to 779 for the first channel and 780 to 782 for
                // the second.
                aiInfo.PFuncPnAddr = 777;
                aiInfo.SFuncPnAddr = 778;
                aiInfo.TFuncPnAddr = 779;
                aiInfo.AiFilterPnAddr = 720;
                aiInfo.AiBiasPnAddr = 722;
                aiInfo.AiDeadZonePnAddr = 732;
                aiInfo.AiVoltagePnAddr = 1010;
                ioCfg.AiConfig.AddAiInfo(aiInfo);


                aiInfo = new DriveAIInfo();
                aiInfo.AiFuncPnAddr = 719;
                aiInfo.PFuncPnAddr = 780;
                aiInfo.SFuncPnAddr = 781;
                aiInfo.TFuncPnAddr = 782;
                aiInfo.AiFilterPnAddr = 721;
                aiInfo.AiBiasPnAddr = 723;
                aiInfo.AiDeadZonePnAddr = 733;
                aiInfo.AiVoltagePnAddr = 1011;
                ioCfg.AiConfig.AddAiInfo(aiInfo);
            }
            #endregion

            //数字量输出
            ioCfg.DoEnabled = true;

            #region S700_PLS Do Config
            DriveDOConfig doCfg = ioCfg.DoConfig;
            doCfg.Enabled = true;
            // Four outputs use mask 15 (0b1111). The address lists below run 624 to 627, 646 to
            // 649, and 668 to 671.
            doCfg.DoCount = 4;
            doCfg.DoBitMask = 15;
            doCfg.PlcYEnabled = false;

            doCfg.AddPModePnAddrItems(new ushort[] { 624, 625, 626, 627 });  //数字输出信号参数。
            doCfg.AddSModePnAddrItems(new ushort[] { 646, 647, 648, 649 });  //数字输出信号参数。
            doCfg.AddTModePnAddrItems(new ushort[] { 668, 669, 670, 671 });  //数字输出信号参数。

            /*
              //S700_PLS的数字输出种类如下：（通电后所有输出口配置都从1开始，见NS700C网络通讯规格说明书V3.01.pdf （Page 48））
              - 1：     （到达速度信号）
              - 2：     （定位完成信号）
              - 3：     （伺服准备完成信号）
              - 4：     （物体检出）
              - 5：     （转矩限制中信号）
              - 6：     （速度限制中信号）
              - 7：     （制动器信号）
              - 8：     （警告中信号）
              - 9：     （报警中信号）
              - 10：    （ALM Warning ）
              - 23：    （正转转矩限制移动中信号）
              - 24：    （零速箝位中信号）
              ...
            */

            #region PModeFs
            ushort[] DoPmodeFs = new ushort[4];
            #endregion

            #region SModeFs
            // The three output function-code arrays are created with four default entries each and
            // never assigned. Every output therefore gets code 0 in all three modes.
            ushort[] DoSmodeFs = new ushort[4];
            #endregion

            #region TModeFs
            ushort[] DoTmodeFs = new ushort[4];
            #endregion

            DriveDOInfo doInfo = null;
            // This loop indexes arrays of length 4 with DoCount, so the arrays must grow if
            // DoCount goes above 4.
            for (ushort i = 0; i < doCfg.DoCount; i++)
            {
                doInfo = new DriveDOInfo((ushort)(624 + i), DoPmodeFs[i], (ushort)(646 + i), DoSmodeFs[i], (ushort)(668 + i), DoTmodeFs[i]);
                doCfg.AddDoInfo(doInfo);
            }

            doCfg.DoCtrlEnabled = false;
            doCfg.DoPolarityEnabled = true;
            // The output polarity address here is 708, while the S601 loader uses 785. Status and
            // force addresses, 726, 728 and 729, match the S601.
            doCfg.DoPolarityPnAddr = 708;
            doCfg.DoStatusPnAddr = 726;
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = 728;
            doCfg.DoForceOffPnAddr = 729;



            //虚拟数字输出
            ioCfg.VdoEnabled = true;
            // Virtual outputs follow the virtual-input layout: 16 outputs packed two per
            // parameter, with a low-byte or high-byte mask and offset 0 or 8.
            DriveVDOConfig vdoCfg = ioCfg.VdoConfig;
            vdoCfg.Enabled = true;
            vdoCfg.DoCount = 16;

            // Virtual output addresses 769 to 776 follow straight after the virtual input
            // addresses 761 to 768. Index 15, for example, reads the high byte of 776.
            ushort[] vdoAdds = new ushort[] { 769, 769, 770, 770, 771, 771, 772, 772, 773, 773, 774, 774, 775, 775, 776, 776 };
            ushort[] vdoMasks = new ushort[] { 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00 };
            ushort[] vdoOffsets = new ushort[] { 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08 };
            ushort[] vdoSearches = new ushort[16];
            DriveDOInfo vdoInfo = null;
            // The four virtual-output arrays must each hold at least DoCount (16) entries.
            for (ushort i = 0; i < vdoCfg.DoCount; i++)
            {
                vdoInfo = new DriveDOInfo(vdoAdds[i], vdoMasks[i], vdoOffsets[i], vdoSearches[i]);
                vdoCfg.AddDoInfo(vdoInfo);
            }
            // Virtual outputs have no control. Status is read from 758 and polarity from 760, next
            // to the virtual-input addresses 757 and 759.
            vdoCfg.DoCtrlEnabled = false;
            vdoCfg.DoStatusPnAddr = 758;
            vdoCfg.DoPolarityEnabled = true;
            vdoCfg.DoPolarityPnAddr = 760;
            #endregion
            #endregion

        }
        #endregion

        #region S700 EtherCAT
        /// <summary>
        /// Loads the S700 EtherCAT feature set in the same order as the PLS loader. It uses the
        /// EtherCAT editor and I/O loaders, and adds EtherCAT_EcatMonitorConfig_Load_700 between
        /// the alarm monitor and the inner scope steps.
        /// </summary>
        private void S700_EtherCAT_LoadDriveFeature(DriveInfo drvInfo)
        {
            DriveFeature drvFeature = drvInfo.DrvFeature;
            this.S700_ProgPortConfig_Load(drvFeature);
            this.S700_HotRebootConfig_Load(drvFeature);
            this.S700_EncoderResetConfig_Load(drvFeature);
            // The EtherCAT editor adds group 5 on top of the four groups the PLS editor has.
            this.S700_EtherCAT_ParamEditorConfig_Load(drvFeature);

            //驱动器电机配置操作的支持
            this.S700_MotorSetupConfig_Load(drvFeature);

            //驱动器输入输出的支持
            this.S700_EtherCAT_IOConfig_Load(drvFeature);

            //驱动器电机向导的支持
            this.S700_MotorWizardConfig_Load(drvFeature);

            //驱动器点动运转的支持
            this.S700_JogConfig_Load(drvFeature);

            //驱动器定位调试的支持
            this.S700_PositionTuneConfig_Load(drvFeature);

            //驱动器速度调试的支持
            this.S700_VelocityTuneConfig_Load(drvFeature);

            //驱动器转矩调试的支持
            this.S700_TorqueTuneConfig_Load(drvFeature);

            //驱动器电机磁极校正的支持
            this.S700_MotorPoleAlignConfig_Load(drvFeature);

            //驱动器强制开闭的支持
            this.S700_DoForceConfig_Load(drvFeature);

            //驱动器自由调试的支持
            this.S700_TuneFreeConfig_Load(drvFeature);

            //驱动器惯量辨识的支持
            this.S700_InertiaIdConfig_Load(drvFeature);

            //驱动器自动调整的支持
            this.S700_AutoTuneConfig_Load(drvFeature);

            //驱动器简易FFT分析的支持
            this.S700_EasyFFTConfig_Load(drvFeature);

            //驱动器IO监视的支持
            this.S700_IOMonitorConfig_Load(drvFeature);

            //驱动器参数实时监视的支持
            this.S700_ParamMonitorConfig_Load(drvFeature);

            //驱动器警报实时监视的支持
            this.S700_AlarmMonitorConfig_Load(drvFeature);

            //驱动器ECAT监视的支持
            this.EtherCAT_EcatMonitorConfig_Load_700(drvFeature);

            //驱动器机内示波器的支持
            this.S700_InnerScopeConfig_Load(drvFeature);

            //驱动器参数备份和还原的支持
            this.S700_BackupRestoreConfig_Load(drvFeature);
        }

        //驱动器参数编辑器的支持
        private void S700_EtherCAT_ParamEditorConfig_Load(DriveFeature drvFeature)
        {
            // Builds the same four fixed groups and custom group as the PLS editor, plus an
            // EtherCAT group with id 5.
            ParameterEditorConfig editor = new ParameterEditorConfig();
            editor.Enabled = true;
            drvFeature.ParamEditorEnabled = true;
            drvFeature.ParamEditorCfg = editor;
            drvFeature.RegisterConfig(editor);

            //操作系统、I/F规格选择。(Tag: 1600 – 1699)     1, 3-Pn000 .hex
            //增益、滤波系数设定。（Tag: 1700 – 1799）      2, Pn100－Pn300 and Pn400
            //控制方式设定。（Tag:1800 – 1899）              3, Pn200－Pn3FF, 4, Pn400-Pn700, 5, Pn600-Pn900,
            //EtherCAT规格设定。（Tag:1900 – 1999）
            ParameterGroup pg = new ParameterGroup();
            pg.Id = 1;
            pg.Name = "SystemParameters";
            pg.Text = Language.LanguageManager.GetString("Name_SystemParameters");
            pg.StartPnAddress = 0x0000;
            pg.MaxPnCount = 200;
            editor.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 2;
            pg.Name = "GainFilterParameters";
            pg.Text = Language.LanguageManager.GetString("Name_GainFilterParameters");
            pg.StartPnAddress = 0x00C8;
            pg.MaxPnCount = 200;
            editor.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 3;
            pg.Name = "ControlModeParameters";
            pg.Text = Language.LanguageManager.GetString("Name_ControlModeParameters");
            pg.StartPnAddress = 0x0190;
            pg.MaxPnCount = 200;
            editor.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 4;
            pg.Name = "PortParameters";
            pg.Text = Language.LanguageManager.GetString("Name_PortParameters");
            pg.StartPnAddress = 0x0258;
            pg.MaxPnCount = 300;
            editor.AddParamGroup(pg);

            pg = new ParameterGroup();
            pg.Id = 5;
            pg.Name = "EtherCATParameters";
            pg.Text = Language.LanguageManager.GetString("Name_EcatParameters");
            // 0x0384 is 900, and with 100 entries this group covers addresses 900 to 999. It
            // starts right after the port group ends at 899.
            pg.StartPnAddress = 0x0384;
            pg.MaxPnCount = 100;
            editor.AddParamGroup(pg);
            // The custom group is enabled only after the five fixed groups are added, and before
            // the custom group itself is added.
            editor.EnableCustomGroup = true;
            pg = new ParameterGroup();
            pg.Id = 6;
            pg.Name = "CustomParameters";
            pg.Text = Language.LanguageManager.GetString("Name_CustomParameters");
            pg.StartPnAddress = 0x0000;
            pg.MaxPnCount = UInt16.MaxValue;
            editor.AddCustomGroup(pg);
        }

        //驱动器EtherCAT类型的输入输出的支持
        private void S700_EtherCAT_IOConfig_Load(DriveFeature drvFeature)
        {
            #region EtherCAT Digital Input & Output
            //数字量输入
            DriveIOConfig ioCfg = new DriveIOConfig();
            // This I/O config matches the PLS one in its digital, virtual and analog sections and
            // all their addresses. The one difference is that PlsInputEnabled and PlsInputCfg are
            // never set here.
            ioCfg.Enabled = true;
            ioCfg.PortFuncXEnabled = true;
            drvFeature.IoCfgEnabled = true;
            drvFeature.IoCfg = ioCfg;
            drvFeature.RegisterConfig(ioCfg);

            ioCfg.DiEnabled = true;
            DriveDIConfig diCfg = ioCfg.DiConfig;
            diCfg.Enabled = true;
            // This has the same six-input layout and mask 63 as the PLS variant.
            diCfg.DiCount = 6;
            diCfg.DiBitMask = 63;
            diCfg.PlcXEnabled = false;

            ioCfg.DiConfig.AddPModePnAddrItems(new ushort[] { 610, 611, 612, 613, 614, 615 }); //数字输入信号参数。
            ioCfg.DiConfig.AddSModePnAddrItems(new ushort[] { 632, 633, 634, 635, 636, 637 }); //数字输入信号参数。
            ioCfg.DiConfig.AddTModePnAddrItems(new ushort[] { 654, 655, 656, 657, 658, 659 }); //数字输入信号参数。
            /*
              //EtherCat的数字输入种类同PLS类型，如下：（通电后所有输入口配置都从1开始，见NS700C网络通讯规格说明书V3.01.pdf （Page 47））
              - 1：     （正脉冲A相输入）
              - 2：     （正脉冲B相输入）
              - 3：     （读取QS3）
              - 4：
              - 27：    （位置偏差清除）
              - 28:     （驱动器报警清除）
              - 38:     （正转转矩限制开关）
              - 39:     （禁止转矩指令下限值）
              - 40:     （禁止转矩指令上限值）
              - 41:     （N信号清零）
              - 58:     （启动到最后一行）
              ...
             */

            #region Pmode
            ushort[] PmodeFs = new ushort[] { 39, 40, 3, 4, 41, 0 };
            #endregion

            #region Smode
            ushort[] SmodeFs = new ushort[] { 0, 0, 0, 0, 0, 0 };
            #endregion

            #region Tmode
            ushort[] TmodeFs = new ushort[] { 0, 0, 0, 0, 0, 0 };
            #endregion

            DriveDIInfo diInfo = null;
            for (ushort i = 0; i < diCfg.DiCount; i++)
            {
                // At i = 0 the pairs are P 610 with code 39, S 632 with code 0, and T 654 with
                // code 0.
                diInfo = new DriveDIInfo((ushort)(610 + i), PmodeFs[i], (ushort)(632 + i), SmodeFs[i], (ushort)(654 + i), TmodeFs[i]);
                diCfg.AddDiInfo(diInfo);
            }

            diCfg.DiCtrlEnabled = false; //本驱动器不支持输入信号控制操作。
            diCfg.DiPolarityEnabled = true;
            diCfg.DiPolarityPnAddr = 727;
            diCfg.DiStatus1PnAddr = 724;
            diCfg.DiStatus2PnAddr = 725;


            //虚拟数字输入
            ioCfg.VdiEnabled = true;
            // The virtual input layout is identical to the PLS loader: 16 entries, two per
            // parameter from 761 to 768, with control on 757.
            DriveVDIConfig vdiCfg = ioCfg.VdiConfig;
            vdiCfg.Enabled = true;
            vdiCfg.DiCount = 16;

            ushort[] vdiAdds = new ushort[] { 761, 761, 762, 762, 763, 763, 764, 764, 765, 765, 766, 766, 767, 767, 768, 768 };
            ushort[] vdiMasks = new ushort[] { 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00 };
            ushort[] vdiOffsets = new ushort[] { 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08 };
            ushort[] vdiSearches = new ushort[16];
            DriveDIInfo vdiInfo = null;
            for (ushort i = 0; i < vdiCfg.DiCount; i++)
            {
                vdiInfo = new DriveDIInfo(vdiAdds[i], vdiMasks[i], vdiOffsets[i], vdiSearches[i]);
                vdiCfg.AddDiInfo(vdiInfo);
            }
            vdiCfg.DiCtrlEnabled = true;
            vdiCfg.DiControlPnAddr = 757;
            vdiCfg.DiPolarityEnabled = true;
            vdiCfg.DiPolarityPnAddr = 759;
            vdiCfg.DiStatus1PnAddr = 757;

            // The analog section always runs here too, because AiEnabled is set to true just
            // before the check.
            ioCfg.AiEnabled = true;
            #region AI
            if (ioCfg.AiEnabled == true)
            {
                ioCfg.AiConfig.Enabled = true;
                ioCfg.AiConfig.AiCount = 2;
                DriveAIInfo aiInfo = new DriveAIInfo();
                aiInfo.AiFuncPnAddr = 718;
                aiInfo.PFuncPnAddr = 777;
                aiInfo.SFuncPnAddr = 778;
                aiInfo.TFuncPnAddr = 779;
                aiInfo.AiFilterPnAddr = 720;
                aiInfo.AiBiasPnAddr = 722;
                aiInfo.AiDeadZonePnAddr = 732;
                aiInfo.AiVoltagePnAddr = 1010;
                ioCfg.AiConfig.AddAiInfo(aiInfo);


                aiInfo = new DriveAIInfo();
                aiInfo.AiFuncPnAddr = 719;
                aiInfo.PFuncPnAddr = 780;
                aiInfo.SFuncPnAddr = 781;
                aiInfo.TFuncPnAddr = 782;
                aiInfo.AiFilterPnAddr = 721;
                aiInfo.AiBiasPnAddr = 723;
                aiInfo.AiDeadZonePnAddr = 733;
                aiInfo.AiVoltagePnAddr = 1011;
                ioCfg.AiConfig.AddAiInfo(aiInfo);
            }
            #endregion

            //数字量输出
            ioCfg.DoEnabled = true;
            #region S700_EtherCAT Do Config
            // Four outputs with mask 15. The function codes are again left at default zeros from
            // four-entry arrays.
            DriveDOConfig doCfg = ioCfg.DoConfig;
            doCfg.Enabled = true;
            doCfg.DoCount = 4;
            doCfg.DoBitMask = 15;
            doCfg.PlcYEnabled = false;

            doCfg.AddPModePnAddrItems(new ushort[] { 624, 625, 626, 627 });  //数字输出信号参数。
            doCfg.AddSModePnAddrItems(new ushort[] { 646, 647, 648, 649 });  //数字输出信号参数。
            doCfg.AddTModePnAddrItems(new ushort[] { 668, 669, 670, 671 });  //数字输出信号参数。

            /*
              //EtherCat的数字输出种类同PLS类型，如下：（通电后所有输出口配置都从1开始，见NS700C网络通讯规格说明书V3.01.pdf （Page 48））
              - 1：     （到达速度信号）
              - 2：     （定位完成信号）
              - 3：     （伺服准备完成信号）
              - 4：     （物体检出）
              - 5：     （转矩限制中信号）
              - 6：     （速度限制中信号）
              - 7：     （制动器信号）
              - 8：     （警告中信号）
              - 9：     （报警中信号）
              - 10：    （ALM Warning ）
              - 23：    （正转转矩限制移动中信号）
              - 24：    （零速箝位中信号）
              ...
             */
            #region PModeFs
            ushort[] DoPmodeFs = new ushort[4];
            #endregion

            #region SModeFs
            ushort[] DoSmodeFs = new ushort[4];
            #endregion

            #region TModeFs
            ushort[] DoTmodeFs = new ushort[4];
            #endregion

            // DoCount must not exceed the length-4 function-code arrays.
            DriveDOInfo doInfo = null;
            for (ushort i = 0; i < doCfg.DoCount; i++)
            {
                doInfo = new DriveDOInfo((ushort)(624 + i), DoPmodeFs[i], (ushort)(646 + i), DoSmodeFs[i], (ushort)(668 + i), DoTmodeFs[i]);
                doCfg.AddDoInfo(doInfo);
            }

            doCfg.DoCtrlEnabled = false;
            doCfg.DoPolarityEnabled = true;
            doCfg.DoPolarityPnAddr = 708;
            doCfg.DoStatusPnAddr = 726;
            doCfg.DoForceEnabled = true;
            doCfg.DoForceOnPnAddr = 728;
            doCfg.DoForceOffPnAddr = 729;



            //虚拟数字输出
            ioCfg.VdoEnabled = true;
            // The virtual output layout, 769 to 776 with status on 758 and polarity on 760, is the
            // same as in the PLS loader.
            DriveVDOConfig vdoCfg = ioCfg.VdoConfig;
            vdoCfg.Enabled = true;
            vdoCfg.DoCount = 16;

            ushort[] vdoAdds = new ushort[] { 769, 769, 770, 770, 771, 771, 772, 772, 773, 773, 774, 774, 775, 775, 776, 776 };
            ushort[] vdoMasks = new ushort[] { 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00, 0x00ff, 0xff00 };
            ushort[] vdoOffsets = new ushort[] { 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08, 0x00, 0x08 };
            ushort[] vdoSearches = new ushort[16];
            DriveDOInfo vdoInfo = null;
            for (ushort i = 0; i < vdoCfg.DoCount; i++)
            {
                vdoInfo = new DriveDOInfo(vdoAdds[i], vdoMasks[i], vdoOffsets[i], vdoSearches[i]);
                vdoCfg.AddDoInfo(vdoInfo);
            }
            vdoCfg.DoCtrlEnabled = false;
            vdoCfg.DoStatusPnAddr = 758;
            vdoCfg.DoPolarityEnabled = true;
            vdoCfg.DoPolarityPnAddr = 760;
            #endregion
            #endregion
        }
        #endregion

        #region S700 General
        /// <summary>
        /// These general S700 loaders are shared by both the PLS and the EtherCAT entry points.
        /// Each one only creates, enables and registers a config.
        /// </summary>
        private void S700_ProgPortConfig_Load(DriveFeature drvFeature)
        {
            ProgPortConfig cfg = new ProgPortConfig();
            cfg.Enabled = true;
            drvFeature.ProgPortEnabled = true;
            drvFeature.ProgPortCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        //驱动器的热启动的支持
        private void S700_HotRebootConfig_Load(DriveFeature drvFeature)
        {
            // The local is named rebootCfg, but it follows the same create, enable, attach and
            // register steps as the others.
            HotRebootConfig rebootCfg = new HotRebootConfig();
            rebootCfg.Enabled = true;
            drvFeature.HotRebootEnabled = true;
            drvFeature.HotRebootCfg = rebootCfg;
            drvFeature.RegisterConfig(rebootCfg);
        }

        //驱动器编码器复位的支持
        private void S700_EncoderResetConfig_Load(DriveFeature drvFeature)
        {
            EncoderResetConfig cfg = new EncoderResetConfig();
            cfg.Enabled = true;
            drvFeature.EncoderResetEnabled = true;
            drvFeature.EncoderResetCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        //驱动器电机配置操作的支持
        private void S700_MotorSetupConfig_Load(DriveFeature drvFeature)
        {
            // The motor object is assigned to TheMotor after RegisterConfig, on the same motorCfg
            // variable.
            MotorSetupConfig motorCfg = new MotorSetupConfig();
            motorCfg.Enabled = true;
            drvFeature.MotorConfigEnabled = true;
            drvFeature.MotorCfg = motorCfg;
            drvFeature.RegisterConfig(motorCfg);

            //负载电机设定
            motorCfg.TheMotor = new GSD700Motor();
        }

        //驱动器电机向导的支持
        private void S700_MotorWizardConfig_Load(DriveFeature drvFeature)
        {
            MotorWizardConfig cfg = new MotorWizardConfig();
            cfg.Enabled = true;
            drvFeature.MotorWizardEnabled = true;
            drvFeature.MotorWizardCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        //驱动器点动运转的支持
        private void S700_JogConfig_Load(DriveFeature drvFeature)
        {
            JogConfig cfg = new JogConfig();
            cfg.Enabled = true;
            drvFeature.JogEnabled = true;
            drvFeature.JogCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        //驱动器定位调试的支持
        private void S700_PositionTuneConfig_Load(DriveFeature drvFeature)
        {
            // After registration, six parameter numbers are assigned for position tuning. They all
            // fall between 1500 and 1519.
            PositionTuneConfig cfg = new PositionTuneConfig();
            cfg.Enabled = true;
            drvFeature.PositionTuneEnabled = true;
            drvFeature.PositionTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);

            // These numbers lie above the 0 to 999 range covered by the editor's fixed groups.
            cfg.ControlPn = 1500;
            cfg.RunModePn = 1519;
            cfg.TargetPositionPn = 1507;
            cfg.TargetVelocityPn = 1510;
            cfg.AccDecTimePn = 1509;
            cfg.ToggleTimePn = 1505;
        }

        //驱动器速度调试的支持
        private void S700_VelocityTuneConfig_Load(DriveFeature drvFeature)
        {
            VelocityTuneConfig cfg = new VelocityTuneConfig();
            cfg.Enabled = true;
            drvFeature.VelocityTuneEnabled = true;
            drvFeature.VelocityTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        //驱动器转矩调试的支持
        private void S700_TorqueTuneConfig_Load(DriveFeature drvFeature)
        {
            TorqueTuneConfig cfg = new TorqueTuneConfig();
            cfg.Enabled = true;
            // The property name TorqueTuneEnbaled is spelled that way on DriveFeature, so it must
            // be written exactly like this.
            drvFeature.TorqueTuneEnbaled = true;
            drvFeature.TorqueTuneCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        //驱动器电机磁极校正的支持
        private void S700_MotorPoleAlignConfig_Load(DriveFeature drvFeature)
        {
            MotorPoleAlignConfig cfg = new MotorPoleAlignConfig();
            cfg.Enabled = true;
            drvFeature.MotorPoleAlignEnabled = true;
            drvFeature.MotorPoleAlignCfg = cfg;
            drvFeature.RegisterConfig(cfg);
        }

        #endregion
    }
}
