using System;

namespace PortComm.Server
{
    /// <summary>
    /// Communication status code.
    /// </summary>
    public static class CommStatus
    {
        // Normal status.
        public const UInt32 NA = 0;             // No status
        /// <summary>
        /// Codes are grouped by range: 1xxxx for data and command, 2xxxx for client, 3xxxx for
        /// server.
        /// </summary>
        public const UInt32 DATA_OK = 10000;    // Normal status
        public const UInt32 CMD_OK = 10100;     // Command handling OK

        // Common error status.
        public const UInt32 CMD_ERROR = 10200;  // Command handling error
        /// <summary>
        /// A command timeout sits in the 102xx-103xx common error range, next to CMD_ERROR.
        /// </summary>
        public const UInt32 CMD_TIMEOUT = 10300;// Timeout

        // Phy error.
        public const UInt32 PHY_ERROR = 11000;  // Physical port error

        // Device option error.
        public const UInt32 DEV_MATCH_ERR = 13000;// Device type not match


        // Client status.
        public const UInt32 COMM_IDLE = 20010;  // Connection is idle
        /// <summary>
        /// The 2001x codes are separate from the CommClientState values 0 to 3 and are not
        /// numerically interchangeable with them.
        /// </summary>
        public const UInt32 COMM_BUSY = 20011;  // Connection is in use
        public const UInt32 COMM_READY = 20012; // Client is ready
        public const UInt32 COMM_DONE = 20013;  // Client finished its work

        // Client data error.
        public const UInt32 CLIENT_INVALID = 20020;// Client is invalid
        /// <summary>
        /// 20021 is not assigned.
        /// </summary>
        public const UInt32 DATA_INVALID = 20022;// Data part is invalid
        public const UInt32 DATA_CHECK_ERROR = 20023;// Data integrity check failed

        // Server status.
        public const UInt32 SERVER_NO_ERROR = 30000;
        /// <summary>
        /// Server codes step by 10 from 30000.
        /// </summary>
        public const UInt32 SERVER_BUSY = 30010;
        public const UInt32 INVALID_PARAM = 30020;
    }
}
