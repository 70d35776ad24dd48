/*
 * Serial line settings on top of PortParam, defaulting to 9600 baud, 8 data bits, parity 0 and 1
 * stop bit; the constructor tags the physical type SERIAL.
 */
using PortComm.Port;
//
namespace PortComm.Serial {
    public class SerialPortParam:PortParam {
        public SerialPortParam() { 
             phyPortType = (uint)PortPhysicalType.SERIAL;
          }

        private int baudrate = 9600;
        public int Baudrate { get { return baudrate; } set { baudrate = value; } }
        private int parity = 0;
        public int Parity { get { return parity; } set { parity = value; } }
        private int dataBits = 8;
        public int DataBits { get { return dataBits; } set { dataBits = value; } }
        private int stopBits = 1;
        public int StopBits { get { return stopBits; } set { stopBits = value; } }

    }
}
