namespace ServoLib.UI.Scope
{
    /// <summary>
    /// Jog direction kept in OscDebugData.JogDirection; the jog workers write 0 as forward.
    /// </summary>
    public enum ServoDirection : ushort
    {
        Forward = 0,
        Reverse = 1
    }
}
