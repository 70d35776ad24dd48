/*
 * Declares a data class in the delta namespace with no fields, properties or logic.
 */
namespace IXRANEX.RobotData.Delta {
    public class DeltaData {
        /// <summary>
        /// 构造
        /// </summary>
        public DeltaData() {
        }
    }
}
