/*
 * Extends DrvCommWorkerParam with a settable EncoderResetData payload, which stays null until a
 * caller assigns it.
 */
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class EncoderResetWorkerParameter : DrvCommWorkerParam
    {
        public EncoderResetData Data 
        { 
            get { return data; }
            set { data = value; }
        }
        private EncoderResetData data = null;
    }
}
