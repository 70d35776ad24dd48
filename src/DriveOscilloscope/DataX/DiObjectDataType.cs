namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// Data type codes of the object dictionaries (ObjectDictionaryItem.ParamDataType).
    /// </summary>
    public enum DiObjectDataType
    {
        UInt8 = 0x01,
        UInt16 = 0x02,
        UInt32 = 0x03,
        Int8 = 0x06,
        Int16 = 0x07,
        Int32 = 0x08,
        Float = 0x0A
    }
}
