/*
 * Holds the axis to act on and the alarm word read from Pn1200, exposed as AlarmCode.
 * DriveEmgWorker reads it, uses it to choose the write sequence, and refreshes it afterwards.
 */
using ServoLib.Data;

namespace ServoLib.UI
{
    public class DriveEmgData
    {
        #region Get / Set functions

        public ushort AlarmCode
        {
            // Stores the raw Pn1200 word; DriveEmgWorker treats 50 specially.
            get { return pn1200; }
            set { pn1200 = value; }
        }

        public AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }
        #endregion

        #region Data
        private ushort pn1200 = 0;

        private AxisInfo axisInfoObject = null;
        #endregion
    }
}
