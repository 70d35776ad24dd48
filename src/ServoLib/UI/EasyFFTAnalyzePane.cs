/*
 * User control that hands spectrum data to its inner graph pane and has that pane repaint when
 * asked.
 */
using System.Windows.Forms;

namespace ServoLib.UI
{
    public partial class EasyFFTAnalyzePane : UserControl
    {
        EasyFFTData theEasyFFTData = null;
        /// <summary>
        /// The graph draws the spectrum read into this data.
        /// </summary>
        public void Attach(EasyFFTData data) 
        {
            this.theEasyFFTData = data;
            // The graph pane gets the same data, and it draws from that data.
            theGraphPane.Attach(data);
        }

        public void RefreshGraph()
        {
            // Invalidate only queues a repaint, so the graph redraws when the next paint message
            // is handled.
            theGraphPane.Invalidate();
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
