namespace CommException
{
    /// <summary>
    /// Result codes of the comm servers and ports. 0 is success, as for the native serial calls;
    /// the error values are the ones WifiToSerialCommStatus names (10 Tx, 11 Rx, 12 invalid param).
    /// </summary>
    public enum ERROR : uint
    {
        E_SUCCESS = 0,
        E_SP_SUCCESS = 0,
        E_TX_WRITE_ERROR = 10,
        E_RX_READ_ERROR = 11,
        E_SP_INVALID_PARAM = 12,
        E_SP_RUNNING = 13,
    }
}
