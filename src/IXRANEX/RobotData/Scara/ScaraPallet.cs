/*
 * Describes one pallet as a grid laid out from three reference points and the row and column
 * counts, with the UCS/TCS IDs and the arm posture it uses. The reference points are created with
 * the pallet and exposed without setters, so callers change their fields in place. The counts are
 * ints that are stored without any check.
 */
using System;

namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 托盘：由三个参考点P1,P2,P3和行列数确定的点阵
    /// </summary>
    public class ScaraPallet {
        /// <summary>
        /// 是否定义
        /// </summary>
        public bool Enable { get { return enable; } set { enable = value; } }
        /// <summary>
        /// 名称
        /// </summary>
        public String Name { get { return name; } set { name = value; } }
        /// <summary>
        /// 描述
        /// </summary>
        public String Note { get { return note; } set { note = value; } }
        /// <summary>
        /// 行数
        /// </summary>
        public int RowCount { get { return rowCount; } set { rowCount = value; } }
        /// <summary>
        /// 列数
        /// </summary>
        public int ColumnCount { get { return columnCount; } set { columnCount = value; } }

        /// <summary>
        /// 参考点；创建一次，调用者原地修改
        /// </summary>
        public ScaraPalletRefPoint P1 { get { return p1; } }
        /// <summary>
        /// P2 and P3 follow P1's rule: each is the same object for the whole life of the pallet.
        /// </summary>
        public ScaraPalletRefPoint P2 { get { return p2; } }
        public ScaraPalletRefPoint P3 { get { return p3; } }

        /// <summary>
        /// UCS ID / TCS ID
        /// </summary>
        public ushort UcsID { get { return ucsID; } set { ucsID = value; } }
        /// <summary>
        /// Here the IDs are ushort, while ScaraPalletRefPoint keeps its IDs as int.
        /// </summary>
        public ushort TcsID { get { return tcsID; } set { tcsID = value; } }
        /// <summary>
        /// 臂态, ScaraArmGesture
        /// </summary>
        public int ArmMode { get { return armMode; } set { armMode = value; } }

        private bool enable;
        private String name = "";
        private String note = "";
        private int rowCount;
        private int columnCount;
        private ScaraPalletRefPoint p1 = new ScaraPalletRefPoint();
        private ScaraPalletRefPoint p2 = new ScaraPalletRefPoint();
        private ScaraPalletRefPoint p3 = new ScaraPalletRefPoint();
        private ushort ucsID;
        private ushort tcsID;
        /// <summary>
        /// The default arm posture is Lefty, whereas ScaraPalletRefPoint starts its arm mode at 0.
        /// </summary>
        private int armMode = ScaraArmGesture.Lefty;
    }
}
