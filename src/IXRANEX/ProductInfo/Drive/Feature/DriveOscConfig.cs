/*
 * Empty config type whose sole state is DriveFeatureConfig's Enabled flag.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class DriveOscConfig : DriveFeatureConfig
    {
    }
}
