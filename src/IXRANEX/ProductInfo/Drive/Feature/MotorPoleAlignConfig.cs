/*
 * Adds nothing to DriveFeatureConfig, so only Enabled carries state.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class MotorPoleAlignConfig : DriveFeatureConfig
    {
    }
}
