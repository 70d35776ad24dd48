/*
 * Adds no members; its only state is the inherited Enabled flag.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class BackupRestoreConfig : DriveFeatureConfig
    {
    }
}
