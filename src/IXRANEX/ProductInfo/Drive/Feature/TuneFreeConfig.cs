/*
 * Adds no members; it only names a DriveFeatureConfig subtype.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class TuneFreeConfig : DriveFeatureConfig
    {
    }
}
