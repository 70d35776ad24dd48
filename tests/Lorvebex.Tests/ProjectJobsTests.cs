using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoLib.Project;
using ServoLib.UI;
using Xunit;

namespace Lorvebex.Tests
{
    /// <summary>
    /// New, open, recent, save, save as, close and exit of the main window, and a project named
    /// on the command line; the modal dialogs are answered from a timer as a user would.
    /// </summary>
    public class ProjectJobsTests
    {
        static object Get(object target, string field)
        {
            return ProgramHarness.Get(target, field);
        }

        static Control Ctl(object target, string field)
        {
            return (Control)Get(target, field);
        }

        static void Click(object target, string button)
        {
            ((Button)Get(target, button)).PerformClick();
        }

        /// <summary>A step for the top modal window: the action once the window is there and ready.</summary>
        static Func<Form, Action> On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            return f => (f is T && (ready == null || ready((T)f))) ? () => act((T)f) : (Action)null;
        }

        /// <summary>Answers the message box that shows the text of the key.</summary>
        static Func<Form, Action> Box(DialogResult answer, string key)
        {
            return f => f.GetType().Name == "MessageBoxForm"
                && ((string)Get(f, "msgbox_text")).StartsWith(ServoLib.Language.LanguageManager.GetCommonString(key))
                ? () => { f.DialogResult = answer; } : (Action)null;
        }

        static Func<Form, Action> SaveAs(string name)
        {
            return On<FileForm>(f => { f.FileName = name; Click(f, "button_OK"); });
        }

        /// <summary>
        /// Runs the handler while a timer works the modal windows it opens, one step each, after
        /// the tick returns (so a step may open the next window).
        /// </summary>
        static void Dialogs(Action run, params Func<Form, Action>[] steps)
        {
            int next = 0;
            bool pending = false;
            var watch = Stopwatch.StartNew();
            var timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                Action act = (top == null || pending || next >= steps.Length) ? null : steps[next](top);
                if (top != null && act == null && !pending && watch.ElapsedMilliseconds > 20000)
                {
                    top.DialogResult = DialogResult.Cancel;     // a window no step expects
                }
                if (act != null)
                {
                    next++;
                    watch.Restart();
                    pending = true;
                    top.BeginInvoke(new MethodInvoker(() => { pending = false; act(); }));
                }
            };
            timer.Start();
            try
            {
                run();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal(steps.Length, next);
        }

        static void Handler(MainForm form, string handler)
        {
            ProgramHarness.Call(form, handler, null, EventArgs.Empty);
        }

        static DriveProject Project(MainForm form)
        {
            return (DriveProject)Get(form, "theDrvPrj");
        }

        static UserPreference Preference()
        {
            return ((DriveProjectManager)ProgramHarness.Field("theProjectMgr")).UserPreference;
        }

        static bool HasNode(MainForm form, string node)
        {
            return ((ProjectTree)Get(form, "projectTree")).FindNode(node) != null;
        }

        static void Run(string model, Action<MainForm, string> job)
        {
            MainForm form = ProgramHarness.Start(model, ProgramHarness.NewPort());
            string dir = TestDirs.NewTemp();
            Preference().SetRecentPath(dir);
            try
            {
                job(form, dir);
            }
            finally
            {
                if (!form.IsDisposed)
                {
                    ProgramHarness.Close(form);
                }
                DeviceComm.DriveCommService.StopAllCommServer();
            }
        }

        static ushort Value(DriveProject prj, uint address)
        {
            return BitConverter.ToUInt16(prj.DataMgr.PEditorData.GetParamData(address).ParamValue, 0);
        }

        /// <summary>A parameter value changed in the project, as the legacy editor's read does.</summary>
        static void Change(MainForm form, uint address, ushort value)
        {
            BitConverter.GetBytes(value).CopyTo(Project(form).DataMgr.PEditorData.GetParamData(address).ParamValue, 0);
            ProgramHarness.Call(form, "SetDirtyFlag");
        }

