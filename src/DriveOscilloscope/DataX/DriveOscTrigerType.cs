namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// Trigger modes as stored in DriveOscTrigerSetup.TrigerType and written to Pn1406. The callers
    /// name the same modes in two ways.
    /// </summary>
    public static class DriveOscTrigerType
    {
        // Channel value reaches the trigger condition.
        public const int Channel_ValueTriger = 0;
        public const int TT_ChData = 0;
        // Manual trigger (Pn1417 = 3).
        public const int Any_ValueTriger = 1;
        public const int TT_PnPosEdage = 1;
        // Drive alarm; may keep the samples in flash.
        public const int Always_Triger = 2;
        public const int TT_PnNegEdage = 2;
        // Pn value reaches the trigger condition.
        public const int Pn_ValueTriger = 3;
        public const int TT_Pn = 3;
        // DI/DO bit of the trigger channel.
        public const int Bit_ValueTriger = 4;
        public const int TT_DiDoBit = 4;
    }
}
