using System;

namespace CommProtocol
{
    /// <summary>
    /// Frames of the drive programming port. The port runs 7 data bits, so every frame byte is
    /// 7-bit ASCII: numbers travel as upper-case hex digits.
    /// Handshake: the host sends ENQ (0x05), the drive answers ACK (0x06).
    /// Request:   STX, command, fields, ETX, then 2 hex digits of the low byte of the sum of the
    ///            bytes after STX up to and including ETX.
    ///            '0' read      station(2) Pn address(4) byte count(4)
    ///            '1' write     station(2) Pn address(4) byte count(4) data(2 per byte)
    ///            '2' baudrate  rate index(2) into theBaudrateItems; the drive switches after its reply
    ///            '3' read CAN bus config, '4' / '5' read / write through the CAN bus (fields as '0' / '1')
    /// Reply:     read: STX, data(2 per byte, in memory order, words low byte first), ETX, sum(2);
    ///            write and baudrate: ACK, or NAK (0x15) when the drive refuses the request.
    /// </summary>
    public static class ProgPortProtocol
    {
        public const byte COMMFUNCTIONCODE_QUERY = 0x05;

        /// <summary>CheckResponseFrame: ACK (write done, handshake answered).</summary>
        public const uint PROGPORTPROTOCOL_ERRORCODE_WRITE_RESPONSE_SUCCESSED = 200;
        /// <summary>CheckResponseFrame: NAK (request refused).</summary>
        public const uint PROGPORTPROTOCOL_ERRORCODE_READ_RESPONSE_FAILED = 300;
        /// <summary>CheckResponseFrame: a valid data frame.</summary>
        public const uint PROGPORTPROTOCOL_ERRORCODE_READ_RESPONSE_SUCCESSED = 400;
        /// <summary>CheckResponseFrame: no reply or a damaged frame.</summary>
        public const uint PROGPORTPROTOCOL_ERRORCODE_COMM = 500;

        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;

        private const byte CMD_READ = (byte)'0';
        private const byte CMD_WRITE = (byte)'1';
        private const byte CMD_BAUDRATE = (byte)'2';
        private const byte CMD_READ_CANBUS_CONFIG = (byte)'3';
        private const byte CMD_READ_CANBUS = (byte)'4';
        private const byte CMD_WRITE_CANBUS = (byte)'5';

        /// <summary>
        /// Baudrates a drive can be switched to, by index.
        /// </summary>
        private static readonly int[] theBaudrateItems = { 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600, 1000000 };

        private const string theHexDigits = "0123456789ABCDEF";

        public static uint FormatFrame_ReadPn(uint sn, uint pnAddr, uint byteCount, byte[] frame)
        {
            return FormatRequest(CMD_READ, sn, pnAddr, byteCount, null, frame);
        }

        public static uint FormatFrame_WritePn(uint sn, uint pnAddr, byte[] data, uint byteCount, byte[] frame)
        {
            return FormatRequest(CMD_WRITE, sn, pnAddr, byteCount, data, frame);
        }

        public static uint FormatFrame_ReadCanBusConfig(byte[] frame)
        {
            frame[0] = STX;
            frame[1] = CMD_READ_CANBUS_CONFIG;
            return CloseFrame(frame, 2);
        }

        public static uint FormatFrame_ReadPnByCanBus(uint sn, uint pnAddr, uint byteCount, byte[] frame)
        {
            return FormatRequest(CMD_READ_CANBUS, sn, pnAddr, byteCount, null, frame);
        }

        public static uint FormatFrame_WritePnByCanBus(uint sn, uint pnAddr, byte[] data, uint byteCount, byte[] frame)
        {
            return FormatRequest(CMD_WRITE_CANBUS, sn, pnAddr, byteCount, data, frame);
        }

        /// <summary>
        /// Size of the reply to a read of byteCount bytes.
        /// </summary>
        public static uint GetResponseFrameSize_Read(uint byteCount)
        {
            return 2 * byteCount + 4;
        }

        /// <summary>
        /// Size of the reply to a write, a baudrate switch or the handshake.
        /// </summary>
        public static uint GetResponseFrameSize_Write()
        {
            return 1;
        }

