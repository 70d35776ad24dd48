using CommException;
//
namespace PortComm.Serial
{
    /// <summary>
    ///     Serial Port (without a device)
    /// </summary>
    public class SerialPortManage : SerialPortBase
    {
        /// <summary>
        ///     ▣ 시리얼 포트를 연다.
        /// </summary>
        public override uint Open(SerialPortParam param)
        {
            // Reports success without opening anything, so IsOpen stays false.
            return (uint)ERROR.E_SUCCESS;
        }

        /// <summary>
        ///     ▣ 데이터 보내기
        /// </summary>
        public override uint Write(byte[] buffer, uint byteSize)
        {
            return (uint)ERROR.E_SUCCESS;
        }

        /// <summary>
        ///     ▣ 데이터 읽기
        /// </summary>
        public override uint Read(byte[] buffer, uint byteSize, uint timeout_ms)
        {
            return (uint)ERROR.E_SUCCESS;
        }

        /// <summary>
        ///     ▣ 시리얼 포트를 닫는다.
        /// </summary>
        public override uint Close()
        {
            // Close resets name and open state even though Open never set them.
            this.portName = "";
            isOpen = false;
            return (uint)ERROR.E_SUCCESS;
        }
    }
}
