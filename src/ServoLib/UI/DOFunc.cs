namespace ServoLib.UI
{
    /// <summary>
    /// DO terminal function codes the I/O monitor tests for; 0 is no function (PortFuncHelper).
    /// </summary>
    public enum DOFunc : ushort
    {
        NO = 0
    }
}
