/*
 * Server parameters for SerialServer, carrying the SerialPortParam it needs; SetParam rejects an
 * instance whose PortParam is null.
 */
using PortComm.Server;
using PortComm.Port;
//
namespace PortComm.Serial
{
    public class SerialServerParam : CommServerParam
    {
        private SerialPortParam portParam = null;
        public SerialPortParam PortParam { get { return portParam; } set { portParam = value; } }
    }
}
