/*
 * Empty subclass; the inherited Enabled flag is its whole state.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class JogConfig : DriveFeatureConfig
    {
    }
}
