/*
 * Runs the I/O, alarm, bus-monitor and motion-table pages end to end. Each test starts the program
 * on a drive model with preset parameter values, opens a page through the project tree, and then
 * works the page's private buttons, grids and workers by name through ProgramHarness. Most checks
 * wait with H.PumpUntil until a worker is idle or a shown value has changed, and then compare the
 * result with the presets or with what a read brings back from the drive. Status messages are
 * compared with localized text looked up the way the forms look it up. The order of calls within a
 * test matters, because a read must finish before its data is edited or checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ServoLib.Data;
using ServoLib.UI;
using Xunit;
using H = Lorvebex.Tests.ProgramHarness;

namespace Lorvebex.Tests
{
    /// <summary>
    /// The I/O configuration and monitor, alarm, bus monitor and motion-table jobs, each opened the
    /// way its tree node opens it, against DriveSim.
    /// </summary>
    public class IoJobsTests
    {
        /// <summary>
        /// Every job gets a directory from TestDirs.NewTemp for the files it exports or writes;
        /// jobs that write no files ignore it.
        /// </summary>
        static void Run(string model, string presets, Action<MainForm, string> job)
        {
            H.Run(model, presets, main => job(main, TestDirs.NewTemp()));
        }

        /// <summary>Double-click on the project tree node.</summary>
        static void Node(MainForm main, string name)
        {
            ((ProjectTree)H.Get(main, "projectTree")).ExecuteNodeDBClickCommand(name);
            // Pumping for 100 after the command gives the opened page a chance to come up before
            // H.Page looks it up; waits for drive data still use PumpUntil.
            H.Pump(100);
        }

        /// <summary>
        /// Invokes a private click handler by name, as a button press would, with a null sender and
        /// EventArgs.Empty.
        /// </summary>
        static void Click(object form, string handler)
        {
            H.Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// The status line is the infoText field of the form's theProgressBar; tests compare it
        /// with localized keys or use it as a failure message.
        /// </summary>
        static string Status(Form form)
        {
            return (string)H.Get(H.Get(form, "theProgressBar"), "infoText");
        }

        /// <summary>
        /// Text from the shared language library, for forms that look their keys up there.
        /// </summary>
        static string Text(string key)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(key);
        }

        /// <summary>The form's own text of the key (some forms read another language library).</summary>
        static string Text(Form form, string key)
        {
            // Going through the form's own GetUiText keeps the expected text in the same language
            // as the one the form shows.
            return (string)H.Call(form, "GetUiText", key);
        }

        static bool Idle(Form form, string worker)
        {
            // Used to wait out a read, write or monitor before its result is checked or the next
            // step starts.
            return !((DeviceComm.Drive.DrvCommWorker)H.Get(form, worker)).IsRunning;
        }

        /// <summary>The text in column col of the grid row whose column keyCol shows key.</summary>
        static string Cell(SourceGrid.Grid grid, int keyCol, string key, int col)
        {
            // Scans rows from the top and returns the first match, so if a key appears twice in
            // keyCol only the upper row is found.
            for (int r = 0; r < grid.RowsCount; r++)
            {
                // Empty grid positions are null and are skipped. A cell whose Value is null reads
                // as an empty string through Convert.ToString, so it never matches a non-empty
                // key.
                if (grid[r, keyCol] != null && Convert.ToString(grid[r, keyCol].Value) == key)
                {
                    return Convert.ToString(grid[r, col].Value);
                }
            }
            // Null means that no row shows the key; callers comparing with a string then fail or
            // keep waiting.
            return null;
        }

        static ushort Code(PortConfigData data, uint pn)
        {
            // A port function code is two bytes read by BitConverter in the machine's byte order,
            // which is the order SetPortFuncCode is given through BitConverter.GetBytes; the
            // preset 612=3 reads back as 3.
            return BitConverter.ToUInt16(data.GetPortFuncCode(pn), 0);
        }

        /// <summary>Picks the function in the DI port's P column as the grid's drop-down does.</summary>
        static void ChooseDiPFunc(PortConfigFormX form, string port, string func)
        {
            var grid = (SourceGrid.Grid)H.Get(form, "grid_IO");
            // The port name is in column 1 and its P function in column 2. First throws if no row
            // names the port, which fails the test.
            int row = Enumerable.Range(0, grid.RowsCount).First(r => grid[r, 1] != null && Convert.ToString(grid[r, 1].Value) == port);
            // The cell is focused through the grid first, as a user's click would do, before its
            // editor's ComboBox is used.
            H.Call(grid, "FocusCell", new SourceGrid.Position(row, 2), true);
            var combo = ((SourceGrid.Cells.Editors.ComboBox)grid[row, 2].Editor).Control;
            // Items are matched by text that starts with the function name followed by a space, so
            // SON cannot match a longer name that only begins with SON.
            combo.SelectedItem = combo.Items.Cast<object>().First(i => i.ToString().StartsWith(func + " "));
            // Setting SelectedItem from code does not raise SelectionChangeCommitted in WinForms,
            // so the handler is called directly; the asserts that follow show the choice landing
            // in thePortsData.
            H.Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        [Fact]
        public void PortConfigReadsChangesAndWritesTheRxDrivesPorts()
        {
            // The presets set Pn612 to 3 and Pn624 to 1, and the first read must bring these
            // values into thePortsData.
            Run("GSD700_ECAT", "612=3 624=1", (main, dir) =>
            {
                Node(main, "DigitalIoSetting");
                var form = H.Page<PortConfigFormX>(main);
                var data = (PortConfigData)H.Get(form, "thePortsData");
                // Waiting for both the idle worker and the value keeps the check from passing on
                // data loaded before the read finished.
                Assert.True(H.PumpUntil(() => Idle(form, "theReadWorker") && Code(data, 612) == 3, 10000));
                Assert.Equal(1, Code(data, 624));

                // DI3's P function is at Pn613, and SON is stored there as code 1.
                ChooseDiPFunc(form, "DI3", "SON");
                Assert.Equal(1, Code(data, 613));

                // the same function on two ports is refused before anything is sent
                ChooseDiPFunc(form, "DI4", "SON");
                Click(form, "button_Write_Click");
                Assert.Equal(Text("PortCfg_ConfigError"), Status(form));
                Assert.True(Idle(form, "theWriteWorker"));
                // Undefined frees SON so that the next write is accepted; the read-back below
                // shows it as code 0 at Pn614.
                ChooseDiPFunc(form, "DI4", "Undefined");

                Click(form, "button_Write_Click");
                // Both waits must pass before the read-back starts, so the read never meets a
                // write still in progress.
                Assert.True(H.PumpUntil(() => Status(form) == Text("PortCfg_WriteCfgOK"), 10000));
                Assert.True(H.PumpUntil(() => Idle(form, "theWriteWorker"), 10000));

                // read back what DriveSim keeps
                data.SetPortFuncCode(613, BitConverter.GetBytes((ushort)0));
                // Pn613 was zeroed only locally, so a 1 after this read can only have come from
                // the drive.
                Click(form, "button_Read_Click");
                Assert.True(H.PumpUntil(() => Idle(form, "theReadWorker") && Code(data, 613) == 1, 10000));
                Assert.Equal(0, Code(data, 614));
            });
        }

        // 620 series: a DO function that only the 620 drop-down offers is stored with its own code
        [Fact]
        public void PortConfigStoresThe620sBusOutputFunction()
        {
            Run("GSD620_CAN", "", (main, dir) =>
            {
                Node(main, "DigitalIoSetting");
                var form = H.Page<PortConfigFormX>(main);
                var data = (PortConfigData)H.Get(form, "thePortsData");
                Assert.True(H.PumpUntil(() => Idle(form, "theReadWorker"), 10000));
                var drive = (IXRANEX.ProductInfo.Drive.DriveInfo)H.Get(form, "theDrvInfo");
                // DO0's P function address is taken from the drive's feature table, not from a
                // literal number.
                uint pn = drive.GetDriveFeature(0).IoCfg.DoConfig.GetDoInfo(0).PFuncPnAddr;

                ChooseDiPFunc(form, "DO0", "BUS_OUT");   // the P column of a DO row
                // BUS_OUT is stored as code 14 at that address.
                Assert.Equal(14, Code(data, pn));
            });
        }

        [Fact]
        public void PortConfigExportsImportsAndSyncsWithTheParameterEditor()
        {
            Run("GSD700_ECAT", "612=3", (main, dir) =>
            {
                Node(main, "DigitalIoSetting");
                var form = H.Page<PortConfigFormX>(main);
                var data = (PortConfigData)H.Get(form, "thePortsData");
                Assert.True(H.PumpUntil(() => Idle(form, "theReadWorker") && Code(data, 612) == 3, 10000));

                string file = Path.Combine(dir, "io.port");
                // The export's file dialog is answered with H.FileName(file); if no file appears,
                // the status text becomes the assertion message.
                H.Modal(() => Click(form, "button_Export_Click"), H.FileName(file));
                Assert.True(File.Exists(file), Status(form));

                // Pn612 is set to 1 first, so only a successful import can bring back the exported
                // 3.
                data.SetPortFuncCode(612, BitConverter.GetBytes((ushort)1));
                // The import asks for confirmation in a second form, which is continued through
                // button_ContinueToImport_Click.
                H.Modal(() => Click(form, "button_Import_Click"), H.FileName(file), f => Click(f, "button_ContinueToImport_Click"));
                Assert.Equal(3, Code(data, 612));

                // another extension, or a .port file that is not one, is refused and changes nothing
                data.SetPortFuncCode(612, BitConverter.GetBytes((ushort)1));
                string other = Path.Combine(dir, "other.txt");
                File.WriteAllText(other, "not a port file");
                // A .txt file is refused by its extension with UnsupportedFile.
                H.Modal(() => Click(form, "button_Import_Click"), H.FileName(other));
                Assert.StartsWith(Text("UnsupportedFile"), Status(form));
                // Renamed to .port, the same text passes the extension check and then fails on its
                // content with PortCfg_ImportConfigFail.
                File.Move(other, Path.Combine(dir, "other.port"));
                H.Modal(() => Click(form, "button_Import_Click"), H.FileName(Path.Combine(dir, "other.port")));
                Assert.StartsWith(Text("PortCfg_ImportConfigFail"), Status(form));
                // Neither refused import changed Pn612, which still holds the 1 set before them.
                Assert.Equal(1, Code(data, 612));

                // to the parameter editor: its current value, and MainForm opens it on that page
                H.Modal(() => Click(form, "button_SyncToParamEditor_Click"), f =>
                {
                    // The sync form's own sync button is pressed, then Exit closes the form so the
                    // modal call can return.
                    Click(f, "button_SyncToParamEditor_Click");
                    Click(f, "button_Exit_Click");
                });
                var prj = (ServoLib.Project.DriveProject)H.Get(main, "theDrvPrj");
                // Pn612 in axis 0 of the project now holds 1, the value left in thePortsData after
                // the refused imports.
                Assert.Equal(1, BitConverter.ToUInt16(prj.DataMgr.GetAxisData(0).ParamsData.GetParam(612).NowBuffer, 0));
                Assert.NotNull(H.Page<ParametersForm>(main));
            });
        }

        [Fact]
        public void PortMonitorFollowsTheDrivesInputs()
        {
            // Pn724 holds the input states as bits: 4 sets only bit 2, so DI2 shows ON and DI0
            // shows OFF.
            Run("GSD700_ECAT", "612=3 724=4", (main, dir) =>
            {
                Node(main, "DigitalIoMonitor");
                var form = H.Page<PortMonitorFormX>(main);
                var grid = (SourceGrid.Grid)H.Get(form, "grid_Port");
                Assert.True(H.PumpUntil(() => Cell(grid, 1, "DI2", 0) == "ON", 10000));
                Assert.Equal("OFF", Cell(grid, 1, "DI0", 0));

                // Writing 1 moves the set bit to bit 0, so the running monitor must turn DI0 ON
                // and DI2 OFF.
                H.WritePn(724, 1);
                Assert.True(H.PumpUntil(() => Cell(grid, 1, "DI0", 0) == "ON" && Cell(grid, 1, "DI2", 0) == "OFF", 10000));

                // The monitor is stopped and its worker waited out before the job returns.
                Click(form, "button_StopMonitor_Click");
                Assert.True(H.PumpUntil(() => Idle(form, "theMonitorWorker"), 10000));
            });
        }

        /// <summary>The private PortInfo of the monitor (or another) pane's DI port.</summary>
        static object DiPort(Form form, int i, string pane = "theMonitorPane")
        {
            // The element type is private, so the array is read through Array and its members
            // through Prop.
            return ((Array)H.Get(H.Get(form, pane), "diPortsInfo")).GetValue(i);
        }

        static T Prop<T>(object o, string name)
        {
            // Reflection on the runtime type reaches members of types the test cannot name. A
            // missing property makes GetProperty return null, so the call throws.
            return (T)o.GetType().GetProperty(name).GetValue(o);
        }

        [Fact]
        public void EngineeringIoFormsServeDrivesWithoutTheIoConfigFeature()
        {
            // 724=5 sets bits 0 and 2, so DI0 and DI2 are on and DI1 is off. 610=1 gives DI0 the
            // function SON, and 616=3 gives port index 6 the function EMG.
            Run("GSD300_ECAM", "610=1 616=3 724=5", (main, dir) =>
            {
                Node(main, "DigitalIoMonitor");
                var monitor = H.Page<DigitalIoMonitorForm>(main);
                Assert.True(H.PumpUntil(() => Prop<bool>(DiPort(monitor, 2), "On"), 10000));
                Assert.True(Prop<bool>(DiPort(monitor, 0), "On"));
                Assert.False(Prop<bool>(DiPort(monitor, 1), "On"));
                Assert.Equal("SON", Prop<string>(DiPort(monitor, 0), "Func"));
                Assert.Equal("EMG", Prop<string>(DiPort(monitor, 6), "Func"));   // virtual DI7

                // DO force opens the debug window on its DIO page
                Click(monitor, "button_DoForce_Click");
                // Single needs exactly one DebugRunForm to be open, and the form is closed
                // afterwards so it does not stay open.
                var debug = Application.OpenForms.OfType<DebugRunForm>().Single();
                Assert.Equal((int)DebugRunForm.TabPageNameIndex.DIO, ((DevComponents.DotNetBar.SuperTabControl)H.Get(debug, "superTabControl")).SelectedTabIndex);
                debug.Close();
            });
        }

        [Fact]
        public void DigitalIoSettingChoiceIsWrittenFromTheParameterEditor()
        {
            // Pn610 to Pn612 start at 1, 2 and 3; Pn624 starts at 1 and must come through the
            // editor's write unchanged.
            Run("GSD300_ECAM", "610=1 611=2 612=3 624=1", (main, dir) =>
            {
                // The parameter editor is opened first, and this same editor object is used after
                // the setting change.
                Node(main, "ParameterEditor");
                var editor = H.Page<ParamEditorForm>(main);
                Node(main, "DigitalIoSetting");
                var setting = H.Page<DigitalIoSettingForm>(main);
                var menu = (ContextMenuStrip)H.Get(setting, "theContextMenu_SelectPortFunction");
                // The activate handler is given an input port whose P function is at Pn611, and it
                // fills the context menu for that port.
                var port = new DigitalIoSettingPane.PortInfo();
                port.Type = DigitalIoSettingPane.PortInfo.IPort;
                port.PSelected = true;
                port.PAddress = 611;
                H.Call(setting, "theSettingPane_ActivatePortSetting", port, EventArgs.Empty);
                // Choosing LSP from that menu changes the project, which then reports itself
                // dirty.
                menu.Items.Cast<ToolStripItem>().First(i => i.Text == "LSP").PerformClick();
                menu.Close();
                var prj = (ServoLib.Project.DriveProject)H.Get(main, "theDrvPrj");
                Assert.True(prj.IsDirty());

                // a pending setting value in the editor, the only one its write-all sends
                Node(main, "ParameterEditor");
                ParamEditorData data = prj.DataMgr.PEditorData;
                // The row is Pn611's position in the port parameter group's address list, and the
                // view of group 3 is read at that row.
                int row = Array.IndexOf(data.GetParamGroupData(ParamEditorData.PortParams).GetParamsAddress(), 611u);
                object view = H.Call(H.Call(H.Get(editor, "paramsView"), "GetGroup", 3), "GetParamView", row);
                // Item 3 of the row's view shows 4, the code that LSP was stored as.
                Assert.Equal("4", Prop<string[]>(view, "Items")[3]);
                bool answered = false;
                // The confirmation raised by write-all is answered with OK. The answered flag lets
                // the inner PumpUntil wait until that dialog has been handled before the click's
                // Modal returns.
                H.Modal(() =>
                {
                    Click(editor, "buttonItemWriteAllParameters_Click");
                    Assert.True(H.PumpUntil(() => answered, 20000));
                }, f => { f.DialogResult = DialogResult.OK; answered = true; });
                Assert.True(H.PumpUntil(() => BitConverter.ToUInt16(data.GetParamData(611).ParamValue, 0) == 4, 10000));
                // Only Pn611 changed on the drive: Pn610 and Pn612 keep 1 and 3, and Pn624 still
                // holds 1.
                Assert.Equal(new ushort[] { 1, 4, 3 }, H.ReadPn(610, 3));
                Assert.Equal(1, H.ReadPn(624, 1)[0]);

                // after the editor reads, the window shows the drive's functions when it comes forward
                Click(editor, "buttonItemReadAllParameters_Click");
                Assert.True(H.PumpUntil(() => BitConverter.ToUInt16(data.GetParamData(612).ParamValue, 0) == 3, 10000));
                Node(main, "DigitalIoSetting");
                // The pane shows the functions for codes 1, 4 and 3.
                Assert.Equal(new[] { "SON", "LSP", "EMG" }, Enumerable.Range(0, 3).Select(i => Prop<string>(DiPort(setting, i, "theSettingPane"), "PFunc")));

                // a port the drive has no parameter for offers nothing
                menu.Items.Clear();
                // PAddress 0 means the port has no parameter, and the handler must leave the
                // cleared menu empty.
                port.PAddress = 0;
                H.Call(setting, "theSettingPane_ActivatePortSetting", port, EventArgs.Empty);
                Assert.Empty(menu.Items);
            });
        }

        /// <summary>
        /// Pn1200 is the active alarm; Pn1201-1275 a ring of 15 records (4-word time, code) whose
        /// next place is Pn1295: AL.07 at 1000 s, then AL.09.
        /// </summary>
        const string AlarmRing = "1200=12 1201=9132 1202=1788 1205=7 1206=9132 1207=3576 1210=9 1295=1211";

        /// <summary>
        /// Both forms read the same ring: row 1 shows the active alarm, then the history follows
        /// with the newest record first.
        /// </summary>
        [Theory]
        [InlineData("GSD700_ECAT", typeof(AlarmMonitorFormX))]
        [InlineData("GSD620_CAN", typeof(AlarmMonitorFormXX))]
        public void AlarmInfoShowsTheRxDrivesAlarmAndHistoryAndConfirms(string model, Type formType)
        {
            Run(model, AlarmRing, (main, dir) =>
            {
                Node(main, "AlarmInfo");
                Form form = H.Page<Form>(main);
                Assert.IsType(formType, form);
                var grid = (SourceGrid.Grid)H.Get(form, "grid_Monitor");
                // Pn1200=12 is shown as AL.12 in row 1, column 2.
                Assert.True(H.PumpUntil(() => Convert.ToString(grid[1, 2].Value) == "AL.12", 10000));
                Assert.Equal("AL.09", grid[2, 2].Value);
                Assert.Equal("AL.07", grid[3, 2].Value);
                // 1000 s is 16 × 60 + 40, which the time column shows as 0 : 16 : 40 : 000.
                Assert.Equal("0 : 16 : 40 : 000", grid[3, 1].Value);
                // Row 4 is empty because the ring holds only two records.
                Assert.Equal("", grid[4, 2].Value);

                // Confirming clears the active alarm but keeps the history, so AL.09 stays in row
                // 2.
                Click(form, "button_ConfirmAlarm_Click");
                Assert.True(H.PumpUntil(() => Convert.ToString(grid[1, 2].Value) == "", 10000));
                Assert.Equal("AL.09", grid[2, 2].Value);

                // Clearing the history is checked only through the form's OK status for the clear
                // command.
                Click(form, "button_ClearHistory_Click");
                Assert.True(H.PumpUntil(() => Status(form) == Text(form, "AlarmInfo_WriteClearCmdOK"), 10000));
            });
        }

        [Fact]
        public void AlarmInfoShowsTheAlarmListOfOtherDrives()
        {
            // This list has one row for each parameter from Pn1200 on, keyed by the Pn name in
            // column 0 with the alarm in column 2; Pn1203 is not preset and shows empty.
            Run("GSD300_ECAM", "1200=5 1201=3 1202=9", (main, dir) =>
            {
                Node(main, "AlarmInfo");
                var form = H.Page<AlarmMonitorForm>(main);
                var grid = (SourceGrid.Grid)H.Get(form, "grid_Monitor");
                Assert.True(H.PumpUntil(() => Cell(grid, 0, "Pn1200", 2) == "AL.05", 10000));
                Assert.Equal("AL.03", Cell(grid, 0, "Pn1201", 2));
                Assert.Equal("AL.09", Cell(grid, 0, "Pn1202", 2));
                Assert.Equal("", Cell(grid, 0, "Pn1203", 2));

                Click(form, "button_ConfirmAlarm_Click");
                Assert.True(H.PumpUntil(() => Status(form) == Text(form, "AlarmInfo_WriteConfirmCmdOK"), 10000));
            });
        }

        /// <summary>Monitor on / off writes Pn35, which the bus monitor's list shows.</summary>
        static void BusMonitor<T>(string model, string node, string on, string off) where T : Form
        {
            // Pn1050=5 gives the list a known value, and Contains allows for any text shown around
            // the 5.
            Run(model, "1050=5", (main, dir) =>
            {
                Node(main, node);
                var form = H.Page<T>(main);
                var grid = (SourceGrid.Grid)H.Get(form, "grid_Monitor");
                // Bus monitor rows are keyed by column 2 and show their values in column 3, unlike
                // the alarm list.
                Assert.True(H.PumpUntil(() => Cell(grid, 2, "Pn0035", 3) == "0", 10000));
                Assert.Contains("5", Cell(grid, 2, "Pn1050", 3));

                // The on and off handlers differ per bus, so they are passed in; between them they
                // must turn Pn35 to 1 and back to 0.
                Click(form, on);
                Assert.True(H.PumpUntil(() => Cell(grid, 2, "Pn0035", 3) == "1", 10000));
                Click(form, off);
                Assert.True(H.PumpUntil(() => Cell(grid, 2, "Pn0035", 3) == "0", 10000));

                Click(form, "button_StopMonitor_Click");
                Assert.True(H.PumpUntil(() => Idle(form, "theMonitorWorker"), 10000));
            });
        }

        [Fact]
        public void EtherCATMonitorSwitchesTheDrivesMonitorOnAndOff()
        {
            BusMonitor<EcatMonitorForm>("GSD700_ECAT", "EcatMonitor", "button_EcatMonitorOn_Click", "button_EcatMonitorOff_Click");
        }

        [Fact]
        public void CANopenMonitorSwitchesTheCanControllerMonitorOnAndOff()
        {
            BusMonitor<CANopenMonitorForm>("GSD620_CAN", "CANopenMonitor", "button_CanControllerMonitorOn_Click", "button_CanControllerMonitorOff_Click");
        }

        [Fact]
        public void ObjectDictionaryMonitorShowsTheChosenObjects()
        {
            // Pn15002 is preset to 567, the value this test expects in the monitored object's row.
            Run("GSD620_CAN", "15002=567", (main, dir) =>
            {
                Node(main, "ObjectDictionaryMonitor");
                var form = H.Page<ObjectDictionaryMonitorForm>(main);
                // Starting with an empty object list is refused with OD_ODListIsNotExistParam.
                Click(form, "button_StartMonitor_Click");
                Assert.Equal(Text(form, "OD_ODListIsNotExistParam"), Status(form));

                string badIndex = null;
                // The add dialog first gets the bad index zz, and its message is kept for the
                // check below. Then it gets 6041 with subindex 0 and is cancelled; the grid check
                // shows that the valid add stays.
                H.Modal(() => Click(form, "button_AddItem_Click"), f =>
                {
                    ((TextBox)H.Get(f, "textBox_Index")).Text = "zz";
                    ((TextBox)H.Get(f, "textBox_SubIndex")).Text = "0";
                    Click(f, "Button_IndexAdd_Click");
                    badIndex = ((Label)H.Get(f, "label_Message")).Text;
                    ((TextBox)H.Get(f, "textBox_Index")).Text = "6041";
                    Click(f, "Button_IndexAdd_Click");
                    f.DialogResult = DialogResult.Cancel;
                });
                Assert.Equal(Text(form, "OD_IndexFormatInvalid"), badIndex);
                var grid = (SourceGrid.Grid)H.Get(form, "grid_Monitor");
                // Object 6041 appears as Status Word in row 1, column 3.
                Assert.Equal("Status Word", grid[1, 3].Value);

                Click(form, "button_StartMonitor_Click");
                // Column 5 of that row shows the live value.
                Assert.True(H.PumpUntil(() => Convert.ToString(grid[1, 5].Value) == "567", 10000));
                Click(form, "button_StopMonitor_Click");
                Assert.True(H.PumpUntil(() => Idle(form, "theMonitorWorker"), 10000));
            });
        }

        /// <summary>
        /// Instruction i is Pn1902 + 6i: position (2 words), velocity, acc/dec time, finish delay,
        /// flags (bit 1 absolute mode). The monitor reads Pn1046 bit 1 (in use), the position
        /// Pn1074, speed Pn1076 and the active instruction Pn1078.
        /// </summary>
        const string McTablePresets = "1902=1000 1904=300 1905=50 1906=7 1907=2 1908=2000 1910=400 1074=1234 1076=56 1078=1";

        /// <summary>
        /// Opens the motion table, reads it and checks instruction 0 against the presets: flags 2
        /// sets bit 1, so Mode is 1, with position 1000 and velocity 300. The read counts as done
        /// once the worker is idle and instruction 1 holds 2000.
        /// </summary>
        static McTableForm McTable(MainForm main)
        {
            Node(main, "McTable");
            var form = H.Page<McTableForm>(main);
            var table = (ServoLib.DataX.McTableData)H.Get(form, "theMcTable");
            Click(form, "button_Read_Click");
            Assert.True(H.PumpUntil(() => Idle(form, "theReadWorker") && table.GetIns(1).TargetPosition == 2000, 10000));
            Assert.Equal(1000, table.GetIns(0).TargetPosition);
            Assert.Equal(1, table.GetIns(0).Mode);
            Assert.Equal(300, table.GetIns(0).TargetVelocity);
            return form;
        }

        [Fact]
        public void McTableReadsEditsWritesAndMonitorsThe620Table()
        {
            // 1046=2 sets bit 1, which marks the table as in use.
            Run("GSD620_CAN", McTablePresets + " 1046=2", (main, dir) =>
            {
                var form = McTable(main);
                var table = (ServoLib.DataX.McTableData)H.Get(form, "theMcTable");
                var grid = (SourceGrid.Grid)H.Get(form, "grid");

                // Grid rows are instruction index plus one: focusing row 2 and moving up swaps
                // instructions 1 and 0, as the positions show.
                grid.Selection.FocusRow(2);
                Click(form, "buttonMoveUpIns_Click");
                Assert.Equal(2000, table.GetIns(0).TargetPosition);
                Assert.Equal(1000, table.GetIns(1).TargetPosition);
                // Moving down puts 1000 back into instruction 0.
                Click(form, "buttonMoveDownIns_Click");
                Assert.Equal(1000, table.GetIns(0).TargetPosition);
                grid.Selection.FocusRow(2);
                // Clearing row 2 zeroes instruction 1's position.
                Click(form, "button_ClearIns_Click");
                Assert.Equal(0, table.GetIns(1).TargetPosition);

                Click(form, "button_Write_Click");
                Assert.True(H.PumpUntil(() => Status(form) == Text(form, "MC_Comm_WriteMcTableSuccess"), 10000));
                Assert.True(H.PumpUntil(() => Idle(form, "theWriteWorker"), 10000));
                // Instruction 1 is changed locally to 99, so the read must restore the written 0
                // from the drive.
                table.GetIns(1).TargetPosition = 99;
                Click(form, "button_Read_Click");
                Assert.True(H.PumpUntil(() => Idle(form, "theReadWorker") && table.GetIns(1).TargetPosition == 0, 10000));
                // After the clear and the write, the drive holds velocity 1 for that instruction.
                Assert.Equal(1, table.GetIns(1).TargetVelocity);

                // The monitor shows Pn1074 as the position and Pn1078 as the active instruction
                // index.
                Click(form, "button_RunMonitor_Click");
                Assert.True(H.PumpUntil(() => ((TextBox)H.Get(form, "textBox_ActivePosition")).Text == "1234", 10000));
                Assert.Equal("1", ((TextBox)H.Get(form, "textBox_ActiveInsIdx")).Text);
                // the cleared instruction keeps its slot, so its row is the active one
                Assert.True(H.PumpUntil(() => grid[2, 1].View == H.Get(form, "gridCellView_Active"), 10000));
                Click(form, "button_StopMonitor_Click");
                Assert.True(H.PumpUntil(() => Idle(form, "theMonitorWorker"), 10000));

                // The export is followed by an import that must restore instruction 0's 1000 over
                // the local 5.
                string file = Path.Combine(dir, "table.emc");
                H.Modal(() => Click(form, "button_Export_Click"), H.FileName(file));
                Assert.True(File.Exists(file), Status(form));
                table.GetIns(0).TargetPosition = 5;
                H.Modal(() => Click(form, "button_Import_Click"), H.FileName(file));
                Assert.Equal(1000, table.GetIns(0).TargetPosition);

                // another kind of file is refused
                File.WriteAllText(Path.Combine(dir, "other.txt"), "x");
                H.Modal(() => Click(form, "button_Import_Click"), H.FileName(Path.Combine(dir, "other.txt")));
                Assert.StartsWith(Text("UnsupportedFile"), Status(form));
            });
        }

        [Fact]
        public void McTableOfThe600CanDriveLocksEditingWhileTheTableIsNotInUse()
        {
            // Without a 1046 preset, bit 1 is clear and the table is not in use, so once the
            // monitor has read the drive, button_ClearIns is disabled.
            Run("GSD600_CAN", McTablePresets, (main, dir) =>
            {
                var form = McTable(main);
                var clear = (Button)H.Get(form, "button_ClearIns");
                ((SourceGrid.Grid)H.Get(form, "grid")).Selection.FocusRow(1);
                Click(form, "button_RunMonitor_Click");
                Assert.True(H.PumpUntil(() => ((TextBox)H.Get(form, "textBox_ActivePosition")).Text == "1234", 10000));
                Assert.False(clear.Enabled);
                Click(form, "button_StopMonitor_Click");
                Assert.True(H.PumpUntil(() => Idle(form, "theMonitorWorker"), 10000));
            });
        }
    }
}
