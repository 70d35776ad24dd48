/*
 * Event data that carries a group index and a channel index to handlers; both read -1 until the
 * sender assigns them.
 */
using System;

namespace DriveOscilloscope.UI.Panes
{
    public class GraphEventArgs : EventArgs
    {
        private int groupIdx = -1;
        public int GroupIdx
        {
            set { groupIdx = value; }
            get { return groupIdx; }
        }

        private int chIdx = -1;
        public int ChIdx
        {
            set { chIdx = value; }
            get { return chIdx; }
        }

        public GraphEventArgs()
        {

        }
    }
}
