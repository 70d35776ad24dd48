/*
 * Carries the parameter object of a model check to the completion or cancellation handlers, which
 * read results from it.
 */
namespace ServoLib.UI.Device
{
    using System;

    public class ModelCheckerEventArgs : EventArgs
    {
        private ModelCheckerParam param;

        public ModelCheckerParam Param
        {
            get => 
                this.param;
            set => 
                this.param = value;
        }
    }
}
