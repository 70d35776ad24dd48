/*
 * Runs queued read jobs against a CommServer one at a time on a worker thread, reporting each
 * job's outcome through events. Run loops until stopped, taking tasks from a locked queue and
 * sleeping 50 ms when it is empty, while AddTask, RequesStop and CancelTask may be called from
 * other threads and only enqueue or set flags. ExecuteTask logs in for each task, sends each
 * three-word command with ReadPn, polls the status until it is done or times out, and appends the
 * bytes read to the task's buffer. It then logs out and raises the completed, failed or canceled
 * event, or none when stopping. CommTask carries a job's commands, output buffer and result, and
 * the two EventArgs classes hand progress numbers or the task to handlers.
 */
using System;
using System.Collections.Generic;
using PortComm.Server;
using System.Threading;

namespace ServoLib.UI
{
    public class OscCommReadWorker
    {
        //Task event
        public event EventHandler TaskProgressUpdated;
        /// <summary>
        /// All events are raised on the thread that calls Run, not on the thread that subscribed.
        /// </summary>
        public event EventHandler TaskCompleted;
        public event EventHandler TaskCanceled;
        public event EventHandler TaskFailed;

        //worker task control
        bool shouldStop = false;
        /// <summary>
        /// Set by CancelTask and cleared either by Run, which also empties the queue, or at the end
        /// of ExecuteTask.
        /// </summary>
        bool shouldCancelTask = false;

        //task object
        Queue<CommTask> taskQueue = new Queue<CommTask>();

        //communication data
        CommServer commServer;
        /// <summary>
        /// Zero means no session is open; otherwise it holds the value returned by
        /// CommServer.LogIn.
        /// </summary>
        uint commID = 0;

        //Constructer
        public OscCommReadWorker(CommServer commSvr)
        {
            commServer = commSvr;
        }

        //Do task in a work-thread
        public void Run()
        {
            // Blocks the calling thread until RequesStop is called, so Run is meant to own a
            // dedicated thread.
            while (!shouldStop)
            {
                // A cancel seen between tasks drops every pending task and raises TaskCanceled
                // once.
                if (shouldCancelTask)
                {
                    shouldCancelTask = false;

                    // Run clears the queue while AddTask may enqueue from another thread, so every
                    // access to the queue takes a lock on it.
                    lock (taskQueue)
                    {
                        taskQueue.Clear();
                    }

                    RiseTaskCanceledEvent();
                }

                // The task is taken under the lock but executed outside it, so AddTask is not
                // blocked during a long read.
                CommTask nextTask = null;
                bool hasTask = false;
                lock (taskQueue)
                {
                    if (taskQueue.Count > 0)
                    {
                        nextTask = taskQueue.Dequeue();
                        hasTask = true;
                    }
                }

                if (hasTask)
                {
                    //process task
                    ExecuteTask(nextTask);
                }
                else
                {
                    //wait until new task
                    Thread.Sleep(50);
                }
            }

            //clear task
            lock (taskQueue)
            {
                taskQueue.Clear();
            }

            //clear communication
            if (commID != 0)
            {
                // Closes any session still open when the loop ends.
                commServer.LogOut(commID);
                commID = 0;
            }
        }

        //Add a new task
        public void AddTask(CommTask task)
        {
            lock (taskQueue)
            {
                taskQueue.Enqueue(task);
            }
        }

        //Request work thread to stop
        public void RequesStop()
        {
            // Takes effect at the next check: a running task breaks before its next command and
            // raises no event.
            shouldStop = true;
        }

        //Request work thread to cancel current task
        public void CancelTask()
        {
            // A running task stops before its next command and raises TaskCanceled; the queued
            // tasks are then still kept.
            shouldCancelTask = true;
        }

        //Execute specified task
        private void ExecuteTask(CommTask task)
        {
            //buffer fot readings
            uint cmdCnt = task.CmdCnt;
            // Holds three words per command, the third being the byte count to read back; for
            // cmdCnt 2 the list needs six elements.
            uint[] cmdList = task.CmdList;
            uint outOffset = 0;
            byte[] outBuff = task.DataBuffer;

            // Reset so DataLength counts only bytes gathered in this run.
            task.DataLength = 0;

            //buffer for comm
            uint[] commBuff = new uint[3];
            byte[] commDataBuff = new byte[128];

            //login
            if (commID != 0)
            {
                // Any earlier session is closed before a fresh login for this task.
                commServer.LogOut(commID);
                commID = 0;
            }

            commID = (uint)commServer.LogIn();

            //scan settings
            uint result = 0;

            // Stops at the first failed send or read; bytes from earlier commands stay in
            // DataBuffer and are counted in DataLength.
            for (uint i = 0; i < cmdCnt; ++i)
            {
                //check stop
                if (shouldCancelTask || shouldStop)
                {
                    break;
                }

                //copy command
                Array.Copy(cmdList, i * 3, commBuff, 0, 3);

                //send command
                commServer.ReadPn(commID, commBuff);

                //wait finished
                result = WaitCommFinish(commID);

                // Only a CommDone status leads to reading the data back.
                if (result == (uint)CommDevice.Server.CommDeviceStatus.CommDone)
                {
                    //succeeded, read data
                    result = commServer.ReadBuffer(commID, commBuff[2], commDataBuff);

                    if (result == (uint)CommDevice.Server.CommDeviceStatus.ReadOK)
                    {
                        // Each read is appended after the previous one: commands reading 4 then 8
                        // bytes land at offsets 0 and 4, leaving DataLength 12.
                        Array.Copy(commDataBuff, 0, task.DataBuffer, outOffset, commBuff[2]);
                        outOffset += commBuff[2];
                        task.DataLength += commBuff[2];

                        // Reports the zero-based index of the command just finished, with 0 and
                        // cmdCnt as bounds, so the last report is cmdCnt - 1.
                        RiseTaskProgressUpdatedEvent(i, 0, cmdCnt);
                    }
                    else
                    {
                        //read faield
                        break;
                    }
                }
                else
                {
                    //send failed
                    break;
                }
            }

            //log out
            commServer.LogOut(commID);
            commID = 0;

            // When stopping, no event is raised and Result is left unchanged.
            if (shouldStop)
            {

            }
            else  if (shouldCancelTask)
            {
                shouldCancelTask = false;

                RiseTaskCanceledEvent();
            }
            else
            {
                // When cmdCnt is 0 the result stays 0, which is not ReadOK, so the task fails.
                task.Result = result;

                // Result holds ReadOK on success, otherwise the status that ended the loop, such
                // as the value WaitCommFinish returns on timeout.
                if (result == (uint)CommDevice.Server.CommDeviceStatus.ReadOK)
                {
                    RiseTaskCompletedEvent(task);
                }
                else
                {
                    RiseTaskFailedEvent(task);
                }
            }
        }