        // File > New, offline: a bad name is refused in the dialog; a good one replaces the
        // unsaved default project (answered No) with the chosen model, saved right away, and the
        // window docked for the old project closes with it.
        [Fact]
        public void NewProject_Offline_CreatesTheChosenModelAndSavesIt()
        {
            Run("GSD700_ECAT", (form, dir) =>
            {
                Handler(form, "buttonItemParamEditor_Click");
                Form editor = ProgramHarness.Page<Form>(form);
                // a close that never ends is ended from outside, so that the test fails instead of hanging
                bool hung = false;
                var watchdog = new System.Threading.Timer(_ => { hung = true; editor.Dispose(); }, null, 30000, System.Threading.Timeout.Infinite);
                Dialogs(() => Handler(form, "buttonItemNew_Click"),
                    On<CreateProjectForm>(f =>
                    {
                        var series = (ComboBox)Get(f, "comboBox_Series");
                        var models = (ListBox)Get(f, "listBox_Model");
                        for (int i = 0; i < series.Items.Count && !models.Items.Contains("GSD300-ECAM"); i++)
                        {
                            series.SelectedIndex = i;
                        }
                        models.SelectedItem = "GSD300-ECAM";
                        ((CheckBox)Get(f, "checkBox_SaveAfterCreate")).Checked = true;
                        Ctl(f, "textBox_SavePath").Text = dir;
                        Ctl(f, "textBox_ProjectName").Text = "bad/name";
                        Click(f, "button_Create");
                    }),
                    On<CreateProjectForm>(f =>
                    {
                        Ctl(f, "textBox_ProjectName").Text = "axis";
                        Click(f, "button_Create");
                    }, f => Ctl(f, "label_Note").Text.Length > 0),
                    Box(DialogResult.No, "WhetherSaveProject"));
                watchdog.Dispose();

                Assert.False(hung);
                Assert.True(editor.IsDisposed);
                Assert.Null(ProgramHarness.Page<Form>(form));
                Assert.Equal("GSD300_ECAM", Project(form).DrvInfo.InternalModel);
                Assert.True(HasNode(form, "ECam"));
                Assert.Equal(Path.Combine(dir, "axis.sproj"), Project(form).FileMgr.ProjectFileName);
                Assert.True(File.Exists(Path.Combine(dir, "axis.sproj")));
                Assert.False(Project(form).IsDirty());
            });
        }

        // Toolbar New, online: a port where nothing answers finds no drive; DriveSim's port
        // finds its model, and the project takes that model and that link.
        [Fact]
        public void NewProject_Online_TakesTheDriveFoundOnThePort()
        {
            string simPort = ProgramHarness.NewPort();
            Process sim = ProgramHarness.StartDriveSim("GSD620_CAN", simPort);
            try
            {
                Run("GSD700_ECAT", (form, dir) =>
                {
                    Action<CreateProjectForm, string> scan = (f, port) =>
                    {
                        var combo = (ComboBox)Get(Get(f, "ucSerialSettingPane"), "comboBox_PortName");
                        combo.Items.Add(port);
                        combo.SelectedItem = port;
                        Click(f, "button_Create");
                    };
                    Func<CreateProjectForm, bool> idle = f => Ctl(f, "button_Create").Enabled;
                    string noDrive = IXRANEX.UI.Project.Language.LanguageManager.GetString("OnlineScan_NoDeviceFound");

                    Dialogs(() => Handler(form, "toolbarItemNewProject_Click"),
                        On<CreateProjectForm>(f =>
                        {
                            var tabs = (TabControl)Get(f, "tabControl_Mode");
                            tabs.SelectedTab = (TabPage)Get(f, "tabPage_Online");
                            scan(f, ProgramHarness.NewPort());
                        }),
                        On<CreateProjectForm>(f => scan(f, simPort), f => idle(f) && Ctl(f, "label_Note").Text == noDrive),
                        On<Form>(f => Click(f, "button_Create"), f => f.GetType().Name == "SelectOnlineDeviceForm"),
                        Box(DialogResult.No, "WhetherSaveProject"));

                    Assert.Equal("GSD620_CAN", Project(form).DrvInfo.InternalModel);
                    Assert.StartsWith("GSD620-CAN_", Project(form).Property.Text);
                    Assert.True(HasNode(form, "ScopeDebug"));
                    Assert.Equal(simPort, Project(form).DataMgr.CommSetInfo.GetSerialCommSettings().PortName);
                });
            }
            finally
            {
                sim.Kill();
                sim.WaitForExit();
            }
        }

