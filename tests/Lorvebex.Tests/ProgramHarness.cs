using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Lorvebex.Tests
{
    /// <summary>
    /// Runs Program.Main's own steps up to the main window with a project, against DriveSim on a
    /// pseudo-terminal of its own; the jobs' tests then work the window's handlers.
    /// </summary>
    static class ProgramHarness
    {
        static readonly Type ProgramType = typeof(ServoLib.UI.MainForm).Assembly.GetType("Lorvebex.Program");

        // identity words of the shipped drive models (Lorvebex/vmsi-src/drives.txt)
        static readonly Dictionary<string, string> Identity = new Dictionary<string, string>
        {
            { "GSD700_ECAT", "1325=700 1327=1 1330=72 1333=2020 1334=1 1335=1" },
            { "GSD620_CAN", "1325=620 1327=1 1330=91 1333=2020 1334=1 1335=1" },
            { "LTS600_ECAT", "1325=600 1327=1 1330=84 1333=2020 1334=1 1335=1" },
            { "GSD300_ECAM", "1325=300 1327=2 1330=30 1333=2020 1334=1 1335=1" },
            { "GSD600_CAN", "1325=600 1327=1 1330=81 1333=2020 1334=1 1335=1" },
        };

        public static string OutputDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        public static object Step(string name)
        {
            return ProgramType.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        public static object Field(string name)
        {
            return ProgramType.GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>Program.Main's steps before the project, in its order.</summary>
        public static ServoLib.UI.MainForm StartProgram()
        {
            Step("LoadAppConfig");
            Step("LoadUserManual");
            // Program reads vmsi beside Application.StartupPath, which under the test runner is the
            // runner's folder: the same calls on the folder the build copies it to.
            var productInfoMgr = new IXRANEX.ProductInfo.ProductInfoManager();
            IXRANEX.DriveInfoLoader.DriveInfoFileHelper.Load(Path.Combine(OutputDir, "vmsi"), productInfoMgr.DriveInfoMgr);
            IXRANEX.ProductInfo.ProductInfoService.Attach(productInfoMgr);
            IXRANEX.ProductInfo.DriveInfoService.Attach(productInfoMgr.DriveInfoMgr);
            ProgramType.GetField("theProductInfoMgr", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, productInfoMgr);
            Step("LoadLanguage");
            IXRANEX.MotorLib.MotorLibService.Load();
            productInfoMgr.DriveInfoMgr.LoadDriveFeatureInfo();
            Step("InitializeDeviceCommService");
            Step("Initialize");
            Step("LoadUserPreference");
            return (ServoLib.UI.MainForm)Field("theMainForm");
        }

        /// <summary>
        /// The program started with a new project of the model, its comm settings on the port (as
        /// the preferences give them at start), the main window shown.
        /// </summary>
        public static ServoLib.UI.MainForm Start(string model, string port)
        {
            ServoLib.UI.MainForm form = StartProgram();
            var pref = ((ServoLib.Project.DriveProjectManager)Field("theProjectMgr")).UserPreference;
            pref.SetRecentSerialCommPort(port);
            form.CreateDefaultProject(model);
            form.Show();
            Pump(300);
            return form;
        }

        public static string NewPort()
        {
            return Path.Combine(TestDirs.NewTemp(), "ttyDrive");
        }

        /// <summary>DriveSim answering as the model on the port, at 9600 baud, with preset words.</summary>
        public static Process StartDriveSim(string model, string port, string presets = "")
        {
            var psi = new ProcessStartInfo(Path.Combine(OutputDir, "DriveSim"), "-l " + port + " -b 9600 " + Identity[model] + " " + presets);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process sim = Process.Start(psi);
            Assert.StartsWith("DriveSim: " + port, sim.StandardOutput.ReadLine());
            return sim;
        }

        /// <summary>The program with a project of the model on a DriveSim answering with the presets.</summary>
        public static void Run(string model, string presets, Action<ServoLib.UI.MainForm> job)
        {
            string port = NewPort();
            Process sim = StartDriveSim(model, port, presets);
            ServoLib.UI.MainForm form = null;
            try
            {
                form = Start(model, port);
                job(form);
            }
            finally
            {
                if (form != null)
                {
                    Close(form);
                }
                sim.Kill();
                sim.WaitForExit();
            }
        }

        /// <summary>Writes a word the way the read/write Pn tool does (PnWriteWorker).</summary>
        public static void WritePn(ushort pn, ushort value)
        {
            var data = new ServoLib.UI.PnWriteData();
            data.WritePnAddr = pn;
            data.WritePnCount = 1;
            BitConverter.GetBytes(value).CopyTo(data.WriteBuffer, 0);
            data.WriteSize = 2;
            var param = new ServoLib.UI.PnWriteWorkerParam();
            param.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            param.Data = data;
            var worker = new ServoLib.UI.PnWriteWorker();
            bool done = false;
            worker.WorkEnd += (s, e) => done = true;
            worker.Run(param);
            Assert.True(PumpUntil(() => done, 10000));
        }

        /// <summary>Runs the message loop until the condition holds; false on timeout.</summary>
        public static bool PumpUntil(Func<bool> done, int timeoutMs = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            PumpUntil(() => watch.ElapsedMilliseconds >= ms, ms + 1000);
        }

        /// <summary>Words of DriveSim's memory, read through the program's active comm server.</summary>
        public static ushort[] ReadPn(uint address, int count)
        {
            var server = DeviceComm.DriveCommService.GetActiveCommServer();
            uint id = server.LogIn();
            server.ReadPn(id, new uint[] { 1, address, (uint)(count * 2) });
            Assert.True(PumpUntil(() => server.ReadStatus(id) == 20013u, 3000));
            byte[] buffer = new byte[count * 2];
            Assert.Equal(10000u, server.ReadBuffer(id, (uint)buffer.Length, buffer));
            server.LogOut(id);
            ushort[] words = new ushort[count];
            Buffer.BlockCopy(buffer, 0, words, 0, buffer.Length);
            return words;
        }

        /// <summary>Calls a private member of an object (a form's click handler, a Show* method).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(target, args);
        }

        /// <summary>The docked page of the given form type that MainForm registered.</summary>
        public static T Page<T>(ServoLib.UI.MainForm main) where T : Form
        {
            object mgr = Get(main, "theClientFormMgr");
            return ((string[])Call(mgr, "GetFormNames")).Select(n => Call(mgr, "GetForm", n)).OfType<T>().FirstOrDefault();
        }

        public static object Get(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Closes the window, answering No to the save question, and stops the comm servers.</summary>
        public static void Close(ServoLib.UI.MainForm form)
        {
            var timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form && open.Modal)
                    {
                        open.DialogResult = DialogResult.No;
                        return;
                    }
                }
            };
            timer.Start();
            form.Close();
            PumpUntil(() => form.IsDisposed || !form.Visible, 10000);
            timer.Dispose();
            DeviceComm.DriveCommService.StopAllCommServer();
        }

        /// <summary>
        /// Runs the handler while a timer works each modal window it opens with the next step, after
        /// the tick returns (a step may open the next window); a window left open is cancelled.
        /// </summary>
        public static void Modal(Action run, params Action<Form>[] steps)
        {
            int next = 0;
            var watch = Stopwatch.StartNew();
            var timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top != null && top.Tag == null && next < steps.Length)
                {
                    top.Tag = "worked";
                    watch.Restart();
                    Action<Form> step = steps[next++];
                    top.BeginInvoke(new MethodInvoker(() => step(top)));
                }
                else if (top != null && watch.ElapsedMilliseconds > 10000)
                {
                    top.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                run();
                Pump(200);
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal(steps.Length, next);
        }

        /// <summary>Answers Mono's file dialog with the path.</summary>
        public static Action<Form> FileName(string path)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                ((Button)f.AcceptButton).PerformClick();
            };
        }
    }
}
