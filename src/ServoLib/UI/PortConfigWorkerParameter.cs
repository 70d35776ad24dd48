/*
 * Adds a settable port configuration data reference to the drive communication worker parameter.
 */
namespace ServoLib.UI
{
    public class PortConfigWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        public ServoLib.Data.PortConfigData Data
        {
            get { return data; }
            set { data = value; }
        }
        /// <summary>
        /// Null until Data is assigned.
        /// </summary>
        ServoLib.Data.PortConfigData data = null;
    }
}
