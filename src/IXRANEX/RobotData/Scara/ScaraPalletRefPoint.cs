/*
 * Stores one pallet reference point: position values V1 to V4, an addressing mode, coordinate
 * system IDs, a set mode and an arm posture, all as plain ints with no checks.
 */
namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 托盘参考点, V1~V4 的含义同 ScaraPointPos
    /// </summary>
    public class ScaraPalletRefPoint {
        /// <summary>
        /// 是否定义
        /// </summary>
        public bool Enable { get { return enable; } set { enable = value; } }
        /// <summary>
        /// 设定方式
        /// </summary>
        public int SetMode { get { return setMode; } set { setMode = value; } }
        /// <summary>
        /// 地址模式, ScaraPointAddressMode
        /// </summary>
        public int AddrMode { get { return addrMode; } set { addrMode = value; } }
        /// <summary>
        /// The IDs are int here but ushort in ScaraPallet, so copying a value from this class into
        /// that one needs an explicit cast.
        /// </summary>
        public int UcsID { get { return ucsID; } set { ucsID = value; } }
        public int TcsID { get { return tcsID; } set { tcsID = value; } }
        public int V1 { get { return v1; } set { v1 = value; } }
        public int V2 { get { return v2; } set { v2 = value; } }
        public int V3 { get { return v3; } set { v3 = value; } }
        public int V4 { get { return v4; } set { v4 = value; } }
        /// <summary>
        /// 臂态, ScaraArmGesture
        /// </summary>
        public int ArmMode { get { return armMode; } set { armMode = value; } }

        private bool enable;
        private int setMode;
        private int addrMode;
        private int ucsID;
        private int tcsID;
        private int v1, v2, v3, v4;
        private int armMode;

        /// <summary>
        /// Resets every field to zero or false, arm mode included. A cleared point therefore has
        /// armMode 0, not ScaraPallet's Lefty default, and unlike ScaraCoordinate.Clear it keeps
        /// nothing.
        /// </summary>
        public void Clear() {
            enable = false;
            setMode = 0;
            addrMode = 0;
            ucsID = 0;
            tcsID = 0;
            v1 = v2 = v3 = v4 = 0;
            armMode = 0;
        }
    }
}
