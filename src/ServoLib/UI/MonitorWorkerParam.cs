/*
 * Holds the shared state for one monitoring job as event arguments: a cancel flag, a server
 * connection, a session ID, commands with their count, a data buffer with its length, and a result
 * code. The session ID can be set only by LogInCommServer and cleared only by LogOutCommServer.
 */
using System;

using PortComm.Server;

namespace ServoLib.UI
{
    public class MonitorWorkerParam : EventArgs
    {
        private bool cancelled;
        public bool Cancelled
        {
            get { return cancelled; }
            set { cancelled = value; }
        }

        private PortComm.Server.CommServer cmServer;
        public PortComm.Server.CommServer CmServer
        {
            get { return cmServer; }
            set { cmServer = value; }
        }

        /// <summary>
        /// Zero means no session is open; both login methods test it.
        /// </summary>
        private uint commID;
        public uint CommID
        {
            get { return commID; }
        }

        private uint commResult;
        public uint CommResult
        {
            get { return commResult; }
            set { commResult = value; }
        }

        private uint[] cmdList;
        public uint[] CmdList
        {
            get { return cmdList; }
            set { cmdList = value; }
        }

        private uint cmdCount;
        public uint CmdCount
        {
            get { return cmdCount; }
            set { cmdCount = value; }
        }

        private byte[] data;
        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        private uint dataLength;
        public uint DataLength
        {
            get { return dataLength; }
            set { dataLength = value; }
        }

        /// <summary>
        /// Asks the server only once: later calls return the existing ID, and with no server set it
        /// returns 0.
        /// </summary>
        public uint LogInCommServer()
        {
            if (commID == 0 && cmServer != null)
            {
                commID = cmServer.LogIn();
            }
            return commID;
        }

        public void LogOutCommServer()
        {
            if (commID != 0 && cmServer != null)
            {
                cmServer.LogOut(commID);
                // Reset to zero so the next LogInCommServer opens a new session.
                commID = 0;
            }
        }
    }
}
