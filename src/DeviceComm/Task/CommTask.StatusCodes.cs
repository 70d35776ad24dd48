/*
 * Defines uint status codes for instructions: waiting, retry and cancelled, with write results in
 * the tens and read results in the twenties; task status defines only NA.
 */
namespace DeviceComm.Task
{
    public static class CommInsStatus
    {
        public const uint NA = 0;

        public const uint WaitResponse = 1;
        public const uint Retry = 2;
        public const uint Cancelled = 3;

        public const uint WriteOK = 10;
        public const uint WriteError = 11;
        public const uint WriteTimeout = 12;

        public const uint ReadOK = 20;
        public const uint ReadError = 21;
        public const uint ReadTimeout = 22;
    }

    public static class CommTaskStatus
    {
        public const uint NA = 0;
    }
}
