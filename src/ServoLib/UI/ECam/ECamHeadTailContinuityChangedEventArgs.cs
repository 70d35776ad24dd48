/*
 * Event data carrying whether head and tail are continuous; the flag reads false until it is set.
 */
using System;

namespace ServoLib.UI.ECam
{
    public class ECamHeadTailContinuityChangedEventArgs : EventArgs
    {
        private bool headTailIsContinuous = false;
        public bool HeadTailIsContinuous
        {
            get { return this.headTailIsContinuous; }
            set { this.headTailIsContinuous = value; }
        }
    }
}
