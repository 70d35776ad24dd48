namespace PortComm.Types
{
    /// <summary>
    /// Results of a staged request as the comm server reports them (CommStatus codes).
    /// </summary>
    public enum Result : uint
    {
        /// <summary>Data read back (ReadBuffer).</summary>
        Complete = Server.CommStatus.DATA_OK,
        /// <summary>The request is done and its reply waits to be read (ReadStatus).</summary>
        CommandCompleteWithData = Server.CommStatus.COMM_DONE,
        /// <summary>No result yet.</summary>
        ErrorUnknown = Server.CommStatus.CMD_ERROR,
    }
}
