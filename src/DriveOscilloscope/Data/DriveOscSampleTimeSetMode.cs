namespace DriveOscilloscope.Data
{
    /// <summary>
    /// How the sample interval is set: as a count of control cycles, or as a time in ms that the
    /// run worker turns into a count with the control cycle read from the drive.
    /// </summary>
    public static class DriveOscSampleTimeSetMode
    {
        public const int FixedSampleCycle = 0;
        public const int FixedSampleTimeCycle = 1;

        // The drive only knows the cycle count, so a read-back setup is always in this mode.
        public const int SAMPLE_CYCLE = FixedSampleCycle;
    }
}
