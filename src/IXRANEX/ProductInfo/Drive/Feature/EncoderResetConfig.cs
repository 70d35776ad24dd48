/*
 * Carries only the Enabled flag it inherits from DriveFeatureConfig.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class EncoderResetConfig : DriveFeatureConfig
    {
    }
}
