namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Motor configuration: the motor parameter table that fits the drive.
    /// </summary>
    public class MotorSetupConfig : DriveFeatureConfig
    {
        public IXRANEX.MotorLib.Motor TheMotor { get; set; }
    }
}
