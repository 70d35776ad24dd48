/*
 * Plain holder for values read from the drive: the control cycle, the control frequency, a flag
 * saying whether the cycle read succeeded, and a DriveInfo reference. No property checks or
 * derives anything.
 */
using IXRANEX.ProductInfo.Drive;

namespace DriveOscilloscope.Data
{
    /// <summary>
    /// Information item for Drive.
    /// </summary>
    public class DriveInfoRead
    {
        //bool indicate that controlCycleRead has be read successfully
        private bool controlCycleReadOK;
        /// <summary>
        /// Starts false, so ControlCycleRead holds a real reading only after a caller has set this
        /// to true.
        /// </summary>
        public bool ControlCycleReadOK 
        {
            get { return controlCycleReadOK; }
            set { controlCycleReadOK = value; }
        }

        private float controlFrequencyRead;
        public float ControlFrequecyRead 
        {
            get { return controlFrequencyRead; }
            set { controlFrequencyRead = value; }
        }

        private float controlCycleRead;
        public float ControlCycleRead 
        {
            get { return controlCycleRead; }
            set { controlCycleRead = value; }
        }

        private DriveInfo driveInfo;
        public DriveInfo DrvInfo 
        {
            get { return driveInfo; }
            set { driveInfo = value; }
        }
    }
}
