/*
 * Holds no settings beyond the Enabled flag inherited from DriveFeatureConfig.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class AutoTuneConfig : DriveFeatureConfig
    {
    }
}
