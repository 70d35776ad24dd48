/*
 * Runs a DrvCommWorker subclass through the serial programming-port server against a DriveSim
 * process that listens on a pseudo-terminal path in a fresh temp folder. Run activates the server
 * with 7E1 settings at the given baud rate, starts the worker with the expected DriveInfo, waits
 * up to 60 s for it and then stops the server. The worker logs in, compares the online drive's
 * identity with the expected model, and builds and executes its task only when that comparison
 * returns ReadOK. The tests then check the match status, the task result and each instruction's
 * buffer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using CommDevice.Server;
using DeviceComm;
using DeviceComm.Drive;
using IXRANEX.DriveInfoLoader;
using IXRANEX.ProductInfo;
using PortComm.Port;
using PortComm.Serial;
using PortComm.Server;
using Xunit;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace Lorvebex.Tests
{
    /// <summary>
    /// Drive exchanges over the serial programming port: DriveCommService's serial server, a
    /// DrvCommWorker, the native serial library stand-in and DriveSim on a pseudo-terminal.
    /// </summary>
    public class CommTests
    {
        // GSD700_ECAT's identity words (the shipped vmsi)
        static readonly string Gsd700 = "1325=700 1327=1 1330=72 1333=2020 1334=1 1335=1";

        /// <summary>
        /// Records what one DoWork pass produced so the test thread can assert on it once Done is
        /// set.
        /// </summary>
        class TestWorker : DrvCommWorker
        {
            /// <summary>
            /// Called on the worker's own thread after a successful identity match, so the
            /// instructions it builds come from this worker's Read and Write.
            /// </summary>
            public Func<TestWorker, DrvCommTask> CreateTask;
            /// <summary>
            /// Stays null when the match fails or CreateTask is null; the refusal tests assert
            /// exactly that.
            /// </summary>
            public DrvCommTask Task;
            public uint MatchResult;
            /// <summary>
            /// Counts CommErrorRetry events raised while the task runs; the refused-write test
            /// expects 4.
            /// </summary>
            public int Retries;
            /// <summary>
            /// Set as the last step of DoWork; Run blocks on it for at most 60 s.
            /// </summary>
            public readonly ManualResetEvent Done = new ManualResetEvent(false);

            public TestWorker() { CommErrorRetry += (s, e) => Retries++; }

            protected override void DoWork()
            {
                // LogOut below sits outside the match check, so the session is closed whether or
                // not the identity matched.
                LogIn();
                MatchResult = MatchOnlineDriveInfo();
                // Any other status, such as HasDriveInfoError or WaitResponse, skips the task and
                // leaves Task null.
                if (MatchResult == (uint)CommDeviceStatus.ReadOK && CreateTask != null)
                {
                    Task = CreateTask(this);
                    ExecuteDrvCommTask(Task);
                }
                LogOut();
                Done.Set();
            }

            /// <summary>
            /// Reads pnCnt consecutive words from pnAddr into one buffer, two bytes a word, so
            /// Pn1004 of a read from 1000 sits at byte (1004 - 1000) * 2 = 8.
            /// </summary>
            public DrvCommIns Read(uint pnAddr, uint pnCnt) { return CreateDrvCommIns_ReadPn(pnAddr, pnCnt); }
            /// <summary>
            /// Writes a single word given as the two bytes BitConverter returns for the ushort.
            /// </summary>
            public DrvCommIns Write(uint pnAddr, ushort value) { return CreateDrvCommIns_WritePn(pnAddr, 1, BitConverter.GetBytes(value)); }
        }

        /// <summary>
        /// Instructions keep argument order, so GetCommIns(i) returns the i-th argument.
        /// </summary>
        static DrvCommTask NewTask(params DrvCommIns[] items)
        {
            var task = new DrvCommTask();
            foreach (var ins in items) { task.AddCommIns(ins); }
            return task;
        }

        static DriveInfo ShippedDrive(string model)
        {
            var mgr = new ProductInfoManager();
            // Loads the model files from the vmsi folder beside the test binaries and attaches
            // them to DriveInfoService before looking up the model by name.
            DriveInfoFileHelper.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vmsi"), mgr.DriveInfoMgr);
            DriveInfoService.Attach(mgr.DriveInfoMgr);
            return DriveInfoService.GetDriveInfo(model);
        }

        static Process StartDriveSim(string port, string args)
        {
            // "-l" gives the port path; the rest passes options such as "-b 9600" and Pn=value
            // pairs that preset the simulated drive's words.
            var psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DriveSim"), "-l " + port + " " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process sim = Process.Start(psi);
            // Blocks until DriveSim prints its port line, so the server does not try to open the
            // path before it exists.
            Assert.StartsWith("DriveSim: " + port, sim.StandardOutput.ReadLine());
            return sim;
        }

        /// <summary>
        /// Runs the worker on the serial server the program activates, with the port settings
        /// MainForm gives it (7E1), and stops the server afterwards.
        /// </summary>
        static TestWorker Run(string port, int baudrate, DriveInfo expected, Func<TestWorker, DrvCommTask> createTask)
        {
            CommServer server = DriveCommService.SetActiveCommServer(PortTypeInfo.PORTTYPE_SERIAL, CommProtocolTypeInfo.PROTOCOLTYPE_PROGPORT);
            Assert.IsType<DeviceComm.Server.DrvProgSerialServer>(server);
            var portParam = new SerialPortParam();
            portParam.PortName = port;
            portParam.Baudrate = baudrate;
            portParam.DataBits = 7;
            portParam.Parity = (int)Parity.Even;
            portParam.StopBits = (int)StopBits.One;
            portParam.Timeout = 300;
            var serverParam = new SerialServerParam();
            serverParam.PortParam = portParam;
            server.SetParam(serverParam);
            server.Run();

            var worker = new TestWorker();
            worker.CreateTask = createTask;
            var workerParam = new DrvCommWorkerParam();
            workerParam.TheCommServer = server;
            workerParam.DrvInfo = expected;
            try
            {
                worker.Run(workerParam);
                Assert.True(worker.Done.WaitOne(60000));
            }
            finally
            {
                // Polls IsRunning for up to 200 x 10 ms = 2 s so that a following Run on the same
                // port starts after this server has stopped; after that it returns without
                // asserting.
                server.Stop();
                for (int i = 0; i < 200 && server.IsRunning; i++) { Thread.Sleep(10); }
            }
            return worker;
        }

        [Fact]
        public void WorkerChecksTheDriveReadsParametersAndWritesOneBack()
        {
            DriveInfo gsd700 = ShippedDrive("GSD700_ECAT");
            string port = Path.Combine(TestDirs.NewTemp(), "ttyDrive");
            // The drive listens at 9600: the server finds it there and switches it to 19200.
            using (Process sim = StartDriveSim(port, "-b 9600 " + Gsd700 + " 1000=11 1004=55 1009=99"))
            {
                try
                {
                    // Instruction 0 reads Pn1000..1009, instruction 1 writes 4321 to Pn1010 and
                    // instruction 2 reads Pn1010 back.
                    TestWorker worker = Run(port, 19200, gsd700,
                        w => NewTask(w.Read(1000, 10), w.Write(1010, 4321), w.Read(1010, 1)));
                    Assert.Equal((uint)CommDeviceStatus.ReadOK, worker.MatchResult);
                    Assert.Equal(DrvCommTaskResult.OK, worker.Task.Result);
                    byte[] block = worker.Task.GetCommIns(0).Buffer;
                    Assert.Equal(11, BitConverter.ToUInt16(block, 0));
                    Assert.Equal(55, BitConverter.ToUInt16(block, 8));
                    // Pn1009 sits at byte (1009 - 1000) * 2 = 18.
                    Assert.Equal(99, BitConverter.ToUInt16(block, 18));
                    Assert.Equal(4321, BitConverter.ToUInt16(worker.Task.GetCommIns(2).Buffer, 0));

                    // Another model than the project's drive is refused before any task runs.
                    worker = Run(port, 19200, ShippedDrive("GSD620_CAN"), w => NewTask(w.Read(1000, 1)));
                    Assert.Equal((uint)DriveCommStatus.HasDriveInfoError, worker.MatchResult);
                    Assert.Null(worker.Task);
                }
                finally
                {
                    // Inside finally so the simulator process is killed even when an assertion
                    // throws.
                    sim.Kill();
                }
            }
        }

        [Fact]
        public void RefusedWriteIsRetriedThenFails()
        {
            string port = Path.Combine(TestDirs.NewTemp(), "ttyDrive");
            using (Process sim = StartDriveSim(port, Gsd700))
            {
                try
                {
                    // The drive answers NAK to a write of its identity words.
                    TestWorker worker = Run(port, 19200, ShippedDrive("GSD700_ECAT"), w => NewTask(w.Write(1327, 5)));
                    Assert.Equal(DrvCommTaskResult.CommError, worker.Task.Result);
                    Assert.Equal(DrvCommInsResult.HasError, worker.Task.GetCommIns(0).Result);
                    Assert.Equal(4, worker.Retries);
                }
                finally
                {
                    sim.Kill();
                }
            }
        }

        [Fact]
        public void NoDriveAnsweringLeavesTheRequestWaiting()
        {
            string port = Path.Combine(TestDirs.NewTemp(), "ttyDrive");
            // No DriveSim is started here, so nothing serves the port path.
            TestWorker worker = Run(port, 19200, ShippedDrive("GSD700_ECAT"), w => NewTask(w.Read(1000, 1)));
            // The identity read is never served and the wait for it runs out.
            Assert.Equal((uint)CommDeviceStatus.WaitResponse, worker.MatchResult);
            Assert.Null(worker.Task);
        }
    }
}
