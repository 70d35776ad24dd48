namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Result codes of a drive exchange, compared with DrvCommWorkerEventArgs.TheCommStatus.
    /// </summary>
    public static class EDriveErrCode
    {
        /// <summary>
        /// The exchange went through (the workers' ReadOK, 10000).
        /// </summary>
        public const uint NOERR = 10000;
    }
}
