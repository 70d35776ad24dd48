/*
 * Declares, for the oscilloscope debug form, a private delegate type that takes drive
 * communication worker event arguments and returns nothing.
 */
using System.Windows.Forms;

using DriveOscilloscope.Data;
using DriveOscilloscope.Language;

using DeviceComm;
using DeviceComm.Drive;

using DevAge.Drawing;
using DevAge.Drawing.VisualElements;

using SourceGrid.Cells;
using SourceGrid;


namespace ServoLib.UI.Scope
{
    public partial class OscDebugForm : Form
    {

        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

    }//endof class OscDebugForm
}
