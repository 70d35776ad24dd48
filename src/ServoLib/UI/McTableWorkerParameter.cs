/*
 * Carries what the motion-table workers share: the McTableData they read, write or poll, and the
 * monitor loop's pause between cycles, which is 100 unless set.
 */
using DeviceComm;
using DeviceComm.Drive;

using IXRANEX.ProductInfo.Drive;
using ServoLib.DataX;

namespace ServoLib.UI
{
    public class McTableWorkerParameter : DrvCommWorkerParam
    {
        private int monitorCycle = 100;
        public int MonitorCycle
        {
            get { return monitorCycle; }
            set { monitorCycle = value; }
        }

        private McTableData mcTable = null;
        public McTableData McTable
        {
            get { return mcTable; }
            set { mcTable = value; }
        } 

    }
}
