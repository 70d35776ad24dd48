/*
 * Carries data for a device configuration event: the slave index is fixed at construction and is
 * read-only, while the new serial number and internal model stay writable for the sender or
 * handler to fill in.
 */
using System;

namespace ServoLib.UI
{
    public class DeviceConfigEventArgs : EventArgs
    {
        private int slaveIndex = -1;
        /// <summary>
        /// Holds all bits set until someone assigns NewSn.
        /// </summary>
        private uint newSn = 0xffffffff;
        private string newInternalModel = "";

        public DeviceConfigEventArgs(int slvIndex)
        {
            slaveIndex = slvIndex;
        }

        public int SlaveIndex
        {
            get { return slaveIndex; }
        }

        public uint NewSn
        {
            get { return newSn; }
            set { newSn = value; }
        }

        public string NewInternalModel
        {
            get { return newInternalModel; }
            set { newInternalModel = value; }
        }
    }
}
