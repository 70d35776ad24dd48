/*
 * Carries settings for CANopenMonitorWorker: the pause between polling cycles, and the
 * CANopenMonitorData object that the worker fills in place.
 */
using System;

namespace ServoLib.UI
{
    /// <summary>
    /// CANopenWorkerParameter.
    /// </summary>
    public class CANopenWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        public int MonitorCycle
        {
            get { return this.monitorCycle; }
            set { this.monitorCycle = value; }
        }
        /// <summary>
        /// Passed to Delay after every cycle, including the last.
        /// </summary>
        private Int32 monitorCycle = 100;    // 默认100ms。

        public CANopenMonitorData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
        /// <summary>
        /// While this is null, the monitor worker reads nothing.
        /// </summary>
        private CANopenMonitorData data = null;

        public CANopenWorkerParameter()
        {
            
        }
    }
}
