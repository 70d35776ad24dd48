/*
 * Adds a private delegate type to the form that takes drive worker event arguments and returns
 * nothing.
 */
using System.Windows.Forms;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public partial class MotorWizardForm : Form
    {
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);
    }
}
