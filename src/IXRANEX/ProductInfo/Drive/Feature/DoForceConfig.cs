/*
 * Declares nothing itself, so it carries just the inherited Enabled flag.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class DoForceConfig : DriveFeatureConfig
    {
    }
}
