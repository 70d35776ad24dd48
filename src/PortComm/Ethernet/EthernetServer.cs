using System.Net.Sockets;

using PortComm.Port;
using PortComm.Client;

namespace PortComm.Ethernet
{
    /// <summary>
    /// Ethernet server.
    /// </summary>
    public class EthernetServer : PortComm.Server.CommServer
    {
        /// <summary>
        /// Service work.
        /// </summary>
        protected override void DoServiceWork()
        {
            // The run event fires before the loop and the stop event only after isWaitStop ends
            // it.
            ServiceRun_RaiseEvent();
            // Working
            EthernetCommService();
            ServiceStop_RaiseEvent();
        }



        /// <summary>
        /// Service work handler.
        /// </summary>
        private void EthernetCommService()
        {
            // This loop spins without waiting until isWaitStop becomes true.
            do
            {
            } while (!isWaitStop);
        }
    }
}
