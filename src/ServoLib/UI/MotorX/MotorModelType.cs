/*
 * Uint motor model codes: NA is 0, then Basic, Plus and Resolver are 1 to 3.
 */
namespace ServoLib.UI.MotorX
{
    public static class MotorModelType
    {
        public const uint NA = 0;
        public const uint Basic = 1;
        public const uint Plus = 2;
        public const uint Resolver = 3;
    }
}
