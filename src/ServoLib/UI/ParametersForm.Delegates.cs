using System.Windows.Forms;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public partial class ParametersForm : Form
    {
        /// <summary>
        /// 跨线程处理工作者事件的委托
        /// </summary>
        /// <param name="e"></param>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);
    }
}
