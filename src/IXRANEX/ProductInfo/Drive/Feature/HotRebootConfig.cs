/*
 * No members of its own beyond the inherited Enabled flag.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class HotRebootConfig : DriveFeatureConfig
    {
    }
}
