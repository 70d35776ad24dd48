using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using H = Lorvebex.Tests.ProgramHarness;

namespace Lorvebex.Tests
{
    /// <summary>
    /// Motor configuration, the motor wizards and the motor library, worked against DriveSim.
    /// </summary>
    public class MotorJobsTests
    {
        // Pn29 = 1 (motor data from the nameplate), the nameplate Pn1600..1649 with Kp 300 / Ki 40
        // in Pn1602/1603 and encoder type 1 in Pn1605, and its check word Pn1650 (XOR of the 50 words).
        const string Nameplate = "29=1 1600=1 1602=300 1603=40 1605=1 1650=260";

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        /// <summary>Double-clicks the project tree node (of the axis in the V3 tree) and returns its page.</summary>
        static Form Open(ServoLib.UI.MainForm form, string node, int axis = 0)
        {
            var tree = (TreeView)H.Get(form, "advTreeProject");
            TreeNode item = Nodes(tree.Nodes).First(n => n.Name.EndsWith(node)
                && (n.Tag == null || ((ServoLib.Data.AxisInfo)n.Tag).AxisIndex == axis));
            H.Call(form, "advTreeProject_NodeDoubleClick", tree,
                new DevComponents.AdvTree.TreeNodeMouseEventArgs((DevComponents.AdvTree.Node)item, MouseButtons.Left, 2, 0, 0));
            object pages = H.Get(form, "theClientFormMgr");
            string name = ((string[])H.Call(pages, "GetFormNames")).First(n => n == item.Name || n.EndsWith("_" + item.Name));
            Form page = (Form)H.Call(pages, "GetForm", name);
            WaitAll(page);
            return page;
        }

        static object Field(object owner, string path)
        {
            foreach (string name in path.Split('.'))
            {
                PropertyInfo property = owner.GetType().GetProperty(name);
                owner = property != null ? property.GetValue(owner, null) : H.Get(owner, name);
            }
            return owner;
        }

        static string Text(object owner, string control)
        {
            return ((Control)Field(owner, control)).Text;
        }

        static void SetText(object owner, string control, string text)
        {
            ((Control)Field(owner, control)).Text = text;
        }

        static void Click(object owner, string button)
        {
            ((Button)Field(owner, button)).PerformClick();
        }

        /// <summary>Waits until none of the page's drive workers runs.</summary>
        static void WaitAll(Form page)
        {
            H.Pump(200);
            foreach (FieldInfo f in page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => typeof(DeviceComm.Drive.DrvCommWorker).IsAssignableFrom(f.FieldType)))
            {
                var worker = (DeviceComm.Drive.DrvCommWorker)f.GetValue(page);
                Assert.True(H.PumpUntil(() => !worker.IsRunning), f.Name + " ended");
            }
            H.Pump(200);
        }

