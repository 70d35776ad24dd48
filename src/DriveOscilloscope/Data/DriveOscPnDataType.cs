namespace DriveOscilloscope.Data
{
    /// <summary>
    /// Width of the Pn compared by the Pn trigger (Pn1419): a 16-bit word or a 32-bit pair.
    /// </summary>
    public static class DriveOscPnDataType
    {
        public const ushort S16 = 0;
        public const ushort S32 = 1;
    }
}
