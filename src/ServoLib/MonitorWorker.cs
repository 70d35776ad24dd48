/*
 * Runs a background thread that repeatedly reads a list of parameter blocks over a CommServer
 * session and reports the gathered bytes through ReadDataCompleted. Start logs in and launches the
 * thread, and Stop ends the loop, joins the thread and logs out. Suspend and Resume hold the loop
 * by owning the Mutex that it passes through on every cycle.
 */
using System;
using System.Threading;
using PortComm.Server;
using ServoLib.UI;

namespace ServoLib
{
    public class MonitorWorker : IDisposable
    {
        public event System.EventHandler ReadDataCompleted;

        private CommServer commServer;
        private uint commID;

        private MonitorWorkerParam workerParam;
        private Thread workerThread;
        private Mutex mutex;

        private bool isRunning = false;
        private bool isSuspended = false;

        public MonitorWorker()
        {
            this.mutex = new Mutex();
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Does nothing while already running. Returns only after the new thread is alive. The
        /// login id from LogInCommServer is used for every later server call.
        /// </summary>
        public void Start(MonitorWorkerParam param)
        {
            if (this.isRunning == true)
            {
                return;
            }

            this.workerParam = param;
            this.commServer = this.workerParam.CmServer;

            this.commID = this.workerParam.LogInCommServer();

            this.workerThread = new Thread(new ThreadStart(this.Run));
            this.isSuspended = false;
            this.isRunning = true;
            this.workerThread.Start();

            while (!this.workerThread.IsAlive) ;
        }

        /// <summary>
        /// Holds the mutex on the calling thread, so Run blocks at its next WaitOne. Resume must be
        /// called from that same thread, because only the owning thread can release a Mutex.
        /// </summary>
        public void Suspend()
        {
            if (this.isRunning == true && this.isSuspended == false)
            {
                this.mutex.WaitOne();
                this.isSuspended = true;
            }
        }

        public void Resume()
        {
            if (this.isRunning == true && this.isSuspended == true)
            {
                this.mutex.ReleaseMutex();
                this.isSuspended = false;
            }
        }

        /// <summary>
        /// A suspended worker is resumed first; otherwise Join would wait forever on a thread
        /// blocked at the mutex. The current ReadData pass finishes before Join returns.
        /// </summary>
        public void Stop()
        {
            if (this.isRunning == true)
            {
                if (this.isSuspended == true)
                {
                    Resume();
                }

                this.isRunning = false;
                this.workerThread.Join();
                this.workerThread = null;


                if (this.workerParam != null)
                {
                    this.workerParam.LogOutCommServer();

                    commID = 0;
                    commServer = null;
                }
            }
        }


        /// <summary>
        /// thread entry
        /// </summary>
        private void Run()
        {
            while (this.isRunning == true)
            {
                mutex.WaitOne();
                mutex.ReleaseMutex();

                ReadData();
            }
        }

        private void ReadData()
        {
            if (this.workerParam == null)
            {
                return;
            }

            uint[] commIds = this.workerParam.CmdList;
            uint[] pdi = new uint[3];
            byte[] temp = new byte[128];
            uint index = 0;
            byte[] data = this.workerParam.Data;
            uint resp = 0;

            // CmdList holds three values per command, and the third is the byte count appended to
            // Data. For counts 4 and 6, index ends at 10. A failed wait or read stops the pass
            // early.
            for (uint i = 0; i < this.workerParam.CmdCount; i++)
            {
                Array.Copy(commIds, i * 3, pdi, 0, 3);
                this.commServer.ReadPn(this.commID, pdi);
                resp = CommWait(this.commID);

                if (resp != CommStatus.COMM_DONE)
                {
                    break;
                }

                resp = this.commServer.ReadBuffer(this.commID, pdi[2], temp);
                if (resp != CommStatus.DATA_OK)
                {
                    break;
                }

                Array.Copy(temp, 0, data, index, pdi[2]);
                index += pdi[2];
            }

            // On failure resp keeps the failing status, and DataLength covers only the commands
            // that completed.
            this.workerParam.CommResult = resp;
            this.workerParam.DataLength = index;
            if (this.ReadDataCompleted != null)
            {
                this.ReadDataCompleted(this, this.workerParam);
            }
        }

        private uint CommWait(uint id)
        {
            uint resp = CommStatus.NA;
            int timeOut = 2000;

            // Polls up to 2001 times with 1 ms sleeps, so about two seconds or more. On timeout it
            // returns the last status, which is not COMM_DONE.
            while (timeOut >= 0)
            {
                resp = this.commServer.ReadStatus(this.commID);
                if (resp == CommStatus.COMM_DONE)
                {
                    break;
                }

                Thread.Sleep(1);

                timeOut--;
            }

            return resp;
        }
    }
}
