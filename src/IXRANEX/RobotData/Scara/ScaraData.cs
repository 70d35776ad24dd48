/*
 * Owns only the instruction table, created with the object; there is no setter, so every caller
 * shares the same instance.
 */
namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// Scara机器人数据
    /// </summary>
    public class ScaraData {
        /// <summary>
        /// 指令数据；创建一次，始终返回同一实例
        /// </summary>
        public ScaraInsData GetInsData() {
            return theInsData;
        }

        private ScaraInsData theInsData = new ScaraInsData();
    }
}
