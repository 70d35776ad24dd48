/*
 * Plain holder for communication settings: device number, physical port type code, protocol type
 * code, port name and baud rate.
 */
namespace ServoLib.Data
{
    /// <summary>
    /// 通讯配置信息（端口名称，波特率和设备号）
    /// </summary>
    public class CommSettingInfo
    {
        /// <summary>
        /// Sets both strings to empty so they are not null before first assignment. The three
        /// numeric codes start at 0.
        /// </summary>
        public CommSettingInfo()
        {
            portName = "";
            baudrate = "";
        }

        public uint DeviceNo
        {
            get
            {
                return deviceNo;
            }
            set
            {
                deviceNo = value;
            }
        }

        public uint PhyPortType
        {
            get
            {
                return phyPortType;
            }
            set
            {
                phyPortType = value;
            }
        }

        public uint ProtocalType
        {
            get
            {
                return protocalType;
            }
            set
            {
                protocalType = value;
            }
        }

        public string PortName
        {
            get
            {
                return portName;
            }
            set
            {
                portName = value;
            }
        }

        /// <summary>
        /// Kept as text rather than a number. No parsing or range check happens here, so any string
        /// is accepted.
        /// </summary>
        public string Baudrate
        {
            get
            {
                return baudrate;
            }
            set
            {
                baudrate = value;
            }
        }

        #region private
        private uint deviceNo;
        private uint phyPortType;
        private uint protocalType;
        private string portName;
        private string baudrate;
        #endregion private

    }
}
