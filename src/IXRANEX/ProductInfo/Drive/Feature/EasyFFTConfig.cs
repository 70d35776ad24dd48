/*
 * Adds no settings; the inherited Enabled flag is all it holds.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class EasyFFTConfig : DriveFeatureConfig
    {
    }
}
