namespace ServoLib.UI.Scope
{
    /// <summary>
    /// IDs of the DebugMonitorWorker tasks: the gain read first, then the polling of the state.
    /// </summary>
    public static class DrvCommTaskID
    {
        public const int MI_ReadParameter = 1;
        public const int MI_GetActiveState = 2;
    }
}
