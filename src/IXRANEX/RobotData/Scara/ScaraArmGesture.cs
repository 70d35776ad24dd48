/*
 * Integer arm-gesture codes; ScaraRobot's presets store Lefty, value 0, as the arm mode.
 */
namespace IXRANEX.RobotData.Scara {
    public static class ScaraArmGesture {
        public const int NA = -1;
        public const int Lefty = 0;
        public const int Righty = 1;
    }
}
