/*
 * Its only state is the Enabled flag inherited from DriveFeatureConfig.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class InertiaIdConfig : DriveFeatureConfig
    {
    }
}
