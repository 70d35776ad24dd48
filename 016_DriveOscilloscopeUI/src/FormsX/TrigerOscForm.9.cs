using System.Windows.Forms;


using Microsoft.VisualBasic;

using DataConverts.Helpers;
using DataConverts.Loggers;
using DataConverts.UIHelpers;
using DataConverts.Localization;
using DataConverts.Extensions;
using DataConverts.GlobalConsts;
using DataConverts.WinAPI.Helpers;
using DevComponents.DotNetBar.Rendering;

using DriveOscilloscope.Mapsets;
using DriveOscilloscope.Loggers;
using DriveOscilloscope.Extensions;
using DriveOscilloscope.Properties;
using DriveOscilloscope.OscDevices;
using DriveOscilloscope.MSGHelper;
using DriveOscilloscope.UI.UserCtrls;

using DeviceComm.Drive;
using DeviceComm.Operations;

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : Form
    {
        /// <summary>
        /// Callback signature that takes the drive-communication worker's event arguments, for work
        /// the form runs asynchronously.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);
        /// <summary>
        /// Lets callers hand the form a source for a 32-bit unsigned value that it can read on
        /// demand.
        /// </summary>
        public delegate uint GetUint();
    }
}
