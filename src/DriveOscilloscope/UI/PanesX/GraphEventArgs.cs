/*
 * Event data naming a group index and a channel index, both -1 until the sender assigns them.
 */
using System;
using System.Drawing.Drawing2D;

namespace DriveOscilloscope.UI.PanesX
{
    public class GraphEventArgs : EventArgs
    {
        private int groupIdx = -1;
        private int chIdx = -1;

        public GraphEventArgs()
        { }

        public int GroupIdx
        {
            get { return groupIdx; }
            set { groupIdx = value; }
        }

        public int ChIdx
        {
            get { return chIdx; }
            set { chIdx = value; }
        }
    }
}
