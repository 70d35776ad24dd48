namespace DeviceComm.Drive
{
    /// <summary>
    /// Result of matching the online drive against the expected drive info.
    /// </summary>
    public enum DriveCommStatus : uint
    {
        /// <summary>The drive is unknown or another model (PortComm.Server.CommStatus.DEV_MATCH_ERR).</summary>
        HasDriveInfoError = 13000,
    }
}
