namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// How the sample interval is set: a count of control cycles or a time in ms.
    /// </summary>
    public static class DriveOscSampleTimeSetMode
    {
        public const int SampleCycleNum = 0;
        public const int SampleCycleTime = 1;
    }
}
