namespace CommProtocol
{
    /// <summary>
    /// State of a comm client's staged request; READING and FINISH are the states the comm
    /// server's service loop serves and sets (CommClient.COMMCLIENT_STATE 1 and 3).
    /// </summary>
    public static class ProgPortCommState
    {
        public const uint PROGPORTCOMMSTATE_IDLE = 0;
        public const uint PROGPORTCOMMSTATE_READING = 1;
        public const uint PROGPORTCOMMSTATE_WRITING = 2;
        public const uint PROGPORTCOMMSTATE_FINISH = 3;
    }
}
