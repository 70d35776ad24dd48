/*
 * Bundles inertia identification data and its motion data into one worker parameter, so both
 * travel together through the drive communication worker base type.
 */
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class InertiaIdentifyWorkerParameter:DrvCommWorkerParam
    {
        public InertiaIdentifyMotionData MotionData
        {
            set { this.motionData = value; }
            get { return this.motionData; }
        }
        public InertiaIdentifyData Data
        {
            set { data = value; }
            get { return data; }
        }
        /// <summary>
        /// Both fields start null, and the setters do no checks, so consumers must handle null.
        /// </summary>
        private InertiaIdentifyData data = null;
        private InertiaIdentifyMotionData motionData = null;
    }
}
