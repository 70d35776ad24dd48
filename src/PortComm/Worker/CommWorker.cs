/*
 * Base for one-shot background jobs. Run stores a CommWorkerParam and starts a thread that calls
 * the overridable DoWork, with WorkStart, WorkMessageUpdate, WorkEnd and HasException events for
 * subclasses to raise. Stop only sets isWaitToStop, which a DoWork loop must poll to end early.
 * Exceptions from DoWork are caught on the worker thread, clear both flags, and reach HasException
 * as a CommWorkerRunException carrying the message.
 */
using System;
using System.Threading;
using CommException;
//
namespace PortComm.Worker
{
//
    public class CommWorker
    {
        protected bool isRunning = false;
        /// <summary>
        /// The stop request flag for DoWork loops to poll; Stop sets it only while isRunning is
        /// true.
        /// </summary>
        protected bool isWaitToStop = false;
        protected Thread theWorkThread = null;
        //
        public bool IsRunning { get { return isRunning; } }
        //
        protected CommWorkerParam theWorkerParam = null; 
        //
        public event EventHandler<CommWorkerEventArgs> WorkStart;
        protected void WorkStart_RaiseEvent() {
            // These raisers skip the call when no handler is attached; the base raises only
            // HasException itself, so subclasses call the others from DoWork.
            if (WorkStart != null) { WorkStart(this, new CommWorkerEventArgs()); }
        }
        //
        public event EventHandler<CommWorkerEventArgs> WorkMessageUpdate;
        protected void WorkMessageUpdate_RaiseEvent(string message) {
            if (WorkMessageUpdate != null) { CommWorkerEventArgs eargs = new CommWorkerEventArgs(); eargs.Message = message;  WorkMessageUpdate(this, eargs); }
        }
        //
        public event EventHandler<CommWorkerEventArgs> WorkEnd;
        protected void WorkEnd_RaiseEvent() {
            if (WorkEnd != null) { WorkEnd(this, new CommWorkerEventArgs()); }
        }
        //
        public event EventHandler<CommWorkerEventArgs> HasException;
        protected void HasException_RaiseEvent(Exception exp) { 
            if (HasException != null) {CommWorkerEventArgs eargs = new CommWorkerEventArgs(); eargs.ExceptionObject = exp;  HasException(this, eargs); }
        }
        //
        public void Run(CommWorkerParam param) {
            if (isRunning) { return; }
            // Setting isRunning here, before the thread exists, makes a second Run return at once
            // instead of starting another thread.
            isRunning = true;
            //
            theWorkerParam = param;
            try {
                ThreadStart theThreadFunction = new ThreadStart(RunService);
                theWorkThread = new Thread(theThreadFunction);
                theWorkThread.Start();
            } catch (Exception exp) {
                // A failed thread start clears isRunning and is reported through HasException
                // instead of being thrown.
                isRunning = false;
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
            if (isRunning) {
                // Stop does not wait; IsRunning reads false only after DoWork returns.
                if (!isWaitToStop) { isWaitToStop = true; }
            }
        }
        //
        private void RunService() {
            // isRunning is already set by Run before the thread starts, so IsRunning reads true
            // once Run returns.
            try {
                isRunning = true;
                isWaitToStop = false;
                //
                DoWork();
                //
                isRunning = false;
                isWaitToStop = false;
                //
            } catch (Exception exp) {
                // Exceptions from DoWork end the run here, on the worker thread, so they never
                // reach Run's caller.
                isRunning = false;
                isWaitToStop = false;
                //
                string msg = exp.Message;
                CommWorkerRunException cmwexp = null;
                CommExceptionBase cexp = exp as CommExceptionBase;
                if (cexp != null) { msg = cexp.ExpMessage; }
                cmwexp = new CommWorkerRunException(msg);
                HasException_RaiseEvent(cmwexp);
                //
            }
        }
        //
        protected virtual void DoWork() { 
            //
        }
    }
}