        //Wait for command finish
        private UInt32 WaitCommFinish(uint commID)
        {
            uint stat = 0;
            // TickCount counts milliseconds, and the loop polls without sleeping until the status
            // arrives or more than 10000 ms pass.
            int t1 = Environment.TickCount;

            while (true)
            {
                //get command status
                stat = commServer.ReadStatus(commID);

                // Any status other than CommDone keeps polling, so a failure status still waits
                // out the full timeout.
                if (stat == (uint)CommDevice.Server.CommDeviceStatus.CommDone)
                {
                    //execute finished
                    break;
                }

                //wait for execute time out
                if (Environment.TickCount - t1 > 10000)
                {
                    // The timeout returns this fixed value in place of the last status, so callers
                    // see a result that is neither CommDone nor ReadOK.
                    stat = 10300;
                    break;
                }
            }

            return stat;
        }

        //Event routine
        private void RiseTaskProgressUpdatedEvent(uint prgsValue, uint prgsMinValue, uint prgsMaxValue)
        {
            // With no subscribers the event is skipped.
            if (TaskProgressUpdated != null)
            {
                TaskProgressUpdated(this, new CommTaskProgressUpdatedEventArgs(prgsValue, prgsMinValue, prgsMaxValue));
            }
        }

        private void RiseTaskCompletedEvent(CommTask task)
        {
            if (TaskCompleted != null)
            {
                TaskCompleted(this, new CommTaskEventArgs(task));
            }
        }

        private void RiseTaskCanceledEvent()
        {
            if (TaskCanceled != null)
            {
                TaskCanceled(this, new EventArgs());
            }
        }

        private void RiseTaskFailedEvent(CommTask task)
        {
            if (TaskFailed != null)
            {
                TaskFailed(this, new CommTaskEventArgs(task));
            }
        }
    }

    /// <summary>
    /// The caller supplies the commands and the output buffer, and the worker fills in DataLength
    /// and Result.
    /// </summary>
    public class CommTask
    {
        //Task information
        uint id;
        uint cmdCnt;
        uint[] cmdList;

        uint dataLength;
        /// <summary>
        /// Must have room for the sum of the commands' byte counts, or Array.Copy in ExecuteTask
        /// throws.
        /// </summary>
        byte[] dataBuffer;

        //Task result
        uint result;

        //Constructer
        public CommTask(uint id_t, uint cmdCnt_t, uint[] cmdList_t, uint dataLength_t, byte[] dataBuffer_t)
        {
            id = id_t;
            cmdCnt = cmdCnt_t;
            cmdList = cmdList_t;
            // ExecuteTask overwrites this value with zero before reading.
            dataLength = dataLength_t;
            dataBuffer = dataBuffer_t;
        }

        //Task information
        public uint ID
        {
            get
            {
                return id;
            }
        }

        public uint CmdCnt
        {
            get
            {
                return cmdCnt;
            }
        }

        public uint[] CmdList
        {
            get
            {
                return cmdList;
            }
        }

        public uint DataLength
        {
            get
            {
                return dataLength;
            }
            set
            {
                dataLength = value;
            }
        }

        public byte[] DataBuffer
        {
            get
            {
                return dataBuffer;
            }
        }

        public uint Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }
    }

    //Progress updated event argument
    public class CommTaskProgressUpdatedEventArgs : EventArgs
    {
        private uint progressValue;
        private uint progressMinValue;
        /// <summary>
        /// Filled with cmdCnt, the command count, as the upper bound.
        /// </summary>
        private uint progressMaxValue;

        public CommTaskProgressUpdatedEventArgs(uint prgsValue, uint prgsMinValue, uint prgsMaxValue)
        {
            progressValue = prgsValue;
            progressMinValue = prgsMinValue;
            progressMaxValue = prgsMaxValue;
        }

        public uint ProgressValue
        {
            get
            {
                return progressValue;
            }
        }

        public uint ProgressMinValue
        {
            get
            {
                return progressMinValue;
            }
        }

        public uint ProgressMaxValue
        {
            get
            {
                return progressMaxValue;
            }
        }
    }

    //Task completed event argument
    public class CommTaskEventArgs : EventArgs
    {
        /// <summary>
        /// The same task object the worker filled, so handlers read DataBuffer, DataLength and
        /// Result from it.
        /// </summary>
        private CommTask taskObject;

        public CommTaskEventArgs(CommTask task_t)
        {
            taskObject = task_t;
        }

        public CommTask TaskObject
        {
            get
            {
                return taskObject;
            }
        }
    }
}
