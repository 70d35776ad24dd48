/*
 * Extends the drive communication worker parameter with an AutoTuneData payload, which stays null
 * until assigned.
 */
namespace ServoLib.UI
{
    public class AutoTuneWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        public AutoTuneData Data { get => this.data; set => this.data = value; }

        private AutoTuneData data = null; 
    }
}
