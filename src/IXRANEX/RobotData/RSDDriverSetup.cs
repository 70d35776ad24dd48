using System.Collections.Generic;

namespace IXRANEX.RobotData {
    /// <summary>
    /// 一个驱动器的基本、本体和校准参数, 按地址存取
    /// </summary>
    /// <remarks>
    /// Starts with no parameters: nothing in the program names the drive addresses of these
    /// groups yet, so the address lists are empty until it does.
    /// </remarks>
    public class RSDDriverSetup {
        public ushort[] GetBasicAddressList() {
            return new List<ushort>(theBasicParameters.Keys).ToArray();
        }

        public RSDDriverParameter GetBasicParameter(ushort address) {
            return Find(theBasicParameters, address);
        }

        public ushort[] GetBodyAddressList() {
            return new List<ushort>(theBodyParameters.Keys).ToArray();
        }

        public RSDDriverParameter GetBodyParameter(ushort address) {
            return Find(theBodyParameters, address);
        }

        public ushort[] GetCalibrationAddressList() {
            return new List<ushort>(theCalibrationParameters.Keys).ToArray();
        }

        public RSDDriverParameter GetCalibrationParameter(ushort address) {
            return Find(theCalibrationParameters, address);
        }

        /// <summary>
        /// Unknown address returns null; the file loader skips such records.
        /// </summary>
        private static RSDDriverParameter Find(SortedDictionary<ushort, RSDDriverParameter> items, ushort address) {
            RSDDriverParameter param;
            return items.TryGetValue(address, out param) ? param : null;
        }

        private SortedDictionary<ushort, RSDDriverParameter> theBasicParameters = new SortedDictionary<ushort, RSDDriverParameter>();
        private SortedDictionary<ushort, RSDDriverParameter> theBodyParameters = new SortedDictionary<ushort, RSDDriverParameter>();
        private SortedDictionary<ushort, RSDDriverParameter> theCalibrationParameters = new SortedDictionary<ushort, RSDDriverParameter>();
    }
}
