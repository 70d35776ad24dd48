using System;

namespace IXRANEX.RobotData.Scara {
    // Scara point format 
    /*
     * Enable:至少有一项不为0，则为真
     * UcsType:UCS,BCS,WCS
     * UcsID:UCS/TCS
     * TcsID:TCS
     * PointAddressMode:0、立即数；1、DElement
     * Posture:1、当PointAddrMode为DElement时，为TCS；2、当PointAddrMode为立即数时：根据UCS/TCS和UcsType值决定
     * Posture--UCS:x,y,z,r
     * Posture--WCS:j1r,j2r,j3,j4r
     * Posture--BCS:j1r,j2r,d3,j4r
     * ArmGesture:Righty,Lefty 当机器人坐标系、底座坐标系和UCS时存在
     */
    /// <summary>
    /// Scara点坐标
    /// </summary>
    public class ScaraPoint {
        /// <summary>
        /// 是否定义
        /// </summary>
        public bool Enable {
            get { return enable; }
            set { enable = value; }
        }

        /// <summary>
        /// 点名称
        /// </summary>
        public String Name {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public String Note {
            get { return note; }
            set { note = value; }
        }

        /// <summary>
        /// 点数据的坐标系类型
        /// 0：预定义-全局坐标系（Global Coordinate System）
        /// 1：预定义-底座坐标系（Body Coordinate System）
        /// 2：预定义-笛卡尔坐标系（Cartesian Coordinate System）
        /// 3：预定义-关节角坐标系（Angle Coordinate System）
        /// 4：预定义-用户坐标系（User Coordinate System）
        /// 5：预定义-工具坐标系（Tool Coordinate System）
        /// </summary>
        public int UcsType { get { return ucsType; } set { ucsType = value; } }

        /// <summary>
        /// UCS ID
        /// </summary>
        public int UcsID { get { return ucsID; } set { ucsID = value; } }

        /// <summary>
        /// TCS ID
        /// </summary>
        public int TcsID { get { return tcsID; } set { tcsID = value; } }

        /// <summary>
        /// 地址模式
        /// </summary>
        public int AddressMode { get { return addressMode; } set { addressMode = value; } }

        /// <summary>
        /// A new point starts undefined; only Clear resets it to false again.
        /// </summary>
        protected bool enable;
        protected String name = "";
        protected String note = "";

        /// <summary>
        /// Default frame is the user coordinate system (4), matching what Clear restores.
        /// </summary>
        protected int ucsType = (int)ScaraCoordinateType.UCS;
        protected int ucsID = 0;
        protected int tcsID = 0;
        protected int addressMode = 0;

        /// <summary>
        /// 点姿态
        /// </summary>
        public ScaraPointPos Pos { get { return posture; } }
        /// <summary>
        /// Created once and never replaced; Pos hands out this same instance, so callers edit the
        /// point in place.
        /// </summary>
        protected ScaraPointPos posture = new ScaraPointPos();

        /// <summary>
        /// 臂态，手系信息
        /// </summary>
        public int ArmGesture { get { return armGesture; } set { armGesture = value; } }
        /// <summary>
        /// 0 is ScaraArmGesture.Lefty, so a fresh or cleared point is left-handed, not NA (-1).
        /// </summary>
        protected int armGesture = 0;

        /// <summary>
        /// Name is left untouched so the point keeps its slot in ScaraPointData's name index. Clear
        /// sets addressMode to 0 (Immediate), unlike the DElement mode ScaraPointData gives new
        /// points.
        /// </summary>
        public void Clear() {
            note = "";
            ucsType = (int)ScaraCoordinateType.UCS;
            ucsID = 0;
            tcsID = 0;
            addressMode = 0;
            // Values are zeroed on the existing posture object so references taken from Pos stay
            // valid.
            posture.V1 = posture.V2 = posture.V3 = posture.V4=0;
            armGesture = 0;
            enable = false;
        }

        /// <summary>
        /// Copies values field by field into this point's own posture rather than sharing other's,
        /// so later edits to either point stay separate. Name and note are not copied, which keeps
        /// the target's table slot and name index intact. A null other throws.
        /// </summary>
        public void Copy(ScaraPoint other) {
            ucsType = other.UcsType;
            ucsID = other.UcsID;
            tcsID = other.TcsID;
            addressMode = other.AddressMode;
            posture.V1 = other.Pos.V1;
            posture.V2 = other.Pos.V2;
            posture.V3 = other.Pos.V3;
            posture.V4 = other.Pos.V4;
            armGesture = other.ArmGesture;
            enable = other.Enable;
        }
    }
}
