
/*
 * A worker-thread parameter that extends DrvCommWorkerParam with a PositionDebugData reference,
 * exposed through a plain get/set property whose backing field starts as null.
 */
using DeviceComm;
using DeviceComm.Drive;

using ServoLib.Device;
using ServoLib.Language;

using System.Windows.Forms;

namespace ServoLib.UI
{
    /// <summary>
    /// 位置调试工作线程参数
    /// </summary>
    public class PositionDebugWorkerParameter : DrvCommWorkerParam
    {
        /// <summary>
        /// 位置调试数据
        /// </summary>
        public PositionDebugData Data
        {
            get { return data; }
            set { data = value; }
        }
        private PositionDebugData data = null;
    }
}
