/*
 * Event data holding an integer generate type, which reads -1 until someone sets it.
 */
using System;

namespace ServoLib.UI.ECam
{
    public class ECamGenerateTypeChangedEventArgs : EventArgs
    {
        private int newGenerateType = -1;
        public int NewGenerateType
        {
            get { return this.newGenerateType; }
            set { this.newGenerateType = value; }
        }
    }
}
