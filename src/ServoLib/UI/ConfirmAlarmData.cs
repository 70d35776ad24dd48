/*
 * Carries only the axis whose PnAddrBase offsets the parameter that ConfirmAlarmWorker writes.
 */
using ServoLib.Data;

namespace ServoLib.UI
{
    public class ConfirmAlarmData
    {
        #region Get / Set functions
        public AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }
        #endregion

        #region Data

        private AxisInfo axisInfoObject = null;

        #endregion
    }
}
