/*
 * Extends the drive communication worker parameter with a monitor cycle, a DriveMonitorData
 * payload and separate information for two axes.
 */
using ServoLib.Data;

namespace ServoLib.UI
{
    public class DriveMonitorWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        public int MonitorCycle { get => this.monitorCycle; set => this.monitorCycle = value; }
        public DriveMonitorData Data { get => this.data; set => this.data = value; }

        public AxisInfo Axis1Info { get => this.axis1Info; set => this.axis1Info = value; }
        public AxisInfo Axis2Info { get => this.axis2Info; set => this.axis2Info = value; }
    
        
        private DriveMonitorData data = null;
        /// <summary>
        /// Starts at 100 unless a caller assigns another value; the setter stores any int as given.
        /// </summary>
        private int monitorCycle = 100;

        /// <summary>
        /// Both axis entries start null until they are assigned.
        /// </summary>
        private AxisInfo axis1Info = null;
        private AxisInfo axis2Info = null;
    }
}
