/*
 * Groups an ordered list of CommIns instructions with client, index and task identifiers, a status
 * code and a delay after execution. The identifiers start at -1 until set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceComm.Task
{
    public class CommTask
    {
        private int clientID = -1;
        private int taskIndex = -1;
        private int taskID = -1;
        private uint taskStatus;

        List<CommIns> theInsList = new List<CommIns>();

        private int delayAfterExe;
        #region Task 属性

        public int ClientID
        {
            get { return clientID; }
            set { clientID = value; }
        }

        public int TaskIndex
        {
            get { return taskIndex; }
            set { taskIndex = value; }
        }

        public int TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }

        public uint Status
        {
            get { return taskStatus; }
            set { taskStatus = value; }
        }

        public int DelayAfterExe
        {
            get { return delayAfterExe; }
            set { delayAfterExe = value; }
        }
        #endregion

        public int GetInsCount()
        {
            return theInsList.Count;
        }

        /// <summary>
        /// Returns null instead of throwing for an index outside 0 to count minus one, such as -1
        /// or the value of GetInsCount().
        /// </summary>
        public CommIns GetIns(int index)
        {
            if (index >= 0 && index < theInsList.Count)
            {
                return theInsList[index];
            }
            return null;
        }

        /// <summary>
        /// Appends in call order without checks, so null or the same instruction added twice are
        /// both kept.
        /// </summary>
        public void AddIns(CommIns ins)
        {
            theInsList.Add(ins);
        }
    }
}
