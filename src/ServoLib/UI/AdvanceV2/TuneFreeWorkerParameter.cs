using DeviceComm.Drive;

namespace ServoLib.UI.AdvanceV2
{
    /// <summary>
    /// Carries the tuning data the AdvanceV2 tuning workers read and update, and the poll cycle in
    /// ms of TuneFreeMonitorWorker.
    /// </summary>
    public class TuneFreeWorkerParameter : DrvCommWorkerParam
    {
        public TuneFreeData Data { get => this.data; set => this.data = value; }

        public int MonitorCycle { get => this.monitorCycle; set => this.monitorCycle = value; }

        private TuneFreeData data = null;
        private int monitorCycle = 100;
    }
}
