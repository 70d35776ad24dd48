/*
 * An empty subclass: only DriveFeatureConfig's Enabled flag carries any state.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class CANopenSetupConfig : DriveFeatureConfig
    {
    }
}
