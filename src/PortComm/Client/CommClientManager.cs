using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace PortComm.Client
{
    /// <summary>
    /// Communication client manager.
    /// </summary>
    public class CommClientManager
    {
        /// <summary>
        /// Client dictionary.
        /// Key is client ID, and value is client itself.
        /// </summary>
        private Dictionary<UInt32, CommClient> theClientDict = new Dictionary<UInt32, CommClient>();
        /// <summary>
        /// Client list.
        /// </summary>
        private List<CommClient> theClientList = new List<CommClient>();
        /// <summary>
        /// Has client or not: true, yes; false, no;
        /// </summary>
        public Boolean HasClient
        {
            // The list and the dictionary hold the same clients, so either count would work.
            get
            {
                if (theClientList.Count <= 0) { return false; }
                return true;
            }
        }

        /// <summary>
        /// Get client count.
        /// </summary>
        /// <returns>Client count.</returns>
        public int GetClientCount()
        {
            return theClientList.Count;
        }

        /// <summary>
        /// Register a new client.
        /// </summary>
        /// <returns>Client ID.</returns>
        public UInt32 Register()
        {
            // The search starts at count+1 and walks up to the first free ID, so IDs start at 1.
            // With IDs {1,3} registered, the count is 2, and ID 3 is taken, so the result is 4.
            UInt32 clientID = (UInt32)(theClientDict.Count + 1);
            // The empty loop body is intended; only the increment runs.
            for(; theClientDict.ContainsKey(clientID); ++clientID);
            // ID not used then add it
            if (!theClientDict.ContainsKey(clientID))
            {
                CommClient client = new CommClient();
                client.ID = clientID;
                theClientDict.Add(clientID, client);
                theClientList.Add(client);
            }
            return clientID;
        }

        /// <summary>
        /// Unregister the client.
        /// </summary>
        /// <param name="clientID">Client ID.</param>
        public void Unregister(UInt32 clientID)
        {
            if (theClientDict.ContainsKey(clientID))
            {
                // The client must be removed from the list before it leaves the dictionary,
                // because the lookup needs the dictionary entry.
                theClientList.Remove(theClientDict[clientID]);
                theClientDict.Remove(clientID);
            }
        }

        /// <summary>
        /// Get all client ID items.
        /// </summary>
        /// <returns>Client ID items.</returns>
        public UInt32[] GetClientIdItems()
        {
            // Return an array ID list
            return theClientDict.Keys.ToArray<uint>();
        }

        /// <summary>
        /// Get the client instance of the specified client ID.
        /// </summary>
        /// <param name="clientID">Client ID.</param>
        /// <returns>Client object if this ID is valid, or null if invalid.</returns>
        public CommClient GetClientById(UInt32 clientID)
        {
            // An unknown ID returns null instead of throwing.
            if(theClientDict.ContainsKey(clientID)) { return theClientDict[clientID]; }
            return null;
        }

        /// <summary>
        /// Get the client instance with the specified cliect index.
        /// </summary>
        /// <param name="cliectIdx">Cliect index.</param>
        /// <returns>Client object if this index is valid, or null if invalid.</returns>
        public CommClient GetClientByIdx(int cliectIdx)
        {
            // Index order is registration order; removals shift the later clients down.
            if (cliectIdx >= 0 && cliectIdx < theClientList.Count) { return theClientList[cliectIdx]; }
            return null;
        }

        /// <summary>
        /// Clear all clients.
        /// </summary>
        public void ClearAllClient()
        {
            // The dictionary and list are cleared together so HasClient and the counts stay
            // consistent.
            theClientDict.Clear();
            theClientList.Clear();
        }
    }
}
