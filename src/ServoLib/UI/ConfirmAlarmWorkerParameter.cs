/*
 * Extends the drive communication worker parameter with a ConfirmAlarmData payload, which stays
 * null until assigned.
 */
namespace ServoLib.UI
{
    public class ConfirmAlarmWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        public ConfirmAlarmData Data { get => this.data; set => this.data = value; }

        private ConfirmAlarmData data = null; 
    }
}
