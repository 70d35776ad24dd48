/*
 * Plain data: each property holds a drive parameter number, and the inherited Enabled flag says
 * whether the drive offers position tuning at all.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// The parameters the position debug run writes.
    /// </summary>
    public class PositionTuneConfig : DriveFeatureConfig
    {
        /// <summary>
        /// These are parameter numbers, like PnAddr elsewhere, not the values to be written to
        /// them.
        /// </summary>
        public ushort ControlPn { get; set; }
        public ushort RunModePn { get; set; }
        public ushort TargetPositionPn { get; set; }
        public ushort TargetVelocityPn { get; set; }
        public ushort AccDecTimePn { get; set; }
        public ushort ToggleTimePn { get; set; }
    }
}
