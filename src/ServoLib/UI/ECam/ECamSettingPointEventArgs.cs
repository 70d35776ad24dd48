/*
 * Event data naming a point by index and its new value; index stays -1 and the value null until
 * set.
 */
namespace ServoLib.UI.ECam
{
    using System;

    public class ECamSettingPointEventArgs : EventArgs
    {
        private int index = -1;
        private object newValue = null;

        public int Index
        {
            get => 
                this.index;
            set => 
                this.index = value;
        }

        public object NewValue
        {
            get => 
                this.newValue;
            set => 
                this.newValue = value;
        }
    }
}
