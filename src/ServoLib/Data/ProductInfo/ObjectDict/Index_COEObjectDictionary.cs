namespace ServoLib.Data.ProductInfo.ObjectDict
{
    /// <summary>
    /// CoE object indexes of the drive parameter groups that CoeObjDictManager maps Pn addresses to:
    /// group n (Pn0/200/400/600/800, then Pn1000 + 100 steps) is written through 0x2000 + n and read
    /// through 0x3000 + n (the sub-index is the address within the group plus 1). The write indexes
    /// follow the 0x200A example of CANopenMonitorForm; the read range is this program's choice.
    /// </summary>
    public enum Index_COEObjectDictionary : ushort
    {
        PARAM_WRITE_P0 = 0x2000,
        PARAM_WRITE_P1 = 0x2001,
        PARAM_WRITE_P2 = 0x2002,
        PARAM_WRITE_P3 = 0x2003,
        PARAM_WRITE_P4 = 0x2004,
        PARAM_WRITE_P5 = 0x2005,
        PARAM_WRITE_P6 = 0x2006,
        PARAM_WRITE_P7 = 0x2007,
        PARAM_WRITE_P8 = 0x2008,
        PARAM_WRITE_P9 = 0x2009,
        PARAM_WRITE_P10 = 0x200A,
        PARAM_WRITE_P11 = 0x200B,
        PARAM_READ_P0 = 0x3000,
        PARAM_READ_P1 = 0x3001,
        PARAM_READ_P2 = 0x3002,
        PARAM_READ_P3 = 0x3003,
        PARAM_READ_P4 = 0x3004,
        PARAM_READ_P5 = 0x3005,
        PARAM_READ_P6 = 0x3006,
        PARAM_READ_P7 = 0x3007,
        PARAM_READ_P8 = 0x3008,
        PARAM_READ_P9 = 0x3009,
        PARAM_READ_P10 = 0x300A,
        PARAM_READ_P11 = 0x300B,
    }
}
