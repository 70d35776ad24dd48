using DeviceComm.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// Worker parameters of DebugRunMonitorWorker: the data it polls into and the poll cycle in ms.
    /// </summary>
    public class DebugRunWorkerParam : DrvCommWorkerParam
    {
        public DebugRunData Data { get => this.data; set => this.data = value; }

        public int MonitorCycle { get => this.monitorCycle; set => this.monitorCycle = value; }

        private DebugRunData data = null;
        private int monitorCycle = 50;
    }
}
