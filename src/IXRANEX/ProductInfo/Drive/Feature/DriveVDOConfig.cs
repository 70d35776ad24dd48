namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Virtual digital outputs: ports packed as bit fields into shared function parameters.
    /// </summary>
    public class DriveVDOConfig : DriveDOConfig
    {
    }
}
