using System;

namespace PortComm.Client
{
    /// <summary>
    /// Communication client state.
    /// </summary>
    public class CommClientState
    {
        /// <summary>
        /// Idle.
        /// </summary>
        public const UInt32 Idle = 0;

        /// <summary>
        /// Ready.
        /// </summary>
        public const UInt32 Ready = 1;

        /// <summary>
        /// Busy.
        /// </summary>
        public const UInt32 Busy = 2;

        /// <summary>
        /// Done.
        /// </summary>
        public const UInt32 Done = 3;
    }
}
