using System.Net.Sockets;
using PortComm.Serial;

namespace PortComm.Ethernet
{
    /// <summary>
    /// EthernetToSerial server.
    /// </summary>
    public class EthernetToSerialServer : PortComm.Server.CommServer
    {
        /// <summary>
        /// Service work.
        /// </summary>
        protected override void DoServiceWork()
        {
            // The run event fires before the loop and the stop event only after the loop exits on
            // isWaitStop.
            ServiceRun_RaiseEvent();

            // Working
            EthernetCommService();

            ServiceStop_RaiseEvent();
        }



        /// <summary>
        /// Service work.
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
