namespace ServoLib.UI
{
    /// <summary>
    /// IDs of the DriveEmgWorker tasks: read the alarm state, write the EMG command, read the
    /// state again.
    /// </summary>
    public static class DriveEmgWorkerTaskID
    {
        public const int ReadDriveStatus = 1;
        public const int WriteEmgCmd = 2;
        public const int EnsureDriveStatus = 3;
    }
}
