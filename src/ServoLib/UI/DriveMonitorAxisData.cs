/*
 * Holds one axis's status as plain read/write properties over private fields that start at zero.
 * No checking or conversion is done, so each value is stored exactly as assigned.
 */
namespace ServoLib.UI
{
    /// <summary>
    /// Live status of one axis, as DriveMonitorWorker reads it from the drive.
    /// </summary>
    public class DriveMonitorAxisData
    {
        public ushort AlarmCode
        {
            get { return alarmCode; }
            set { alarmCode = value; }
        }

        public uint DriveStatus
        {
            get { return driveStatus; }
            set { driveStatus = value; }
        }

        /// <summary>
        /// A raw number; DriveControlMode names 0, 1 and 2 as position, speed and torque.
        /// </summary>
        public ushort DriveMode
        {
            get { return driveMode; }
            set { driveMode = value; }
        }

        public short InstantTorque
        {
            get { return instantTorque; }
            set { instantTorque = value; }
        }

        public int MotorSpeedRpm
        {
            get { return motorSpeedRpm; }
            set { motorSpeedRpm = value; }
        }

        public int FeedbackPulseAcculation
        {
            get { return feedbackPulseAcculation; }
            set { feedbackPulseAcculation = value; }
        }

        private ushort alarmCode = 0;
        private uint driveStatus = 0;
        private ushort driveMode = 0;
        private short instantTorque = 0;
        private int motorSpeedRpm = 0;
        private int feedbackPulseAcculation = 0;
    }
}
