/*
 * Works MainForm against DriveSim processes through ProgramHarness, which starts the simulator on
 * a port, reads form fields and calls event handlers by name, and pumps messages until a condition
 * holds or 10000 ms pass. Each test either runs inside ProgramHarness.Run with a set of starting
 * Pn values, or starts the simulator and form itself and, in finally, closes the form, kills the
 * simulator and deletes the port file. Toolbar and label texts are compared with strings looked up
 * through the language managers. Dialogs that block in ShowDialog are worked by Modal: a timer
 * acts on the topmost modal form while the call that opened it is still running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoLib.UI;
using Xunit;

namespace Lorvebex.Tests
{
    /// <summary>
    /// Comm settings, the status monitor and the drive control commands of the main window,
    /// worked against DriveSim.
    /// </summary>
    public class CommJobsTests
    {
        /// <summary>
        /// Looks up a common string in the program's current language, so expected texts follow
        /// whatever language it runs in.
        /// </summary>
        static string T(string name)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }

        /// <summary>
        /// Any DotNetBar item fetched by field name is read through BaseItem.Text, whether it is a
        /// button or a label.
        /// </summary>
        static string Item(MainForm form, string item)
        {
            return ((BaseItem)ProgramHarness.Get(form, item)).Text;
        }

        /// <summary>
        /// Field names of the eight command workers: four commands for the first axis and the same
        /// four ending in 2 for the second. ClickUntil waits for every one of them to stop.
        /// </summary>
        static readonly string[] CommandWorkers = { "theSonOnWorker", "theSonOffWorker", "theConfirmAlarmWorker", "theEmgWorker",
            "theSonOnWorker2", "theSonOffWorker2", "theConfirmAlarmWorker2", "theEmgWorker2" };

        /// <summary>
        /// Runs the toolbar handler, waits until the item shows the text and the command's worker
        /// has ended (a click while it runs is ignored).
        /// </summary>
        static void ClickUntil(MainForm form, string handler, string item, string text)
        {
            // Handlers are called with a null sender and empty args, as a click with no source.
            ProgramHarness.Call(form, handler, null, EventArgs.Empty);
            // The item text alone is not enough, because it can change before the worker ends, and
            // a click sent while a worker runs is ignored. The failure message includes the item's
            // current text.
            Assert.True(ProgramHarness.PumpUntil(() => Item(form, item) == text
                && CommandWorkers.All(w => !((DeviceComm.Drive.DrvCommWorker)ProgramHarness.Get(form, w)).IsRunning), 10000), item + ": " + Item(form, item));
        }

        /// <summary>
        /// Clicking Online starts the monitor. The alarm item begins with "【 AL" only after the
        /// monitor has read an alarm code. The LTS600 test passes its axis 2 label instead.
        /// </summary>
        static void Connect(MainForm form, string alarmItem = "toolbarItem_AlarmInfo")
        {
            ProgramHarness.Call(form, "toolbarItem_Online_Click", null, EventArgs.Empty);
            Assert.True(ProgramHarness.PumpUntil(() => Item(form, alarmItem).StartsWith("【 AL"), 10000));
        }

        /// <summary>
        /// Runs show, which opens a modal dialog, and meanwhile works the topmost modal form step
        /// by step: a step acts once its condition holds on that form.
        /// </summary>
        static void Modal(Action show, params Tuple<Func<Form, bool>, Action<Form>>[] steps)
        {
            // Index of the next step to run. It only moves inside Tick, and at most one step runs
            // per tick.
            int next = 0;
            // A Windows Forms timer is used because its Tick arrives through the message loop,
            // including the loop a modal dialog runs. That lets the steps act while show() is
            // still blocked.
            var timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // The last open form that is modal and visible is taken as the one on top. For
                // example, a message box opened over the comm dialog is chosen before the dialog.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                // A step whose condition is false is tried again on the next tick. Ticks after the
                // last step do nothing.
                if (top != null && next < steps.Length && steps[next].Item1(top))
                {
                    steps[next++].Item2(top);
                }
            };
            timer.Start();
            try
            {
                show();
            }
            finally
            {
                // The timer is disposed even if show throws, so it cannot tick into later code.
                timer.Dispose();
            }
            // Fails when the dialog closed before every step had run.
            Assert.Equal(steps.Length, next);
        }

        static Tuple<Func<Form, bool>, Action<Form>> Step(Func<Form, bool> when, Action<Form> act)
        {
            return Tuple.Create(when, act);
        }

        /// <summary>
        /// A form whose type is declared inside MessageBox is treated as a message box, which lets
        /// steps answer it by setting DialogResult.
        /// </summary>
        static bool IsMessageBox(Form f)
        {
            return f.GetType().DeclaringType == typeof(MessageBox);
        }

        /// <summary>
        /// The serial settings pane inside the comm dialog, which holds the port and baud rate
        /// combo boxes.
        /// </summary>
        static object Pane(Form f)
        {
            return ProgramHarness.Get(f, "ucSerialSettingPane");
        }

        /// <summary>
        /// Setting SelectedItem chooses the entry as the user would. The text must be one of the
        /// combo's items.
        /// </summary>
        static void Select(object pane, string combo, string item)
        {
            ((ComboBox)ProgramHarness.Get(pane, combo)).SelectedItem = item;
        }

        /// <summary>
        /// A comm dialog whose test worker is not running, that is, before a test or after one has
        /// ended.
        /// </summary>
        static bool TestIdle(Form f)
        {
            return f is CommSettingFormX && !((PortComm.Worker.CommWorker)ProgramHarness.Get(f, "theCommTestWorker")).IsRunning;
        }

        static string Note(Form f)
        {
            return ((Label)ProgramHarness.Get(f, "label_Note")).Text;
        }

        /// <summary>A port name the comm settings list (they list /dev/ttyS*, ttyUSB*, ttyACM*).</summary>
        static string ListedPort(string tag)
        {
            return "/dev/ttyUSB_test" + Process.GetCurrentProcess().Id + tag;
        }

        // Comm setup lists DriveSim's port; Test finds the drive; OK with another baud rate makes
        // that the active server, which the monitor then talks through.
        [Fact]
        public void CommSettings_TestFindsTheDrive_OkMakesItActive()
        {
            string port = ListedPort("a");
            // The simulator is started before the form, so the port is already there when the comm
            // dialog lists ports.
            Process sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port);
            MainForm form = null;
            try
            {
                form = ProgramHarness.Start("GSD700_ECAT", port);
                Form dialog = null;
                // Steps: check the port is listed, pick 57600 and run the test; accept the result
                // message box; once the test is idle, press OK.
                Modal(() => ProgramHarness.Call(form, "buttonItemSetupComm_Click", null, EventArgs.Empty),
                    Step(f => f is CommSettingFormX, f =>
                    {
                        dialog = f;
                        Assert.Contains(port, ((ComboBox)ProgramHarness.Get(Pane(f), "comboBox_PortName")).Items.Cast<string>());
                        Select(Pane(f), "comboBox_Baudrate", "57600");
                        ProgramHarness.Call(f, "Button_CommTest_Click", null, EventArgs.Empty);
                    }),
                    Step(IsMessageBox, f => f.DialogResult = DialogResult.OK),
                    Step(TestIdle, f => ProgramHarness.Call(f, "Button_OK_Click", null, EventArgs.Empty)));
                // dialog was captured in the first step, and its test data still holds the model
                // read from the drive after it closed.
                Assert.Equal("GSD700_ECAT", ((CommTestData)ProgramHarness.Get(dialog, "theCommTestData")).DriveInfoRead.InternalModel);

                var server = DeviceComm.DriveCommService.GetActiveCommServer();
                var portParam = (PortComm.Serial.SerialPortParam)ProgramHarness.Get(server, "theSerialPortParam");
                // After OK, the form's active server is the service's active server, and it uses
                // the chosen port and 57600.
                Assert.Same(server, ProgramHarness.Get(form, "theActiveCommServer"));
                Assert.Equal(port, portParam.PortName);
                Assert.Equal(57600, (int)portParam.Baudrate);
                // Connecting proves that the monitor talks through that server.
                Connect(form);
            }
            finally
            {
                if (form != null)
                {
                    ProgramHarness.Close(form);
                }
                sim.Kill();
                sim.WaitForExit();
                // Deletes the port file left at the listed path.
                File.Delete(port);
            }
        }

        // A port where no drive answers gives the form's failure note; a drive of another model
        // gives CommSettingResultForm, whose offer makes a new project of that model.
        [Fact]
        public void CommSettings_NoDriveFails_WrongModelOffersANewProject()
        {
            string silent = ListedPort("b"), other = ListedPort("c");
            // a drive that listens at a rate the program never sends at: the line stays silent
            Process none = ProgramHarness.StartDriveSim("GSD700_ECAT", silent, "-b 1000000");
            Process sim = ProgramHarness.StartDriveSim("GSD620_CAN", other);
            MainForm form = null;
            try
            {
                // The form starts on the silent port, which is also the one the comm dialog tests
                // first.
                form = ProgramHarness.Start("GSD700_ECAT", silent);
                string failure = null, offer = null;
                Modal(() => ProgramHarness.Call(form, "buttonItemSetupComm_Click", null, EventArgs.Empty),
                    Step(f => f is CommSettingFormX, f => ProgramHarness.Call(f, "Button_CommTest_Click", null, EventArgs.Empty)),
                    Step(f => TestIdle(f) && ((Label)ProgramHarness.Get(f, "label_Note")).ForeColor == System.Drawing.Color.Red, f =>
                    {
                        failure = Note(f);
                        Select(Pane(f), "comboBox_PortName", other);
                        ProgramHarness.Call(f, "Button_CommTest_Click", null, EventArgs.Empty);
                    }),
                    Step(f => f is CommSettingResultForm, f =>
                    {
                        offer = ((Label)ProgramHarness.Get(f, "label_Note2")).Text;
                        ProgramHarness.Call(f, "button_Create_Click", null, EventArgs.Empty);
                    }),
                    Step(IsMessageBox, f => f.DialogResult = DialogResult.No));
                // The failure note joins the handshake NAK text and the device-info NAK text with
                // " / ".
                Assert.Equal(CommLanguage.LanguageManager.GetString("CommTest_DeviceHandshakeNak") + " / "
                    + CommLanguage.LanguageManager.GetString("CommTest_ReadDeviceInfoNak"), failure);
                // StartsWith is used because the offer text continues after the match error.
                Assert.StartsWith(T("DevS_MatchErr"), offer);
                var drvInfo = (IXRANEX.ProductInfo.Drive.DriveInfo)ProgramHarness.Get(form, "theDrvInfo");
                Assert.Equal("GSD620_CAN", drvInfo.InternalModel);
            }
            finally
            {
                if (form != null)
                {
                    ProgramHarness.Close(form);
                }
                foreach (Process p in new[] { none, sim })
                {
                    p.Kill();
                    p.WaitForExit();
                }
                File.Delete(silent);
                File.Delete(other);
            }
        }

        // Connect shows position, speed, torque, mode and alarm and follows written values;
        // connect again stops the monitor.
        [Fact]
        public void Connect_MonitorShowsTheDriveAndFollowsIt()
        {
            // Starting Pn values are "address=value" pairs. From the assertions: 1000 holds the
            // position (12345), 1002 the speed (1500), 1015 the torque percent (35), 1024 the mode
            // (1 for speed mode) and 1200 the alarm code.
            ProgramHarness.Run("GSD700_ECAT", "1000=12345 1002=1500 1015=35 1024=1", form =>
            {
                Connect(form);
                Assert.Equal("【 " + T("Main_SpeedMode") + "，P= 12345 PLS，V= 1500 RPM，T= 35% 】", Item(form, "toolbarItem_DriveInfo"));
                Assert.Equal("【 AL00 】", Item(form, "toolbarItem_AlarmInfo"));

                ProgramHarness.WritePn(1015, 40);
                ProgramHarness.WritePn(1024, 2);
                ProgramHarness.WritePn(1200, 12);
                // The wait is on the alarm code. The drive info is then expected to show mode 2 as
                // torque mode and T= 40%.
                Assert.True(ProgramHarness.PumpUntil(() => Item(form, "toolbarItem_AlarmInfo") == "【 AL12 】", 10000));
                Assert.Equal("【 " + T("Main_TorqueMode") + "，P= 12345 PLS，V= 1500 RPM，T= 40% 】", Item(form, "toolbarItem_DriveInfo"));

                // comm setup refuses to open while the monitor uses the server
                Modal(() => ProgramHarness.Call(form, "toolbarItemCommSetting_Click", null, EventArgs.Empty),
                    Step(IsMessageBox, f => f.DialogResult = DialogResult.OK));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is CommSettingFormX);

                // A second Online click stops the monitor. DeviceMonitor_IsRunning is called by
                // name and returns a bool.
                ProgramHarness.Call(form, "toolbarItem_Online_Click", null, EventArgs.Empty);
                Assert.True(ProgramHarness.PumpUntil(() => !(bool)ProgramHarness.Call(form, "DeviceMonitor_IsRunning"), 10000));
            });
        }

        // A drive of another model on the port: the monitor stops at once and says why.
        [Fact]
        public void Connect_WrongDrive_MonitorStopsWithTheMatchError()
        {
            // A harness port, not a listed one, because the comm dialog is not used here.
            string port = ProgramHarness.NewPort();
            Process sim = ProgramHarness.StartDriveSim("GSD620_CAN", port);
            MainForm form = null;
            try
            {
                form = ProgramHarness.Start("GSD700_ECAT", port);
                ProgramHarness.Call(form, "toolbarItem_Online_Click", null, EventArgs.Empty);
                // Both conditions are needed: the error message is set and the monitor has stopped
                // on its own.
                Assert.True(ProgramHarness.PumpUntil(() => (string)ProgramHarness.Get(form, "theDrvMonitorErrorMessage") != ""
                    && !(bool)ProgramHarness.Call(form, "DeviceMonitor_IsRunning"), 10000));
                // Instead of an alarm code, the alarm item shows the alarm-state text.
                Assert.Equal(T("Main_AlarmState"), Item(form, "toolbarItem_AlarmInfo"));
            }
            finally
            {
                if (form != null)
                {
                    ProgramHarness.Close(form);
                }
                sim.Kill();
                sim.WaitForExit();
            }
        }

        [Fact]
        public void ServoOnOff_MonitorShowsTheDrivesState()
        {
            // No starting Pn values, so the simulator starts from its defaults.
            ProgramHarness.Run("GSD700_ECAT", "", form =>
            {
                Connect(form);
                // Each click waits for the SON state text and for every command worker to end
                // before the next click.
                ClickUntil(form, "toolbarItem_DriveSonOn_Click", "toolbarItem_SonInfo", "【SON = ON】");
                ClickUntil(form, "toolbarItem_DriveSonOff_Click", "toolbarItem_SonInfo", "【SON = OFF】");
            });
        }

        [Fact]
        public void ConfirmAlarm_ClearsTheAlarm()
        {
            // Alarm 12 is set before connecting, so the first reading already shows AL12.
            ProgramHarness.Run("GSD700_ECAT", "1200=12", form =>
            {
                Connect(form);
                Assert.Equal("【 AL12 】", Item(form, "toolbarItem_AlarmInfo"));
                ClickUntil(form, "toolbarItem_ConfirmAlarm_Click", "toolbarItem_AlarmInfo", "【 AL00 】");
            });
        }

        // The stop command when the drive is not in EMG, the reset command when it is (alarm 50).
        [Fact]
        public void EmergencyStop_StopsAndResets()
        {
            ProgramHarness.Run("GSD700_ECAT", "", form =>
            {
                Connect(form);
                // In the normal state, the first click sends the stop command: the drive reports
                // alarm 50 and the button turns into the reset command. The second click resets
                // it.
                ClickUntil(form, "toolbarItem_DriveEmg_Click", "toolbarItem_AlarmInfo", "【 AL50 】");
                Assert.Equal(T("Main_EmgReset"), Item(form, "toolbarItem_DriveEmg"));
                ClickUntil(form, "toolbarItem_DriveEmg_Click", "toolbarItem_AlarmInfo", "【 AL00 】");
                Assert.Equal(T("Main_EmgStop"), Item(form, "toolbarItem_DriveEmg"));
            });
        }

        // The LTS600's axis 2 buttons command the words at Pn base 0x8000; axis 1 stays as it is.
        [Fact]
        public void Lts600_Axis2Controls()
        {
            // 33968 is 0x8000 + 1200, the axis 2 copy of the alarm-code word, so axis 2 starts at
            // alarm 7 while axis 1 stays at 0.
            ProgramHarness.Run("LTS600_ECAT", "33968=7", form =>
            {
                Connect(form, "labelItem_Axis2_AlarmCode");
                Assert.Equal("【 AL07 】", Item(form, "labelItem_Axis2_AlarmCode"));
                ClickUntil(form, "toolbarItem_Axis2_ConfirmAlarm_Click", "labelItem_Axis2_AlarmCode", "【 AL00 】");
                ClickUntil(form, "toolbarItem_Axis2_SonOn_Click", "labelItem_Axis2_SonState", "【SON = ON】");
                ClickUntil(form, "toolbarItem_Axis2_EmcyStop_Click", "labelItem_Axis2_AlarmCode", "【 AL50 】");
                ClickUntil(form, "toolbarItem_Axis2_EmcyStop_Click", "labelItem_Axis2_AlarmCode", "【 AL00 】");
                ClickUntil(form, "toolbarItem_Axis2_SonOff_Click", "labelItem_Axis2_SonState", "【SON = OFF】");
                // Axis 1 keeps alarm 0 and servo off after all the axis 2 commands.
                Assert.Equal("【 AL00 】", Item(form, "labelItem_Axis1_AlarmCode"));
                Assert.Equal("【SON = OFF】", Item(form, "labelItem_Axis1_SonState"));
            });
        }

        static string Message(Form f)
        {
            return ((Label)ProgramHarness.Get(f, "label_Message")).Text;
        }

        static void Click(Form f, string handler)
        {
            ProgramHarness.Call(f, handler, null, EventArgs.Empty);
        }

        // A turning motor refuses the reboot; standing still, the reboot command is written and
        // the monitor's reboot note goes.
        [Fact]
        public void HotReboot_RefusedWhileTurning_ElseRebootsTheDrive()
        {
            // Speed 1002=1500 means the motor is turning. With 1030=1, the operation note shows
            // the reboot note after connecting.
            ProgramHarness.Run("GSD700_ECAT", "1002=1500 1030=1", form =>
            {
                Connect(form);
                Assert.StartsWith(T("Main_OnlineRebootNote"), Item(form, "toolbarItem_OperationNote"));
                Modal(() => ProgramHarness.Call(form, "toolbarItem_DriveReboot_Click", null, EventArgs.Empty),
                    Step(f => f is DriveHotRebootForm, f => Click(f, "button_Reboot_Click")),
                    Step(f => Message(f) == T("Error_MotorRunCantReboot"), f =>
                    {
                        ProgramHarness.WritePn(1002, 0);
                        Click(f, "button_Reboot_Click");
                    }),
                    Step(f => Message(f) == T("DrvReboot_WriteRebootCmdAck"), f => f.Close()));
                // After the reboot command, the reboot note is replaced by the online info text.
                Assert.True(ProgramHarness.PumpUntil(() => Item(form, "toolbarItem_OperationNote").StartsWith(T("Main_OnlineInfo")), 10000));
            });
        }

        static string Box(Form f, string textBox)
        {
            return ((TextBox)ProgramHarness.Get(f, textBox)).Text;
        }

        /// <summary>
        /// The encoder form counts as idle once its reset-error button is enabled again.
        /// </summary>
        static bool EncoderIdle(Form f)
        {
            return f is EncoderResetForm && ((Button)ProgramHarness.Get(f, "button_ResetError")).Enabled;
        }

        // The form reads the encoder when shown; reset error keeps the turns, reset error and turns
        // clears them. An encoder type without the reset command, or a turning motor, is refused.
        [Fact]
        public void EncoderReset_ReadsResetsErrorAndTurns()
        {
            // type 5 with 16 turn bits, 131072 per turn, at 5000 after 7 turns
            ProgramHarness.Run("GSD700_ECAT", "1605=4101 1607=0 1608=2 1016=5000 1018=7", form =>
            {
                // Collects, in order, the refusal messages of the two refused resets.
                var refused = new List<string>();
                Modal(() => ProgramHarness.Call(form, "menuItem_EncoderReset_Click", null, EventArgs.Empty),
                    Step(f => EncoderIdle(f) && Box(f, "textBox_TurnsNumber") == "7", f =>
                    {
                        Assert.Equal("131072", Box(f, "textBox_Resolution"));
                        Assert.Equal("5000", Box(f, "textBox_SingleAbsPosition"));
                        Assert.Equal("16", Box(f, "textBox_TurnsBitsNumber"));
                        Click(f, "button_ResetError_Click");
                    }),
                    Step(f => EncoderIdle(f) && Message(f) == T("EncoderReset_WriteResetCmdOK"), f =>
                    {
                        // Reset error alone leaves the turns at 7. Then the speed is set to 100,
                        // so the next full reset must be refused.
                        Assert.Equal("7", Box(f, "textBox_TurnsNumber"));
                        ProgramHarness.WritePn(1002, 100);
                        Click(f, "button_ResetErrorAndTurns_Click");
                    }),
                    Step(f => EncoderIdle(f) && Message(f) != T("EncoderReset_WriteResetCmdOK"), f =>
                    {
                        // After the turning-motor refusal, the motor is stopped but 1605 is set to
                        // 1, an encoder type that refuses the reset.
                        refused.Add(Message(f));
                        ProgramHarness.WritePn(1002, 0);
                        ProgramHarness.WritePn(1605, 1);
                        Click(f, "button_ResetErrorAndTurns_Click");
                    }),
                    Step(f => EncoderIdle(f) && Message(f) != refused[0], f =>
                    {
                        refused.Add(Message(f));
                        // Restores type 4101, so this reset succeeds and the last step sees the
                        // turns at 0.
                        ProgramHarness.WritePn(1605, 4101);
                        Click(f, "button_ResetErrorAndTurns_Click");
                    }),
                    Step(f => EncoderIdle(f) && Box(f, "textBox_TurnsNumber") == "0", f => f.Close()));
                // The refusals are compared with literal Chinese texts instead of T() lookups, so
                // they only match when the program runs in that language. The order is motor
                // first, then encoder type.
                Assert.Equal(new[] { "错误：电机运行中，禁止执行编码器复位命令！", "错误：当前编码器类型不支持复位命令！" }, refused);
            });
        }
    }
}
