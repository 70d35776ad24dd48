/*
 * Integer instruction codes, paired by an A or R suffix with consecutive values: GoA to GoRZ use 1
 * to 8, JumpA/JumpR 10–11, LineA/LineR 20–21, ArcA/ArcR 30–31 and HelA/HelR 40–41, while NA is −1.
 */
namespace IXRANEX.RobotData.Scara {
    public static class ScaraInsCode {
        public const int NA = -1;
        public const int GoA = 1;
        public const int GoR = 2;

        public const int ZA = 3;
        public const int ZR = 4;

        public const int ZGoA = 5;
        public const int ZGoR = 6;

        public const int GoAZ = 7;
        public const int GoRZ = 8;

        public const int JumpA = 10;

        public const int JumpR = 11;

        public const int LineA = 20;

        public const int LineR = 21;

        public const int ArcA = 30;

        public const int ArcR = 31;

        public const int HelA = 40;

        public const int HelR = 41;
    }
}
