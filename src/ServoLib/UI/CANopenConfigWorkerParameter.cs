/*
 * Worker parameter that hands a CANopenConfigData object to a worker through the
 * DrvCommWorkerParam base. Data starts as null and stays so until a caller assigns it.
 */
namespace ServoLib.UI
{
    /// <summary>
    /// CANopenConfigWorkerParameter.
    /// </summary>
    public class CANopenConfigWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        public CANopenConfigData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
        private CANopenConfigData data = null;

        public CANopenConfigWorkerParameter()
            : base()
        {
        }
    }
}
