namespace ToolProduct
{
    /// <summary>
    /// Outcome of the steps of a communication test; the two successes are PortComm.CommStatus's.
    /// </summary>
    public static class CommStatusEnum
    {
        public const uint 握手成功 = PortComm.CommStatus.HandshakeAck;
        public const uint 读取驱动器信息成功 = PortComm.CommStatus.Ack;
        public const uint 握手失败 = 3;
        public const uint 接收超时 = 4;
        public const uint 发送失败 = 5;
    }
}
