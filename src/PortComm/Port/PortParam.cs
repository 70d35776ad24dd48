/*
 * Settings shared by every port: a name, a Timeout defaulting to 1000, and a PhyPortType code that
 * subclass constructors set.
 */
using CommException;
//
namespace PortComm.Port {
    public class PortParam {
        protected string portName = "";
        public string PortName { get { return portName; } set { portName = value; } }
        protected int timeout = 1000;
        public int Timeout { get { return timeout; } set { timeout = value; } }
        //
        protected uint phyPortType = 0;
        public uint PhyPortType { get { return phyPortType; } set { phyPortType = value; } }
    }
}
