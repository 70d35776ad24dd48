/*
 * Extends the drive communication worker parameter so that it also carries a DriveSonToggleData
 * payload.
 */
namespace ServoLib.UI
{
    public class DriveSonToggleWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        /// <summary>
        /// Null until assigned; the setter keeps whatever reference it receives, without checks.
        /// </summary>
        private DriveSonToggleData m_oData = null;
        public DriveSonToggleData Data
        {
            get
            {
                return m_oData;
            }
            set
            {
                m_oData = value;
            }
        }
    }
}
