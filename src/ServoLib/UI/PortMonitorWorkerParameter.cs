/*
 * Carries the port monitor loop's settings: the wait between polling cycles, which defaults to
 * 100, and the PortMonitorData that each cycle's replies are written into. Polling is skipped when
 * Data is null.
 */
using DeviceComm;
using DeviceComm.Drive;
using IXRANEX.ProductInfo;

namespace ServoLib.UI
{
    public class PortMonitorWorkerParameter : DrvCommWorkerParam
    {
        #region 端口监视周期
        /// <summary>
        /// Passed unchanged to Delay after every cycle; the setter accepts any value without a
        /// range check.
        /// </summary>
        private int monitorCycle = 100;
        public int MonitorCycle
        {
            get
            {
                return monitorCycle;
            }
            set
            {
                monitorCycle = value;
            }
        }
        #endregion

        #region 数据
        private PortMonitorData data = null;
        public PortMonitorData Data
        {
            get { return data; }
            set { data = value; }
        }
        #endregion
    }
}
