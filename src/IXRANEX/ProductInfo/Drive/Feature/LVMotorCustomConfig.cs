/*
 * Holds nothing besides the Enabled flag inherited from DriveFeatureConfig.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class LVMotorCustomConfig : DriveFeatureConfig
    {
    }
}