        static string Common(string name)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }

        static string CommonX(string name)
        {
            return ServoLib.UI.LanguageX.LanguageManager.GetCommonString(name);
        }

        /// <summary>
        /// Runs the action; a file dialog it opens is answered with the path, a message box with the
        /// answer. Returns the texts of the message boxes.
        /// </summary>
        static List<string> Answer(Action act, string path = null, DialogResult answer = DialogResult.OK)
        {
            var messages = new List<string>();
            var timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Tag == null);
                if (modal == null)
                {
                    return;
                }
                modal.Tag = "answered";
                ComboBox fileName = modal.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                if (fileName != null)
                {
                    fileName.Text = path;
                    ((Button)modal.AcceptButton).PerformClick();
                }
                else
                {
                    FieldInfo text = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    messages.Add(text != null ? (string)text.GetValue(modal) : modal.Text);
                    modal.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                act();
                H.Pump(300);
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }

        static string SaveMotorFile(string model)
        {
            var identity = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(model);
            var data = new IXRANEX.MotorFile.MotorFileData
            {
                Pn1327 = identity.Pn1327, Pn1330 = identity.Pn1330, Pn1333 = identity.Pn1333, Pn1334 = identity.Pn1334, Pn1335 = identity.Pn1335
            };
            string file = Path.Combine(TestDirs.NewTemp(), model + ".mtr");
            IXRANEX.MotorFile.MotorFile.Save(file, data, 0);
            return file;
        }

        // ---- motor config page ----

        /// <summary>Grid row of the motor parameter (Pn * 100 + subindex) on the motor config page.</summary>
        static int Row(Form page, uint id)
        {
            var view = (ServoLib.UI.MotorInfoView)Field(page, "theCfgPane.theCfgView.MotorInfoView");
            return Enumerable.Range(0, view.GetParamViewItemCount()).First(i => view.GetParamViewItem(i).ParamID == id);
        }

        static string Cell(Form page, int column, uint id)
        {
            var grid = (DataGridView)Field(page, "theCfgPane.dgv_MotorInfo");
            return (string)grid[column, Row(page, id)].Value;
        }

        /// <summary>Types the defined value of the parameter as a user ends a cell edit.</summary>
        static void SetDefined(Form page, uint id, string text)
        {
            var grid = (DataGridView)Field(page, "theCfgPane.dgv_MotorInfo");
            int row = Row(page, id);
            grid[1, row].Value = text;
            H.Call(Field(page, "theCfgPane"), "dgv_MotorInfo_CellEndEdit", grid, new DataGridViewCellEventArgs(1, row));
        }

        // Motor config (V2 tree): the nameplate is read when the page opens; copied to the defined
        // values, changed and written, it is saved by the drive and read back; exported to a .mtr
        // file and imported again, the defined values come back.
        [Fact]
        public void MotorConfig_ReadChangeWriteExportImport()
        {
            H.Run("GSD700_ECAT", Nameplate, form =>
            {
                Form page = Open(form, "MotorConfig");
                Assert.IsType<ServoLib.UI.MotorConfigForm>(page);
                Assert.Equal(Common("Success_ReadMotorConfigDataVerify"), Text(page, "theCfgPane.label_Status"));
                Assert.Equal("300", Cell(page, 3, 160200));

                Click(page, "theCfgPane.button_CopyToDefine");
                Assert.Equal("40", Cell(page, 1, 160300));
                SetDefined(page, 160200, "350");
                SetDefined(page, 160300, "45");
                Click(page, "theCfgPane.button_WriteToDrive");
                WaitAll(page);
                Assert.Equal(Common("Success_WriteDataDefinedReadValue"), Text(page, "theCfgPane.label_Status"));
                Assert.Equal("350", Cell(page, 3, 160200));
                ushort[] block = H.ReadPn(1600, 51);
                Assert.Equal(new ushort[] { 350, 45 }, block.Skip(2).Take(2));
                Assert.Equal(block[50], block.Take(50).Aggregate((a, b) => (ushort)(a ^ b)));

                string file = Path.Combine(TestDirs.NewTemp(), "m.mtr");
                Answer(() => H.Call(page, "ExportMotorConfigData"), file);
                Assert.True(File.Exists(file));
                SetDefined(page, 160200, "999");
                Answer(() => H.Call(page, "ImportMotorConfigData"), file);
                Assert.Equal("350", Cell(page, 1, 160200));
                Assert.Equal("=", Cell(page, 2, 160200));
            });
        }

        // A nameplate whose check word is wrong is shown with a warning; a defined value that is no
        // number, or a drive whose Pn29 is 0, is not written; files of another series, damaged or
        // not .mtr are refused.
        [Fact]
        public void MotorConfig_RefusesWhatItChecks()
        {
            H.Run("GSD700_ECAT", "29=0 1602=300 1650=7", form =>
            {
                Form page = Open(form, "MotorConfig");
                Assert.Equal(Common("Error_VerifyMotorConfigData"), Text(page, "theCfgPane.label_Status"));
                Assert.Equal("300", Cell(page, 3, 160200));

                Click(page, "theCfgPane.button_CopyToDefine");
                SetDefined(page, 160200, "abc");
                Click(page, "theCfgPane.button_WriteToDrive");
                Assert.Equal(Common("ParamVerifyError_DefinedCantWrite"), Text(page, "theCfgPane.label_Status"));

                SetDefined(page, 160200, "350");
                Click(page, "theCfgPane.button_WriteToDrive");
                WaitAll(page);
                Assert.Equal(Common("WriteError_DrvPn0290CantWrite"), Text(page, "theCfgPane.label_Status"));
                Assert.Equal(300, H.ReadPn(1602, 1)[0]);

                Answer(() => H.Call(page, "ImportMotorConfigData"), SaveMotorFile("GSD600_CAN"));
                Assert.StartsWith(Common("ImportFail_ModelNotMatch") + "【 GSD600", Text(page, "theCfgPane.label_Status"));
                string damaged = Path.Combine(TestDirs.NewTemp(), "bad.mtr");
                File.WriteAllText(damaged, "no motor");
                Assert.StartsWith(Common("Fail_ImportMotorData"), Answer(() => H.Call(page, "ImportMotorConfigData"), damaged).Single());
                string text = Path.ChangeExtension(damaged, ".txt");
                File.WriteAllText(text, "no motor");
                Assert.StartsWith(Common("UnsupportedFile"), Answer(() => H.Call(page, "ImportMotorConfigData"), text).Single());
                Assert.Equal("350", Cell(page, 1, 160200));
            });
        }

        // V3 tree: the motor config of the second axis reads and writes that axis's nameplate at
        // Pn base 0x8000.
        [Fact]
        public void MotorConfig_SecondAxisOfTheV3Tree()
        {
            H.Run("LTS600_ECAT", "32797=1 34368=1 34370=300 34418=301", form =>
            {
                Form page = Open(form, "MotorConfig", 1);
                Assert.Equal(Common("Success_ReadMotorConfigDataVerify"), Text(page, "theCfgPane.label_Status"));
                Assert.Equal("300", Cell(page, 3, 3437000));
                Click(page, "theCfgPane.button_CopyToDefine");
                SetDefined(page, 3437000, "320");
                Click(page, "theCfgPane.button_WriteToDrive");
                WaitAll(page);
                Assert.Equal(Common("Success_WriteDataDefinedReadValue"), Text(page, "theCfgPane.label_Status"));
                Assert.Equal(new ushort[] { 0, 320 }, new[] { H.ReadPn(1602, 1)[0], H.ReadPn(34370, 1)[0] });
            });
        }

        // ---- motor wizard (V2 tree) ----

        static int Page(Form wizard)
        {
            return ((DevComponents.DotNetBar.Wizard)H.Get(wizard, "theWizard")).SelectedPageIndex;
        }

        static void Next(Form wizard)
        {
            H.Call(wizard, "theWizard_NextButtonClick", null, new System.ComponentModel.CancelEventArgs());
            WaitAll(wizard);
        }

        // Every page in turn: the nameplate is read, each page's data is written when leaving it
        // (the pole offset read with it goes back unchanged), the servo is switched on, the poles
        // are aligned, a typed pole offset is written and shown in the overview, the current loop
        // is tuned, the motor is test-run and stopped, the no-load result is read and written, all
        // is saved by the drive; the data exported to a .mtr file is imported again.
        [Fact]
        public void MotorWizard_EveryPageInTurn()
        {
            // no-load result 1.5f in Pn1534-1535, pole offset 2222 in Pn1629-1630 (check word 260 ^ 2222)
            H.Run("GSD700_ECAT", Nameplate + " 1534=0 1535=16320 1629=2222 1650=2474", form =>
            {
                Form page = Open(form, "MotorWizard");
                Click(page, "theBasicPane.button_ReadFromDrive");
                WaitAll(page);
                Assert.Equal(Common("Success_ReadMotorConfigDataVerify"), Text(page, "theBasicPane.label_OperationNote"));
                SetText(page, "theBasicPane.textBox_Model", "M100");
                SetText(page, "theBasicPane.textBox_PolePairNumber", "4");
                Next(page);
                Assert.Equal(1, Page(page));
                Assert.Equal(4, H.ReadPn(1631, 1)[0]);
                Assert.Equal("2222", Text(page, "theEncoderPane.textBox_MagneticPoleOffset"));
                Next(page);
                Assert.Equal(new ushort[] { 2222, 0 }, H.ReadPn(1629, 2));
                H.Call(page, "theWizard_BackButtonClick", null, new System.ComponentModel.CancelEventArgs());
                Assert.Equal(1, Page(page));

                Click(page, "theEncoderPane.button_SonControl");
                WaitAll(page);
                Assert.Equal(Common("DrvEnable_On"), Text(page, "theEncoderPane.label_Son"));
                Click(page, "theEncoderPane.button_PoleAlignment");
                WaitAll(page);
                Assert.Equal(Common("Success_GetEncodeOffset"), Text(page, "theEncoderPane.label_Message"));
                SetText(page, "theEncoderPane.textBox_EncoderResolution", "131072");
                SetText(page, "theEncoderPane.textBox_MagneticPoleOffset", "70000");
                Next(page);
                Assert.Equal(2, Page(page));
                Assert.Equal(new ushort[] { 0, 2 }, H.ReadPn(1607, 2));
                Assert.Equal(new ushort[] { 70000 & 0xFFFF, 70000 >> 16 }, H.ReadPn(1629, 2));

                SetText(page, "theDrivePane.textBox_CarryFrequency", "2");
                Next(page);
                Assert.Equal(3, Page(page));
                Assert.Equal(2, H.ReadPn(1601, 1)[0] & 0xFF);

                Click(page, "theGainPane.button_Run");
                WaitAll(page);
                Assert.Equal(Common("Success_WriteRunCommandOscilloscopeResult"), Text(page, "theGainPane.label_Message"));
                SetText(page, "theGainPane.textBox_Kp", "350");
                Next(page);
                Assert.Equal(4, Page(page));
                Assert.Equal(350, H.ReadPn(1602, 1)[0]);

                Click(page, "theRunPane.button_Run");
                H.Pump(500);
                Assert.Equal(Common("Running_TorqueDebugging"), Text(page, "theRunPane.label_Message"));
                Click(page, "theRunPane.button_Stop");
                WaitAll(page);
                Assert.Equal(Common("Stopped_Trial"), Text(page, "theRunPane.label_Message"));
                Next(page);
                Assert.Equal(5, Page(page));

                Click(page, "theNoLoadPane.button_Run");
                WaitAll(page);
                Assert.Equal(Common("Success_TuningReadResultClickWriteDrv"), Text(page, "theNoLoadPane.label_Message"));
                Assert.Equal(1.5f.ToString(), Text(page, "theNoLoadPane.textBox_TuneResult"));
                Next(page);
                Assert.Equal(6, Page(page));
                Assert.Equal(new ushort[] { 0, 16320 }, H.ReadPn(1640, 2));
                string poleOffset = IXRANEX.MotorLib.Language.LanguageManager.GetString("Name_PoleOffset");
                Assert.Equal("70000", ((DataGridView)Field(page, "theFinishPane.dgv_MotorInfo")).Rows.Cast<DataGridViewRow>()
                    .Single(r => (string)r.Cells[0].Value == poleOffset).Cells[1].Value);

                Click(page, "theFinishPane.button_SaveToDrive");
                WaitAll(page);
                Assert.Equal(Common("Success_SaveMotorDataToDrv"), Text(page, "theFinishPane.label_Message"));
                ushort[] block = H.ReadPn(1600, 51);
                Assert.Equal(block[50], block.Take(50).Aggregate((a, b) => (ushort)(a ^ b)));

                string file = Path.Combine(TestDirs.NewTemp(), "wizard.mtr");
                Answer(() => Click(page, "theFinishPane.button_Export"), file);
                Assert.StartsWith(Common("Success_ExportMotorData"), Text(page, "theFinishPane.label_Message"));
                SetText(page, "theBasicPane.textBox_PolePairNumber", "9");
                Answer(() => H.Call(page, "ImportMotorParamtersFromFile"), file);
                Assert.StartsWith(Common("Success_ImportMotorData"), Text(page, "theBasicPane.label_OperationNote"));
                Assert.Equal("4", Text(page, "theBasicPane.textBox_PolePairNumber"));
                Assert.Equal("70000", Text(page, "theEncoderPane.textBox_MagneticPoleOffset"));
            });
        }

        // A basic page with a field that is no number stays; alignment and tuning with the servo
        // off are refused; a file of another series is not imported.
        [Fact]
        public void MotorWizard_RefusesWhatItChecks()
        {
            H.Run("GSD700_ECAT", Nameplate, form =>
            {
                Form page = Open(form, "MotorWizard");
                Click(page, "theBasicPane.button_ReadFromDrive");
                WaitAll(page);
                SetText(page, "theBasicPane.textBox_RatedCurrent", "x");
                Next(page);
                Assert.Equal(0, Page(page));
                Assert.Equal(Common("OperationTips_ParamVerifyError"), Text(page, "theBasicPane.label_OperationNote"));

                Answer(() => Click(page, "theBasicPane.button_ImportFromFile"), SaveMotorFile("GSD600_CAN"));
                Assert.Equal(Common("ImportFail_ModelNotMatch"), Text(page, "theBasicPane.label_OperationNote"));

                SetText(page, "theBasicPane.textBox_RatedCurrent", "3");
                Next(page);
                Assert.Equal(0, Page(page));
                SetText(page, "theBasicPane.textBox_Model", "M100");
                Next(page);
                Assert.Equal(1, Page(page));
                Click(page, "theEncoderPane.button_PoleAlignment");
                WaitAll(page);
                Assert.Equal(Common("Error_DrvDiscUnableRun"), Text(page, "theEncoderPane.label_Message"));
                Next(page);
                Next(page);
                Assert.Equal(3, Page(page));
                Click(page, "theGainPane.button_Run");
                WaitAll(page);
                Assert.Equal(Common("Error_DrvDiscUnableRun"), Text(page, "theGainPane.label_Message"));
            });
        }

        // ---- motor form (620 tree) ----

        static int Step(Form motorForm)
        {
            return ((ServoLib.UI.MotorX.StepViewer)H.Get(motorForm, "stepViewer")).CurrentStep;
        }

        // The motor form reads the nameplate when shown; the encoder page draws the terminals of
        // the chosen encoder; the write is confirmed and the drive reset; the poles are aligned;
        // with the servo on the current loop is tuned and saved to the drive's motor library; the
        // monitor shows the encoder position until stopped.
        [Fact]
        public void MotorForm_ReadWriteAlignTuneSaveMonitor()
        {
            H.Run("GSD620_CAN", Nameplate + " 1016=1234 1018=5", form =>
            {
                Form page = Open(form, "MotorWizard");
                Assert.IsType<ServoLib.UI.MotorX.MotorForm>(page);
                Assert.Equal(CommonX("Motor_Comm_ReadMotorConfigDataVerifySuccess"), Text(page, "label_Message"));
                Click(page, "button_Next");
                Assert.Equal(2, Step(page));

                var types = (ComboBox)Field(page, "theEncoderControl.comboBox_EncoderType");
                types.SelectedItem = CommonX("Ecoder_Incremental");
                var terminals = (Dictionary<int, string>)typeof(ServoLib.UI.MotorX.Graph_Encoder)
                    .GetField("theEncoderTerminalDict", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                Assert.Equal("PE", terminals[16]);
                Assert.Single(Answer(() => H.Call(Field(page, "theEncoderControl"), "button_MouseClick", null, EventArgs.Empty)));

                List<string> asked = Answer(() => { Click(page, "button_Next"); WaitAll(page); });
                Assert.Equal(CommonX("Motor_WillReset"), asked.Single());
                Assert.Equal(3, Step(page));
                Assert.Equal(CommonX("Motor_ResetSuccess"), Text(page, "label_Message"));
                Assert.Equal(0xA501, H.ReadPn(1517, 1)[0]);

                Click(page, "theCalibrationControl.button_Start");
                WaitAll(page);
                Assert.Equal(CommonX("Motor_ConfirmParamPoleCalibrationSuccess"), Text(page, "label_Message"));
                Click(page, "button_Next");
                Assert.Equal(4, Step(page));

                Click(page, "theCurrentLoopControl.button_Run");
                WaitAll(page);
                Assert.Equal(CommonX("Comm_DrvDiscUnableRunError"), Text(page, "label_Message"));
                H.Call(form, "toolbarItem_DriveSonOn_Click", null, EventArgs.Empty);
                H.Pump(1500);
                Click(page, "theCurrentLoopControl.button_Run");
                WaitAll(page);
                Assert.Equal(CommonX("Motor_CurrentLoopSuccess"), Text(page, "label_Message"));
                Click(page, "button_Next");
                WaitAll(page);
                Assert.Equal(CommonX("Motor_SaveSuccess"), Text(page, "label_Message"));
                Assert.Equal(7, H.ReadPn(1518, 1)[0]);

                Click(page, "button_MonitorStart");
                H.Pump(1000);
                Assert.Equal("1234", Text(page, "theCalibrationControl.textBox_SingleTurnAbs"));
                Assert.Equal("5", Text(page, "theCalibrationControl.textBox_EncoderTurns"));
                Click(page, "button_MonitorStop");
                WaitAll(page);
                Assert.Equal(CommonX("Motor_MonitorParamStop"), Text(page, "label_Message"));
            });
        }

        // After a nameplate that fails its check the write also sets the hidden parameters; it is
        // refused without an encoder type or while the servo is on, and a declined reset leaves
        // the drive unreset.
        [Fact]
        public void MotorForm_WritesHiddenParametersAndRefusesWhatItChecks()
        {
            H.Run("GSD620_CAN", "29=1 1046=2 1650=7", form =>
            {
                Form page = Open(form, "MotorWizard");
                Assert.Equal(CommonX("Motor_Comm_VerifyMotorConfigDataError"), Text(page, "label_Message"));
                Click(page, "button_Write");
                Assert.Equal(2, Step(page));
                Assert.Equal(CommonX("Motor_Comm_ParamVerifyError"), Text(page, "label_Message"));
                // with no encoder type chosen the terminal button shows nothing
                Assert.Empty(Answer(() => H.Call(Field(page, "theEncoderControl"), "button_MouseClick", null, EventArgs.Empty)));
                ((ComboBox)Field(page, "theEncoderControl.comboBox_EncoderType")).SelectedItem = CommonX("Ecoder_Incremental");
                Click(page, "button_Write");
                WaitAll(page);
                Assert.Equal(CommonX("Motor_DrvEnUnableWriteError"), Text(page, "label_Message"));

                H.Call(form, "toolbarItem_DriveSonOff_Click", null, EventArgs.Empty);
                H.Pump(1500);
                Assert.Equal(CommonX("Motor_WillReset"), Answer(() => { Click(page, "button_Write"); WaitAll(page); }, null, DialogResult.Cancel).Single());
                Assert.Equal(CommonX("Motor_CanceledReset"), Text(page, "label_Message"));
                Assert.Equal(0, H.ReadPn(1517, 1)[0]);
                Assert.Equal(BitConverter.GetBytes(210f), H.ReadPn(1640, 2).SelectMany(BitConverter.GetBytes));
                Assert.Equal(2, H.ReadPn(1601, 1)[0]);
            });
        }
    }
}
