/*
 * Declares two delegate types for the form: one takes worker event arguments, one returns a uint.
 */
using System.Windows.Forms;


using Microsoft.VisualBasic;



using DeviceComm.Drive;

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : Form
    {
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);
        public delegate uint GetUint();
    }
}
