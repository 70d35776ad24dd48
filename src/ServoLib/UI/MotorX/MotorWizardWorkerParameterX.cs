/*
 * Extends the drive communication worker parameter with a monitor cycle value and a reference to
 * motor wizard data, both settable after construction.
 */
namespace ServoLib.UI.MotorX
{
    public class MotorWizardWorkerParameterX : DeviceComm.Drive.DrvCommWorkerParam
    {
        #region Definition

        /// <summary>
        /// Defaults to 50; the setter accepts any int without range checks.
        /// </summary>
        private int monitorCycle = 50;

        /// <summary>
        /// Stays null until Data is assigned.
        /// </summary>
        private MotorWizardDataX data = null;
        #endregion

        #region Property

        public int MonitorCycle
        {
            get { return monitorCycle; }
            set { monitorCycle = value; }
        }


        public MotorWizardDataX Data
        {
            get { return data; }
            set { data = value; }
        }
        #endregion

        #region Constructor

        public MotorWizardWorkerParameterX()
        {
        }

        #endregion
    }
}
