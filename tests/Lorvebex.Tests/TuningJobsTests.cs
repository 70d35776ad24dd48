using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lorvebex.Tests
{
    /// <summary>
    /// The tuning, identification and debug tools of the project tree, worked against DriveSim.
    /// </summary>
    public class TuningJobsTests
    {
        /// <summary>Double-clicks the tree node and waits for the page (or tool window) it opens.</summary>
        static Form Open(ServoLib.UI.MainForm form, string node, string manager = "theClientFormMgr")
        {
            var tree = (ServoLib.UI.ProjectTree)ProgramHarness.Get(form, "projectTree");
            Form page = null;
            // a note the opening leaves open (the drive not read) would hold the test
            string note = Answer(() =>
            {
                tree.ExecuteNodeDBClickCommand(node);
                ProgramHarness.PumpUntil(() => (page = Page(form, node, manager)) != null, 10000);
            }, null, DialogResult.Cancel);
            Assert.True(page != null, node + " opened, note: " + note);
            return page;
        }

        static Form Page(ServoLib.UI.MainForm form, string node, string manager = "theClientFormMgr")
        {
            object pages = ProgramHarness.Get(form, manager);
            string name = ((string[])ProgramHarness.Call(pages, "GetFormNames")).FirstOrDefault(n => n == node || n.EndsWith("_" + node));
            return name == null ? null : (Form)ProgramHarness.Call(pages, "GetForm", name);
        }

        static object Field(object owner, string path)
        {
            foreach (string name in path.Split('.'))
            {
                var property = owner.GetType().GetProperty(name);
                owner = property != null ? property.GetValue(owner) : ProgramHarness.Get(owner, name);
            }
            return owner;
        }

        static void Click(object owner, string button)
        {
            ((Button)Field(owner, button)).PerformClick();
        }

        static string Text(object owner, string control)
        {
            return ((Control)Field(owner, control)).Text;
        }

        static void SetText(object owner, string control, string text)
        {
            ((Control)Field(owner, control)).Text = text;
        }

        static void WaitIdle(object owner, string worker)
        {
            var w = (DeviceComm.Drive.DrvCommWorker)Field(owner, worker);
            // the worker thread sets IsRunning itself, a moment after Run
            ProgramHarness.PumpUntil(() => w.IsRunning, 1000);
            Assert.True(ProgramHarness.PumpUntil(() => !w.IsRunning), worker + " ended");
            ProgramHarness.Pump(100);
        }

        static string Common(string name)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }

        /// <summary>Runs the action; the first modal window it opens is answered and its caption returned.</summary>
        static string Answer(Action act, Action<Form> fill = null, DialogResult result = DialogResult.OK)
        {
            string caption = null;
            var timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && caption == null);
                if (modal != null)
                {
                    caption = modal.Text;
                    if (fill != null)
                    {
                        fill(modal);
                    }
                    else
                    {
                        modal.DialogResult = result;
                    }
                }
            };
            timer.Start();
            try
            {
                act();
                if (fill != null || result == DialogResult.OK)
                {
                    ProgramHarness.PumpUntil(() => caption != null, 3000);
                }
            }
            finally
            {
                timer.Dispose();
            }
            return caption;
        }

        /// <summary>Words of DriveSim's memory, read through the program's comm server.</summary>
        static ushort[] ReadPn(uint address, int count)
        {
            byte[] buffer = new byte[count * 2];
            Exchange((server, id) => server.ReadPn(id, new uint[] { 1, address, (uint)buffer.Length }),
                (server, id) => Assert.Equal(10000u, server.ReadBuffer(id, (uint)buffer.Length, buffer)));
            return Enumerable.Range(0, count).Select(i => BitConverter.ToUInt16(buffer, i * 2)).ToArray();
        }

        static void WritePn(uint address, ushort value)
        {
            Exchange((server, id) => server.WritePn(id, new uint[] { 1, address, 2 }, BitConverter.GetBytes(value)), (server, id) => { });
        }

        /// <summary>One request to the comm server, waited for without running the pages' timers.</summary>
        static void Exchange(Action<PortComm.Server.CommServer, uint> request, Action<PortComm.Server.CommServer, uint> done)
        {
            var server = DeviceComm.DriveCommService.GetActiveCommServer();
            uint id = server.LogIn();
            try
            {
                request(server, id);
                var watch = Stopwatch.StartNew();
                while (server.ReadStatus(id) != 20013u)
                {
                    Assert.True(watch.ElapsedMilliseconds < 3000, "the drive answered");
                    System.Threading.Thread.Sleep(5);
                }
                done(server, id);
            }
            finally
            {
                server.LogOut(id);
            }
        }

        // Non-Rx drives: the wizard opens on the parameter editor's values; a gain box of the
        // position loop opens its dialog; the value taken there goes into the loop data and the
        // editor's setting value and marks the project changed; Cancel changes nothing.
        [Fact]
        public void PstLoopWizard_GainDialogChangesTheProject()
        {
            ProgramHarness.Run("GSD300_ECAM", "", form =>
            {
                var project = (ServoLib.Project.DriveProject)ProgramHarness.Get(form, "theDrvPrj");
                var editor = project.DataMgr.PEditorData;
                BitConverter.GetBytes((ushort)77).CopyTo(editor.GetParamData(203).SettingValue, 0);
                editor.GetParamData(203).SettingValueValid = 1;
                Form page = Open(form, "PSTLoopWizard");
                Assert.Equal(77, BitConverter.ToUInt16(project.DataMgr.PstLoopData.Get(203), 0));
                object gain = Field(page, "thePLoopPane.pLoopParams.PLoopGain");
                project.ClearDirtyFlag();

                Answer(() => ProgramHarness.Call(page, "Pane_ActiveParamSetting", gain, EventArgs.Empty), dialog => dialog.DialogResult = DialogResult.Cancel);
                Assert.False(project.IsDirty());

                string caption = Answer(() => ProgramHarness.Call(page, "Pane_ActiveParamSetting", gain, EventArgs.Empty), dialog =>
                {
                    SetText(dialog, "tbGain1", "45");
                    Click(dialog, "buttonOK");
                });
                Assert.StartsWith(Common("PLoop_PosLoopGain"), caption);
                Assert.Equal(45, BitConverter.ToUInt16(project.DataMgr.PstLoopData.Get(202), 0));
                Assert.Equal(45, BitConverter.ToUInt16(editor.GetParamData(202).SettingValue, 0));
                Assert.Equal(1u, editor.GetParamData(202).SettingValueValid);
                Assert.True(project.IsDirty());
            });
        }

        // The torque loop pane shrunk below a text line's height and grown again lays itself out
        // both times.
        [Fact]
        public void PstLoopWizard_TorqueLoopPaneShrinksAndGrowsAgain()
        {
            ProgramHarness.Run("GSD300_ECAM", "", form =>
            {
                Form page = Open(form, "PSTLoopWizard");
                var pane = (Control)Field(page, "theTLoopPane");
                pane.Height = 40;
                pane.Refresh();
                pane.Height = 300;
                pane.Refresh();
                Assert.NotNull(ProgramHarness.Get(pane, "font"));
            });
        }

        // Firmware below 700 opens the first identification form: a distance out of range is
        // refused; a good move is written to the drive and runs until the drive's step 4; Stop
        // during a run ends it on the drive (Pn1544 = 1) before its end.
        [Fact]
        public void InertiaIdentification_RunsToTheDrivesEndStepOrStops()
        {
            ProgramHarness.Run("GSD600_CAN", "1046=2 226=300", form =>
            {
                Form page = Open(form, "InertiaIdentify");
                Assert.IsType<ServoLib.UI.InertiaIdentifyForm>(page);
                WaitIdle(page, "theReadWorker");

                SetText(page, "theRunPane.textBox_MoveDistance", "40");
                Click(page, "theRunPane.button_Run");
                Assert.Equal(Common("ParamVerifyError_UnableStartInertia"), Text(page, "theRunPane.label_Message"));

                SetText(page, "theRunPane.textBox_MoveDistance", "20");
                SetText(page, "theRunPane.textBox_MoveSpeed", "500");
                SetText(page, "theRunPane.textBox_MoveAcceleration", "5000");
                Click(page, "theRunPane.button_Run");
                WaitIdle(page, "theRunWorker");
                Assert.Equal(Common("InertiaIdentify_Completed"), Text(page, "theRunPane.label_Message"));
                Assert.Equal("300", Text(page, "theRunPane.textBox_NewInertiaRatio"));
                // ramp 100 ms, constant speed 140 ms at 500 rpm; the drive is idle again
                Assert.Equal(new ushort[] { 100, 140, 500 }, ReadPn(1531, 3));
                Assert.Equal(0, ReadPn(1500, 1)[0]);

                Click(page, "theRunPane.button_Run");
                Assert.True(ProgramHarness.PumpUntil(() => ReadPn(1539, 1)[0] == 1, 5000));
                Click(page, "button_Stop");
                WaitIdle(page, "theStopWorker");
                Assert.Equal(new ushort[] { 0, 0, 1 }, new[] { ReadPn(1500, 1)[0], ReadPn(1539, 1)[0], ReadPn(1544, 1)[0] });
                Assert.Equal(Common("Success_WriteStopComm"), Text(page, "theRunPane.label_Message"));
            });
        }

        // Firmware 700 opens the AdvanceV2 identification: a move leaving under 30 ms at constant
        // speed is refused before anything is sent; a good one runs until the drive's step 4;
        // Stop during a run ends it on the drive (Pn1544 = 1) before its end.
        [Fact]
        public void InertiaIdentificationV2_RunsToTheDrivesEndStepOrStops()
        {
            ProgramHarness.Run("GSD700_ECAT", "1046=2 226=300", form =>
            {
                Form page = Open(form, "InertiaIdentify");
                Assert.IsType<ServoLib.UI.AdvanceV2.InertiaIdForm>(page);
                WaitIdle(page, "theReadWorker");

                SetText(page, "textBox_MoveDistance", "10");
                SetText(page, "textBox_MoveSpeed", "500");
                SetText(page, "textBox_MoveAcc", "5000");
                SetText(page, "textBox_InitInertiaRatio", "100");
                Click(page, "button_Run");
                Assert.Equal(Common("Error_InertiaIdentifyCalculate"), Text(page, "label_Message"));

                SetText(page, "textBox_MoveDistance", "20");
                Click(page, "button_Run");
                WaitIdle(page, "theRunWorker");
                Assert.Equal(Common("InertiaIdentify_Completed"), Text(page, "label_Message"));
                Assert.Equal("300", Text(page, "textBox_NewInertiaRatio"));
                Assert.Equal(new ushort[] { 100, 140, 500, 0, 0, 100 }, ReadPn(1531, 6));

                Click(page, "button_Run");
                Assert.True(ProgramHarness.PumpUntil(() => ReadPn(1539, 1)[0] == 1, 5000));
                Click(page, "button_Stop");
                WaitIdle(page, "theStopWorker");
                Assert.Equal(new ushort[] { 0, 0, 1 }, new[] { ReadPn(1500, 1)[0], ReadPn(1539, 1)[0], ReadPn(1544, 1)[0] });
                Assert.Equal(Common("Success_WriteStopComm"), Text(page, "label_Message"));
            });
        }

        // Firmware below 800: the rigidity level set on the page is written to Pn271 and read
        // back; a ratio that is no number is refused.
        [Fact]
        public void TuneFree_WritesAndReadsTheRigidityLevel()
        {
            ProgramHarness.Run("GSD700_ECAT", "226=250", form =>
            {
                Form page = Open(form, "TuneFree");
                Assert.IsType<ServoLib.UI.TuneFreeForm>(page);
                WaitIdle(page, "theReadWorker");
                Assert.Equal("250", Text(page, "textBox_LoadInertiaRatio"));

                SetText(page, "textBox_LoadInertiaRatio", "x");
                Click(page, "button_WriteInertia");
                Assert.Equal(Common("ParamVerifyError"), Text(page, "label_Message"));

                ((TrackBar)Field(page, "trackBar_RigidityLevel")).Value = 7;
                Click(page, "button_WriteRigidity");
                WaitIdle(page, "theRLevelWorker");
                Assert.Equal(7, ReadPn(271, 1)[0]);

                ((TrackBar)Field(page, "trackBar_RigidityLevel")).Value = 2;
                Click(page, "button_ReadRigidity");
                WaitIdle(page, "theReadRLevelWorker");
                Assert.Equal(7, ((TrackBar)Field(page, "trackBar_RigidityLevel")).Value);
            });
        }

        // V3 tree: the second axis's page opens the identification of the second axis.
        [Fact]
        public void TuneFree_OpensTheInertiaWizardOfItsOwnAxis()
        {
            ProgramHarness.Run("LTS600_ECAT", "", form =>
            {
                var tree = (TreeView)ProgramHarness.Get(form, "advTreeProject");
                TreeNode item = Nodes(tree.Nodes).First(n => n.Name.EndsWith("_TuneFree")
                    && ((ServoLib.Data.AxisInfo)n.Tag).AxisIndex == 1);
                string node = item.Name;
                ProgramHarness.Call(form, "advTreeProject_NodeDoubleClick", tree,
                    new DevComponents.AdvTree.TreeNodeMouseEventArgs((DevComponents.AdvTree.Node)item, MouseButtons.Left, 2, 0, 0));
                Assert.True(ProgramHarness.PumpUntil(() => Page(form, node) != null, 10000), node + " opened");
                Form page = Page(form, node);
                WaitIdle(page, "theReadWorker");

                string wizard = node.Replace("_TuneFree", "_InertiaIdentify");
                Answer(() =>
                {
                    Click(page, "button_OpenInertiaWizard");
                    ProgramHarness.PumpUntil(() => Page(form, wizard) != null, 10000);
                }, null, DialogResult.Cancel);
                Form opened = Page(form, wizard);
                Assert.True(opened != null, wizard + " opened");
                Assert.Equal(1, ((ServoLib.Data.AxisInfo)Field(opened, "theAxisInfo")).AxisIndex);
            });
        }

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        // Firmware 800 opens the AdvanceV2 page: mechanic type and rigidity level go to Pn284 and
        // Pn271; the monitor shows the level the drive works with (Pn283).
        [Fact]
        public void TuneFreeV2_WritesTheRigidityLevel()
        {
            ProgramHarness.Run("GSD700_ECAT", "1325=800 283=12", form =>
            {
                Form page = Open(form, "TuneFree");
                Assert.IsType<ServoLib.UI.AdvanceV2.TuneFreeForm>(page);
                WaitIdle(page, "theReadWorker");

                ((ComboBox)Field(page, "comboBox_MechanicType")).SelectedIndex = 1;
                ((TrackBar)Field(page, "trackBar_RigidityLevel")).Value = 9;
                Click(page, "button_WriteRigidity");
                WaitIdle(page, "theRLevelWorker");
                Assert.Equal(new ushort[] { 1, 9 }, new[] { ReadPn(284, 1)[0], ReadPn(271, 1)[0] });

                Click(page, "button_Monitor");
                var data = (ServoLib.UI.AdvanceV2.TuneFreeData)Field(page, "theData");
                Assert.True(ProgramHarness.PumpUntil(() => data.Pn283 == 12, 5000));
                Click(page, "button_Monitor");
                WaitIdle(page, "theMonitorWorker");
            });
        }

        // Firmware below 700: auto tuning is refused while the drive is off; on, it runs until
        // the drive's step 3; stopped early, it cancels the tuning on the drive (Pn1527).
        [Fact]
        public void AutoTune_RunsAndIsCancelled()
        {
            ProgramHarness.Run("GSD600_CAN", "", form =>
            {
                Form page = Open(form, "AutoTuning");
                Assert.IsType<ServoLib.UI.AutoTuneForm>(page);

                Click(page, "button_Run");
                WaitIdle(page, "theWorker");
                Assert.Equal(Common("Error_DrvDiscUnableRunAutoTuning"), Text(page, "label_Message"));

                WritePn(1046, 2);
                Click(page, "button_Run");
                WaitIdle(page, "theWorker");
                Assert.Equal(3, ((ServoLib.UI.AutoTuneData)Field(page, "theData")).Pn1539);

                Click(page, "button_Run");
                ProgramHarness.Pump(700);
                Click(page, "button_Stop");
                WaitIdle(page, "theWorker");
                Assert.Equal(Common("AutoTuning_Stopped"), Text(page, "label_Message"));
                Assert.Equal(new ushort[] { 1, 0 }, new[] { ReadPn(1527, 1)[0], ReadPn(1500, 1)[0] });
            });
        }

        // Firmware 700 opens the AdvanceV2 auto tuning: the in-position range comes from the pulse
        // resolution (Pn1338), and the run ends at the drive's step 3.
        [Fact]
        public void AutoTuningV2_RunsToTheDrivesEndStep()
        {
            ProgramHarness.Run("GSD700_ECAT", "1046=2 1339=16", form =>
            {
                Form page = Open(form, "AutoTuning");
                Assert.IsType<ServoLib.UI.AdvanceV2.AutoTuningForm>(page);

                SetText(page, "textBox_MovingDistance", "-1");
                Click(page, "button_Run");
                Assert.Equal(Common("ParamVerifyError_UnableRunAutoTuning"), Text(page, "label_Message"));

                SetText(page, "textBox_MovingDistance", "3");
                Click(page, "button_Run");
                WaitIdle(page, "theWorker");
                Assert.Equal(Common("AutoTuning_Completed"), Text(page, "label_Message"));
                // 1048576 pulses per turn: 800 pulses in position
                Assert.Equal(new ushort[] { 0, 3 }, ReadPn(1523, 2));
                Assert.Equal(800, ReadPn(1544, 1)[0]);
            });
        }

        // The analysis runs until the drive's step 2, the 1024 spectrum values are read for the
        // graph, the resonance (Pn1540) is offered for the notch filter, which is then set.
        [Fact]
        public void EasyFFT_RunsReadsAndSetsTheNotchFilter()
        {
            // the drive's spectrum: 1.0 (3F800000h) at value 350
            ProgramHarness.Run("GSD700_ECAT", "1046=2 1540=350 33469=16256", form =>
            {
                Form page = Open(form, "EasyFFT");
                WaitIdle(page, "theReadWorker");

                SetText(page, "textBox_Amplitude", "x");
                Click(page, "button_Run");
                Assert.Equal(Common("ParamVerifyError_UnableRunMecVibAna"), Text(page, "label_Message"));

                SetText(page, "textBox_Amplitude", "30");
                Click(page, "button_Run");
                WaitIdle(page, "theRunWorker");
                var data = (ServoLib.UI.EasyFFTData)Field(page, "theData");
                Assert.Equal(4096, data.ReadByteSize);
                Assert.Equal(1f, data.ParamValueBuffer[350]);
                Assert.Equal(0f, data.ParamValueBuffer[349]);
                Assert.Equal(Common("Reading_MecVibAnaComplete"), Text(page, "label_Message"));
                Assert.Equal("350", Text(page, "textBox_Frequency"));

                ((CheckBox)Field(page, "checkBox_FilterEnableSet")).Checked = true;
                Click(page, "button_WriteFilter");
                WaitIdle(page, "theWriteWorker");
                Assert.Equal(new ushort[] { 1, 350 }, ReadPn(263, 2));
                Assert.Equal("350", Text(page, "textBox_NotchHzNow"));
            });
        }

        // DO force is started, ports are forced and it is stopped; pole alignment is refused
        // while it runs, then started (the drive ends it at once); the gain and DI/DO monitor
        // buttons open their pages; torque (a torque out of range refused), speed and reverse jog
        // write their values and mode and are stopped.
        [Fact]
        public void DebugRun_DoForceAndPoleAlignment()
        {
            ProgramHarness.Run("GSD700_ECAT", "1046=2", form =>
            {
                var page = (ServoLib.UI.DebugRunForm)Open(form, "DebugRun", "singletonToolForms");
                // the start and stop buttons take clicks as the monitor enables them
                Action<string> press = button =>
                {
                    Assert.True(ProgramHarness.PumpUntil(() => ((Button)Field(page, button)).Enabled, 5000));
                    Click(page, button);
                };

                page.ActivePage(4);
                Click(page, "buttonStartDoForce");
                Click(page, "doForcePane.buttonON_DO2");
                Click(page, "doForcePane.buttonOFF_DO5");
                Assert.Equal(new ushort[] { 4, 0x20 }, ReadPn(728, 2));
                Assert.Equal(4, ReadPn(1500, 1)[0]);

                page.ActivePage(3);
                Assert.NotNull(Answer(() => Click(page, "buttonStartPolesAlign")));
                page.ActivePage(4);
                press("buttonStopDoForce");
                Assert.Equal(0, ReadPn(1500, 1)[0]);
                page.ActivePage(3);
                Click(page, "buttonStartPolesAlign");
                Assert.Equal(0, ReadPn(1500, 1)[0]);

                page.ActivePage(4);
                Click(page, "buttonDigitalIoMonitor");
                Assert.NotNull(Page(form, "DigitalIoMonitor"));
                page.ActivePage(1);
                Click(page, "buttonGainSettingS");
                Assert.NotNull(Page(form, "ParameterEditor"));

                page.ActivePage(0);
                SetText(page, "textBoxTorqueInsT", "500");
                Assert.NotNull(Answer(() => press("buttonStartT")));
                SetText(page, "textBoxTorqueInsT", "5");
                press("buttonStartT");
                Assert.Equal(new ushort[] { 1, 5, 8000, 0 }, ReadPn(1500, 4));
                press("buttonStopT");
                page.ActivePage(1);
                SetText(page, "textBoxSpeedInsS", "300");
                press("buttonStartS");
                Assert.Equal(new ushort[] { 2, 300 }, new[] { ReadPn(1500, 1)[0], ReadPn(1504, 1)[0] });
                press("buttonStopS");
                page.ActivePage(2);
                ((ComboBox)Field(page, "comboBoxJogDirection")).SelectedIndex = 1;
                SetText(page, "textBoxJogSpeed", "150");
                press("buttonStartJog");
                Assert.Equal(new ushort[] { 5, 150, 2 }, new[] { ReadPn(1500, 1)[0], ReadPn(8, 1)[0], ReadPn(1511, 1)[0] });
                press("buttonStopJog");
                Assert.Equal(0, ReadPn(1500, 1)[0]);
            });
        }

        // Non-Rx drives: online, the jog and start buttons set their bits of the run command
        // (Pn827) and the run state is polled into the pane.
        [Fact]
        public void MotionDebug_RunCommandsAndMonitor()
        {
            ProgramHarness.Run("GSD300_ECAM", "831=1", form =>
            {
                Form page = Open(form, "MotionDebug");
                Click(page, "button_Online");
                ProgramHarness.Pump(600);
                Assert.Equal(Common("MC_MonitorRunning"), Text(page, "label_Message"));

                ProgramHarness.Call(Field(page, "theMotionDebugPane"), "buttonPJog_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                ProgramHarness.Pump(300);
                Assert.Equal(1 << 4, ReadPn(827, 1)[0]);
                ProgramHarness.Call(Field(page, "theMotionDebugPane"), "buttonPJog_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                ProgramHarness.Pump(300);
                Assert.Equal(0, ReadPn(827, 1)[0]);

                Click(page, "button_Online");
                Assert.Equal(Common("MC_MonitorStopped"), Text(page, "label_Message"));
            });
        }

        // V2 trees below the 700 series: a run with a speed of 0 is refused; a run writes the
        // motion and the start (Pn1500 = 3), the stop leaves position debug.
        [Fact]
        public void PositionDebug_RunAndStop()
        {
            ProgramHarness.Run("GSD600_CAN", "1046=2", form =>
            {
                Form page = Open(form, "PositionDebug");
                Assert.IsType<ServoLib.UI.PositionDebugForm>(page);

                SetText(page, "textBox_RunSpeed", "0");
                Click(page, "button_Run");
                Assert.Equal(Common("ParamVerifyError_UnableRun"), Text(page, "label_Message"));

                SetText(page, "textBox_RunSpeed", "300");
                SetText(page, "textBox_TargetPosition", "-5000");
                ((ComboBox)Field(page, "comboBox_MotionMode")).SelectedIndex = 3;
                Click(page, "button_Run");
                WaitIdle(page, "theRunWorker");
                Assert.Equal(new ushort[] { 3 }, ReadPn(1500, 1));
                Assert.Equal(new ushort[] { 3, 0, 0xEC78, 0xFFFF }, new[] { ReadPn(1519, 1)[0], 0, ReadPn(1507, 2)[0], ReadPn(1507, 2)[1] }.Select(v => (ushort)v).ToArray());

                Click(page, "button_Stop");
                WaitIdle(page, "theStopWorker");
                Assert.Equal(0, ReadPn(1500, 1)[0]);
            });
        }

        // 700 series: the position is read, a jog runs while the button is held, the limits are
        // taken from the position, a single run with the limits the wrong way round is refused.
        [Fact]
        public void PositionDebugX_JogLimitsAndSingleRun()
        {
            ProgramHarness.Run("GSD700_ECAT", "1046=2 801=1234", form =>
            {
                Form page = Open(form, "PositionDebug");
                Assert.IsType<ServoLib.UI.PositionDebugX.PositionDebugForm>(page);
                Assert.True(ProgramHarness.PumpUntil(() => Text(page, "textBox_ActivePosition") == "1234", 5000));

                var press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                ProgramHarness.Call(page, "button_JogForward_MouseDown", null, press);
                WaitIdle(page, "thePosDebugRunWorker");
                Assert.Equal(new ushort[] { 3, 4 }, new[] { ReadPn(1500, 1)[0], ReadPn(1519, 1)[0] });
                ProgramHarness.Call(page, "button_JogForward_MouseUp", null, press);
                WaitIdle(page, "thePosDebugStopWorker");
                Assert.Equal(new ushort[] { 0, 16 }, new[] { ReadPn(1500, 1)[0], ReadPn(1519, 1)[0] });

                Click(page, "button_SetPositiveLimitPosition");
                WaitIdle(page, "thePosDebugSetLimitPositionWorker");
                Assert.Equal("1234", Text(page, "textBox_PositiveTargetPosition"));

                SetText(page, "textBox_NegativeTargetPosition", "2000");
                Click(page, "button_SingleRun");
                Assert.Equal(ProgramHarness.Call(page, "GetUiText", "PDForm_MaintainLimit2PositionRelation"), Text(page, "label_Message"));

                SetText(page, "textBox_NegativeTargetPosition", "-1000");
                Click(page, "button_SingleRun");
                WaitIdle(page, "thePosDebugSingleRun");
                Assert.Equal(3, ReadPn(1500, 1)[0]);
                Click(page, "button_SingleStop");
                WaitIdle(page, "thePosDebugSingleStopWorker");
                Assert.Equal(0, ReadPn(1500, 1)[0]);
            });
        }

        static string Status(Form page)
        {
            return (string)ProgramHarness.Get(ProgramHarness.Get(page, "theProgressBar"), "infoText");
        }

        // 620 series: a capture is read from the drive after the manual trigger; the torque test
        // is refused with a gain of 0, then runs with the capture (Pn1500 = 1) until stopped; the
        // speed gains are written; the capture goes to CSV and back; a data source is added from
        // the object dictionary.
        [Fact]
        public void ScopeDebug_CaptureDebugGainsCsvAndDataSource()
        {
            ProgramHarness.Run("GSD620_CAN", "1046=2", form =>
            {
                Form page = Open(form, "ScopeDebug");
                Click(page, "button_Run");
                var trigger = (Button)Field(page, "button_ManualTriger");
                Assert.True(ProgramHarness.PumpUntil(() => trigger.Enabled, 10000));
                Click(page, "button_ManualTriger");
                WaitIdle(page, "theRunWorker");
                Assert.Equal(ProgramHarness.Call(page, "GetUiText", "OSC_ReadSampleDataOK"), Status(page));

                object torque = Field(page, "ucTorqueDebugPane");
                SetText(torque, "textBox_TorqueIns", "5");
                SetText(torque, "textBox_Kp", "600");
                SetText(torque, "textBox_Ki", "0");
                ProgramHarness.Call(torque, "button_Start_Click", null, EventArgs.Empty);
                Assert.Equal(System.Drawing.Color.Orange, ((Control)Field(torque, "textBox_Ki")).BackColor);
                SetText(torque, "textBox_Ki", "50");
                ProgramHarness.Call(torque, "button_Start_Click", null, EventArgs.Empty);
                Assert.True(ProgramHarness.PumpUntil(() => ReadPn(1500, 1)[0] == 1, 5000));
                Assert.Equal(new ushort[] { 5, 600, 50 }, new[] { ReadPn(1501, 1)[0], ReadPn(242, 1)[0], ReadPn(243, 1)[0] });
                ProgramHarness.Call(torque, "button_Stop_Click", null, EventArgs.Empty);
                WaitIdle(page, "theRunWorker");
                Assert.Equal(0, ReadPn(1500, 1)[0]);

                object speed = Field(page, "ucSpeedDebugPane");
                SetText(speed, "textBox_Kp", "77");
                SetText(speed, "textBox_Ki", "30");
                ProgramHarness.Call(speed, "button_WriteGain_Click", null, EventArgs.Empty);
                WaitIdle(page, "theSpeedGainWriteWorker");
                Assert.Equal(new ushort[] { 77, 30 }, ReadPn(214, 2));

                string file = System.IO.Path.Combine(TestDirs.NewTemp(), "capture.csv");
                Answer(() => ProgramHarness.Call(page, "buttonItem_Export_Click", null, EventArgs.Empty), FileName(file));
                Assert.True(System.IO.File.Exists(file));
                Answer(() => ProgramHarness.Call(page, "buttonItem_Import_Click", null, EventArgs.Empty), FileName(file));
                Assert.StartsWith((string)ProgramHarness.Call(page, "GetUiText", "OSC_ImportOK"), Status(page));

                var sources = (DriveOscilloscope.DataX.DriveOscChParamManager)Field(page, "theOscData_Active.ChParamManager");
                Assert.Equal(-1, sources.ChParamListIndex(0x6064, 0));
                Answer(() => Click(page, "button_AddDataSource"), list =>
                {
                    SetText(list, "textBox_Index", "6064");
                    SetText(list, "textBox_SubIndex", "0");
                    Click(list, "button_IndexAdd");
                    list.Close();
                });
                Assert.NotEqual(-1, sources.ChParamListIndex(0x6064, 0));
            });
        }

        // 620 series: a torque test run with the capture is stopped in the drive when the capture
        // ends, as the form then shows no test running.
        [Fact]
        public void ScopeDebug_TorqueTestStopsWhenTheCaptureEnds()
        {
            ProgramHarness.Run("GSD620_CAN", "1046=2", form =>
            {
                Form page = Open(form, "ScopeDebug");
                object torque = Field(page, "ucTorqueDebugPane");
                SetText(torque, "textBox_TorqueIns", "5");
                SetText(torque, "textBox_Kp", "600");
                SetText(torque, "textBox_Ki", "50");
                ProgramHarness.Call(torque, "button_Start_Click", null, EventArgs.Empty);
                Assert.True(ProgramHarness.PumpUntil(() => ReadPn(1500, 1)[0] == 1, 5000));

                var trigger = (Button)Field(page, "button_ManualTriger");
                Assert.True(ProgramHarness.PumpUntil(() => trigger.Enabled, 10000));
                Click(page, "button_ManualTriger");
                WaitIdle(page, "theRunWorker");
                Assert.Equal(0, ReadPn(1500, 1)[0]);
            });
        }

        static Action<Form> FileName(string path)
        {
            return dialog =>
            {
                dialog.Controls.OfType<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.OfType<Control>()))
                    .OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            };
        }
    }
}
