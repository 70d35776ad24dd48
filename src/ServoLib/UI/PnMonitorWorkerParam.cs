/*
 * Extends DrvCommWorkerParam with a monitoring cycle in milliseconds and a PnMonitorData object,
 * both plain read-write properties with no validation.
 */
using DeviceComm.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// PN监控工人线程参数
    /// </summary>
    public class PnMonitorWorkerParam : DrvCommWorkerParam
    {
        /// <summary>
        /// 监控周期(ms), 默认50ms
        /// </summary>
        public int MonitorCycle
        {
            get { return monitorCycle; }
            set { monitorCycle = value; }
        }
        /// <summary>
        /// Defaults to 50 ms; any int, including zero or a negative value, is stored unchanged.
        /// </summary>
        private int monitorCycle=50;

        /// <summary>
        /// 监控数据
        /// </summary>
        public PnMonitorData Data
        {
            get { return data; }
            set { data = value; }
        }
        /// <summary>
        /// Starts null, and the constructor leaves it unset.
        /// </summary>
        private PnMonitorData data = null;

        public PnMonitorWorkerParam()
            : base()
        {
            
        }
    }
}
