/*
 * Base for communication servers. It holds a CommClientManager of registered clients, runs a
 * subclass's DoServiceWork on a worker thread, and reports start, stop and failures through
 * events. Callers set parameters with SetParam, start with Run and end with Stop, which only
 * raises isWaitStop for the service loop to see. LogIn and LogOut change the client list under a
 * lock on the manager, calling Connect after a login and Disconnect when no client remains.
 */
using System;
using System.Threading;
using PortComm.Client;
using CommException;
using PortComm.Port;
//
namespace PortComm.Server
{
//
    public class CommServer
    {
        /// <summary>
        /// Counts Run calls that passed the early checks; Run quits without starting a thread once
        /// the count exceeds 2, and RunService and failed starts count it back down.
        /// </summary>
        private int Run_RefCount = 0;
        protected bool isRunning = false;
        /// <summary>
        /// The stop request flag that subclass service loops poll; Stop sets it only while
        /// isRunning, and RunService clears it before and after DoServiceWork.
        /// </summary>
        protected bool isWaitStop = false;
        protected Thread theWorkThread = null;
        //
        public bool IsRunning { get { return isRunning; } }
        //
        protected CommClientManager theClientMgr = new CommClientManager();
        //
        public event EventHandler<CommServerEventArgs> ServiceRun;
        /// <summary>
        /// Handlers run on the calling thread, which for SerialServer and WifiToSerialServer is the
        /// worker thread inside DoServiceWork.
        /// </summary>
        protected void ServiceRun_RaiseEvent() {
            if (ServiceRun != null) { CommServerEventArgs eargs = new CommServerEventArgs(); ServiceRun(this, eargs); }
        }
        //
        public event EventHandler<CommServerEventArgs> ServiceStop;
        protected void ServiceStop_RaiseEvent() {
            if (ServiceStop != null) { CommServerEventArgs eargs = new CommServerEventArgs(); ServiceStop(this, eargs); }
        }
        //
        public event EventHandler<CommServerEventArgs> HasException;
        protected void HasException_RaiseEvent(Exception exp) { 
            // Every caller in this class passes a CommWorkerRunException built from the original
            // message, so handlers see that wrapper, not the thrown exception.
            if (HasException != null) { CommServerEventArgs eargs = new CommServerEventArgs(); eargs.ExceptionObject = exp; HasException(this, eargs); }
        }
        //
        protected CommServerParam theServerParam = null; 
        //
        public virtual uint SetParam(CommServerParam param) {
            // The base refuses only while running; SerialServer and WifiToSerialServer instead
            // refuse while any client is registered.
            if (isRunning) { return (uint)ERROR.E_SP_RUNNING; }
            //
            theServerParam = param;
            //
            //
            return (uint)ERROR.E_SP_SUCCESS;
        }
        //
        public virtual void Run()
        {
            if (isRunning) { return; }
            if (theServerParam == null) { return; }
            //
            try
            {
                Run_RefCount++;
                Console.WriteLine("CommServer.Run() RUN: RefCount = " + Run_RefCount.ToString());
                // If three calls land before any started thread runs, the first two start threads
                // and the third sees a count of 3 and starts none; one of the two threads then
                // finds RunService already counted and returns.
                if (Run_RefCount > 2) { return; }
                //
                ThreadStart theThreadFunction = new ThreadStart(RunService);
                theWorkThread = new Thread(theThreadFunction);
                // A thread made this way is a foreground thread by default, so an unfinished
                // service loop keeps the process alive until Stop ends it.
                theWorkThread.Start();
            }
            catch (Exception exp)
            {
                // A start failure is not rethrown: the count is undone and the error reaches
                // HasException subscribers only.
                Run_RefCount--;
                Console.WriteLine("CommServer.Run() STOP: RefCount = " + Run_RefCount.ToString());
                string msg = exp.Message;
                CommWorkerRunException cmwexp = null;
                CommExceptionBase cexp = exp as CommExceptionBase;
                if (cexp != null) { msg = cexp.ExpMessage; }
                cmwexp = new CommWorkerRunException(msg);
                HasException_RaiseEvent(cmwexp);
            }
            //
        }
        //
        public virtual void Run(CommServerParam param)
        {
            if (isRunning) { return; }
            // This overload stores param as given, without the checks a subclass SetParam applies,
            // and a null param overwrites the stored one before returning.
            theServerParam = param;
            if(theServerParam == null) { return; }
            //
            try
            {
                ThreadStart theThreadFunction = new ThreadStart(RunService);
                theWorkThread = new Thread(theThreadFunction);
                theWorkThread.Start();
            }
            catch (Exception exp)
            {
                string msg = exp.Message;
                CommWorkerRunException cmwexp = null;
                CommExceptionBase cexp = exp as CommExceptionBase;
                if (cexp != null) { msg = cexp.ExpMessage; }
                cmwexp = new CommWorkerRunException(msg);
                HasException_RaiseEvent(cmwexp);
            }
            //
        }
        //
        public virtual void Stop() { 
            // Only raises the stop request and returns at once; IsRunning turns false later, after
            // the loop notices isWaitStop and DoServiceWork returns.
            if (isRunning) {
                if (!isWaitStop) { isWaitStop = true; }
            }
        }
        //
        private int RunService_RefCount = 0;
        private void RunService() {
            try {
                // Counted atomically, so of two services started together exactly one goes on.
                int refCount = Interlocked.Increment(ref RunService_RefCount);
                Console.WriteLine("CommServer.RunService() START: RefCount = " + refCount.ToString());
                // A second concurrent RunService returns at once, undoing its own counts.
                if (refCount > 1) { Interlocked.Decrement(ref RunService_RefCount); Run_RefCount--; return; }
                //
                isRunning = true;
                // isRunning is set on the worker thread, so IsRunning can still read false just
                // after Run returns.
                isWaitStop = false;
                //
                DoServiceWork();
                //
                isRunning = false;
                isWaitStop = false;
                //
                RunService_RefCount--;
                Console.WriteLine("CommServer.RunService() STOP: RefCount = " + RunService_RefCount.ToString());
                //
                Run_RefCount--;
                Console.WriteLine("CommServer.Run() STOP: RefCount = " + Run_RefCount.ToString());
            } catch (Exception exp) {
                // On failure the port is released with Disconnect, but registered clients stay in
                // the manager.
                Disconnect();
                //
                isRunning = false;
                isWaitStop = false;
                //
                RunService_RefCount--;
                Console.WriteLine("CommServer.RunService() EXCEPTION: RefCount = " + RunService_RefCount.ToString());
                //
                Run_RefCount--;
                Console.WriteLine("CommServer.Run() STOP: RefCount = " + Run_RefCount.ToString());
                //
                string msg = exp.Message;
                CommWorkerRunException cmwexp = null;
                CommExceptionBase cexp = exp as CommExceptionBase;
                if (cexp != null) { msg = cexp.ExpMessage; }
                cmwexp = new CommWorkerRunException(msg);
                HasException_RaiseEvent(cmwexp);
            }
        }
        //
        protected virtual void DoServiceWork() { 
            //
        }
        //
        public virtual uint LogIn() {
            //
            lock (theClientMgr)
            {
                // Connect is called whenever HasClient is true after registering, so each login
                // may call it again.
                uint cID = theClientMgr.Register();
                if (theClientMgr.HasClient) { Connect(); }
                return cID;
            }
            //
        }
        public virtual void LogOut(uint clientID) {
             //
            lock (theClientMgr) {
                theClientMgr.Unregister(clientID);
                // Disconnect runs only when the last client leaves, and it runs under the lock, so
                // a concurrent LogIn cannot register in between.
                if (!theClientMgr.HasClient) { Disconnect(); }
            }
            //
        }
        protected void ClearAllClient() {
            //
            lock (theClientMgr) {
                theClientMgr.ClearAllClient();
            }
            //
        }
        public virtual bool CommIsBusy() {
            //
            if (theClientMgr.GetClientCount() <= 0) { return false; }
            //
            return true;
            //
        }
        public virtual bool Connect()
        {
            //
            return false;
            //
        }
        public virtual void Disconnect()
        {
            //
        }
        /// <summary>
        /// These base protocol hooks return E_SUCCESS without touching their arguments, so a server
        /// that does not override them reports success with no data.
        /// </summary>
        public virtual uint ReadPn(uint clientID, uint[] cmd) {
            //
            return (uint)ERROR.E_SUCCESS;
            //
        }
        public virtual uint WritePn(uint clientID, uint[] cmd, byte[] buffer) { 
            //
            return (uint)ERROR.E_SUCCESS;
            //
        }
        public virtual uint ReadCanBusConfig(uint clientID) {
            //
            return (uint)ERROR.E_SUCCESS;
            //
        }
        public virtual uint ReadPnByCanBus(uint clientID, uint[] cmd) {
            //
            return (uint)ERROR.E_SUCCESS;
            //
        }
        public virtual uint WritePnByCanBus(uint clientID, uint[] cmd, byte[] buffer) { 
            //
            return (uint)ERROR.E_SUCCESS;
            //
        }
        public virtual uint ReadStatus(uint clientID)
        {
            return (uint)ERROR.E_SUCCESS;
        }
        public virtual uint ReadBuffer(uint clientID, uint byteSize, byte[] buffer)
        {
            return (uint)ERROR.E_SUCCESS;
        }
    }
}
