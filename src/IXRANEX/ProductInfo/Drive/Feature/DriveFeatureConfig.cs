namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Common part of every feature config: the loaders set Enabled and hand the config to
    /// DriveFeature.RegisterConfig.
    /// </summary>
    public class DriveFeatureConfig
    {
        public bool Enabled { get; set; }
    }
}
