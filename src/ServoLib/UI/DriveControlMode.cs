namespace ServoLib.UI
{
    /// <summary>
    /// Control mode the drive reports in its monitor data (DriveMode).
    /// </summary>
    public enum DriveControlMode : byte
    {
        position = 0,
        speed = 1,
        torque = 2
    }
}
