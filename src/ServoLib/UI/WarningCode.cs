namespace ServoLib.UI
{
    /// <summary>
    /// Warning codes of the alarm code register (Pn1200) that do not stop a debug run (the scope
    /// debug workers let the same 0x33 and 0x39 through).
    /// </summary>
    public enum WarningCode : ushort
    {
        jL003 = 0x33,
        jL009 = 0x39
    }
}
