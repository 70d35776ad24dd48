/*
 * Adds a Pn address base and a DriveOscData target to the worker parameter;
 * OscReadDriveInfoWorkerLegacy gets both by casting theWorkerParam to this type.
 */
using DeviceComm;
using DeviceComm.Drive;
using DriveOscilloscope.DataX;

namespace DriveOscilloscope.CommX
{
    public class OscWorkerParameter : DrvCommWorkerParam
    {
        private uint pnAddrBase;
        private DriveOscData data;

        public uint PnAddrBase
        {
            get { return pnAddrBase; }
            set { pnAddrBase = value; }
        }

        public DriveOscData Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}
