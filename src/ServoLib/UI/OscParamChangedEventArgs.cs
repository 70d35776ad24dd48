/*
 * Carries the previous and new parameter strings of a change notification; both start empty, are
 * set once by the constructor and are exposed read-only.
 */
using System;

namespace ServoLib.UI
{
    public class OscParamChangedEventArgs : System.EventArgs
    {
        private String oldParam = "";
        private String newParam = "";

        public OscParamChangedEventArgs(String oldParam_t, String newParam_t)
        {
            oldParam = oldParam_t;
            newParam = newParam_t;
        }

        public String OldParam
        {
            get { return oldParam; }
        }

        public String NewParam
        {
            get { return newParam; }
        }
    }
}
