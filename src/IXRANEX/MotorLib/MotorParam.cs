/*
 * Represents one entry of a drive's object dictionary. It holds an index, a subindex, an ID of
 * index*100+subindex, a type code, a byte size, and private 32-byte buffers for the value and its
 * limits. Constructors copy the start bytes, and the overload chosen decides whether a 16-bit
 * mask, a 32-bit mask or no mask describes a field within a shared word. Typed Set/Get pairs act
 * only when DataType matches, and otherwise do nothing or return zero or empty. They read and
 * write whole bytes from offset 0 and never apply the mask or the offset.
 */
using System;
using System.Text;


namespace IXRANEX.MotorLib
{
    /// <summary>
    /// 电机中的参数装入到CIA驱动器中的对象字典
    /// </summary>
    public class MotorParam
    {
        #region 属性

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public bool WriteEnabled
        {
            get { return writeEnabled; }
            set { writeEnabled = value; }
        }

        public bool ReadEnabled
        {
            get { return readEnabled; }
            set { readEnabled = value; }
        }
        
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 显示名
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// 备忘
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        /// <summary>
        /// (Index*100+SubIndex)
        /// </summary>
        public UInt32 ID
        {
            // ID is read-only and set only in the constructors, so changing Index or SubIndex
            // afterwards leaves ID, and any dictionary keyed by it, unchanged.
            get { return id; }
        }

