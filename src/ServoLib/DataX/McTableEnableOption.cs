/*
 * Ushort enable codes: Disable is 0, Enable is 1.
 */
namespace ServoLib.DataX
{
    public static class McTableEnableOption
    {
        public const ushort Disable = 0;
        public const ushort Enable = 1;
    }
}
