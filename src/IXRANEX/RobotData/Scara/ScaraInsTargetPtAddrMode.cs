/*
 * Integer target-point addressing codes: two point-list modes at 1–2, three pallet modes at 3–5,
 * and NA at −1.
 */
namespace IXRANEX.RobotData.Scara {
    public static class ScaraInsTargetPtAddrMode {
        public const int NA = -1;
        public const int PointListPt1 = 1;

        public const int PointListPt2 = 2;

        public const int PalletPt1 = 3;

        public const int PalletPt2 = 4;

        public const int PalletPt3 = 5;
    }
}
