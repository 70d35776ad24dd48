/*
 * Integer debug-type codes: 0 means no debugging, and 1 to 4 are torque, speed, position and jog.
 */
namespace ServoLib.DataX
{
    public static class OscDebugType
    {
        public const int NotDebug = 0;
        public const int TorqueDebug = 1;
        public const int SpeedDebug = 2;
        public const int PositionDebug = 3;
        public const int JogDebug = 4;
    }
}
