namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// DriveFeature.AxisIndex of a feature set that stands for every axis of the drive.
    /// </summary>
    public enum AxisId
    {
        AXIS_ALL = -1,
    }
}