        /// <summary>
        /// Frame that switches the drive to the given baudrate (sent at 9600); 0 if the drive has
        /// no such rate.
        /// </summary>
        public static uint GetToggleBaurateFrame(byte[] frame, int baudrate)
        {
            int idx = Array.IndexOf(theBaudrateItems, baudrate);
            if (idx < 0) { return 0; }
            frame[0] = STX;
            frame[1] = CMD_BAUDRATE;
            return CloseFrame(frame, PutHex(frame, 2, (uint)idx, 2));
        }

        /// <summary>
        /// Checks the reply of size bytes at offset: 200 ACK, 300 NAK, 400 valid data frame, 500
        /// anything else.
        /// </summary>
        public static uint CheckResponseFrame(byte[] frame, uint offset, uint size)
        {
            if (frame == null || size == 0 || offset + size > frame.Length) { return PROGPORTPROTOCOL_ERRORCODE_COMM; }
            if (frame[offset] == ACK) { return PROGPORTPROTOCOL_ERRORCODE_WRITE_RESPONSE_SUCCESSED; }
            if (frame[offset] == NAK) { return PROGPORTPROTOCOL_ERRORCODE_READ_RESPONSE_FAILED; }
            if (frame[offset] != STX || size < 4 || size % 2 != 0) { return PROGPORTPROTOCOL_ERRORCODE_COMM; }

            uint etx = offset + size - 3;
            if (frame[etx] != ETX) { return PROGPORTPROTOCOL_ERRORCODE_COMM; }
            uint sum = 0;
            for (uint i = offset + 1; i < etx; i++)
            {
                if (HexValue(frame[i]) < 0) { return PROGPORTPROTOCOL_ERRORCODE_COMM; }
                sum += frame[i];
            }
            sum += ETX;
            int sumHigh = HexValue(frame[etx + 1]);
            int sumLow = HexValue(frame[etx + 2]);
            if (sumHigh < 0 || sumLow < 0 || (sum & 0xFF) != (uint)(sumHigh * 16 + sumLow)) { return PROGPORTPROTOCOL_ERRORCODE_COMM; }
            return PROGPORTPROTOCOL_ERRORCODE_READ_RESPONSE_SUCCESSED;
        }

        /// <summary>
        /// Copies the data of a checked read reply of size bytes into data and returns its byte
        /// count.
        /// </summary>
        public static uint ParseResponseFrameData(byte[] frame, uint size, byte[] data)
        {
            if (size < 4) { return 0; }
            uint count = (size - 4) / 2;
            for (uint i = 0; i < count && i < data.Length; i++)
            {
                data[i] = (byte)(HexValue(frame[1 + 2 * i]) * 16 + HexValue(frame[2 + 2 * i]));
            }
            return count;
        }

        private static uint FormatRequest(byte command, uint sn, uint pnAddr, uint byteCount, byte[] data, byte[] frame)
        {
            frame[0] = STX;
            frame[1] = command;
            int idx = PutHex(frame, 2, sn, 2);
            idx = PutHex(frame, idx, pnAddr, 4);
            idx = PutHex(frame, idx, byteCount, 4);
            if (data != null)
            {
                for (uint i = 0; i < byteCount; i++)
                {
                    idx = PutHex(frame, idx, data[i], 2);
                }
            }
            return CloseFrame(frame, idx);
        }

        /// <summary>
        /// Appends ETX and the sum of the bytes after STX; returns the frame size.
        /// </summary>
        private static uint CloseFrame(byte[] frame, int idx)
        {
            frame[idx++] = ETX;
            uint sum = 0;
            for (int i = 1; i < idx; i++)
            {
                sum += frame[i];
            }
            return (uint)PutHex(frame, idx, sum & 0xFF, 2);
        }

        private static int PutHex(byte[] frame, int idx, uint value, int digits)
        {
            for (int d = digits - 1; d >= 0; d--)
            {
                frame[idx++] = (byte)theHexDigits[(int)((value >> (4 * d)) & 0xF)];
            }
            return idx;
        }

        private static int HexValue(byte c)
        {
            return theHexDigits.IndexOf((char)c);
        }
    }
}
