using CommProtocol;

namespace ToolProduct
{
    /// <summary>
    /// Results of a programming-port exchange as the comm test sees them (ProgPortProtocol.CheckResponseFrame).
    /// </summary>
    public static class FrameResult
    {
        public const uint E000_UNDEFINE = 0;
        public const uint E200_OK = ProgPortProtocol.PROGPORTPROTOCOL_ERRORCODE_WRITE_RESPONSE_SUCCESSED;
        public const uint E300_OVERTIME = ProgPortProtocol.PROGPORTPROTOCOL_ERRORCODE_READ_RESPONSE_FAILED;
        public const uint E400_OK = ProgPortProtocol.PROGPORTPROTOCOL_ERRORCODE_READ_RESPONSE_SUCCESSED;
    }
}
