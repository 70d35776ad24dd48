/*
 * Has no fields of its own; its only state is the inherited Enabled flag.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class DriveIOMonitorConfig : DriveFeatureConfig
    {
    }
}
