/*
 * Adds a monitor cycle and a MotorWizardData object to the base drive worker parameters, both as
 * plain read-write properties.
 */
using System.Windows.Forms;
using DeviceComm.Drive;


namespace ServoLib.UI
{
    public class MotorWizardWorkerParameter : DrvCommWorkerParam
    {
        public int MonitorCycle
        {
            get { return monitorCycle; }
            set { monitorCycle = value; }
        }
        public MotorWizardData Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Default used until the caller sets MonitorCycle.
        /// </summary>
        private int monitorCycle = 50;
        /// <summary>
        /// Data returns null until a caller assigns it.
        /// </summary>
        private MotorWizardData data = null;


        public MotorWizardWorkerParameter()
            : base()
        {
        }
    }
}
