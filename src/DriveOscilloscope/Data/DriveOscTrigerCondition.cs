namespace DriveOscilloscope.Data
{
    /// <summary>
    /// Trigger conditions as stored in DriveOscTrigerSetup.TrigerCondition and written to Pn1403:
    /// equal, greater or equal, less or equal, absolute value greater or equal.
    /// </summary>
    public static class DriveOscTrigerCondition
    {
        public const int Eq = 0;
        public const int Gt = 1;
        public const int Lt = 2;
        public const int Ne = 3;

        // Names the read-back worker gives the same four codes.
        public const int TC_TRUE = Eq;
        public const int TC_FALSE = Gt;
        public const int TC_EQUAL = Lt;
        public const int TC_UNEQUAL = Ne;
    }
}