        // Save As names the file (the filter adds .sproj), Save writes it again without asking;
        // an existing name asks before overwriting. Opened again, the changed values are there.
        [Fact]
        public void SaveAndSaveAs_KeepTheChangedValues()
        {
            Run("GSD300_ECAM", (form, dir) =>
            {
                string file = Path.Combine(dir, "p.sproj");
                Change(form, 200, 123);
                Dialogs(() => Handler(form, "buttonItemSaveAs_Click"), SaveAs("p"));
                Assert.True(File.Exists(file));
                Assert.False(Project(form).IsDirty());
                Assert.StartsWith("p - ", form.Text);

                Change(form, 200, 456);
                Handler(form, "toolbarItemSave_Click");
                Assert.False(Project(form).IsDirty());

                // overwrite refused, then the dialog cancelled: nothing changes
                Change(form, 200, 789);
                File.WriteAllText(Path.Combine(dir, "q.sproj"), "");
                Dialogs(() => Handler(form, "buttonItemSaveAs_Click"), SaveAs("q"), Box(DialogResult.No, "WhetherOverwriteFile"),
                    On<FileForm>(f => Click(f, "button_Cancel")));
                Assert.True(Project(form).IsDirty());

                Dialogs(() => Handler(form, "buttonItemClose_Click"), Box(DialogResult.No, "WhetherSaveProject"));
                form.LoadProject(file);
                Assert.Equal(456, Value(Project(form), 200));
            });
        }

        // File > Open lists the project files; a file that is not one is refused in the dialog.
        // The recent submenu opens it again, and offers to drop a file that has gone.
        [Fact]
        public void OpenProject_AndTheRecentSubmenu()
        {
            Run("GSD300_ECAM", (form, dir) =>
            {
                string file = Path.Combine(dir, "p.sproj");
                Dialogs(() => Handler(form, "buttonItemSaveAs_Click"), SaveAs("gone"));
                Dialogs(() => Handler(form, "buttonItemSaveAs_Click"), SaveAs("p"));
                File.Delete(Path.Combine(dir, "gone.sproj"));
                File.WriteAllText(Path.Combine(dir, "notes.txt"), "no project");
                Dialogs(() => Handler(form, "buttonItemClose_Click"));

                Dialogs(() => Handler(form, "buttonItemOpen_Click"),
                    On<FileForm>(f =>
                    {
                        Assert.Equal(new[] { "p.sproj" }, ((ListView)Get(f, "listView_Files")).Items.Cast<ListViewItem>().Select(i => i.Text));
                        f.FileName = "notes.txt";
                        Click(f, "button_OK");
                    }),
                    Box(DialogResult.OK, "UnsupportedFile"),
                    SaveAs("p"));
                Assert.Equal(file, Project(form).FileMgr.ProjectFileName);

                var recent = ((ButtonItem)Get(form, "buttonItemRecent")).SubItems.Cast<ButtonItem>().ToArray();
                Assert.Equal(new[] { "&1 " + file, "&2 " + Path.Combine(dir, "gone.sproj") }, recent.Select(i => i.Text));
                Dialogs(() => Handler(form, "buttonItemClose_Click"));
                Assert.Null(Project(form));

                ProgramHarness.Call(form, "RecentFileMenuItem_Click", recent[0], EventArgs.Empty);
                Assert.Equal(file, Project(form).FileMgr.ProjectFileName);
                Dialogs(() => ProgramHarness.Call(form, "RecentFileMenuItem_Click", recent[1], EventArgs.Empty), Box(DialogResult.Yes, "FileNotExist"));
                Assert.Equal(new[] { file }, Preference().GetRecentFileList());
            });
        }

