/*
 * Runs the main window's oscilloscope, electronic cam, options, help and about jobs end to end,
 * mostly against a drive simulator process started for the test on its own port. Each test starts
 * the main form for a drive model, opens a page through its menu handler, then drives it by
 * calling handlers by name and reading its controls and data objects, waiting until the control
 * that marks the job's end is enabled again. Modal dialogs are answered by callbacks given in the
 * order the dialogs appear. Tests that start a simulator close the form and kill the process in a
 * finally block, so a failed assertion leaves no drive process behind.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DriveOscilloscope.Data;
using Xunit;
using H = Lorvebex.Tests.ProgramHarness;

namespace Lorvebex.Tests
{
    /// <summary>Jobs of the main window: oscilloscope, electronic cam, options, help and about.</summary>
    public class ScopeCamJobsTests
    {
        /// <summary>
        /// Sets the index and then runs the commit handler by hand, because setting SelectedIndex
        /// in code raises SelectedIndexChanged but WinForms raises SelectionChangeCommitted only
        /// for a user's choice.
        /// </summary>
        static void Commit(Form form, string combo, int index, string handler)
        {
            ((ComboBox)H.Get(form, combo)).SelectedIndex = index;
            H.Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>Clicks a scope button and waits until Run is offered again; returns the status colour.</summary>
        static Color Scope(Form scope, string handler)
        {
            // Taken before the click, so the same control is polled once the job has started.
            var run = (Control)H.Get(scope, "button_Run");
            H.Call(scope, handler, null, EventArgs.Empty);
            // The pause gives the job time to disable the buttons, so the wait below does not pass
            // at once on their state from before the click.
            H.Pump(300);
            // Waits up to 20 seconds for Run and the direct read to both be offered again; on
            // failure the progress bar's info text, the job's own report, becomes the assertion
            // message.
            Assert.True(H.PumpUntil(() => run.Enabled && ((Control)H.Get(scope, "button_DirectlyReadSampleData")).Enabled, 20000), (string)H.Get(H.Get(scope, "theProgressBar"), "infoText"));
            // The info back colour is the outcome the tests check: dark green after a finished
            // job, red after a refused setting and dark orange after Stop.
            return (Color)H.Get(H.Get(scope, "theProgressBar"), "infoBackColor");
        }

        /// <summary>
        /// Reads channel 1 (index 0) of the active sample group at the trigger index as a float, so
        /// the capture, the direct read and the imported file can be compared point for point.
        /// </summary>
        static float TriggerValue(DriveOscData data)
        {
            DriveOscSampleData samples = data.OscSampleData;
            return samples.GetActiveGroup().GetChData(0).SamplePoints[samples.TrigerPtIndex].F32Value;
        }

        /// <summary>
        /// Tool > Oscilloscope on a 700 drive: channel 1 (the drive's sine) triggers above 500; the
        /// capture, the direct read of the drive's record and the CSV export imported back all show
        /// the crossing at the trigger point. A trigger value that is no number is refused.
        /// </summary>
        [Fact]
        public void ScopeTriggersOnAChannelValueReadsBackAndExportsTheCapture()
        {
            // A fresh port for each test keeps this simulator and this program's connection apart
            // from any other test's.
            string port = H.NewPort();
            Process sim = H.StartDriveSim("GSD700_ECAT", port);
            // Stays null until Start returns, so the finally block closes the form only when one
            // was created.
            ServoLib.UI.MainForm mf = null;
            try
            {
                mf = H.Start("GSD700_ECAT", port);
                H.Call(mf, "buttonItemScope_Click", null, EventArgs.Empty);
                var scope = H.Page<DriveOscilloscope.UI.Forms.TrigerOscForm>(mf);
                var data = (DriveOscData)H.Get(scope, "theOscData_Active");
                // Gives the new scope page a second before its settings are changed.
                H.Pump(1000);
                // The indexes pick entries by position in each combo's list, so they depend on the
                // order in which the form fills those lists.
                Commit(scope, "comboBox_TrigerType", 0, "ComboBox_TrigerType_SelectionChangeCommitted");
                Commit(scope, "comboBox_TrigerCondition", 1, "ComboBox_TrigerCondition_SelectionChangeCommitted");
                var value = (ComboBox)H.Get(scope, "comboBox_TrigerValue");

                // A threshold that is not a number must make Run fail with red status and leave
                // the capture empty, which is why zero samples are expected.
                value.Text = "abc";
                Assert.Equal(Color.Red, Scope(scope, "Button_Run_Click"));
                Assert.Equal(0, data.OscSampleData.SamplePtCount);

                value.Text = "500";
                Assert.Equal(Color.DarkGreen, Scope(scope, "Button_Run_Click"));
                // 2048 points with the trigger at index 1024 means half the capture lies before
                // the trigger and half after it.
                Assert.Equal(2048, data.OscSampleData.SamplePtCount);
                Assert.Equal(1024, data.OscSampleData.TrigerPtIndex);
                float atTrigger = TriggerValue(data);
                // The sample at the trigger is at or just past the 500 threshold; the 2-unit band
                // allows for the step between successive samples of the sine.
                Assert.InRange(atTrigger, 500f, 502f);
                Assert.True(data.OscSetup_Data.ChannelsSetup.GetChannel(0).Enabled, "the curve is drawn");

                // The direct read fetches the drive's stored record again, and exact equality
                // shows it is the same capture rather than a new one.
                Assert.Equal(Color.DarkGreen, Scope(scope, "Button_DirectlyReadSampleData_Click"));
                Assert.Equal(atTrigger, TriggerValue(data));

                string file = Path.Combine(TestDirs.NewTemp(), "capture.csv");
                // The export's file dialog is answered with the temp path; the curves are then
                // cleared so the import must redraw them from the file.
                H.Modal(() => H.Call(scope, "ExportAll"), H.FileName(file));
                H.Call(scope, "graphPane_ClearAllCurves");
                H.Modal(() => H.Call(scope, "ImportAll"), H.FileName(file));
                Assert.Equal(Color.DarkGreen, (Color)H.Get(H.Get(scope, "theProgressBar"), "infoBackColor"));
                // Compared to 3 decimal places, because the value passes through CSV text on the
                // way out and back.
                Assert.Equal(atTrigger, TriggerValue(data), 3);
            }
            finally
            {
                if (mf != null) H.Close(mf);
                sim.Kill();
            }
        }

        /// <summary>
        /// The 620 tree's scope: object 606Ch added as a data source on channel 1 (the list's own
        /// checks refuse an index that is no hex number first) is what the drive samples, as its
        /// direct read tells; a capture waiting for its trigger stops on Stop.
        /// </summary>
        [Fact]
        public void Scope620SamplesAnAddedDataSourceAndStopsOnStop()
        {
            string port = H.NewPort();
            Process sim = H.StartDriveSim("GSD620_CAN", port);
            ServoLib.UI.MainForm mf = null;
            try
            {
                mf = H.Start("GSD620_CAN", port);
                H.Call(mf, "buttonItemScope_Click", null, EventArgs.Empty);
                // The 620 drive uses the FormsX window and DataX data types, which are separate
                // from the ones the 700 test uses.
                var scope = H.Page<DriveOscilloscope.UI.FormsX.TrigerOscForm>(mf);
                var data = (DriveOscilloscope.DataX.DriveOscData)H.Get(scope, "theOscData_Active");
                H.Pump(1000);
                // Filled inside the dialog callback, because the list's message label can only be
                // read while the dialog is still open.
                string refused = null;
                H.Modal(() => H.Call(scope, "Button_AddDataSource_Click", null, EventArgs.Empty), list =>
                {
                    ((CheckBox)H.Get(list, "checkBox_SetCh")).Checked = true;
                    ((TextBox)H.Get(list, "textBox_SubIndex")).Text = "0";
                    ((TextBox)H.Get(list, "textBox_Index")).Text = "60XC";
                    ((Button)H.Get(list, "button_IndexAdd")).PerformClick();
                    // Read right after the add with "60XC", whose X is not a hex digit, so it
                    // holds the list's own format refusal.
                    refused = ((Control)H.Get(list, "label_Message")).Text;
                    ((TextBox)H.Get(list, "textBox_Index")).Text = "606C";
                    ((Button)H.Get(list, "button_IndexAdd")).PerformClick();
                    // The list is closed only after the valid index 606C has been added, so the
                    // dialog call returns.
                    list.Close();
                });
                Assert.Equal(DriveOscilloscope.Language.LanguageManager.GetString("OD_IndexFormatInvalid"), refused);
                // Channel 1's data source id is resolved back to its parameter, which must point
                // at object index 0x606C.
                var added = data.ChParamManager.GetChParamByU32Id(data.OscSetup_Run.ChannelsSetup.GetChannel(0).DataSourceId);
                Assert.Equal(0x606Cu, added.OdIdx);

                var manual = (Control)H.Get(scope, "button_ManualTriger");
                // After Run, the capture waits for a trigger, and Manual Trigger becomes enabled
                // only in that waiting state.
                H.Call(scope, "Button_Run_Click", null, EventArgs.Empty);
                Assert.True(H.PumpUntil(() => manual.Enabled, 10000));
                Assert.Equal(Color.DarkGreen, Scope(scope, "Button_ManualTriger_Click"));
                // Puts a different source id (1) on the data side, so the next assertion passes
                // only if the direct read restores the id from the drive's record.
                data.OscSetup_Data.ChannelsSetup.GetChannel(0).DataSourceId = 1;
                Assert.Equal(Color.DarkGreen, Scope(scope, "Button_DirectlyReadSampleData_Click"));
                Assert.Equal(added.U32ID, data.OscSetup_Data.ChannelsSetup.GetChannel(0).DataSourceId);

                // the capture goes to the scope file and comes back
                var samples = data.OscSampleData;
                // Read as I32Value, because the added object is sampled as an integer rather than
                // a float.
                int atTrigger = samples.GetActiveGroup().GetChData(0).SamplePoints[samples.TrigerPtIndex].I32Value;
                string file = Path.Combine(TestDirs.NewTemp(), "capture.csv");
                H.Modal(() => H.Call(scope, "ExportAll"), H.FileName(file));
                H.Call(scope, "graphPane_ClearAllCurves");
                // The samples are cleared as well as the curves, so the import must refill the
                // data itself for the comparison to pass.
                samples.Clear();
                H.Modal(() => H.Call(scope, "ImportAll"), H.FileName(file));
                Assert.Equal(Color.DarkGreen, (Color)H.Get(H.Get(scope, "theProgressBar"), "infoBackColor"));
                Assert.Equal(atTrigger, samples.GetActiveGroup().GetChData(0).SamplePoints[samples.TrigerPtIndex].I32Value);

                var stop = (Control)H.Get(scope, "button_Stop");
                // This Run gets no manual trigger, so the capture stays waiting with Stop enabled
                // until the Stop click below ends it.
                H.Call(scope, "Button_Run_Click", null, EventArgs.Empty);
                Assert.True(H.PumpUntil(() => stop.Enabled, 10000));
                Assert.Equal(Color.DarkOrange, Scope(scope, "Button_Stop_Click"));
            }
            finally
            {
                if (mf != null) H.Close(mf);
                sim.Kill();
            }
        }

        /// <summary>Runs a cam toolbar command, answers its dialog with its start button, waits for the end.</summary>
        static string CamCommand(Form cam, string handler)
        {
            // The progress text is cleared first, so the wait sees the new command's result and
            // not the text left by the previous one.
            var prgs = (Control)H.Get(cam, "prgsBar");
            prgs.Text = "";
            H.Modal(() => H.Call(cam, handler, null, EventArgs.Empty), dlg => ((Button)H.Get(dlg, "btnStart")).PerformClick());
            // Waits up to 30 seconds for the toolbar to be enabled again and for a result text to
            // appear, then returns that text.
            Assert.True(H.PumpUntil(() => ((Control)H.Get(cam, "barTools")).Enabled && prgs.Text != "", 30000));
            return prgs.Text;
        }

        static ServoLib.UI.ECam.ECamForm OpenCam(ServoLib.UI.MainForm mf)
        {
            // The wait below is the same end condition CamCommand uses, applied to the reading
            // done when the window opens.
            H.Call(mf, "buttonItemECam_Click", null, EventArgs.Empty);
            var cam = H.Page<ServoLib.UI.ECam.ECamForm>(mf);
            // the window reads the cam parameters from the drive when it is shown
            Assert.True(H.PumpUntil(() => ((Control)H.Get(cam, "barTools")).Enabled && ((Control)H.Get(cam, "prgsBar")).Text != "", 30000));
            return cam;
        }

        /// <summary>The message of Mono's message box.</summary>
        static string Message(Form box)
        {
            // Reads the text field of the message box the program shows, so tests can check which
            // message was raised.
            return (string)H.Get(box, "msgbox_text");
        }

        /// <summary>Answers the program's own file dialog (FileForm) with the folder and name.</summary>
        static Action<Form> CamFile(string path)
        {
            // Returns a callback rather than acting directly, so it can be passed in the dialog
            // order that the import and export calls expect.
            return f =>
            {
                var dlg = (ServoLib.UI.FileForm)f;
                dlg.FilePath = Path.GetDirectoryName(path);
                dlg.FileName = Path.GetFileName(path);
                ((Button)H.Get(dlg, "button_OK")).PerformClick();
            };
        }

        /// <summary>Picks the way the cam table is made, as the design page's combo box does.</summary>
        static object CamMode(ServoLib.UI.ECam.ECamForm cam, int generateType)
        {
            // Page 1 is activated before the design pane and its mode combo are used.
            H.Call(cam, "SwitchActivePage", 1);
            object pane = H.Get(cam, "designUserPane");
            var mode = (ComboBox)H.Get(pane, "cbSettingMode");
            // Selects the item by the text the cam form itself produces for the generate type, so
            // the choice matches whatever language is loaded.
            mode.SelectedItem = ServoLib.UI.ECam.ECamText.ECamGenTypeItemText(generateType);
            H.Call(pane, "cbSettingMode_SelectionChangeCommitted", mode, EventArgs.Empty);
            return pane;
        }

        /// <summary>
        /// Setting a cell's Value in code does not raise CellEndEdit, so the handler is called by
        /// hand to make the pane take in the edit.
        /// </summary>
        static void EditSettingPoint(object pane, int row, int column, object value)
        {
            var grid = (DataGridView)H.Get(pane, "dgvSetting");
            grid[column, row].Value = value;
            H.Call(pane, "dgvSetting_CellEndEdit", grid, new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>
        /// Tool > ECam on the 300 ECam drive: a cam of three sections (cycloid rise to 1000, dwell,
        /// harmonic return) goes to the drive and comes back as the same table; a set point put
        /// before the one ahead of it is refused.
        /// </summary>
        [Fact]
        public void CamDesignedInSectionsDownloadsAndUploadsTheSameTable()
        {
            string port = H.NewPort();
            Process sim = H.StartDriveSim("GSD300_ECAM", port);
            ServoLib.UI.MainForm mf = null;
            try
            {
                mf = H.Start("GSD300_ECAM", port);
                var cam = OpenCam(mf);
                object pane = CamMode(cam, ServoLib.Data.ECamModel.ECamGenerateType.Sections);
                // Column 1 of rows 1 to 3 gets positions 1000, 1000 and 0, so the rise, the dwell
                // and the return are built in that order.
                EditSettingPoint(pane, 1, 1, "1000");
                EditSettingPoint(pane, 2, 1, "1000");
                EditSettingPoint(pane, 3, 1, "0");
                // The section types are given as the form's own item texts for type numbers 8 and
                // 4, so they match the grid's combo cells.
                EditSettingPoint(pane, 1, 2, ServoLib.UI.ECam.ECamText.ECamTypeItemText(8));
                EditSettingPoint(pane, 3, 2, ServoLib.UI.ECam.ECamText.ECamTypeItemText(4));
                var data = ((ServoLib.UI.ECam.ECamController)H.Get(cam, "eCamController")).GetECamData(0);
                // Putting row 2's master value at 50, before the point ahead of it, raises a
                // message box; once it is closed, the point holds 269.99 and not 50.
                H.Modal(() => EditSettingPoint(pane, 2, 0, "50"), box => box.DialogResult = DialogResult.OK);
                Assert.Equal(269.99, data.X[2], 2);

                // A copy is taken, so the comparison after the upload is against the table as
                // designed.
                double[] designed = (double[])data.GetIY_S().Clone();
                // Indexes 1024, 4096 and 7168 fall mid-rise, at the top and mid-return, so the
                // first and last must be near half of 1000 and the middle exactly 1000.
                Assert.InRange(designed[1024], 495, 505);
                Assert.Equal(1000, designed[4096], 6);
                Assert.InRange(designed[7168], 495, 505);
                Assert.Equal("Succeed download cam data para and table", CamCommand(cam, "buttonItem_Download_Click"));
                // Changing the design after the download means the upload must overwrite the table
                // for the loop below to pass.
                EditSettingPoint(pane, 2, 1, "700");
                Assert.Equal("Succeed upload cam data para and table", CamCommand(cam, "buttonItem_Upload_Click"));
                double[] uploaded = data.GetIY_S();
                for (int i = 0; i < data.InterpPointsCount; i++)
                {
                    // Each uploaded point may differ from the designed one by at most 0.5, the
                    // most that rounding to a whole number can move it.
                    Assert.True(Math.Abs(designed[i] - uploaded[i]) <= 0.5, "point " + i + ": " + designed[i] + " / " + uploaded[i]);
                }
            }
            finally
            {
                if (mf != null) H.Close(mf);
                sim.Kill();
            }
        }

        /// <summary>
        /// The curve settings dialog of a fly-cut cam builds the table for the sync speed typed in
        /// (a speed that is no number is refused and the table stays); the table goes to a CSV file
        /// and back, and a file of the wrong length is refused. Sections chosen after a hand-made
        /// table (which hides the setting grid) open the grid to edits the fly-cut cam locked. Head
        /// and tail slopes made settable stay open when the cam comes back to whole curve.
        /// </summary>
        [Fact]
        public void CamSettingsDialogBuildsAFlyCutTableThatGoesToAFileAndBack()
        {
            string port = H.NewPort();
            Process sim = H.StartDriveSim("GSD300_ECAM", port);
            ServoLib.UI.MainForm mf = null;
            try
            {
                mf = H.Start("GSD300_ECAM", port);
                var cam = OpenCam(mf);
                // The curve settings dialog is opened from the whole-curve mode; ticking head and
                // tail slopes as settable and refreshing sets up the check made after the mode
                // switches below.
                object pane = CamMode(cam, ServoLib.Data.ECamModel.ECamGenerateType.Monolithic);
                H.Call(pane, "btnSettingParams_Click", null, EventArgs.Empty);
                var settings = (Form)H.Get(cam, "eCamSettingDialog");
                ((CheckBox)H.Get(settings, "checkBox_HeadTailIsSettable")).Checked = true;
                H.Call(settings, "buttonRefreshECamTable_Click", null, EventArgs.Empty);
                CamMode(cam, ServoLib.Data.ECamModel.ECamGenerateType.Sections);
                CamMode(cam, ServoLib.Data.ECamModel.ECamGenerateType.Monolithic);
                // After switching to sections and back, the start slope box must still be enabled,
                // which shows the settable choice survived the switch.
                Assert.True(((Control)H.Get(settings, "textBox_StartSlope")).Enabled);

                pane = CamMode(cam, ServoLib.Data.ECamModel.ECamGenerateType.Flyingsaw);
                var sync = (Control)H.Get(settings, "textBox_SyncVelocity1");
                var data = ((ServoLib.UI.ECam.ECamController)H.Get(cam, "eCamController")).GetECamData(0);
                // The slope is rise over run between two fixed table indexes, taken from the Y
                // table and its matching X positions; the test expects it to equal the typed sync
                // speed.
                Func<double> syncSlope = () => (data.GetIY_S()[4551] - data.GetIY_S()[3641]) / (data.GetIX()[4551] - data.GetIX()[3641]);

                sync.Text = "20";
                H.Call(settings, "buttonRefreshECamTable_Click", null, EventArgs.Empty);
                // A sync speed of 20 must give a slope of 20 to one decimal place.
                Assert.Equal(20, syncSlope(), 1);
                sync.Text = "fast";
                string refused = null;
                // A non-numeric speed raises a message box; its text is captured, the box is
                // closed, and the slope check after it shows the table was not rebuilt.
                H.Modal(() => H.Call(settings, "buttonRefreshECamTable_Click", null, EventArgs.Empty), box => { refused = Message(box); box.DialogResult = DialogResult.OK; });
                Assert.Contains((string)H.Call(cam, "GetECamMessage", "ECam_SyncVelocitySetError"), refused);
                Assert.Equal(20, syncSlope(), 1);
                settings.Close();

                string dir = TestDirs.NewTemp();
                double[] table = (double[])data.GetIY_S().Clone();
                // Three dialogs are answered in turn: the program's file dialog with the path,
                // then a message box with OK.
                H.Modal(() => H.Call(cam, "buttonItem_ExportECamTable_Click", null, EventArgs.Empty), CamFile(Path.Combine(dir, "camA.csv")), box => box.DialogResult = DialogResult.OK);
                string[] lines = File.ReadAllLines(Path.Combine(dir, "camA.csv"));
                // The export writes one line per table point, 8192 in all, each value rounded to a
                // whole number.
                Assert.Equal(8192, lines.Length);
                Assert.Equal(((int)Math.Round(table[4000])).ToString(), lines[4000]);

                // A file holding only the first 100 lines must be refused with the import error,
                // leaving point 4000 as it was.
                File.WriteAllLines(Path.Combine(dir, "short.csv"), lines.Take(100));
                H.Modal(() => H.Call(cam, "buttonItem_ImportECamTable_Click", null, EventArgs.Empty), CamFile(Path.Combine(dir, "short.csv")), box => { refused = Message(box); box.DialogResult = DialogResult.OK; });
                Assert.Contains((string)H.Call(cam, "GetCommonString", "ECam_ImportErrorA"), refused);
                Assert.Equal(table[4000], data.GetIY_S()[4000]);

                // A ramp of 0 to 8191 has the right length, so it is taken in and point 4000 then
                // holds exactly 4000.
                File.WriteAllLines(Path.Combine(dir, "ramp.csv"), Enumerable.Range(0, 8192).Select(i => i.ToString()));
                H.Modal(() => H.Call(cam, "buttonItem_ImportECamTable_Click", null, EventArgs.Empty), CamFile(Path.Combine(dir, "ramp.csv")), box => box.DialogResult = DialogResult.OK);
                Assert.Equal(4000, data.GetIY_S()[4000]);

                // A hand-made table hides the setting grid; switching to sections afterwards must
                // leave cell [1,1] open to edits even though the fly-cut cam had locked it.
                CamMode(cam, ServoLib.Data.ECamModel.ECamGenerateType.UserReated);
                pane = CamMode(cam, ServoLib.Data.ECamModel.ECamGenerateType.Sections);
                Assert.False(((DataGridView)H.Get(pane, "dgvSetting"))[1, 1].ReadOnly);
            }
            finally
            {
                if (mf != null) H.Close(mf);
                sim.Kill();
            }
        }

        /// <summary>
        /// The cam monitor shows the drive's master position and cam phase until it is stopped; the
        /// cam set goes to an .ecm file and comes back over a changed design (a file that is no cam
        /// set is refused); the format dialog keeps asking until it has a block to format.
        /// </summary>
        [Fact]
        public void CamMonitorRunsUntilStoppedAndTheCamSetGoesToAFileAndBack()
        {
            string port = H.NewPort();
            // the drive runs one cam (Pn858) and reports master position 12345 and cam phase 45.67 degrees
            Process sim = H.StartDriveSim("GSD300_ECAM", port, "858=1 840=12345 853=4567");
            ServoLib.UI.MainForm mf = null;
            try
            {
                mf = H.Start("GSD300_ECAM", port);
                var cam = OpenCam(mf);
                // Slot 0 shows the master position and slot 1 the cam phase, which the asserts
                // below check against the values the simulator was started with.
                var readouts = (ServoLib.UI.ECam.ECamMonitorParamBlock[])H.Get(H.Get(H.Get(H.Get(cam, "paramUserPane"), "paramPane"), "plotController"), "monitorParams");
                var start = (DevComponents.DotNetBar.ButtonItem)H.Get(cam, "buttonItem_StartMonitor");
                H.Call(cam, "buttonItem_StartMonitor_Click", null, EventArgs.Empty);
                Assert.True(H.PumpUntil(() => readouts[0].ParamValue == "12345", 10000));
                Assert.Equal("45.67", readouts[1].ParamValue);
                // The start button stays disabled while the monitor runs and comes back only once
                // Stop has taken effect.
                Assert.False(start.Enabled);
                H.Call(cam, "buttonItem_StopMonitor_Click", null, EventArgs.Empty);
                Assert.True(H.PumpUntil(() => start.Enabled, 10000));

                // The exported set holds a sections cam with point 1 at 1000; the design is then
                // changed to whole curve at 300, so the import must bring both back.
                object pane = CamMode(cam, ServoLib.Data.ECamModel.ECamGenerateType.Sections);
                EditSettingPoint(pane, 1, 1, "1000");
                string dir = TestDirs.NewTemp();
                H.Modal(() => H.Call(cam, "buttonItem_Export_Click", null, EventArgs.Empty), CamFile(Path.Combine(dir, "set.ecm")), box => box.DialogResult = DialogResult.OK);
                pane = CamMode(cam, ServoLib.Data.ECamModel.ECamGenerateType.Monolithic);
                EditSettingPoint(pane, 1, 1, "300");
                var data = ((ServoLib.UI.ECam.ECamController)H.Get(cam, "eCamController")).GetECamData(0);
                H.Modal(() => H.Call(cam, "buttonItem_Import_Click", null, EventArgs.Empty), CamFile(Path.Combine(dir, "set.ecm")), box => box.DialogResult = DialogResult.OK);
                // The data is fetched again, so the assertions read what the controller holds
                // after the import rather than the instance taken before it.
                data = ((ServoLib.UI.ECam.ECamController)H.Get(cam, "eCamController")).GetECamData(0);
                Assert.Equal(ServoLib.Data.ECamModel.ECamGenerateType.Sections, data.GenerateType);
                Assert.Equal(1000, data.Y[1]);

                File.WriteAllText(Path.Combine(dir, "not.ecm"), "no cam set");
                string refused = null;
                H.Modal(() => H.Call(cam, "buttonItem_Import_Click", null, EventArgs.Empty), CamFile(Path.Combine(dir, "not.ecm")), box => { refused = Message(box); box.DialogResult = DialogResult.OK; });
                // A file that is not a cam set must produce a message starting with the program's
                // import failure text.
                Assert.StartsWith((string)H.Call(cam, "GetCommonString", "ImportFail"), refused);

                bool keptOpen = false;
                H.Modal(() => H.Call(cam, "buttonItem_FormatCamBlock_Click", null, EventArgs.Empty), dlg =>
                {
                    ((RadioButton)H.Get(dlg, "rbCamBlock")).Checked = true;
                    ((ComboBox)H.Get(dlg, "cbTargetCamBlock")).SelectedIndex = -1;
                    ((Button)H.Get(dlg, "btnStart")).PerformClick();
                    keptOpen = dlg.DialogResult == DialogResult.None;
                    dlg.DialogResult = DialogResult.Cancel;
                });
                Assert.True(keptOpen);
            }
            finally
            {
                if (mf != null) H.Close(mf);
                sim.Kill();
            }
        }

        /// <summary>
        /// Tool > Options saves the chosen language in app.esvcfg beside the program, which the
        /// next start reads; a language the file names that the program does not know is passed
        /// over for the default.
        /// </summary>
        [Fact]
        public void OptionsSaveTheLanguageTheNextStartReads()
        {
            string cfg = Path.Combine(Application.StartupPath, "app.esvcfg");
            // The test writes app.esvcfg in the runner's own folder, so a file left there from
            // elsewhere would spoil both assertions.
            Assert.False(File.Exists(cfg), "the runner's folder holds no app.esvcfg");
            ServoLib.UI.MainForm mf = null;
            try
            {
                mf = H.Start("GSD700_ECAT", H.NewPort());
                string saved = null;
                // The options dialog is answered first and the save confirmation box second, in
                // the order they appear.
                H.Modal(() => H.Call(mf, "buttonItem_Option_Click", null, EventArgs.Empty), dlg =>
                {
                    ((ComboBox)H.Get(dlg, "comboBox_Language")).SelectedItem = "English";
                    ((Button)H.Get(dlg, "button_OK")).PerformClick();
                }, box => { saved = Message(box); box.DialogResult = DialogResult.OK; });
                Assert.Equal(ServoLib.Language.LanguageManager.GetCommonString("Options_SaveLanguageCfgOK"), saved);
                // Reloading the app config reads the file back, as the next start would.
                H.Step("LoadAppConfig");
                Assert.Equal("en-us", ((IXRANEX.AppConfig.Lorvebex.LorvebexAppConfig)H.Field("theAppConfig")).Language);

                // The saved language is replaced with a code the program does not know, so the
                // reopened dialog must fall back to zh-cn.
                File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("en-us", "xx-yy"));
                object shown = null;
                H.Modal(() => H.Call(mf, "buttonItem_Option_Click", null, EventArgs.Empty), dlg =>
                {
                    shown = ((ComboBox)H.Get(dlg, "comboBox_Language")).SelectedItem;
                    dlg.DialogResult = DialogResult.Cancel;
                });
                Assert.Equal(IXRANEX.Language.LanguaeCategory.GetLanguageCategoryText("zh-cn"), shown);
            }
            finally
            {
                if (mf != null) H.Close(mf);
                // The config and its .bak are deleted and the config reloaded, so later tests
                // start from the default language again.
                File.Delete(cfg);
                File.Delete(cfg + ".bak");
                H.Step("LoadAppConfig");
            }
        }

        /// <summary>
        /// Help > Manual lists the files of doc_help beside the program (the motion table's help
        /// among them); an entry whose file has gone opens nothing. Help > About shows the OEM
        /// name, version and image.
        /// </summary>
        [Fact]
        public void HelpListsTheManualsAndAboutShowsTheOemTexts()
        {
            ServoLib.UI.MainForm mf = null;
            try
            {
                mf = H.Start("GSD700_ECAT", H.NewPort());
                IXRANEX.DocManager.UserManualManager.LoadHelpDoc(Path.Combine(H.OutputDir, "doc_help"));
                var manual = (DevComponents.DotNetBar.ButtonItem)H.Get(mf, "menuItem_UserManual");
                // The menu is emptied and rebuilt by calling the non-public, parameterless
                // LoadMenuItem_UserManual, so it lists the doc_help folder just loaded.
                manual.SubItems.Clear();
                typeof(ServoLib.UI.MainForm).GetMethod("LoadMenuItem_UserManual", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(mf, null);
                // Single fails unless exactly one entry carries this file name, and its Tag must
                // hold the file's full path.
                var help = manual.SubItems.Cast<DevComponents.DotNetBar.BaseItem>().Single(i => i.Text == "mc_table_help.pdf");
                Assert.Equal(Path.Combine(H.OutputDir, "doc_help", "mc_table_help.pdf"), help.Tag);
                // Pointing the entry at a missing file checks that the click handler returns
                // without opening anything or throwing.
                help.Tag = Path.Combine(TestDirs.NewTemp(), "gone.pdf");
                H.Call(mf, "menuItem_UserManualFile_Click", help, EventArgs.Empty);

                string name = null, version = null;
                bool image = false;
                H.Modal(() => H.Call(mf, "buttonItemAbout_Click", null, EventArgs.Empty), about =>
                {
                    name = ((Control)H.Get(about, "labelName")).Text;
                    version = ((Control)H.Get(about, "labelVersion")).Text;
                    image = ((PictureBox)H.Get(about, "reflectionImage")).Image != null;
                    about.DialogResult = DialogResult.Cancel;
                });
                Assert.Equal(IXRANEX.OEMManager.OEMResourceManager.GetString("AppName_Lorvebex"), name);
                Assert.Equal(IXRANEX.OEMManager.OEMResourceManager.GetString("ServoVersion"), version);
                // Guards against both OEM strings being empty, which would let the two equality
                // checks above pass on blank labels.
                Assert.False(string.IsNullOrEmpty(name + version));
                Assert.True(image);
            }
            finally
            {
                if (mf != null) H.Close(mf);
            }
        }
    }
}
