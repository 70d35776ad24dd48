/*
 * Turns a numeric comm status into the key of the language string that describes it, so the UI can
 * look up localized text for the status.
 */
using System;
using PortComm.Server;

namespace ServoLib.UI.Utility
{
    /// <summary>
    /// Name of the common language string that tells a comm status code (CommStatus).
    /// </summary>
    public static class CommStatusText
    {
        public static string Get(UInt32 commStatus)
        {
            // The case labels need every CommStatus member used here to be a compile-time constant
            // with its own value; two equal values would not compile.
            switch (commStatus)
            {
                case CommStatus.CMD_ERROR: return "CommCmdErr";
                case CommStatus.CMD_TIMEOUT: return "CommCmdTimeout";
                case CommStatus.PHY_ERROR: return "CommPhyErr";
                case CommStatus.DEV_MATCH_ERR: return "CommDevMatchErr";
                case CommStatus.COMM_IDLE: return "CommIdle";
                case CommStatus.COMM_BUSY: return "CommBusy";
                case CommStatus.COMM_READY: return "CommReady";
                case CommStatus.DATA_INVALID: return "CommDataInvalid";
                case CommStatus.DATA_CHECK_ERROR: return "CommDataCheckError";
                case CommStatus.SERVER_BUSY: return "CommServerBusy";
                // Any value not matched above, known or not, gets this one generic key, so such
                // codes all share the same text.
                default: return "CommError";
            }
        }
    }
}
