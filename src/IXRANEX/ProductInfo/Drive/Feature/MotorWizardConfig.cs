/*
 * An empty config: its state is just the inherited Enabled flag.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class MotorWizardConfig : DriveFeatureConfig
    {
    }
}
