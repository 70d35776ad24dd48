namespace DriveOscilloscope.Data
{
    /// <summary>
    /// Trigger modes; the value is what the run worker writes to Pn1406. Several names stand for
    /// one mode because the callers name the modes differently.
    /// </summary>
    public enum DriveOscTrigerType
    {
        // Channel value reaches the trigger condition (trigger channel in Pn1402).
        OscInnerZero = 0,
        ContinuousSampleData = 0,
        TT_POSITIVE_EDGE = 0,
        // Manual trigger: the worker writes 3 to Pn1417.
        OscAutoTriger = 1,
        ManualInput = 1,
        TT_FALLEDGE = 1,
        // Drive alarm; the only mode that may keep the samples in flash.
        OscImmediately = 2,
        ChDataRiseHitZero = 2,
        TT_SINGLE = 2,
        // Pn value reaches the trigger condition (Pn address in Pn1402).
        OscPnTriger = 3,
        PnDataHitBounds = 3,
        TT_ONPNCONDITION = 3,
        // DI/DO bit of the trigger channel reaches the level in Pn1403.
        OscDiDoBitTriger = 4,
        DiDoBitValue = 4,
        TT_IOPOSITIVE_EDGE = 4
    }
}
