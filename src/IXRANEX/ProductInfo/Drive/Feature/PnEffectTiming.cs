namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// When a written parameter takes effect (PnInfo.EffectiveTime). Codes as ParamHelper shows
    /// them: 0 at once, 1 after reboot, 2 write only, 3 read only, 4 changed by the drive itself.
    /// </summary>
    public enum PnEffectTiming : uint
    {
        WriteOnly = 2,
        ReadOnly = 3,
        SubDevice = 4,
    }
}
