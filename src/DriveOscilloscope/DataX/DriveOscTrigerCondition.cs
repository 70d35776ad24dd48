namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// Trigger conditions as stored in DriveOscTrigerSetup.TrigerCondition and written to Pn1403.
    /// </summary>
    public static class DriveOscTrigerCondition
    {
        public const int Bigger = 0;
        public const int Less = 1;
        public const int BigEqual = 2;
        public const int LessEqual = 3;
    }
}
