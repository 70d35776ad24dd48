/*
 * Carries the settings for IOMonitorWorker: how long to wait between polls and where to store the
 * results.
 */
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class IOMonitorWorkerParameter : DrvCommWorkerParam
    {
        public int MonitorCycle
        {
            get { return this.monitorCycle; }
            set { this.monitorCycle = value; }
        }
        /// <summary>
        /// Passed to Delay after every monitoring cycle, including the last one.
        /// </summary>
        private int monitorCycle = 50;      // ms

        public IOMonitorData TheIOMonitorData
        {
            get { return this.theIOMonitorData; }
            set { this.theIOMonitorData = value; }
        }
        private IOMonitorData theIOMonitorData = null;

        public IOMonitorWorkerParameter()
        {
        }
    }
}