        // Close asks to save a changed project (Cancel keeps it, Yes saves and closes); Exit asks
        // too. The preferences saved then give the next start its recent files and link.
        [Fact]
        public void CloseAndExit_AskToSave_AndTheNextStartUsesThePreferences()
        {
            string file = null;
            string port = null;
            string prefFile = Path.Combine(TestDirs.NewTemp(), "srvuser.xml");
            Run("GSD700_ECAT", (form, dir) =>
            {
                file = Path.Combine(dir, "p.sproj");
                port = Project(form).DataMgr.CommSetInfo.GetSerialCommSettings().PortName;
                Dialogs(() => Handler(form, "buttonItemClose_Click"), Box(DialogResult.Cancel, "WhetherSaveProject"));
                Assert.NotNull(Project(form));
                Dialogs(() => Handler(form, "buttonItemClose_Click"), Box(DialogResult.Yes, "WhetherSaveProject"), SaveAs("p"));
                Assert.Null(Project(form));
                Assert.True(File.Exists(file));

                form.LoadProject(file);
                Change(form, 200, 321);
                Dialogs(() => Handler(form, "buttonItemExit_Click"), Box(DialogResult.Yes, "WhetherSaveProject"));
                Assert.True(form.IsDisposed);
                // as Program.SaveUserPreference does after the window has gone, to a file of our own
                Assert.True(Preference().FileHelper.Save(prefFile));
            });
            Assert.Equal(321, LoadedValue(file, 200));

            MainForm next = ProgramHarness.StartProgram();
            try
            {
                Preference().FileHelper.Load(prefFile);
                next.CreateDefaultProject((string)ProgramHarness.Step("GetDefaultInternalModel"));
                var recent = ((ButtonItem)Get(next, "buttonItemRecent")).SubItems.Cast<ButtonItem>();
                Assert.Equal(new[] { "&1 " + file }, recent.Select(i => i.Text));
                Assert.Equal(port, Project(next).DataMgr.CommSetInfo.GetSerialCommSettings().PortName);
            }
            finally
            {
                next.Dispose();
                DeviceComm.DriveCommService.StopAllCommServer();
            }
        }

        /// <summary>The value in the file as a fresh start opens it.</summary>
        static ushort LoadedValue(string file, uint address)
        {
            MainForm form = ProgramHarness.StartProgram();
            try
            {
                form.LoadProject(file);
                return Value(Project(form), address);
            }
            finally
            {
                Handler(form, "buttonItemClose_Click");
                form.Dispose();
                DeviceComm.DriveCommService.StopAllCommServer();
            }
        }

        // Program.Main opens the file named on the command line instead of a new project; a file
        // that is not a project leaves the window without one.
        [Fact]
        public void ProjectNamedOnTheCommandLine_OpensAtStart()
        {
            string dir = null;
            Run("GSD620_CAN", (form, d) =>
            {
                dir = d;
                Dialogs(() => Handler(form, "buttonItemSaveAs_Click"), SaveAs("cmd"));
            });
            string file = Path.Combine(dir, "cmd.sproj");
            File.WriteAllText(Path.Combine(dir, "bad.sproj"), "no project");

            Type program = typeof(MainForm).Assembly.GetType("Lorvebex.Program");
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            foreach (string arg in new[] { file, Path.Combine(dir, "bad.sproj") })
            {
                MainForm form = ProgramHarness.StartProgram();
                try
                {
                    string fileName = (string)program.GetMethod("ParseCommandLineArgs", flags).Invoke(null, new object[] { new[] { arg } });
                    Assert.True((bool)program.GetMethod("CheckProjectFileName", flags).Invoke(null, new object[] { fileName }));
                    form.LoadProject(fileName);
                    if (arg == file)
                    {
                        Assert.Equal(file, Project(form).FileMgr.ProjectFileName);
                        Assert.Equal("GSD620_CAN", Project(form).DrvInfo.InternalModel);
                        Assert.True(HasNode(form, "ScopeDebug"));
                        Handler(form, "buttonItemClose_Click");
                    }
                    else
                    {
                        Assert.Null(Project(form));
                    }
                }
                finally
                {
                    form.Dispose();
                    DeviceComm.DriveCommService.StopAllCommServer();
                }
            }
        }
    }
}
