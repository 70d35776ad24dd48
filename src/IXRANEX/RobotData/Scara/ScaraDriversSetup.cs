/*
 * Keeps one RSDDriverSetup for each of four joints in a fixed array; callers change the returned
 * setups in place.
 */
namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 四个关节(J1~J4)驱动器的参数设置
    /// </summary>
    public class ScaraDriversSetup {
        /// <summary>
        /// 按关节索引获取驱动器设置, 0~3 (J1~J4)；越界返回null
        /// </summary>
        public RSDDriverSetup GetDriverSetup(int index) {
            return (index < 0 || index >= theDrivers.Length) ? null : theDrivers[index];
        }

        private RSDDriverSetup[] theDrivers = {
            new RSDDriverSetup(), new RSDDriverSetup(), new RSDDriverSetup(), new RSDDriverSetup()
        };
    }
}
