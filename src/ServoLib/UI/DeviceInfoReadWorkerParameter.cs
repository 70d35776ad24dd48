/*
 * Worker parameter that hands a DeviceInfoData object to a worker through the DrvCommWorkerParam
 * base. Data starts as null until a caller assigns it.
 */
namespace ServoLib.UI
{
    /// <summary>
    /// DeviceInfoReadWorkerParameter.
    /// </summary>
    public class DeviceInfoReadWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        public DeviceInfoData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
        private DeviceInfoData data = null;
        public DeviceInfoReadWorkerParameter()
            : base()
        {
        }
    }
}
