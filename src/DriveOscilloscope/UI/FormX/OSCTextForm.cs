using System.Windows.Forms;

namespace DriveOscilloscope.UI.FormX
{
    /// <summary>
    /// 示波器配置窗口
    /// </summary>
    public partial class OSCTextForm : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public OSCTextForm()
        {
            // Builds all eight channel panels collapsed; must run before any control is used.
            InitializeComponent();
        }
    }
}
