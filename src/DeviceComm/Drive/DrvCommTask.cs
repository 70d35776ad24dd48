/*
 * Stores queued device communication work. DrvCommIns holds one instruction: its type, its command
 * words, a fixed data buffer with a used-size count, a timeout, a retry count, a post-execution
 * delay and a result. DrvCommTask keeps an ordered list of these instructions under an id and a
 * connection id, along with its own result, delay, write-error counter and a free tag. Both
 * classes only hold values and do no I/O.
 */
using System;

using System.Collections.Generic;

namespace DeviceComm.Drive
{
    public class DrvCommIns
    {
        // Ins data
        private int insType;
        /// <summary>
        /// Null until assigned. CmdCount is set on its own, so nothing here keeps it equal to the
        /// array length.
        /// </summary>
        private UInt32[] cmdList = null;
        private UInt32 cmdCount = 0;
        /// <summary>
        /// Allocated once at 256 bytes and has no setter, so callers fill this same array in place.
        /// BufferSize tells how many of its bytes are in use.
        /// </summary>
        private byte[] buffer = new byte[256];
        private UInt32 bufferSize = 0;
        private int timeout = 3000; //3seconds
        private int tryCount = 5;
        private int result = -1;
        private int theDelayAfterExe = 0;

        #region Property
        public int InsType
        {
            get { return this.insType; }
            set { this.insType = value; }
        }
        public uint[] CmdList
        {
            get { return this.cmdList; }
            set { this.cmdList = value; }
        }
        public UInt32 CmdCount
        {
            get { return this.cmdCount; }
            set { this.cmdCount = value; }
        }
        public byte[] Buffer
        {
            get { return this.buffer; }
        }
        public UInt32 BufferSize
        {
            get { return this.bufferSize; }
            set { this.bufferSize = value; }
        }
        public int Timeout
        {
            get { return this.timeout; }
            set { this.timeout = value; }
        }
        public int TryCount
        {
            get { return this.tryCount; }
            set { this.tryCount = value; }
        }
        public int Result
        {
            get { return this.result; }
            set { this.result = value; }
        }
        public int DelayAfterExe
        {
            get { return this.theDelayAfterExe; }
            set { this.theDelayAfterExe = value; }
        }
        #endregion

        #region Externaml Interface
        /// <summary>
        /// Puts only the result back to its initial -1. The command words, buffer contents, timeout
        /// and retry settings all stay as they were.
        /// </summary>
        public void Reset()
        {
            result = -1;
        }
        #endregion
    }

    public class DrvCommTask
    {
        // Task Id, need to be uinque
        private int id = -1;
        /// <summary>
        /// Kept in insertion order. AddCommIns does no checks, so null or repeated entries are
        /// stored as given.
        /// </summary>
        private List<DrvCommIns> theCommInsList = new List<DrvCommIns>();
        private int theResult = -1;

        // How many write error due to the taskcurrently running;
        private int insWriteErrorCount = 0;

        private UInt32 theConnID = 0;

        private int theDelayAfterExe = 0;

        private object tag = null;

        #region Property
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        public UInt32 ConnID
        {
            get { return this.theConnID; }
            set { this.theConnID = value; }
        }
        public int Result
        {
            get { return this.theResult; }
            set { this.theResult = value; }
        }
        public int DelayAfterExe
        {
            get { return this.theDelayAfterExe; }
            set { this.theDelayAfterExe = value; }
        }
        public object Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }
        public int CommInsWriteErrorCount
        {
            get { return this.insWriteErrorCount; }
            set { this.insWriteErrorCount = value; }
        }

        public int CommInsCount
        {
            get { return this.theCommInsList.Count; }
        }
        #endregion
        #region External Interface
        public void AddCommIns(DrvCommIns ins)
        {
            this.theCommInsList.Add(ins);
        }
        /// <summary>
        /// Returns null for a negative or out-of-range index instead of throwing.
        /// </summary>
        public DrvCommIns GetCommIns(int idx)
        {
            if (idx >= 0 && idx < this.theCommInsList.Count)
            {
                return this.theCommInsList[idx];
            }

            return null;
        }
        #endregion
    }
}
