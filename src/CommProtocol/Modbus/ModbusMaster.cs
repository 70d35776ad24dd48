using System;

namespace CommProtocol.Modbus
{
    /// <summary>
    /// Modbus RTU master frames: read holding registers (03) and write multiple registers (16),
    /// closed by the CRC-16 (polynomial 0xA001, low byte first). Registers travel big-endian; the
    /// data buffers of the callers hold them in memory order (low byte first).
    /// </summary>
    public static class ModbusMaster
    {
        private const byte FUNC_READ_HOLDING_REGISTERS = 0x03;
        private const byte FUNC_WRITE_MULTIPLE_REGISTERS = 0x10;

        public static uint RTU_ReadBatchRegister(byte[] frame, byte slave, ushort regAddr, ushort regCount)
        {
            frame[0] = slave;
            frame[1] = FUNC_READ_HOLDING_REGISTERS;
            PutWord(frame, 2, regAddr);
            PutWord(frame, 4, regCount);
            return AppendCrc(frame, 6);
        }

        /// <summary>
        /// Reply size of a read of byteCount data bytes: slave, function, byte count, data, CRC.
        /// </summary>
        public static uint RTU_ReadBatchRegister_ResponseFrameSize(uint byteCount)
        {
            return 5 + byteCount;
        }

        public static uint RTU_WriteBatchRegister(byte[] frame, byte slave, ushort regAddr, ushort regCount, byte[] data)
        {
            frame[0] = slave;
            frame[1] = FUNC_WRITE_MULTIPLE_REGISTERS;
            PutWord(frame, 2, regAddr);
            PutWord(frame, 4, regCount);
            frame[6] = (byte)(regCount * 2);
            for (int i = 0; i < regCount; i++)
            {
                frame[7 + 2 * i] = data[2 * i + 1];
                frame[8 + 2 * i] = data[2 * i];
            }
            return AppendCrc(frame, 7 + 2 * regCount);
        }

        /// <summary>
        /// Reply size of a write: slave, function, address, register count, CRC.
        /// </summary>
        public static uint RTU_WriteBatchRegister_ResponseFrameSize()
        {
            return 8;
        }

        public static bool RTU_IsReadBatchResgister(byte[] frame)
        {
            return frame[1] == FUNC_READ_HOLDING_REGISTERS;
        }

        public static bool RTU_IsWriteBatchResgister(byte[] frame)
        {
            return frame[1] == FUNC_WRITE_MULTIPLE_REGISTERS;
        }

        /// <summary>
        /// 0 when the read reply of size bytes comes from slave and is whole; -1 otherwise.
        /// </summary>
        public static int RTU_ReadBatchRegister_ResponseCheck(byte[] frame, uint size, byte slave)
        {
            if (size < 5 || frame[0] != slave || frame[1] != FUNC_READ_HOLDING_REGISTERS) { return -1; }
            if (frame[2] != size - 5 || !CrcMatches(frame, (int)size)) { return -1; }
            return 0;
        }

        /// <summary>
        /// 0 when the write reply of size bytes comes from slave and is whole; -1 otherwise.
        /// </summary>
        public static int RTU_WriteRegister_ResponseCheck(byte[] frame, uint size, byte slave)
        {
            if (size != 8 || frame[0] != slave || frame[1] != FUNC_WRITE_MULTIPLE_REGISTERS) { return -1; }
            if (!CrcMatches(frame, (int)size)) { return -1; }
            return 0;
        }

        /// <summary>
        /// Copies the registers of a checked read reply into data, low byte first; returns the byte
        /// count.
        /// </summary>
        public static uint RTU_ReadBatchRegister_ParseResponseData(byte[] frame, uint size, byte[] data)
        {
            int count = frame[2];
            for (int i = 0; i + 1 < count && i + 1 < data.Length; i += 2)
            {
                data[i] = frame[4 + i];
                data[i + 1] = frame[3 + i];
            }
            return (uint)count;
        }

        private static void PutWord(byte[] frame, int idx, ushort value)
        {
            frame[idx] = (byte)(value >> 8);
            frame[idx + 1] = (byte)value;
        }

        private static uint AppendCrc(byte[] frame, int size)
        {
            ushort crc = Crc16(frame, size);
            frame[size] = (byte)crc;
            frame[size + 1] = (byte)(crc >> 8);
            return (uint)(size + 2);
        }

        private static bool CrcMatches(byte[] frame, int size)
        {
            ushort crc = Crc16(frame, size - 2);
            return frame[size - 2] == (byte)crc && frame[size - 1] == (byte)(crc >> 8);
        }

        private static ushort Crc16(byte[] frame, int size)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < size; i++)
            {
                crc ^= frame[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
