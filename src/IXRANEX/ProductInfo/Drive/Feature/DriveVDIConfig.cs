namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Virtual digital inputs: ports packed as bit fields into shared function parameters.
    /// </summary>
    public class DriveVDIConfig : DriveDIConfig
    {
    }
}
