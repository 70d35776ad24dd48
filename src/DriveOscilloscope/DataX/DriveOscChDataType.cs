namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// Data type codes of a channel (DriveOscChParam.DataType): how the 4-byte sample is decoded
    /// and the code written to the drive for it. The two octet arrays are the DI/DO word (masked)
    /// and a single DI/DO bit (masked and shifted).
    /// </summary>
    public enum DriveOscChDataType
    {
        Float32 = 0,
        Int32 = 1,
        UInt32 = 2,
        Int16 = 3,
        UInt16 = 4,
        Int8 = 5,
        UInt8 = 6,
        OctetArray16 = 11,
        OctetArray8 = 12
    }
}
