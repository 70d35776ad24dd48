using System;

using ServoLib.Data;

namespace ServoLib.UI
{
    /// <summary>
    /// Names the client window to open or activate: its node name, its tab text and the axis it
    /// works on.
    /// </summary>
    public class ActivateFormEventArgs : EventArgs
    {
        private string formName = "";
        private string formText = "";
        private AxisInfo axisInfoObject = null;

        public string FormName
        {
            get { return formName; }
            set { formName = value; }
        }

        public string FormText
        {
            get { return formText; }
            set { formText = value; }
        }

        public AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }
    }
}
