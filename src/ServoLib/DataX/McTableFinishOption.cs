/*
 * Ushort finish-option codes: PostionIns is 0, RemainPls is 1.
 */
namespace ServoLib.DataX
{
    public static class McTableFinishOption
    {
        public const ushort PostionIns = 0;
        public const ushort RemainPls = 1;
    }
}
