/*
 * Extends DrvCommWorkerParam with a single PnWriteData property, stored as given without checks.
 */
using DeviceComm.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// PN写入工人线程参数
    /// </summary>
    public class PnWriteWorkerParam : DrvCommWorkerParam
    {
        /// <summary>
        /// 写入数据
        /// </summary>
        public PnWriteData Data
        {
            get { return data; }
            set { data = value; }
        }
        /// <summary>
        /// Starts null, and the constructor leaves it unset.
        /// </summary>
        private PnWriteData data = null;

        public PnWriteWorkerParam():base()
        {
            
        }
    }
}
