namespace CommProtocol
{
    /// <summary>
    /// Tx/Rx status of a comm client; IDLE (0) is also the success code of a transfer.
    /// </summary>
    public static class ProgPortTransferStatus
    {
        public const uint PROGPORTTRANSFERSTATUS_IDLE = 0;
    }
}
