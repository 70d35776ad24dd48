/*
 * Declares no members; only the inherited Enabled flag holds state.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class LVMotorCustomWizardConfig : DriveFeatureConfig
    {
    }
}
