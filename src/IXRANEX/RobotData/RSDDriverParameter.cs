/*
 * Pairs an address fixed at construction with a 4-byte buffer that callers edit in place, because
 * the array itself is never replaced.
 */
namespace IXRANEX.RobotData {
    /// <summary>
    /// 驱动器参数：地址和4字节数据
    /// </summary>
    public class RSDDriverParameter {
        public ushort Address { get { return address; } }

        /// <summary>
        /// 参数数据, 4字节; 调用者原地读写
        /// </summary>
        public byte[] Buffer { get { return buffer; } }

        private ushort address;
        private byte[] buffer = new byte[4];

        public RSDDriverParameter(ushort address) {
            this.address = address;
        }
    }
}
