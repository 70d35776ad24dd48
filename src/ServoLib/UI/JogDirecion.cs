namespace ServoLib.UI
{
    /// <summary>
    /// Jog direction values kept in JogDebugData.JogDirectionValue (DebugParams.JogDirectionValues).
    /// </summary>
    public enum JogDirecion : ushort
    {
        Forward = 1,
        Reverse = 2
    }
}
