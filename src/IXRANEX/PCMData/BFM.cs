/*
 * Holds the fixed description of one device register: its address, 4-byte default, minimum and
 * maximum values, a type code from BFMDataType, an access code from BFMReadWriteAttribute and a
 * save flag. The constructor sets every value once, and the getters only read them.
 */
using System;

namespace IXRANEX.PCMData
{
    public class BFM
    {
        private ushort address = 0;
        // BFM默认值(定值)  工厂默认值(可修改内容)
        private byte[] defaultValue = new byte[4];
        // BFM最小值(定值)  用户修改后最小值(可以修改内容)
        private byte[] minValue = new byte[4];
        // BFM最大值(定值)  用户修改后最大值(可修改内容)
        private byte[] maxValue = new byte[4];
        // 数据类型
        private int dataType = BFMDataType.NA;
        //读写属性
        private int rwAttribute = BFMReadWriteAttribute.NA;
        //设置是否掉电保存
        private bool saveToEEPROM = false;

        public ushort Address
        {
            get
            {
                return address;
            }
        }

        /// <summary>
        /// Returns the field itself, not a copy, so writing into the result changes this BFM for
        /// every user.
        /// </summary>
        public Byte[] DefaultValue
        {
            get
            {
                return defaultValue;
            }
        }

        public Byte[] MinValue
        {
            get
            {
                return minValue;
            }
        }

        public Byte[] MaxValue
        {
            get
            {
                return maxValue;
            }
        }

        public int DType
        {
            get
            {
                return dataType;
            }
        }

        public int RWAttribute
        {
            get
            {
                return rwAttribute;
            }
        }

        public bool SaveToEEPROM
        {
            get
            {
                return saveToEEPROM;
            }
        }

        /// <summary>
        /// Copies each array into its 4-byte field, so a shared source such as PCM8LCTC's D0 is not
        /// aliased. Shorter input leaves the upper bytes zero, longer input makes Array.Copy throw
        /// ArgumentException, and null throws ArgumentNullException. Example: I16(16) yields
        /// {0x10,0x00}, which is stored as {0x10,0x00,0,0}.
        /// </summary>
        public BFM(ushort _address,
            byte[] _defaultValue,
            byte[] _minValue,
            byte[] _maxValue,
            int _rwAttribute,
            int _dataType,
            bool _saveToEEPROM)
        {
            address = _address;
            Array.Copy(_defaultValue, defaultValue, _defaultValue.Length);
            Array.Copy(_minValue, minValue, _minValue.Length);
            Array.Copy(_maxValue, maxValue, _maxValue.Length);
            dataType = _dataType;
            rwAttribute = _rwAttribute;
            saveToEEPROM = _saveToEEPROM;
        }
    }
}
