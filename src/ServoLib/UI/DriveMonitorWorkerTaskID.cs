namespace ServoLib.UI
{
    /// <summary>
    /// ID of the one DriveMonitorWorker task, the cyclic read of the monitor values.
    /// </summary>
    public static class DriveMonitorWorkerTaskID
    {
        public const int GetData = 1;
    }
}
