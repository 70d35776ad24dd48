namespace CommProtocol
{
    /// <summary>
    /// Result codes of the drive comm servers, the same as the serial server's (PortComm.Server.CommStatus).
    /// </summary>
    public enum ProgPortErrorCode : uint
    {
        PROGPORTERRORCODE_READ_RX_SUCCESSED = 10000,
        PROGPORTERRORCODE_READ_RX_RESPONSE = 10100,
        PROGPORTERRORCODE_READ_RX_RESPONSE_FAILED = 10200,
        PROGPORTERRORCODE_IDLE = 20010,
        PROGPORTERRORCODE_WRITING = 20011,
        PROGPORTERRORCODE_READING = 20012,
        PROGPORTERRORCODE_FINISHED = 20013,
        PROGPORTERRORCODE_COMM_NOPARAM = 20020,
        PROGPORTERRORCODE_READ_STATUS_NOTFINISHED = 20022,
        PROGPORTERRORCODE_READ_RX_ERR_FRAME = 20023,
    }
}
