/*
 * Extends DrvCommWorkerParam to carry an EasyFFTData object, null until assigned.
 */
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class EasyFFTWorkerParameter : DrvCommWorkerParam
    {
        public EasyFFTData Data { get => this.data; set => this.data = value; }

        EasyFFTData data = null;
    }
}
