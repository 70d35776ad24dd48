namespace ServoLib.UI
{
    /// <summary>
    /// DI terminal function codes the I/O monitor tests for; 0 is no function (PortFuncHelper).
    /// </summary>
    public enum DIFunc : ushort
    {
        NO = 0
    }
}
