/*
 * Extends the drive communication worker parameter so that it also carries a DriveRebootData
 * payload.
 */
namespace ServoLib.UI
{
    public class DriveRebootWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        /// <summary>
        /// Null until assigned; the setter stores any value, null included, without checks.
        /// </summary>
        private DriveRebootData m_oData = null;
        public DriveRebootData Data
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
