namespace DriveOscilloscope
{
    /// <summary>
    /// Unit of the time axis: control cycles or milliseconds.
    /// </summary>
    public enum SampleTimeViewMode
    {
        ControlCycle = 0,
        Milisecond = 1
    }
}
