/*
 * Holds monitor values for up to two axes plus one drive-level reboot flag. The constructor fills
 * a two-entry list, putting the internal axis-1 object at index 0. Because of that, AlarmCode,
 * DriveStatus and the other top-level properties read and write the same object as Axis1Data.
 * DriveMonitorWorker writes into these objects on each poll.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ServoLib.Data;

namespace ServoLib.UI
{
    public class DriveMonitorData
    {
        public DriveMonitorData()
        {
            // Must be the shared axis-1 object, so that the top-level properties and Axis1Data
            // stay the same data.
            theAxisMonitorDataList.Add(theAxisMonitorData);

            DriveMonitorAxisData axis2Data = new DriveMonitorAxisData();
            theAxisMonitorDataList.Add(axis2Data);
        }

        #region Get / Set functions
        public ushort RebootFlag
        {
            get { return rebootFlag; }
            set { rebootFlag = value; }
        }

        public ushort AlarmCode
        {
            get { return theAxisMonitorData.AlarmCode; }
            set { theAxisMonitorData.AlarmCode = value; }
        }

        public uint DriveStatus
        {
            get { return theAxisMonitorData.DriveStatus; }
            set { theAxisMonitorData.DriveStatus = value; }
        }

        public ushort DriveMode
        {
            get { return theAxisMonitorData.DriveMode; }
            set { theAxisMonitorData.DriveMode = value; }
        }

        public short InstantTorque
        {
            get { return theAxisMonitorData.InstantTorque; }
            set { theAxisMonitorData.InstantTorque = value; }
        }

        public int MotorSpeedRpm
        {
            get { return theAxisMonitorData.MotorSpeedRpm; }
            set { theAxisMonitorData.MotorSpeedRpm = value; }
        }

        public int FeedbackPulseAcculation
        {
            get { return theAxisMonitorData.FeedbackPulseAcculation; }
            set { theAxisMonitorData.FeedbackPulseAcculation = value; }
        }

        public DriveMonitorAxisData Axis1Data
        {
            // Index 0 and index 1 are always present because the constructor adds both entries.
            get { return theAxisMonitorDataList[0]; }
        }

        public DriveMonitorAxisData Axis2Data
        {
            get { return theAxisMonitorDataList[1]; }
        }

        /// <summary>
        /// Returns null for any index outside 0 to 1 instead of throwing.
        /// </summary>
        public DriveMonitorAxisData GetAxisData(int axisIdx)
        {
            if (axisIdx >= 0 && axisIdx < theAxisMonitorDataList.Count)
            {
                return theAxisMonitorDataList[axisIdx];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Data
        /// <summary>
        /// Filled from Pn1030 by DriveMonitorWorker; it is read for axis 1 only.
        /// </summary>
        private ushort rebootFlag = 0;

        private DriveMonitorAxisData theAxisMonitorData = new DriveMonitorAxisData();

        private List<DriveMonitorAxisData> theAxisMonitorDataList = new List<DriveMonitorAxisData>();
        #endregion
    }
}
