/*
 * Tests the scope's capture run, CSV round trip, cursor drag, hex text parsing and a refused read,
 * either against a drive simulator process or on data built in memory. The static TheDrive field
 * loads the catalogue from the vmsi folder beside the test binary and attaches it to
 * DriveInfoService before any test runs. SimulatedDrive starts the simulator on a port file in a
 * fresh temp directory and points the serial prog-port server at that file. On Dispose it stops
 * the server, kills the process and deletes the directory. TwoChannelSetup builds the two-channel
 * setup that the capture, export and cursor tests start from.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DeviceComm;
using DeviceComm.Drive;
using DriveOscilloscope.Comm;
using DriveOscilloscope.Data;
using DriveOscilloscope.File;
using IXRANEX.DriveInfoLoader;
using IXRANEX.ProductInfo;
using PortComm.Port;
using PortComm.Serial;
using PortComm.Server;
using Xunit;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace Lorvebex.Tests
{
    public class OscilloscopeTests
    {
        // Identity words of the shipped GSD700-ECAT, an Rx drive (it reports its control frequency).
        static readonly string[] Gsd700 = { "1325=700", "1327=1", "1330=72", "1333=2020", "1334=1", "1335=1" };

        // Catalogue entries: a float32 quantity and an int32 one.
        const uint CurrentCommand = 1;
        /// <summary>
        /// Channel 0 of TwoChannelSetup gets CurrentCommand and channel 1 gets this id, so the
        /// tests read channel 0 through F32Value and channel 1 through I32Value.
        /// </summary>
        const uint CyclePositionIncrement = 5;

        // The workers and the file import look drives up in the shipped catalogue, as the program does.
        static readonly DriveInfo TheDrive = AttachShippedDrives();

        /// <summary>
        /// Loads every catalogue file under vmsi into a new manager and attaches that manager to
        /// DriveInfoService, so workers and ImportCsv_Load can resolve drives. It then returns the
        /// entry that matches the simulator's identity words. It runs once, through the static
        /// field initializer.
        /// </summary>
        static DriveInfo AttachShippedDrives()
        {
            var products = new ProductInfoManager();
            DriveInfoFileHelper.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vmsi"), products.DriveInfoMgr);
            DriveInfoService.Attach(products.DriveInfoMgr);
            return products.DriveInfoMgr.GetDriveInfo("GSD700_ECAT");
        }

        /// <summary>
        /// DriveSim on its own pseudo-terminal, with the serial prog-port server set up for it.
        /// </summary>
        sealed class SimulatedDrive : IDisposable
        {
            readonly Process theSim;
            /// <summary>
            /// Each instance gets its own directory for the port file; Dispose deletes it
            /// recursively.
            /// </summary>
            readonly string theDir = TestDirs.NewTemp();
            public readonly CommServer Server;

            /// <summary>
            /// Presets are joined after the identity words on the simulator's command line,
            /// separated by spaces, so a test can add or override register values.
            /// </summary>
            public SimulatedDrive(params string[] presets)
            {
                string port = Path.Combine(theDir, "ttyOSC");
                var start = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DriveSim"),
                    "-l " + port + " -b 19200 " + string.Join(" ", Gsd700) + " " + string.Join(" ", presets));
                start.UseShellExecute = false;
                theSim = Process.Start(start);
                // Polls up to 100 times at 50 ms, about 5 s, for the simulator to create its port
                // file; if the file never appears, the constructor goes on regardless.
                for (int i = 0; i < 100 && !File.Exists(port); i++) Thread.Sleep(50);

                Server = DriveCommService.GetCommServer(PortTypeInfo.PORTTYPE_SERIAL, CommProtocolTypeInfo.PROTOCOLTYPE_PROGPORT);
                // The server is stopped before its serial settings are replaced; the baud rate
                // here matches the -b 19200 passed to the simulator.
                Server.Stop();
                var portParam = new SerialPortParam { PortName = port, Baudrate = 19200, DataBits = 7, Parity = 2, StopBits = 1, Timeout = 300 };
                Server.SetParam(new SerialServerParam { PortParam = portParam });
            }

            /// <summary>
            /// Runs a scope worker on this drive's first axis and waits for it to end.
            /// </summary>
            public void Run(DrvCommWorker worker, DriveOscData data)
            {
                var done = new ManualResetEvent(false);
                // Subscribed before Run, so a worker that ends at once still sets the event.
                worker.WorkEnd += (s, e) => done.Set();
                worker.Run(new OscWorkerParameter { TheCommServer = Server, DrvInfo = TheDrive, Data = data, PnAddrBase = 0 });
                // Waits at most 60 s, so a worker that never raises WorkEnd fails the test instead
                // of hanging it.
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "the scope worker did not end");
            }

            public void Dispose()
            {
                Server.Stop();
                // Gives the server up to 200 polls of 10 ms, about 2 s, to report that it has
                // stopped before the simulator process is killed.
                for (int i = 0; i < 200 && Server.IsRunning; i++) Thread.Sleep(10);
                theSim.Kill();
                theSim.WaitForExit();
                Directory.Delete(theDir, true);
            }
        }

        /// <summary>
        /// Builds a fresh DriveOscData whose run setup has two channels, a fixed sample cycle of 2,
        /// the two catalogue quantities and the alarm trigger.
        /// </summary>
        static DriveOscData TwoChannelSetup()
        {
            var data = new DriveOscData();
            DriveOscSampleSetup sampleSetup = data.OscSetup_Run.SampleSetup;
            sampleSetup.ChannelsCount = 2;
            // Must follow the ChannelsCount assignment, because it recomputes the point count from
            // the channel count; with 2 channels the capture test expects 8192 / 2 = 4096 points.
            sampleSetup.UpdateSamplePtCount();
            sampleSetup.SampleTimeSetMode = DriveOscSampleTimeSetMode.FixedSampleCycle;
            sampleSetup.SampleCycle = 2;
            data.OscSetup_Run.ChannelsSetup.GetChannel(0).DataSourceId = CurrentCommand;
            data.OscSetup_Run.ChannelsSetup.GetChannel(1).DataSourceId = CyclePositionIncrement;
            // The alarm trigger fires as soon as the drive has filled its record.
            data.OscSetup_Run.TrigerSetup.TrigerType = (int)DriveOscTrigerType.ChDataRiseHitZero;
            data.OscSetup_Run.TrigerSetup.TrigerDelay = 50;
            return data;
        }

        [Fact]
        public void CaptureRunByTheScopeWorkerHoldsTheSamplesTheDriveSent()
        {
            DriveOscData data = TwoChannelSetup();
            // Both the run and the read test use the legacy workers, driven through
            // SimulatedDrive.Run with the same OscWorkerParameter.
            var worker = new TrigerOscRunWorkerLegacy();
            var errors = new List<string>();
            // Every OscRunError message is collected, so the test can assert after the run that
            // none was raised.
            worker.OscRunError += (s, e) => errors.Add(e.Message);
            // The using block disposes the simulator even when Run's timeout assertion throws.
            using (var drive = new SimulatedDrive())
            {
                drive.Run(worker, data);
            }

            Assert.Empty(errors);
            // 2 channels share the 8192 slots; half the record lies before the trigger.
            DriveOscSampleData samples = data.OscSampleData;
            Assert.Equal(4096, samples.SamplePtCount);
            Assert.Equal(2, samples.ChannelsCountAct);
            Assert.Equal(2048, samples.TrigerPtIndex);
            Assert.Equal(0.125f, data.OscSetup_Data.SampleSetup.ControlCycleRead);

            // The drive sends sample n of channel 2 as the int32 ramp n % 2000 - 1000 (give or take
            // 1 of rounding) and of channel 1 as the float 1000 * sin(2 pi n / 2000): the whole
            // record must come in time order, each point decoded by its channel's type.
            DriveOscSamplePoint[] ramp = samples.GetActiveGroup().GetChData(1).SamplePoints;
            DriveOscSamplePoint[] sine = samples.GetActiveGroup().GetChData(0).SamplePoints;
            for (int i = 0; i < 4096; i++)
            {
                // Shifting the ramp value back by 1000 recovers n in 0..1999, which also serves as
                // the phase of the sine check.
                int n = ramp[i].I32Value + 1000;
                Assert.InRange(n, 0, 1999);
                // Consecutive points must advance by 0 to 2 modulo 2000, which allows for rounding
                // and wrap-around; for example, a previous n of 1999 followed by n = 0 gives (0 -
                // 1999 + 2000) % 2000 = 1.
                if (i > 0) Assert.InRange((n - ramp[i - 1].I32Value - 1000 + 2000) % 2000, 0, 2);
                // The tolerance of 3.2 covers the float rounding plus the one-step uncertainty in
                // n that the ramp carries.
                Assert.InRange(sine[i].F32Value - 1000 * Math.Sin(2 * Math.PI * n / 2000), -3.2, 3.2);
                // X positions are 1-based: point i sits at X = i + 1.
                Assert.Equal(i + 1, ramp[i].X);
            }
        }

        [Fact]
        public void ExportedCsvImportsBackToTheSameCapture()
        {
            DriveOscData captured = TwoChannelSetup();
            // The exporter needs the drive info and the data-side setup to be filled in, so the
            // setup is copied as if it had been read back from a capture.
            captured.DrvInfoRead.DrvInfo = TheDrive;
            captured.OscSetup_Data.Copy(captured.OscSetup_Run);
            DriveOscChDataGroup group = captured.OscSampleData.GetActiveGroup();
            for (int i = 0; i < 4096; i++)
            {
                // Values move in quarter steps, which a float holds exactly, so the import can be
                // compared with exact equality; for example, i = 3 gives -98.75.
                group.GetChData(0).SamplePoints[i].F32Value = i * 0.5f - 100.25f;
                // The values run from 70000 down to 70000 - 3 * 4095 = 57715, all above the 16-bit
                // range, so a truncated int32 column would fail.
                group.GetChData(1).SamplePoints[i].I32Value = 70000 - 3 * i;
            }
            // The point count is set on both channels and on the sample data, because the import
            // check reads it from channel 1.
            group.GetChData(0).SamplePtCount = group.GetChData(1).SamplePtCount = 4096;
            captured.OscSampleData.SamplePtCount = 4096;
            captured.OscSampleData.TrigerPtIndex = 1000;
            string file = Path.Combine(TestDirs.NewTemp(), "capture.csv");

            DriveTrigerOscFile.ExportCsv_Save(file, captured);
            var imported = new DriveOscData();
            // ImportCsv_Load returns false when the file cannot be read back, which fails the test
            // here.
            Assert.True(DriveTrigerOscFile.ImportCsv_Load(file, imported));

            Assert.Equal(2, imported.OscSetup_Data.SampleSetup.ChannelsCount);
            Assert.Equal(2, imported.OscSetup_Data.SampleSetup.SampleCycle);
            Assert.Equal(CyclePositionIncrement, imported.OscSetup_Data.ChannelsSetup.GetChannel(1).DataSourceId);
            Assert.Equal(1000, imported.OscSampleData.TrigerPtIndex);
            DriveOscChDataGroup back = imported.OscSampleData.GetActiveGroup();
            Assert.Equal(4096, back.GetChData(1).SamplePtCount);
            for (int i = 0; i < 4096; i++)
            {
                Assert.Equal(i * 0.5f - 100.25f, back.GetChData(0).SamplePoints[i].F32Value);
                Assert.Equal(70000 - 3 * i, back.GetChData(1).SamplePoints[i].I32Value);
            }
        }

        [Fact]
        public void DraggingAnXCursorRightPutsItOnTheSampleUnderTheMouse()
        {
            DriveOscData data = TwoChannelSetup();
            // The view draws from OscSetup_Data, so the run setup is copied there and channel 0 is
            // enabled so that a curve exists to hit.
            data.OscSetup_Data.Copy(data.OscSetup_Run);
            data.OscSetup_Data.ChannelsSetup.GetChannel(0).Enabled = true;
            DriveOscChData curve = data.OscSampleData.GetActiveGroup().GetChData(0);
            // The curve gets 1-based X values, the same as a capture produces.
            for (int i = 0; i < 4096; i++) curve.SamplePoints[i].X = i + 1;
            curve.SamplePtCount = 4096;
            data.OscSampleData.SamplePtCount = 4096;
            var view = new DriveOscilloscope.UI.Panes.OscTrigerGraphView();
            view.LoadOscData(data);
            // Lays out a 1000 × 600 drawing area, which sets the pixel-to-sample mapping that both
            // the search and the drag use.
            view.DrawParameters_Update(new System.Drawing.Rectangle(0, 0, 1000, 600));
            data.EnableXCursors = true;
            data.X1CursorSelected = true;

            // a 50-pixel drag to the right ends at x = 450
            object[] search = { 450, -1 };
            // The private search is called through reflection; its out parameter comes back in
            // search[1], which starts at -1, so a successful search must replace it.
            Assert.True((bool)ProgramHarness.Call(view, "SearchSamplePtIdx_ByDrawX", search));
            // A drag from x = 400 to x = 450 must leave X1 on the same sample that the search
            // found for x = 450.
            view.MouseMoveSelectedXYCursor(new System.Drawing.Point(400, 300), new System.Drawing.Point(450, 300));
            Assert.Equal((int)search[1], data.X1CursorPtIdx);
        }

        [Fact]
        public void HexTextTooWideForTheValueTypeIsRefused()
        {
            ushort u16;
            short i16;
            uint u32;
            int i32;
            // 0x10000 is one past 65535, and 12345H is 0x12345, above 32767; both must be refused
            // rather than wrapped.
            Assert.False(DriveOscilloscope.UI.Forms.ValueTextHelper.TryParse("0x10000", out u16));
            Assert.False(DriveOscilloscope.UI.Forms.ValueTextHelper.TryParse("12345H", out i16));
            // The FormsX helper is checked separately with the 0x and 16# prefixes at one past the
            // 32-bit range.
            Assert.False(DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse("0x100000000", out u32));
            Assert.False(DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse("16#100000000", out i32));
            // The largest UInt16 in hex is still accepted and parses to 65535.
            Assert.True(DriveOscilloscope.UI.FormsX.ValueTextHelper.TryParse("0xFFFF", out u16));
            Assert.Equal(65535, u16);
        }

        [Fact]
        public void ReadFromADriveWhoseSamplePointerIsPastTheBufferFails()
        {
            DriveOscData data = new DriveOscData();
            var worker = new TrigerOscReadDataWorkerLegacy();
            var taskResults = new Dictionary<int, int>();
            // Each task's result is stored by its ID, so the test can check a single step of the
            // read.
            worker.TaskEnd += (s, e) => taskResults[e.Task.ID] = e.Task.Result;
            // A stored setup of 2 channels whose buffer pointer (Pn1405) lies past the 8192 slots.
            using (var drive = new SimulatedDrive("1404=50", "1405=9000", "1407=1", "1408=2", "1409=1", "1410=5"))
            {
                drive.Run(worker, data);
            }

            // The step before the sample read still succeeds; step 3 reads the data but fails its
            // check, so no sample points are kept.
            Assert.Equal(DrvCommTaskResult.OK, taskResults[2]);
            Assert.Equal(DrvCommTaskResult.ReadOK_CheckError, taskResults[3]);
            Assert.Equal(0, data.OscSampleData.SamplePtCount);
        }
    }
}
