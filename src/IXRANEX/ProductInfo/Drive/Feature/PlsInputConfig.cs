/*
 * Has no settings of its own; only the inherited Enabled flag.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class PlsInputConfig : DriveFeatureConfig
    {
    }
}
