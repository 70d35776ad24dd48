/*
 * Defines two plain data holders for servo project data. DbusNodeInfo describes one node, with an
 * index, a validity flag, several IDs, a factory ID and model, an alias and a fixed four-element
 * array. DriveProjectProperty holds the name, text, series, model and two IDs of a drive, and its
 * Copy method overwrites all six of its own fields from another instance. Neither class validates
 * the values it stores.
 */
using System;
using System.IO;

namespace ServoLib.Data
{
    public class DbusNodeInfo
    {
        /// <summary>
        /// Index starts at -1, which is outside the range of array positions, until a caller
        /// assigns a real index.
        /// </summary>
        private int index = -1;
        private bool valid = false;              //是否有效
        /// <summary>
        /// The online sequence number, plcID, driveID and driveType all start at 0xFFFFFFFF, the
        /// largest uint value. driveInternalID starts at 0 instead.
        /// </summary>
        private uint deviceSn = 0xFFFFFFFF;            //设备在线序号（在网络拓扑中的位置）
        private uint plcID = 0xFFFFFFFF;
        private uint driveID = 0xFFFFFFFF;
        private uint driveType = 0xFFFFFFFF;
        private uint driveInternalID = 0;         //驱动器出厂ID
        /// <summary>
        /// The strings start empty rather than null, so callers can read Length or compare them
        /// without a null check until someone assigns null.
        /// </summary>
        private string driveInternalModel = "";     //驱动器出厂型号
        private string axisAlias = "";

        //驱动器信息
        private ushort[] driveInfoPn = new ushort[4];

        /// <summary>
        /// 索引号
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool Valid
        {
            get
            {
                return valid;
            }
            set
            {
                valid = value;
            }
        }

        /// <summary>
        /// 设备在线序号（在网络中的位置）
        /// </summary>
        public uint DbusSn
        {
            get
            {
                return deviceSn;
            }
            set
            {
                deviceSn = value;
            }
        }

        /// <summary>
        /// 轴ID
        /// </summary>
        public uint PlcID
        {
            get { return plcID; }
            set { plcID = value; }
        }

        /// <summary>
        /// 驱动器ID
        /// </summary>
        public uint DriveID
        {
            get { return driveID; }
            set { driveID = value; }
        }

        /// <summary>
        /// 伺服驱动器类型
        /// </summary>
        public uint DriveType
        {
            get
            {
                return driveType;
            }
            set
            {
                driveType = value;
            }
        }

        /// <summary>
        /// 伺服驱动器内部ID
        /// </summary>
        public uint DriveInternalID
        {
            get
            {
                return driveInternalID;
            }
            set
            {
                driveInternalID = value;
            }
        }

        /// <summary>
        /// 伺服驱动器内部型号
        /// </summary>
        public string DriveInternalModel
        {
            get
            {
                return driveInternalModel;
            }
            set
            {
                driveInternalModel = value;
            }
        }

        public string AxisAlias
        {
            get { return axisAlias; }
            set { axisAlias = value; }
        }

        /// <summary>
        /// Has only a getter, so the array reference cannot be replaced and the length stays 4. The
        /// getter returns the field's own array, so callers can change elements in place, and those
        /// changes show up in this node.
        /// </summary>
        public ushort[] DriveInfoPn
        {
            get { return driveInfoPn; }
        }
    }

    /// <summary>
    /// The IDs here default to 0, not to the 0xFFFFFFFF defaults that DbusNodeInfo uses for its
    /// PlcID and DriveID.
    /// </summary>
    public class DriveProjectProperty
    {
        private string name = "";
        private string text = "";
        private string driveSeries = "";
        private string internalModel = "";
        private uint plcID = 0;
        private uint driveID = 0;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 驱动器系列
        /// </summary>
        public string DriveSeries
        {
            get
            {
                return driveSeries;
            }
            set
            {
                driveSeries = value;
            }
        }

        /// <summary>
        /// 内部型号
        /// </summary>
        public string InternalModel
        {
            get
            {
                return internalModel;
            }
            set
            {
                internalModel = value;
            }
        }

        public uint PlcID
        {
            get { return plcID; }
            set { plcID = value; }
        }

        public uint DriveID
        {
            get { return driveID; }
            set { driveID = value; }
        }

        /// <summary>
        /// 复制内容
        /// </summary>
        public void Copy(DriveProjectProperty property)
        {
            // Assigns all six fields from the argument in turn. A null argument throws a
            // NullReferenceException on this first read, before any field has changed. The strings
            // are shared by reference, which is harmless because .NET strings are immutable.
            // Copying an instance onto itself leaves it unchanged.
            name = property.Name;
            text = property.Text;
            driveSeries = property.DriveSeries;
            internalModel = property.InternalModel;
            plcID = property.PlcID;
            driveID = property.DriveID;
        }
    }
}
