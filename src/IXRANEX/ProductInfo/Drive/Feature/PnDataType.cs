namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Value type of a parameter or monitor value, as stored in PnInfo.DataType and the monitor
    /// items. The codes are fixed by the forms (ParamHelper.ParamDataTypeString, CANopenMonitorForm);
    /// 10/11 take one word, 20/21/30 two, 22 four.
    /// </summary>
    public enum PnDataType : uint
    {
        Int16 = 10,
        UInt16 = 11,
        Uint16 = UInt16,
        Int32 = 20,
        UInt32 = 21,
        /// <summary>
        /// Four words; ParametersForm reads its limits as 64-bit values.
        /// </summary>
        UInt64 = 22,
        Bit32 = UInt64,
        Float = 30,
    }
}
