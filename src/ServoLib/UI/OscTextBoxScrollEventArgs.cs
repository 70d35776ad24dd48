/*
 * Carries one integer scroll factor as event data, fixed at construction and exposed read-only.
 */
using System;

namespace ServoLib.UI
{
    public class OscTextBoxScrollEventArgs : System.EventArgs
    {
        private int scrollFactor;

        public OscTextBoxScrollEventArgs(int scrollFactor_t)
        {
           scrollFactor=scrollFactor_t;
        }

        public int ScrollFactor
        {
            get { return scrollFactor; }
        }
    }
}
