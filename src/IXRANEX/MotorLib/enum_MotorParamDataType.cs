namespace IXRANEX.MotorLib
{
    /// <summary>
    /// Motor parameter kinds by storage; the codes are MotorParamDataType's (MotorInfoReadWorkerX
    /// treats code 1 as the 16-bit word whose bit fields the sub-indexed parameters share).
    /// </summary>
    public enum enum_MotorParamDataType : ushort
    {
        SixteenBitParamData = MotorParamDataType.UNS16,
    }
}
