namespace IXRANEX.ProductInfo
{
    /// <summary>
    /// Product family code: D8078 with the last three digits dropped (ProductInfoManager.IsPLC,
    /// IsPTC and IsDrive list the same codes).
    /// </summary>
    public enum PLCModelID : ushort
    {
        NA = 0,
        PCM_1M = 10000,
        PCM_2M = 20000,
        PCM_2MU = 21000,
        PCM_2MU_TC08 = 22000,
        PCM_2MU_PT08 = 23000,
        PCM_3M = 30000,
        DRIVE_BASIC = 15000,
        DRIVE_SMART = 16000,
    }
}
