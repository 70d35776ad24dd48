namespace ServoLib.UI
{
    /// <summary>
    /// Data type codes of ParameterInfo.DataType (ParameterInfoManager maps the drive info codes to these).
    /// </summary>
    public static class ParameterDataType
    {
        public const ushort UInt16 = 0;
        public const ushort UInt32 = 1;
        public const ushort Int16 = 2;
        public const ushort Int32 = 3;
        public const ushort Single = 4;
    }
}
