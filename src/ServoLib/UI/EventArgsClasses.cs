/*
 * Defines two event-argument types for UI notifications: one carries a channel index with a new
 * parameter string, the other an enabled flag. Both take their values once through the constructor
 * and expose them read-only.
 */
using System;

namespace ServoLib.UI
{
    public class ChannelViewChangedEventArgs:EventArgs
    {
        /// <summary>
        /// The -1 and empty-string defaults are always overwritten by the constructor, so readers
        /// get exactly what the raiser passed, null included.
        /// </summary>
        int channelIndex = -1;
        string newParam = "";
        public ChannelViewChangedEventArgs(int chIndex, string newParam_t)
        {
            channelIndex = chIndex;
            newParam = newParam_t;   
        }
        public int ChannelIndex
        {
            get{return channelIndex;}
        }
        public string NewParam
        {
            get {return newParam;}
        }
    }
    public class StateChangedEventArgs:EventArgs
    {
        bool enabled = false;
        public StateChangedEventArgs(bool enable)
        {
            enabled = enable;
        }
        public bool Enabled
        {
            get{return enabled;}
        }
    }
}
