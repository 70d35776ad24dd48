/*
 * Ushort motion-mode codes. Relative is 0 and Absolute is 1, which is the reverse of the
 * declaration order.
 */
namespace ServoLib.DataX
{
    public static class McTableMotionModeOption
    {
        public const ushort Absolute = 1;
        public const ushort Relative = 0;
    }
}
