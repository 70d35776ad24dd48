/*
 * Carries the worker inputs: the DriveOscData that receives results, and a base added to the 0x401
 * parameter address when drive info is read.
 */
using DeviceComm.Drive;
using DriveOscilloscope.Data;

namespace DriveOscilloscope.Comm
{
    public class OscWorkerParameter : DrvCommWorkerParam
    {
        private DriveOscData data;
        private uint pnAddrBase;


        public uint PnAddrBase
        {
            get { return this.pnAddrBase; }
            set { this.pnAddrBase = value; }
        }

        public DriveOscData Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}
