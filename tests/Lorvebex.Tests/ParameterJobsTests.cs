/*
 * Drives MainForm's parameter tools end to end against a drive simulator, calling private handlers
 * and fields through ProgramHarness reflection. Modal dialogs block the handler that opened them,
 * so WinForms timers are started beforehand; they tick inside the dialog's message loop and fill
 * in or answer it. Long jobs are awaited with PumpUntil, either on a status text together with a
 * re-enabled button or on controls turning disabled and then enabled again. Each test starts a
 * simulator on a new port and the program on that port, and closes both in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;
using ServoLib.DataX;
using ServoLib.UI;
using Xunit;

namespace Lorvebex.Tests
{
    /// <summary>
    /// The parameter jobs as MainForm opens them, against DriveSim: parameter editors, manual Pn
    /// read/write, status monitor and device info.
    /// </summary>
    public class ParameterJobsTests
    {
        static string Text(string name)
        {
            // Looks a text up by name in the program's common language strings, so the assertions
            // follow the current UI language.
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }

        static T OpenForm<T>() where T : Form
        {
            // Returns the first open form of type T, or null when none is open.
            foreach (Form open in Application.OpenForms)
            {
                if (open is T)
                {
                    return (T)open;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the action once on the first shown modal form that matches; a form the action
        /// leaves open is cancelled, so a failing step cannot hang the test.
        /// </summary>
        static Timer WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // This is the WinForms timer, so its Tick runs on the UI thread and keeps firing while
            // a modal dialog pumps messages.
            var timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // Only a modal, visible form that passes the match is acted on, which skips
                    // the owner form and anything still being created.
                    if (open.Modal && open.Visible && match(open))
                    {
                        // Stopped before the action runs, so the action happens at most once even
                        // if it pumps messages itself.
                        timer.Stop();
                        act(open);
                        // A dialog the action left visible and unanswered is cancelled, so the
                        // blocked ShowDialog call returns.
                        if (!open.IsDisposed && open.Visible && open.DialogResult == DialogResult.None)
                        {
                            open.DialogResult = DialogResult.Cancel;
                        }
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers a program FileForm with the given full name.</summary>
        static Timer AnswerFileForm(string fileName)
        {
            // The program's own FileForm gets the full name, and its OK handler is invoked
            // directly through reflection.
            return WhenShown(f => f is FileForm, f =>
            {
                ((FileForm)f).FileName = fileName;
                ProgramHarness.Call(f, "button_OK_Click", null, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Answers the system open/save dialog with a full file name: its editable name box gets
        /// the name and its accept button is pressed.
        /// </summary>
        static Timer AnswerFileDialog(string fileName)
        {
            // Matches any modal form that has an editable name box and an accept button.
            return WhenShown(f => FindNameBox(f) != null && f.AcceptButton != null, f =>
            {
                FindNameBox(f).Text = fileName;
                f.AcceptButton.PerformClick();
            });
        }

        /// <summary>
        /// Depth-first search that returns the first ComboBox with DropDown style, the only style
        /// that accepts typed text; it returns null when no such box exists.
        /// </summary>
        static ComboBox FindNameBox(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                var box = child as ComboBox;
                if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    return box;
                }
                box = FindNameBox(child);
                if (box != null)
                {
                    return box;
                }
            }
            return null;
        }

        static bool IsMessageBox(Form form)
        {
            // Matches on the type name alone, because the message box form's type is not
            // referenced here.
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>Answers the next message boxes in turn; answered[0] counts them.</summary>
        static Timer AnswerMessageBoxes(int[] answered, params DialogResult[] answers)
        {
            var timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // Only boxes still showing DialogResult.None are answered, and only while
                    // answers remain; this keeps one box from taking two answers across ticks.
                    if (IsMessageBox(open) && open.Visible && open.DialogResult == DialogResult.None && answered[0] < answers.Length)
                    {
                        // answered[0] is both the index of the next answer and the running count
                        // the caller reads.
                        open.DialogResult = answers[answered[0]++];
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        static string Status(ParametersForm form)
        {
            // The status line is the private infoText of the form's progress bar.
            return (string)ProgramHarness.Get(ProgramHarness.Get(form, "theProgressBar"), "infoText");
        }

        static ushort Now(ParamDataX param)
        {
            // The value the drive last reported, taken as the first two bytes of NowBuffer read as
            // a UInt16.
            return BitConverter.ToUInt16(param.NowBuffer, 0);
        }

        /// <summary>Opens the parameter editor as the Setup menu does and waits for its read on show.</summary>
        static ParametersForm OpenParametersForm(MainForm main)
        {
            // Opens the editor as the menu does; the form starts a full read when shown, so the
            // helper waits for that read to finish before returning.
            ProgramHarness.Call(main, "buttonItemParamEditor_Click", null, EventArgs.Empty);
            ParametersForm form = ProgramHarness.Page<ParametersForm>(main);
            Assert.True(WaitForStatus(form, "ParamsForm_ReadAllParametersOK"), Status(form));
            return form;
        }

        static bool WaitForStatus(ParametersForm form, string textName)
        {
            var button = (Button)ProgramHarness.Get(form, "button_ReadNowValue");
            // Waits up to 60 s for the expected status and for the read button to be enabled
            // again.
            return ProgramHarness.PumpUntil(() => Status(form) == Text(textName) && button.Enabled, 60000);
        }

        /// <summary>Types a set value into the parameter's set-value cell of the grid, as the cell's edit end does.</summary>
        static void EditSetValue(ParametersForm form, int group, ushort pnAddr, string text)
        {
            var grid = ((SourceGrid.Grid[])ProgramHarness.Get(form, "theGridItems"))[group];
            // Row 0 is the header; every other cell is checked for a PnInfo tag with the wanted
            // address.
            for (int row = 1; row < grid.RowsCount; row++)
            {
                for (int col = 0; col < grid.ColumnsCount; col++)
                {
                    var cell = grid[row, col] as SourceGrid.Cells.Cell;
                    var info = cell == null ? null : cell.Tag as PnInfo;
                    if (info != null && info.Address == pnAddr)
                    {
                        cell.Value = text;
                        // Group 7 is the custom-parameter tab, whose data comes from
                        // GetCustomParam and not GetParam.
                        ParamDataX param = group == 7 ? Data(form).GetCustomParam(pnAddr) : Data(form).GetParam(pnAddr);
                        // The form's own edit-end handler validates the text and sets or refuses
                        // the set value, updating the status line.
                        ProgramHarness.Call(form, "UpdateParamSetValue", cell, param, info);
                        return;
                    }
                }
            }
            // An address not found in the group throws, so a wrong group index fails loudly
            // instead of silently editing nothing.
            throw new ArgumentException("Pn" + pnAddr + " has no set-value cell in group " + group);
        }

        static ParamEditorDataX Data(ParametersForm form)
        {
            return (ParamEditorDataX)ProgramHarness.Get(form, "theParamsData");
        }

        static void SelectTab(ParametersForm form, int group)
        {
            // Switches the tab through the form's private method, which makes the group the active
            // one for group commands.
            ProgramHarness.Call(form, "ActiveTabPage", group);
        }

        [Fact]
        public void ParametersFormReadsEditsAndWritesAGroupAndAll()
        {
            string port = ProgramHarness.NewPort();
            // The simulator starts with Pn200 = 55 and Pn201 = 66, which the first read must show.
            Process sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port, "200=55 201=66");
            MainForm main = ProgramHarness.Start("GSD700_ECAT", port);
            try
            {
                ParametersForm form = OpenParametersForm(main);
                ParamEditorDataX data = Data(form);
                Assert.Equal(55, Now(data.GetParam(200)));
                Assert.Equal(66, Now(data.GetParam(201)));

                // a write with nothing set is refused
                ProgramHarness.Call(form, "button_WriteAll_Click", null, EventArgs.Empty);
                // Writing everything with no set value given is refused with its own status text,
                // and nothing is sent.
                Assert.Equal(Text("ParamsForm_WriteAllButNoSetValue"), Status(form));

                // Pn201 is UInt16 1..2000: out of range, then not a number, both keep no set value
                EditSetValue(form, 1, 201, "3000");
                // 3000 lies above Pn201's limit of 2000.
                Assert.Contains(Text("ParamSetValue_OverRangeError"), Status(form));
                // 99999 is above 65535, so it cannot be a UInt16 at all and is reported as a
                // format error instead of a range error.
                EditSetValue(form, 1, 201, "99999");
                Assert.Contains(Text("ParamSetValue_ValueFormatError"), Status(form));
                Assert.False(data.GetParam(201).SetValueIsValid);

                EditSetValue(form, 1, 200, "77");
                // The group write sends only the active tab's set values, so tab 1 is selected
                // first.
                SelectTab(form, 1);
                ProgramHarness.Call(form, "button_WriteActiveGroup_Click", null, EventArgs.Empty);
                Assert.True(WaitForStatus(form, "ParamsForm_WriteAndReadBackGroupParametersOK"), Status(form));
                Assert.Equal(77, Now(data.GetParam(200)));
                // A value that has been written and read back is no longer pending, so its set
                // value is cleared.
                Assert.False(data.GetParam(200).SetValueIsValid);

                // write all sends both groups' set values and shows what the drive read back
                EditSetValue(form, 1, 201, "123");
                // Pn2 sits in group 0, so this write-all spans two groups.
                EditSetValue(form, 0, 2, "1");
                ProgramHarness.Call(form, "button_WriteAll_Click", null, EventArgs.Empty);
                Assert.True(WaitForStatus(form, "ParamsForm_WriteAndReadBackAllParametersOK"), Status(form));

                // a fresh read from the drive sees the written values
                Array.Clear(data.GetParam(201).NowBuffer, 0, 2);
                // NowBuffer was zeroed just before this read, so 123 can only have come from the
                // drive.
                ProgramHarness.Call(form, "button_ReadAll_Click", null, EventArgs.Empty);
                Assert.True(WaitForStatus(form, "ParamsForm_ReadAllParametersOK"), Status(form));
                Assert.Equal(123, Now(data.GetParam(201)));
                Assert.Equal(1, Now(data.GetParam(2)));
            }
            finally
            {
                ProgramHarness.Close(main);
                // The simulator is killed after the program closes, whether the test passed or
                // failed.
                sim.Kill();
            }
        }

        [Fact]
        public void ParametersFormResetsWritesOfflineAndClears()
        {
            string port = ProgramHarness.NewPort();
            Process sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port);
            MainForm main = ProgramHarness.Start("GSD700_ECAT", port);
            try
            {
                ParametersForm form = OpenParametersForm(main);
                ParamEditorDataX data = Data(form);

                // factory reset asks first; No leaves the drive alone, Yes writes Pn3 = 1
                using (WhenShown(IsMessageBox, f => f.DialogResult = DialogResult.No))
                {
                    // The handler blocks in the message box; with No, the status still shows the
                    // earlier read and Pn3 is not written.
                    ProgramHarness.Call(form, "button_RestoreDefault_Click", null, EventArgs.Empty);
                }
                Assert.Equal(Text("ParamsForm_ReadAllParametersOK"), Status(form));
                using (WhenShown(IsMessageBox, f => f.DialogResult = DialogResult.Yes))
                {
                    ProgramHarness.Call(form, "button_RestoreDefault_Click", null, EventArgs.Empty);
                    // The wait is inside the using block so the timer stays alive until the reset
                    // finishes.
                    Assert.True(WaitForStatus(form, "ParamsForm_RestoreDefaultOK"), Status(form));
                }
                ProgramHarness.Call(form, "button_ReadAll_Click", null, EventArgs.Empty);
                Assert.True(WaitForStatus(form, "ParamsForm_ReadAllParametersOK"), Status(form));
                // The fresh read shows the Pn3 = 1 that the reset wrote.
                Assert.Equal(1, Now(data.GetParam(3)));

                // offline: the set value becomes the project's value, the drive keeps its own
                ProgramHarness.Call(form, "button_WriteOffline_Click", null, EventArgs.Empty);
                Assert.Equal(Text("ParamsForm_WriteAllOfflineButNoSetValue"), Status(form));
                EditSetValue(form, 1, 202, "500");
                ProgramHarness.Call(form, "button_WriteOffline_Click", null, EventArgs.Empty);
                // The offline write stores the set value in the project data, not on the drive.
                Assert.Equal(Text("ParamsForm_WriteAllOfflineOK"), Status(form));
                var project = (ServoLib.Project.DriveProject)ProgramHarness.Get(main, "theDrvPrj");
                // Axis 0 of the project now holds 500 for Pn202.
                Assert.Equal(500, Now(project.DataMgr.GetAxisData(0).ParamsData.GetParam(202)));
                Assert.False(data.GetParam(202).SetValueIsValid);

                EditSetValue(form, 1, 203, "42");
                EditSetValue(form, 0, 2, "1");
                ProgramHarness.Call(form, "button_ClearSetValue_Click", null, EventArgs.Empty);
                // Clearing drops the set values of both groups, those on tab 1 and Pn2 on tab 0.
                Assert.False(data.CheckIfHasValidSetValue());

                ProgramHarness.Call(form, "button_ReadAll_Click", null, EventArgs.Empty);
                Assert.True(WaitForStatus(form, "ParamsForm_ReadAllParametersOK"), Status(form));
                // The drive itself still reports 0 for Pn202, so the offline write never reached
                // it.
                Assert.Equal(0, Now(data.GetParam(202)));
            }
            finally
            {
                ProgramHarness.Close(main);
                sim.Kill();
            }
        }

        /// <summary>Fills the custom parameter dialog and presses its add/modify button.</summary>
        static void FillCustomParam(Form dialog, string pnAddr, string name, string max)
        {
            ((TextBox)ProgramHarness.Get(dialog, "textBox_PnAddress")).Text = pnAddr;
            ((TextBox)ProgramHarness.Get(dialog, "textBox_ParamName")).Text = name;
            ((TextBox)ProgramHarness.Get(dialog, "textBox_MaxValue")).Text = max;
            ((RichTextBox)ProgramHarness.Get(dialog, "richTextBox_ParamNote")).Text = "note of " + name;
            // The add handler validates the fields; a refused entry leaves the dialog open with
            // DialogResult still None.
            ProgramHarness.Call(dialog, "button_AddParameter_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ParametersFormAddsModifiesAndDeletesCustomParameters()
        {
            string port = ProgramHarness.NewPort();
            Process sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port);
            MainForm main = ProgramHarness.Start("GSD700_ECAT", port);
            try
            {
                ParametersForm form = OpenParametersForm(main);
                ParamEditorDataX data = Data(form);

                // Pn200 is a parameter of the drive already: refused, the dialog stays open
                bool stayedOpen = false;
                // One dialog session tries a taken address and then a free one, which shows that
                // the refusal leaves the dialog usable.
                using (WhenShown(f => f is AddCustomParamForm, f =>
                {
                    FillCustomParam(f, "Pn200", "Taken", "1000");
                    stayedOpen = f.DialogResult == DialogResult.None;
                    FillCustomParam(f, "Pn950", "MyParam", "1000");
                }))
                {
                    ProgramHarness.Call(form, "button_AddCustomParameter_Click", null, EventArgs.Empty);
                }
                Assert.True(stayedOpen);
                Assert.Equal(1, data.CustomParamCount);
                Assert.Equal("MyParam", data.GetCustomParamInfo(950).NameText);

                var grid = ((SourceGrid.Grid[])ProgramHarness.Get(form, "theGridItems"))[7];
                SelectTab(form, 7);
                // Row 1 is the first data row of the custom grid; modify and delete act on the
                // focused row.
                grid.Selection.FocusRow(1);
                using (WhenShown(f => f is AddCustomParamForm, f => FillCustomParam(f, "Pn950", "Renamed", "2000")))
                {
                    ProgramHarness.Call(form, "button_ModifyCustomParameter_Click", null, EventArgs.Empty);
                }
                Assert.Equal("Renamed", data.GetCustomParamInfo(950).NameText);

                // its set value goes to the drive with the custom group and is read back
                EditSetValue(form, 7, 950, "1500");
                ProgramHarness.Call(form, "button_WriteActiveGroup_Click", null, EventArgs.Empty);
                Assert.True(WaitForStatus(form, "ParamsForm_WriteAndReadBackGroupParametersOK"), Status(form));
                // NowBuffer is zeroed so the 1500 checked after the read must come from the drive.
                Array.Clear(data.GetCustomParam(950).NowBuffer, 0, 2);
                ProgramHarness.Call(form, "button_ReadAll_Click", null, EventArgs.Empty);
                Assert.True(WaitForStatus(form, "ParamsForm_ReadAllParametersOK"), Status(form));
                Assert.Equal(1500, Now(data.GetCustomParam(950)));
                Assert.False(data.GetCustomParam(950).SetValueIsValid);

                // write all sends it too and leaves it no longer pending
                EditSetValue(form, 7, 950, "1600");
                ProgramHarness.Call(form, "button_WriteAll_Click", null, EventArgs.Empty);
                Assert.True(WaitForStatus(form, "ParamsForm_WriteAndReadBackAllParametersOK"), Status(form));
                // Write-all also reads back the custom group, so 1600 shows without a separate
                // read.
                Assert.Equal(1600, Now(data.GetCustomParam(950)));
                Assert.False(data.GetCustomParam(950).SetValueIsValid);

                grid.Selection.FocusRow(1);
                ProgramHarness.Call(form, "button_DeleteCustomParameter_Click", null, EventArgs.Empty);
                // Delete removes the focused custom parameter, leaving none.
                Assert.Equal(0, data.CustomParamCount);
            }
            finally
            {
                ProgramHarness.Close(main);
                sim.Kill();
            }
        }

        [Fact]
        public void ParametersFormExportsAndImportsAPedFile()
        {
            string port = ProgramHarness.NewPort();
            // The simulator starts with Pn200 = 55 and Pn202 = 300, the values the export must
            // capture.
            Process sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port, "200=55 202=300");
            MainForm main = ProgramHarness.Start("GSD700_ECAT", port);
            try
            {
                ParametersForm form = OpenParametersForm(main);
                ParamEditorDataX data = Data(form);
                string file = Path.Combine(TestDirs.NewTemp(), "params.ped");
                using (AnswerFileDialog(file))
                {
                    ProgramHarness.Call(form, "button_ExportNowValue_Click", null, EventArgs.Empty);
                }
                // A successful export reports the full file name after the status text.
                Assert.Equal(Text("ParamsForm_ExportParametersOK") + ": " + file, Status(form));

                // the import compares file and project, then the continue button sets the file's values
                EditSetValue(form, 1, 200, "60");
                // Set to the comparison form when it appears, which proves the import showed it.
                ParamsImportInfoForm compare = null;
                // Both timers run at once: the file dialog is answered first, then the comparison
                // form that opens after it.
                using (WhenShown(f => f is ParamsImportInfoForm, f =>
                {
                    compare = (ParamsImportInfoForm)f;
                    ProgramHarness.Call(f, "button_ContinueToImport_Click", null, EventArgs.Empty);
                }))
                using (AnswerFileDialog(file))
                {
                    ProgramHarness.Call(form, "button_ImportSetValue_Click", null, EventArgs.Empty);
                }
                Assert.NotNull(compare);
                Assert.Equal(Text("ParamsForm_ImportParametersOK") + ": " + file, Status(form));
                // Import turns the file's values into pending set values.
                Assert.True(data.GetParam(202).SetValueIsValid);
                Assert.Equal(300, BitConverter.ToUInt16(data.GetParam(202).SetBuffer, 0));
                // The file's 55 replaces the 60 typed into Pn200 before the import.
                Assert.Equal(55, BitConverter.ToUInt16(data.GetParam(200).SetBuffer, 0));

                // another extension is refused before reading, a damaged file when it is read
                string other = Path.Combine(TestDirs.NewTemp(), "params.txt");
                File.Copy(file, other);
                // The name check runs before any reading and refuses an extension other than .ped,
                // even though this file holds valid content.
                Assert.False((bool)ProgramHarness.Call(form, "ImportParameters_CheckFileName", other));
                Assert.Equal(Text("UnsupportedFile") + ": " + other, Status(form));
                string broken = Path.Combine(TestDirs.NewTemp(), "broken.ped");
                File.WriteAllText(broken, "not a parameter file");
                using (AnswerFileDialog(broken))
                {
                    ProgramHarness.Call(form, "button_ImportSetValue_Click", null, EventArgs.Empty);
                }
                // Reading a file that has the right extension but no parameter content fails with
                // the import-failure text.
                Assert.StartsWith(Text("ParamsForm_ImportParametersFail"), Status(form));
            }
            finally
            {
                ProgramHarness.Close(main);
                sim.Kill();
            }
        }

        static ushort Value(ServoLib.Data.ParamEditorData data, uint pnAddr)
        {
            // The editor's stored value for a parameter, taken as the first two bytes of
            // ParamValue read as a UInt16.
            return BitConverter.ToUInt16(data.GetParamData(pnAddr).ParamValue, 0);
        }

        /// <summary>Types into a setting cell of the editor's grid as the user does: edit, text, end.</summary>
        static void TypeSetting(DataGridView grid, int row, string text)
        {
            // Column 3 is the setting column of the editor grid.
            grid.CurrentCell = grid[3, row];
            // BeginEdit must succeed, or the cell is read-only and the typed text would be lost.
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = text;
            // Ending the edit runs the grid's validation, which may show a message box that must
            // already be answered.
            grid.EndEdit();
        }

        /// <summary>
        /// Clicks an editor toolbar command, answers the message boxes it shows and waits until
        /// the editor takes input again; returns how many boxes were answered.
        /// </summary>
        static int RunCommand(ParamEditorForm form, string handler, params DialogResult[] answers)
        {
            // The editor disables its tab control while a command runs and enables it again when
            // the command ends.
            var tabs = (Control)ProgramHarness.Get(form, "superTabControlParams");
            var answered = new int[1];
            using (AnswerMessageBoxes(answered, answers))
            {
                ProgramHarness.Call(form, handler, null, EventArgs.Empty);
                // First waits up to 5 s for the tab control to become disabled, which proves the
                // command started.
                Assert.True(ProgramHarness.PumpUntil(() => !tabs.Enabled, 5000));
                // Then waits up to 60 s for it to be enabled again.
                Assert.True(ProgramHarness.PumpUntil(() => tabs.Enabled, 60000));
                // Boxes shown after input is restored get 5 s more; the count is returned without
                // asserting on it, so callers check it themselves.
                ProgramHarness.PumpUntil(() => answered[0] == answers.Length, 5000);
            }
            return answered[0];
        }

        [Fact]
        public void ParamEditorFormReadsWritesResetsExportsAndClears()
        {
            string port = ProgramHarness.NewPort();
            // The simulator starts with Pn200 = 55 and Pn201 = 66, which the first full read must
            // show.
            Process sim = ProgramHarness.StartDriveSim("GSD300_ECAM", port, "200=55 201=66");
            MainForm main = ProgramHarness.Start("GSD300_ECAM", port);
            try
            {
                ProgramHarness.Call(main, "buttonItemParamEditor_Click", null, EventArgs.Empty);
                ParamEditorForm form = ProgramHarness.Page<ParamEditorForm>(main);
                var data = (ServoLib.Data.ParamEditorData)ProgramHarness.Get(form, "peData");
                // Without answers, any message box the read shows is left open.
                RunCommand(form, "buttonItemReadAllParameters_Click");
                Assert.Equal(55, Value(data, 200));
                Assert.Equal(66, Value(data, 201));

                // the gain group: Pn200 1..2000 takes 88, 5000 is refused with a message
                ProgramHarness.Call(form, "ActivePage", 1);
                var gain = (DataGridView)ProgramHarness.Get(form, "dgvGainFilterParams");
                // Row 0 of the gain grid is Pn200 and row 1 is Pn201; 88 lies inside Pn200's
                // 1..2000.
                TypeSetting(gain, 0, "88");
                var answered = new int[1];
                // 5000 is out of range, so the edit shows one message box, answered with OK here.
                using (AnswerMessageBoxes(answered, DialogResult.OK))
                {
                    TypeSetting(gain, 1, "5000");
                }
                Assert.Equal(1, answered[0]);
                // The refused edit leaves Pn201 with no valid setting.
                Assert.Equal(0u, data.GetParamData(201).SettingValueValid);
                RunCommand(form, "buttonItemWriteAGroupParameters_Click");
                Assert.Equal(88, Value(data, 200));
                // After the group write and its read back, Pn200 holds 88 and its setting is no
                // longer valid.
                Assert.Equal(0u, data.GetParamData(200).SettingValueValid);

                TypeSetting(gain, 1, "99");
                ProgramHarness.Call(form, "ActivePage", 0);
                // Row 1 of the system grid is Pn2.
                TypeSetting((DataGridView)ProgramHarness.Get(form, "dgvSystemParams"), 1, "1");
                // Pn2 takes effect after a restart, which the write reports
                Assert.Equal(1, RunCommand(form, "buttonItemWriteAllParameters_Click", DialogResult.OK));
                // the write-all read back runs on after the editor takes input again
                Assert.True(ProgramHarness.PumpUntil(() => Value(data, 201) == 99, 10000));
                // Pn2 reads back as 1 once the write-all finishes.
                Assert.Equal(1, Value(data, 2));

                // factory reset writes Pn3 = 1 and says the drive must restart
                Assert.Equal(2, RunCommand(form, "buttonItemReset_Click", DialogResult.Yes, DialogResult.OK));
                RunCommand(form, "buttonItemReadAllParameters_Click");
                Assert.Equal(1, Value(data, 3));

                // export, then import sets the exported values as setting values
                string file = Path.Combine(TestDirs.NewTemp(), "editor");
                // The shared counter is reset so the export's single box is counted from zero.
                answered[0] = 0;
                using (AnswerMessageBoxes(answered, DialogResult.OK))
                using (AnswerFileForm(file))
                {
                    ProgramHarness.Call(form, "buttonItemExport_Click", null, EventArgs.Empty);
                }
                // FileForm gets a name without an extension, and the export adds .ped.
                Assert.True(File.Exists(file + ".ped"));
                answered[0] = 0;
                using (AnswerMessageBoxes(answered, DialogResult.OK))
                using (AnswerFileForm(file + ".ped"))
                {
                    ProgramHarness.Call(form, "buttonItemImport_Click", null, EventArgs.Empty);
                }
                // The import marks Pn201's exported 99 as a valid setting value.
                Assert.Equal(1u, data.GetParamData(201).SettingValueValid);
                Assert.Equal(99, BitConverter.ToUInt16(data.GetParamData(201).SettingValue, 0));

                // clear the group, then all
                ProgramHarness.Call(form, "ActivePage", 1);
                ProgramHarness.Call(form, "buttonItemClearAGroupSettingValue_Click", null, EventArgs.Empty);
                Assert.Equal(0u, data.GetParamData(201).SettingValueValid);
                // Clearing the gain group leaves Pn2's setting on the system page untouched.
                Assert.Equal(1u, data.GetParamData(2).SettingValueValid);
                ProgramHarness.Call(form, "buttonItemClearAllSettingValue_Click", null, EventArgs.Empty);
                Assert.Equal(0u, data.GetParamData(2).SettingValueValid);
            }
            finally
            {
                ProgramHarness.Close(main);
                sim.Kill();
            }
        }

        [Fact]
        public void ParamEditorFormRefusesAnotherDriveModel()
        {
            string port = ProgramHarness.NewPort();
            Process sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port, "200=55");
            // The program is opened as a different drive model from the one the simulator
            // identifies as.
            MainForm main = ProgramHarness.Start("GSD300_ECAM", port);
            try
            {
                ProgramHarness.Call(main, "buttonItemParamEditor_Click", null, EventArgs.Empty);
                ParamEditorForm form = ProgramHarness.Page<ParamEditorForm>(main);
                var data = (ServoLib.Data.ParamEditorData)ProgramHarness.Get(form, "peData");
                ushort before = Value(data, 200);
                // The read shows one refusing message box and changes no values.
                Assert.Equal(1, RunCommand(form, "buttonItemReadAllParameters_Click", DialogResult.OK));
                Assert.Equal(before, Value(data, 200));
                // The value before the read must differ from the simulator's 55, or an unchanged
                // value would prove nothing.
                Assert.NotEqual(55, before);
            }
            finally
            {
                ProgramHarness.Close(main);
                sim.Kill();
            }
        }

        [Fact]
        public void PnMonitorFormMonitorsSeveralAddressesAndWritesOne()
        {
            string port = ProgramHarness.NewPort();
            Process sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port, "200=55 201=66 202=7");
            MainForm main = ProgramHarness.Start("GSD700_ECAT", port);
            // Declared outside try so finally can close the monitor even when an assertion fails.
            PnMonitorForm form = null;
            try
            {
                ProgramHarness.Call(main, "toolbarItemPnMonitor_Click", null, EventArgs.Empty);
                // The monitor opens modeless, so it is found among the open forms rather than by a
                // timer.
                form = OpenForm<PnMonitorForm>();
                var grid = (DataGridView)ProgramHarness.Get(form, "dgvPnValue");
                ((TextBox)ProgramHarness.Get(form, "textBoxPnAddress")).Text = "200";
                ((ComboBox)ProgramHarness.Get(form, "comboBoxPnCount")).SelectedIndex = 1; // 8 Pn
                ProgramHarness.Call(form, "buttonStart_Click", null, EventArgs.Empty);
                // Column 4 shows decimal values: row 0 is Pn200 and row 2 is Pn202.
                Assert.True(ProgramHarness.PumpUntil(() => "55".Equals(grid[4, 0].Value) && "7".Equals(grid[4, 2].Value), 10000));
                // Index 1 of the count list means 8 addresses, so row 7 is Pn207.
                Assert.Equal("Pn00207", grid[1, 7].Value);
                // Column 5 shows a 32-bit hex word built from Pn201 and Pn200: 66 = 0x42 in the
                // high word and 55 = 0x37 in the low word.
                Assert.Equal("0x00420037", grid[5, 0].Value);

                // a value that is no number is refused; a decimal and a hex write reach the drive
                var note = (Label)ProgramHarness.Get(form, "labelNote");
                ((TextBox)ProgramHarness.Get(form, "tbWriteAddress")).Text = "201";
                ((TextBox)ProgramHarness.Get(form, "tbWriteValue")).Text = "abc";
                ProgramHarness.Call(form, "buttonWrite_Click", null, EventArgs.Empty);
                // Text that is not a number is refused with a note, and nothing is written.
                Assert.Equal(Text("RwPn_SetValueError"), note.Text);
                ((TextBox)ProgramHarness.Get(form, "tbWriteValue")).Text = "1234";
                ProgramHarness.Call(form, "buttonWrite_Click", null, EventArgs.Empty);
                Assert.True(ProgramHarness.PumpUntil(() => "1234".Equals(grid[4, 1].Value), 10000));
                ((TextBox)ProgramHarness.Get(form, "tbWriteAddress")).Text = "202";
                ((ComboBox)ProgramHarness.Get(form, "cbNumSys")).SelectedIndex = 1;
                ((TextBox)ProgramHarness.Get(form, "tbWriteValue")).Text = "1F4";
                // Waits up to 5 s for the previous write worker to finish before starting another
                // write.
                ProgramHarness.PumpUntil(() => !((DeviceComm.Drive.DrvCommWorker)ProgramHarness.Get(form, "thePnWriteWorker")).IsRunning, 5000);
                ProgramHarness.Call(form, "buttonWrite_Click", null, EventArgs.Empty);
                Assert.True(ProgramHarness.PumpUntil(() => "500".Equals(grid[4, 2].Value), 10000));

                var start = (Button)ProgramHarness.Get(form, "buttonStart");
                ProgramHarness.Call(form, "buttonStop_Click", null, EventArgs.Empty);
                // The start button is enabled again once monitoring has stopped.
                Assert.True(ProgramHarness.PumpUntil(() => start.Enabled, 10000));
            }
            finally
            {
                if (form != null)
                {
                    form.Close();
                }
                ProgramHarness.Close(main);
                sim.Kill();
            }
        }

        [Fact]
        public void StatusMonitorFollowsTheDrive()
        {
            string port = ProgramHarness.NewPort();
            // The presets give Pn1000 and Pn1001 the two halves of a 32-bit count, Pn1002 a speed
            // and Pn1010 a scaled voltage.
            Process sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port, "1000=1500 1001=65535 1002=12 1010=300");
            MainForm main = ProgramHarness.Start("GSD700_ECAT", port);
            try
            {
                ProgramHarness.Call(main, "buttonItemStatusMonitor_Click", null, EventArgs.Empty);
                ParamMonitorForm form = ProgramHarness.Page<ParamMonitorForm>(main);
                var grid = (SourceGrid.Grid)ProgramHarness.Get(form, "grid_Monitor");
                // Finds the row whose column 1 holds the Pn name and returns its column 2 value,
                // or null when no row matches.
                Func<string, object> value = pn =>
                {
                    for (int row = 1; row < grid.RowsCount; row++)
                    {
                        if (grid[row, 1] != null && pn.Equals(grid[row, 1].Value))
                        {
                            return grid[row, 2].Value;
                        }
                    }
                    return null;
                };

                // monitoring starts on show: a 32-bit count, a speed and a scaled voltage
                Assert.True(ProgramHarness.PumpUntil(() => "12".Equals(value("Pn1002")), 10000));
                // Pn1000 is the low word and Pn1001 the high word: 65535 * 65536 + 1500 read as an
                // int32 is -64036.
                Assert.Equal("-64036", value("Pn1000"));
                // The raw 300 is shown as 0.300.
                Assert.Equal("0.300", value("Pn1010"));

                // the drive's speed changes (written through the program's Pn write) and the monitor follows
                var write = new PnWriteWorker();
                var param = new PnWriteWorkerParam();
                param.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
                param.Data = new PnWriteData();
                param.Data.WritePnAddr = 1002;
                param.Data.WritePnCount = 1;
                // 34 is copied into WriteBuffer as a 2-byte UInt16, matching WriteSize.
                Array.Copy(BitConverter.GetBytes((ushort)34), param.Data.WriteBuffer, 2);
                param.Data.WriteSize = 2;
                write.Run(param);
                Assert.True(ProgramHarness.PumpUntil(() => "34".Equals(value("Pn1002")), 10000));

                var start = (Button)ProgramHarness.Get(form, "button_StartMonitor");
                ProgramHarness.Call(form, "button_StopMonitor_Click", null, EventArgs.Empty);
                // The start button is enabled again once monitoring has stopped.
                Assert.True(ProgramHarness.PumpUntil(() => start.Enabled, 10000));
            }
            finally
            {
                ProgramHarness.Close(main);
                sim.Kill();
            }
        }

        /// <summary>
        /// Opens Help > Device info, waits for its read, saves the text to the file when given,
        /// closes it and returns the lines shown.
        /// </summary>
        static string[] ShowDeviceInfo(MainForm main, string file)
        {
            string[] lines = null;
            // The timer must start before the click, because the click shows the form modally and
            // blocks until it closes.
            var timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                var form = OpenForm<ServoLib.UI.DeviceInfo.DeviceInfoForm>();
                // Keeps ticking until the form is visible and its read button is enabled again,
                // which means the read has finished.
                if (form == null || !form.Visible || !((Button)ProgramHarness.Get(form, "button_Read")).Enabled)
                {
                    return;
                }
                // Stopped first, so the save and close below run only once.
                timer.Stop();
                lines = ((TextBox)ProgramHarness.Get(form, "textBox_Info")).Lines;
                if (file != null)
                {
                    // The save opens a FileForm, which the nested timer answers with the given
                    // name.
                    using (AnswerFileForm(file))
                    {
                        ProgramHarness.Call(form, "button_SaveToFile_Click", null, EventArgs.Empty);
                    }
                }
                // Closing the form lets the blocked click below return.
                ProgramHarness.Call(form, "button_Close_Click", null, EventArgs.Empty);
            };
            timer.Start();
            ProgramHarness.Call(main, "buttonItemDeviceInfo_Click", null, EventArgs.Empty);
            // Reached only after the form has closed; lines stays null if the form was never read.
            timer.Dispose();
            return lines;
        }

        [Fact]
        public void DeviceInfoShowsTheDriveAndSavesIt()
        {
            string port = ProgramHarness.NewPort();
            Process sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port, "1325=701 1334=6 1335=15");
            MainForm main = ProgramHarness.Start("GSD700_ECAT", port);
            try
            {
                // FileForm gets the name without an extension, and the saved file is checked as
                // the same name plus .txt.
                string file = Path.Combine(TestDirs.NewTemp(), "device");
                string[] lines = ShowDeviceInfo(main, file);
                Assert.Contains(string.Format(Text("DeviceInfo_Model"), "GSD700-ECAT"), lines);
                Assert.Contains(string.Format(Text("DeviceInfo_FirmwareVersion"), 701), lines);
                Assert.Contains(Text("DeviceInfo_BuildDate") + "：2020-06-15", lines);
                // The saved file must hold exactly the lines the form showed.
                Assert.Equal(lines, File.ReadAllLines(file + ".txt"));
            }
            finally
            {
                ProgramHarness.Close(main);
                sim.Kill();
            }

            // a drive the catalogue does not know is listed as such
            port = ProgramHarness.NewPort();
            // A second simulator changes one identity word so that no catalogue entry matches it.
            sim = ProgramHarness.StartDriveSim("GSD700_ECAT", port, "1330=99");
            main = ProgramHarness.Start("GSD700_ECAT", port);
            try
            {
                Assert.Contains(Text("DeviceInfo_UndefinedModel"), ShowDeviceInfo(main, null));
            }
            finally
            {
                ProgramHarness.Close(main);
                sim.Kill();
            }
        }
    }
}
