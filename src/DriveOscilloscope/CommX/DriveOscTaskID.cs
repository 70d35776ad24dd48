namespace DriveOscilloscope.CommX
{
    /// <summary>
    /// IDs of the tasks the scope workers run, in run order (TrigerOscRunWorkerLegacy; the drive
    /// info workers use 1 for their only task).
    /// </summary>
    public static class DriveOscTaskID
    {
        public const int ReadDriveInfo = 1;
        public const int ReadDeviceInfoParam = 1;
        public const int WriteParamsToRun = 2;
        public const int MonitorRunStatus = 3;
        // Task 4 waits for the drive to keep the samples in flash.
        public const int WaitTriger = 4;
        public const int ReadData = 5;
    }
}
