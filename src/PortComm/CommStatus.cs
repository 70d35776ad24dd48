using System;

namespace PortComm
{
    /// <summary>
    /// Outcome of the two steps of a communication test (handshake, drive info read).
    /// </summary>
    public static class CommStatus
    {
        /// <summary>The drive answered the handshake.</summary>
        public const UInt32 HandshakeAck = 1;
        /// <summary>The drive info was read.</summary>
        public const UInt32 Ack = 2;
    }
}
