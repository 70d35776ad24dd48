/*
 * Adds an EncoderResetData property to DrvCommWorkerParam; its backing field starts as null.
 */
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class ReadEncoderWorkerParameter : DrvCommWorkerParam
    {
        public EncoderResetData Data
        {
            get { return data; }
            set { data = value; }
        }
        private EncoderResetData data = null;
    }
}
