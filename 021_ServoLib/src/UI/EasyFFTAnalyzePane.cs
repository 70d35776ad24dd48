using System.Windows.Forms;

namespace ServoLib.UI
{
    public partial class EasyFFTAnalyzePane : UserControl
    {
        EasyFFTData theEasyFFTData = null;
        /// <summary>
        /// Keeps the reference only; nothing is copied and the graph is not redrawn.
        /// </summary>
        public void Attach(EasyFFTData data) 
        {
            this.theEasyFFTData = data;
        }

        public EasyFFTAnalyzePane()
        {
            InitializeComponent();
        }

        public void CommStart_Update()
        {
        }

        public void CommEnd_Update()
        {
        }

    }
}
