using System;

namespace ServoLib.Device {
    /// <summary>
    /// This is an immutable-looking record, but its byte arrays are stored and returned by
    /// reference. A caller that changes DefValue, MinValue or MaxValue changes the shared record.
    /// </summary>
    public class ParameterInfo {
        /// <summary>
        /// ParameterInfoManager sets this to 1 when the source parameter is enabled and to 0
        /// otherwise.
        /// </summary>
        private ushort m_valid;
        /// <summary>
        /// 参数地址  和寄存器地址同义
        /// </summary>
        private ushort m_address;
        /// <summary>
        /// 生效条件  1 直接生效
        ///           2 重新上电生效
        /// </summary>
        private ushort m_validTime;
        /// <summary>
        /// P模式下 参数地址有效性   1 地址有效
        /// </summary>
        private ushort m_pMode;
        /// <summary>
        /// S模式下 参数地址有效性   1 地址有效
        /// </summary>
        private ushort m_sMode;
        /// <summary>
        /// T模式下 参数地址有效性   1 地址有效
        /// </summary>
        private ushort m_tMode;
        /// <summary>
        /// 参数数据类型     于DynaSchemaType一一对应
        ///     0 	Int16 	Int16 - short
        ///     1 	UInt16 	UInt16 - ushort
        ///     2 	Int32 	Int32 - int
        ///     3 	UInt32 	UInt32 - uint
        ///     4 	Float 	Float - float
        ///     5 	UInt64 	UInt32 - uint
        /// </summary>
        private ushort m_dataType;
        /// <summary>
        /// 默认值 二进制数据
        /// </summary>
        private byte[] m_defValue;
        /// <summary>
        /// 最小值 二进制数据
        /// </summary>
        private byte[] m_minValue;
        /// <summary>
        /// 最大值 二进制数据
        /// </summary>
        private byte[] m_maxValue;
        /// <summary>
        /// 单位, 显示用, 没有的则为""
        /// </summary>
        public string UnitText
        {
            get
            {
                return this.unitText;
            }
            set
            {
                this.unitText = value;
            }
        }
        /// <summary>
        /// Starts as an empty string, so the unit text is never null unless a caller assigns null.
        /// </summary>
        private string unitText = "";
 
        public ParameterInfo(ushort address,
                             ushort validTime,
                             ushort pMode,
                             ushort sMode,
                             ushort tMode,
                             ushort dataType,
                             byte[] defValue,
                             byte[] minValue,
                             byte[] maxValue,
                             ushort valid) {

            this.m_address = address;
            this.m_validTime = validTime;
            this.m_pMode = pMode;
            this.m_sMode = sMode;
            this.m_tMode = tMode;
            this.m_dataType = dataType;
            // The arrays are not copied, and their length is not checked against the data type.
            this.m_minValue = minValue;
            this.m_defValue = defValue;
            this.m_maxValue = maxValue;
            this.m_valid = valid;
        }

        /// <summary>
        /// The PLC, monitor and alarm tables (ParameterInfo.BuiltInTables.cs) give the valid flag as 1.00f.
        /// </summary>
        public ParameterInfo(ushort address, ushort validTime, ushort pMode, ushort sMode, ushort tMode,
                             ushort dataType, byte[] defValue, byte[] minValue, byte[] maxValue, float valid)
            : this(address, validTime, pMode, sMode, tMode, dataType, defValue, minValue, maxValue, (ushort)valid) {
        }

        public ushort Valid {
            get {
                return this.m_valid;
            }
        }

        public ushort Address {
            get {
                return m_address;
            }
        }

        public ushort ValidTime {
            get {
                return m_validTime;
            }
        }

        public ushort PMode {
            get {
                return m_pMode;
            }
        }

        public ushort SMode {
            get {
                return m_sMode;
            }
        }
        public ushort TMode {
            get {
                return m_tMode;
            }
        }

        public ushort DataType {
            get {
                return m_dataType;
            }
        }
        public byte[] DefValue {
            get {
                return m_defValue;
            }
        }

        public byte[] MinValue {
            get {
                return m_minValue;
            }
        }

        public byte[] MaxValue {
            get {
                return m_maxValue;
            }
        }
    }
}
