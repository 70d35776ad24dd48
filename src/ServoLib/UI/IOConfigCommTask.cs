/*
 * Holds the data for an IO configuration exchange. One class carries a progress value with its
 * lower and upper bounds for event handlers. The other bundles a result code, a command list, a
 * command count and a byte buffer, and no setter checks its value.
 */
using System;

namespace ServoLib.UI
{
    public class IOConfigCommEventArgs:EventArgs
    {
        private int progressValue = 0;
        private int minProgressValue = 0;
        /// <summary>
        /// Defaults to 0 like the lower bound, so the range is empty until it is set.
        /// </summary>
        private int maxProgressValue;


        public int ProgressValue
        {
            get { return progressValue; }
            set { progressValue = value; }
        }
        public int MinProgressValue
        {
            get { return minProgressValue; }
            set { minProgressValue = value; }
        }
        public int MaxProgressValue
        {
            get { return maxProgressValue; }
            set { maxProgressValue = value; }
        }
    }

    public class IOConfigCommTask
    {
        uint result;
        uint[] cmdList;
        /// <summary>
        /// Kept apart from CmdList, so nothing ties it to the array's length.
        /// </summary>
        uint cmdCount = 0;
        /// <summary>
        /// The setter stores the given array reference without copying it.
        /// </summary>
        byte[] buffer;

        public uint Result
        {
            get { return result; }
            set { result = value; }
        }
        public uint[] CmdList
        {
            get { return cmdList; }
            set { cmdList = value; }
        }
        public uint CmdCount
        {
            get { return cmdCount; }
            set { cmdCount = value; }
        }
        public byte[] Buffer
        {
            get{return buffer;}
            set{buffer=value;}
        }
    }
}
