/*
 * Extends the drive communication worker parameter with a DriveEmgData payload, which stays null
 * until assigned.
 */
namespace ServoLib.UI
{
    public class DriveEmgWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        public DriveEmgData Data { get => this.data; set => this.data = value; }

        private DriveEmgData data = null; 
    }
}
