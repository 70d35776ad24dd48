/*
 * Holds the state shared between the servo-on workers and their caller: the axis whose parameter
 * offset the workers add, and the last state word read from the drive.
 */
using System;
using System.Windows.Forms;

using DeviceComm.Drive;

using ServoLib.Language;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class DriveSonToggleData
    {
        public UInt16 DriveState
        {
            get
            {
                return driveState;
            }

            set
            {
                driveState = value;
            }
        }

        /// <summary>
        /// Tests only bit 0x0002 of DriveState. For example, 0x0003 gives true and 0x0001 gives
        /// false, and the initial 0 reads as off until a state read succeeds.
        /// </summary>
        public bool SonIsOn
        {
            get
            {
                //0x0002:SON_Sts
                return (0x0002 == (DriveState & 0x0002));
            }
        }

        public AxisInfo AxisInfoObject
        {
            get
            {
                return axisInfoObject;
            }

            set
            {
                axisInfoObject = value;
            }
        }

        private AxisInfo axisInfoObject = null;
        private UInt16 driveState = 0;
    }
}
