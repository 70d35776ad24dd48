/*
 * Declares two delegate types inside the form: a public parameterless one returning uint, and a
 * private void one taking a DrvCommWorkerEventArgs.
 */
using System.Windows.Forms;
using System.IO.Ports;
using DeviceComm;
using DeviceComm.Drive;

using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Security;


namespace DriveOscilloscope.UI.Forms
{
    public partial class TrigerOscForm : Form
    {
        public delegate uint GetUint();  // 用于匿名委托，需要创建委托实例
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

    }
}
