namespace ServoLib.UI
{
    /// <summary>
    /// DebugStatePane.StateValue while the monitor is not cycling: both light no lamp, and the
    /// next good poll starts the lamps again from the first one.
    /// </summary>
    public enum CommState
    {
        Wait = -1,
        Bad = 5
    }
}
