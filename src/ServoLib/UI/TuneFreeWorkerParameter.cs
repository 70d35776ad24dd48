/*
 * Extends DrvCommWorkerParam with a single read-write TuneFreeData property.
 */
using DeviceComm.Drive;

namespace ServoLib.UI
{
    #region  参数类
    public class TuneFreeWorkerParameter : DrvCommWorkerParam
    {
        /// <summary>
        /// Data reads null until it is set.
        /// </summary>
        private TuneFreeData data = null;
        public TuneFreeData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
    }
    #endregion
}