        /// <summary>
        /// 索引
        /// </summary>
        public UInt16 Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// 子索引
        /// </summary>
        public byte SubIndex
        {
            get { return subIndex; }
            set { subIndex = value; }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        public UInt16 DataType
        {
            get { return dataType; }
        }

        /// <summary>
        /// 数据字节大小
        /// </summary>
        public int DataByteSize
        {
            get { return dataByteSize; }
        }

        /// <summary>
        /// 参数数据缓冲区
        /// </summary>
        public byte[] Data
        {
            // Hands out the live buffer, not a copy, so writes through it (as
            // LoadParamDefinedValue does) change the parameter directly.
            get { return data; }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        public byte[] MinValue
        {
            // Callers fill the limits byte by byte; the setters in this class don't check values
            // against them.
            get { return minValue; }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public byte[] MaxValue
        {
            get { return maxValue; }
        }

        /// <summary>
        /// 位偏移
        /// </summary>
        public UInt16 BitOffset
        {
            get { return bitOffset; }
            // Setting BitOffset or a mask later changes only the layout description; Data is not
            // touched.
            set { bitOffset = value; }
        }

        /// <summary>
        /// 16位掩码(小于等于2字节数据时使用)
        /// </summary>
        public UInt16 BitMask16Bit
        {
            get { return bitMask16Bit; }
            set { bitMask16Bit = value; }
        }

        /// <summary>
        /// 32位掩码(大于两个字节数据时使用)
        /// </summary>
        public UInt32 BitMask32Bit
        {
            get { return bitMask32Bit; }
            set { bitMask32Bit = value; }
        }

        #endregion

        #region 属性数据
        private bool enabled;           // 启用
        private bool visible;           // 可见
        private bool writeEnabled;      // 写入启用
        private bool readEnabled;       // 读取启用
        private string theDummyMessage = "";
        private string name = "";
        private string text = "";
        private string unit = "";
        private string note = "";
        /// <summary>
        /// This placeholder is overwritten by every constructor.
        /// </summary>
        private UInt32 id = 0xffff;     // ID = Index*100+SubIndex
        private UInt16 index;           // 索引
        private byte subIndex;          // 子索引
        private UInt16 dataType;        // 数据类型
        private int dataByteSize;       // 数据字节大小
        /// <summary>
        /// Fixed at 32 bytes, so a DataByteSize over 32 makes the constructor's copy throw.
        /// </summary>
        private byte[] data = new byte[32];             // 数据
        private byte[] minValue = new byte[32];         // 数据不允许设置的最小值
        private byte[] maxValue = new byte[32];         // 数据不允许设置的最大值

        // 这是针对复合数据类型，每个参数占用其中一部分数据，以下描述使用方法：
        // (1) bitMask != 0
        //      val = m_Valuew[i] & bitMask; // 这是读取过程：根据掩码提取该参数的值，然后根据需要移位
        //      m_Valuew[i] = (val << bitOffset) & bitMask //这是写入过程：将值左移到指定位：如果移位运算既定目标位已经有值，则将这些重叠区域清零后再放入值（掩码指定的范围内就是该参数占用的位置）
        // (2) bitMask == 0
        //      直接读写即可
        private ushort bitOffset;  // 掩码偏移
        private ushort bitMask16Bit;    // 掩码length <= 2
        private UInt32 bitMask32Bit;    // 掩码length > 2
        #endregion


        public MotorParam(UInt16 _index, byte _subIndex , UInt16 _dataType, int _dataByteSize, byte[] _data)
        {
            index = _index;
            subIndex = _subIndex;
            // The math is done in UInt32: index 1605 with subindex 2 gives 160502. Subindexes of
            // 100 or more run into the next index's range, so index 1600 with subindex 100 and
            // index 1601 with subindex 0 both give 160100.
            id = _index * 100u + _subIndex;
            dataType = _dataType;
            dataByteSize = _dataByteSize;
            // Copies the first dataByteSize bytes, and the caller's array is not kept. If that
            // array is shorter than dataByteSize, or dataByteSize is over 32, Array.Copy throws
            // ArgumentException and no object is created.
            System.Array.Copy(_data, data, dataByteSize);
            // With no mask, the whole value is the parameter.
            bitOffset = 0;
            bitMask16Bit = 0; 
            bitMask32Bit = 0;
        }
        /// <summary>
        ///  构建参数对象，该参数是  bit field type，可直接操作 ushort/uint 数据，无需理会该参数占用数据的位置
        /// </summary>
        public MotorParam(UInt16 _index, byte _subIndex, UInt16 _dataType, int _dataByteSize, byte[] _data,
            UInt16 _bitMask, UInt16 _bitOffset)
        {
            index = _index;
            subIndex = _subIndex;
            id = _index * 100u + _subIndex;
            dataType = _dataType;
            dataByteSize = _dataByteSize;
            System.Array.Copy(_data, data, dataByteSize);
            bitOffset = _bitOffset;
            // This overload sets only the 16-bit mask, and bitMask32Bit stays 0. Integer constants
            // that fit in UInt16, such as 0xFF00, select it over the UInt32 overload.
            bitMask16Bit =_bitMask; ;
        }
        /// <summary>
        ///  构建参数对象，该参数是  bit field type，可直接操作 ushort/uint 数据，无需理会该参数占用数据的位置
        /// </summary>
        public MotorParam(UInt16 _index, byte _subIndex, UInt16 _dataType, int _dataByteSize, byte[] _data, 
            UInt32 _bitMask, UInt16 _bitOffset)
        {
            index = _index;
            subIndex = _subIndex;
            id = _index * 100u + _subIndex;
            dataType = _dataType;
            dataByteSize = _dataByteSize;
            System.Array.Copy(_data, data, dataByteSize);
            bitOffset = _bitOffset;
            // This overload is selected for a UInt32 argument or a constant above 0xFFFF;
            // bitMask16Bit stays 0.
            bitMask32Bit = _bitMask;
        }

        // 赋值: UNS16
        public void SetParamValue(UInt16 value)
        {
            // Writes only for UNS16 entries; any other type is a silent no-op. Both bytes at
            // offset 0 are replaced in machine order, so 0x0102 becomes {0x02, 0x01} on
            // little-endian, with no mask or offset applied.
            if (dataType == MotorLibHelper.cUNS16)
            {
                try
                {
                    System.Array.Copy(System.BitConverter.GetBytes(value), data, 2);
                }
                catch (System.Exception ex)
                {
                    // The message is kept privately, and callers get no signal that the write
                    // failed.
                    theDummyMessage = ex.Message;
                    // do nothing
                }
            }
        }

        public UInt16 GetParamValue_UNS16()
        {
            UInt16 v = 0;
            // Non-UNS16 entries return 0, which can't be told apart from a stored 0.
            if (dataType == MotorLibHelper.cUNS16)
            {
                try
                {
                    v = BitConverter.ToUInt16(data, 0);
                }
                catch (System.Exception ex)
                {
                    theDummyMessage = ex.Message;
                    v = 0;
                }
            }
            else
            {
                return 0;
            }
            return v;
        }

        // 赋值: FLOAT
        public void SetParamValue(float value)
        {
            // Float entries get the four IEEE bytes at offset 0; entries of other types are left
            // alone.
            if (dataType == MotorLibHelper.cFLOAT)
            {
                try
                {
                    System.Array.Copy(System.BitConverter.GetBytes(value), data, 4);
                }
                catch (System.Exception ex)
                {
                    theDummyMessage = ex.Message;
                    // do nothing
                }
            }
        }

        public float GetParamValue_FLOAT()
        {
            float f = 0.0f;
            // Returns 0.0 for non-float types, so it can't be told apart from a stored 0.0, just
            // as with the UNS16 getter.
            if (dataType == MotorLibHelper.cFLOAT)
            {
                try
                {
                    f = BitConverter.ToSingle(data, 0);
                }
                catch (System.Exception ex)
                {
                    theDummyMessage = ex.Message;
                    f = 0.0f;
                }
            }
            else
            {
                return 0.0f;
            }
            return f;
        }

        // 赋值: VS( Visible string)
        public void SetParamValue(string value)
        {
            if (dataType == MotorLibHelper.cVS)
            {
                try
                {
                    // Characters outside ASCII become '?'. A null string throws
                    // ArgumentNullException here, which is caught below with the buffer unchanged.
                    byte[] b = Encoding.ASCII.GetBytes(value);
                    if (b != null)
                    {
                        // Text of at least dataByteSize bytes is cut short: 20 characters written
                        // into the 16-byte Model keep only the first 16.
                        if (b.Length >= dataByteSize)
                        {
                            System.Array.Copy(b, data, dataByteSize);
                        }
                        else
                        {
                            // For shorter text the whole 32-byte buffer is zeroed first, so no old
                            // characters remain after the new ones; writing "AB" leaves bytes
                            // 2..31 at zero.
                            System.Array.Clear(data, 0, data.Length);
                            System.Array.Copy(b, data, b.Length);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    theDummyMessage = ex.Message;
                    // do nothing
                }
            }
        }

        public string GetParamValue_ASCII_STRING()
        {
            string s = "";
            if (dataType == MotorLibHelper.cVS)
            {
                try
                {
                    // Returns all dataByteSize characters with trailing NULs included, whereas
                    // MotorLibHelper.MotorParamValueText trims them.
                    s = Encoding.ASCII.GetString(data, 0, dataByteSize);
                }
                catch (System.Exception ex)
                {
                    theDummyMessage = ex.Message;
                    s = "";
                }
            }
            else
            {
                return "";
            }
            return s;
        }
    }
}
