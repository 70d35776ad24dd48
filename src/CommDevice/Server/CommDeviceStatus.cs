namespace CommDevice.Server
{
    /// <summary>
    /// Status codes of the comm server calls a drive worker waits on (PortComm.Server.CommStatus values).
    /// </summary>
    public enum CommDeviceStatus : uint
    {
        NA = 0,
        ReadOK = 10000,
        WriteOK = 10100,
        WaitResponse = 20012,
        CommDone = 20013,
    }
}
