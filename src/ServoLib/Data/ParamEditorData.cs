/*
 * Holds the parameter editor's working copy of drive parameters, split into seven fixed group
 * types. Initialize takes address lists and per-address info from a PnInfoManager, keeps each
 * address that lies inside its group's range and has info, and creates a ParamData with the
 * default value copied into ParamValue and SettingValue cleared. ParamEditorData keeps two indexes
 * in step, group type to ParamGroupData and address to group type, so an item can be found by
 * address alone. Each ParamData owns two fixed 8-byte buffers that callers fill in place, each
 * with its own validity flag.
 */
using System;
using System.Collections.Generic;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.Data
{
    /// <summary>
    /// 参数数据
    /// </summary>
    public class ParamData
    {
        private uint address;
        /// <summary>
        /// Both buffers are 8 bytes, the largest length ParamValueLength returns; only the first
        /// Length bytes of ParamValue are filled from defaults.
        /// </summary>
        private byte[] settingValue = new byte[8];
        private byte[] paramValue = new byte[8];
        private uint valid;
        private uint length;
        private uint settingValueValid;
        private uint paramValueValid;
        
        /// <summary>
        /// Set by ParamGroupData.MarkWriteErrorSettingValue and reset by
        /// ClearSettingValueWriteErrorMark.
        /// </summary>
        private bool hasWriteSettingValueError = false;

        /// <summary>
        /// 参数地址
        /// </summary>
        public uint Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// 1：参数在系统中有效(参考 NumberDefine.DefGeneral.IsNA)
        /// </summary>
        public uint Valid
        {
            get { return valid; }
            set { valid = value; }
        }

        /// <summary>
        /// 0：参数值无效（1: 有效）（参考NumberDefine.DefGeneral.IsNA）
        /// </summary>
        public const uint IsInvalid = 0x0;
        public const uint IsValid = 0x1;

        /// <summary>
        /// 参数数据的长度
        /// </summary>
        public uint Length
        {
            get { return length; }
            set { length = value; }
        }

        /// <summary>
        /// 设定值是否有效
        /// </summary>
        public uint SettingValueValid
        {
            get { return settingValueValid; }
            set { settingValueValid = value; }
        }

        /// <summary>
        /// 设定值数据
        /// </summary>
        public byte[] SettingValue
        {
            // Getter only: the array is never replaced, so clearing and editing happen in place on
            // the returned reference.
            get { return settingValue; }
        }

        /// <summary>
        /// 参数值是否有效
        /// </summary>
        public uint ParamValueValid
        {
            get { return paramValueValid; }
            set { paramValueValid = value; }
        }

        /// <summary>
        /// 参数数据
        /// </summary>
        public byte[] ParamValue
        {
            get { return paramValue; }
        }

        public bool HasWriteSettingValueError
        {
            get { return hasWriteSettingValueError; }
            set { hasWriteSettingValueError = value; }
        }
    }

    /// <summary>
    /// 参数组数据
    /// </summary>
    public class ParamGroupData
    {
        private uint mGroupType;
        /// <summary>
        /// Keyed by ParamData.Address; the first item added for an address is kept.
        /// </summary>
        private Dictionary<uint, ParamData> theParamDataItems;

        public ParamGroupData(uint groupType)
        {
            mGroupType = groupType;
            theParamDataItems = new Dictionary<uint, ParamData>();
        }

        /// <summary>
        /// 参数组类型
        /// </summary>
        public uint GroupType
        {
            get { return mGroupType; }
        }

        /// <summary>
        /// 有效参数的数量
        /// </summary>
        public uint ParamCount
        {
            // Counts every item added, whatever its Valid flag.
            get { return (uint)theParamDataItems.Count; }
        }
        
        /// <summary>
        /// 返回参数组中的所有地址
        /// </summary>
        /// <returns>
        /// 参数地址数组
        /// </returns>
        public uint[] GetParamsAddress()
        {
            uint[] paramAddrs = new uint[theParamDataItems.Count];
            theParamDataItems.Keys.CopyTo(paramAddrs, 0);
            return paramAddrs;
        }
        
        /// <summary>
        /// 根据参数地址返回参数数据
        /// </summary>
        /// <param name="address">参数地址</param>
        /// <returns>
        /// 参数数据
        /// </returns>
        public ParamData GetParamData(uint address)
        {
            if (!theParamDataItems.ContainsKey(address))
            {
                return null;
            }
            return theParamDataItems[address];
        }

        /// <summary>
        /// 清除指定地址的参数数据的设定值
        /// </summary>
        /// <param name="address">参数地址</param>
        public void ClearSettingValue(uint address)
        {
            if (theParamDataItems.ContainsKey(address))
            {
                // Zeroes all 8 bytes, not just Length, and marks the setting invalid; an unknown
                // address is ignored.
                Array.Clear(theParamDataItems[address].SettingValue, 0, theParamDataItems[address].SettingValue.Length);
                theParamDataItems[address].SettingValueValid = 0;
            }
        }

        /// <summary>
        /// 清除所有的参数数据的设定值
        /// </summary>
        public void ClearAllSettingValue()
        {
            foreach (KeyValuePair<uint, ParamData> paramDataItem in theParamDataItems)
            {
                Array.Clear(paramDataItem.Value.SettingValue, 0, paramDataItem.Value.SettingValue.Length);
                paramDataItem.Value.SettingValueValid = 0;
            }
        }

        /// <summary>
        /// 清除所有的参数数据的设定值
        /// </summary>
        /// <param name="ignoreAddressList">忽略的参数地址列表</param>
        public void ClearAllSettingValue(List<uint> ignoreAddressList)
        {
            foreach (KeyValuePair<uint, ParamData> paramDataItem in theParamDataItems)
            {
                // List.Contains is a linear search, so each item costs one scan of the ignore
                // list; a null list throws.
                if (ignoreAddressList.Contains(paramDataItem.Key))
                {
                    continue;
                }
                Array.Clear(paramDataItem.Value.SettingValue, 0, paramDataItem.Value.SettingValue.Length);
                paramDataItem.Value.SettingValueValid = 0;
            }
        }

        /// <summary>
        /// 标记参数编辑器数据组中的参数项是否修改错误
        /// </summary>
        /// <param name="errorAddressList">错误参数地址列表</param>
        public void MarkWriteErrorSettingValue(List<uint> errorAddressList)
        {
            foreach (KeyValuePair<uint, ParamData> paramDataItem in theParamDataItems)
            {
                // Assigns every item, so addresses missing from the list lose any earlier mark;
                // the list replaces the previous marks instead of adding to them.
                paramDataItem.Value.HasWriteSettingValueError = errorAddressList.Contains(paramDataItem.Key);
            }
        }

        /// <summary>
        /// 清除所有参数数据的修改错误标记
        /// </summary>
        public void ClearSettingValueWriteErrorMark()
        {
            foreach (KeyValuePair<uint, ParamData> paramDataItem in theParamDataItems)
            {
                paramDataItem.Value.HasWriteSettingValueError = false;
            }
        }
        
        /// <summary>
        /// 添加参数数据
        /// </summary>
        /// <param name="paramData">参数数据</param>
        public void AddParamDataItem(ParamData paramData)
        {
            // A duplicate address is dropped silently and the existing item stays.
            if (!theParamDataItems.ContainsKey(paramData.Address))
            {
                theParamDataItems.Add(paramData.Address, paramData);
            }
        }
    }

    /// <summary>
    /// 参数编辑器数据
    /// </summary>
    public class ParamEditorData
    {
        /// <summary>
        /// 参数组分类：系统组
        /// </summary>
        public const uint SystemParams = 1;

        /// <summary>
        /// 参数组分类：增益滤波器组
        /// </summary>
        public const uint GainFilterParams = 2;

        /// <summary>
        /// 参数组分类：驱动模式组
        /// </summary>
        public const uint ControlModeParams = 3;

        /// <summary>
        /// 参数组分类：端口组
        /// </summary>
        public const uint PortParams = 4;
        
        /// <summary>
        /// 参数组分类：PLC组
        /// </summary>
        public const uint PlcParams = 5;
        
        /// <summary>
        /// 参数组分类：EtherCAT组
        /// </summary>
        public const uint EcatParams = 6;

        /// <summary>
        /// 参数组分类：机器人设置组
        /// </summary>
        public const uint RobotParams = 7;


        /// <summary>
        /// Maps each parameter address to its group type; with theGroupDataItems it lets
        /// GetParamData find an item in two lookups, and InitializeParamGroupData adds to both.
        /// </summary>
        private Dictionary<uint, uint> paramGroups = new Dictionary<uint, uint>();
        private Dictionary<uint, ParamGroupData> theGroupDataItems = new Dictionary<uint, ParamGroupData>();
        
        /// <summary>
        /// 参数组数量
        /// </summary>
        public uint GroupCount
        {
            get { return (uint)theGroupDataItems.Count; }
        }
        
        /// <summary>
        /// 返回所有参数组中的所有有效参数的总和
        /// </summary>
        /// <returns>
        /// 参数数量
        /// </returns>
        public uint GetParamCount()
        {
            uint paramCount = 0;
            foreach (KeyValuePair<uint, ParamGroupData> groupDataItem in theGroupDataItems)
            {
                // Sums ParamCount over every group, including empty ones, which add 0.
                paramCount += groupDataItem.Value.ParamCount;
            }
            return paramCount;
        }

        /// <summary>
        /// 返回所有的参数组类型
        /// </summary>
        /// <returns>
        /// 参数组类型数组
        /// </returns>
        public uint[] GetGroupsType()
        {
            uint[] groupsType = new uint[theGroupDataItems.Count];
            theGroupDataItems.Keys.CopyTo(groupsType, 0);
            return groupsType;
        }

        /// <summary>
        /// 根据参数组类型返回参数组数据
        /// </summary>
        /// <param name="groupType">参数组类型</param>
        /// <returns>
        /// 参数组数据
        /// </returns>
        public ParamGroupData GetParamGroupData(uint groupType)
        {
            if (!theGroupDataItems.ContainsKey(groupType))
            {
                return null;
            }
            return theGroupDataItems[groupType];
        }

        /// <summary>
        /// 根据参数地址返回参数数据
        /// </summary>
        /// <param name="address">参数地址</param>
        /// <returns>
        /// 参数数据
        /// </returns>
        public ParamData GetParamData(uint address)
        {
            if (!paramGroups.ContainsKey(address))
            {
                return null;
            }
            // Only InitializeParamGroupData fills paramGroups, and it registers the group first,
            // so the group lookup here always finds an entry.
            return theGroupDataItems[paramGroups[address]].GetParamData(address);
        }

        /// <summary>
        /// 清除指定地址的参数数据的设定值
        /// </summary>
        /// <param name="address">参数地址</param>
        public void ClearParamSettingValue(uint address)
        {
            // Same effect as ParamGroupData.ClearSettingValue, but the group is resolved from the
            // address.
            ParamData paramData = GetParamData(address);
            if (null != paramData)
            {
                Array.Clear(paramData.SettingValue, 0, paramData.SettingValue.Length);
                paramData.SettingValueValid = 0;
            }
        }

        /// <summary>
        /// 初始化参数编辑器数据
        /// </summary>
        public void Initialize(PnInfoManager pnInfoMgr)
        {
            // Must run only once per instance: a second call adds the same group types again and
            // Dictionary.Add throws ArgumentException.
            ushort[] paramAddrs = null;

            paramAddrs = pnInfoMgr.GetPnAddressList(10);
            // Each group keeps only addresses inside its inclusive range: 0x0000-0x00C7 is 0-199
            // decimal, and the following groups take 200-399, 400-599, 600-799, 800-899, 900-999
            // and 1100-1199.
            InitializeParamGroupData(SystemParams, pnInfoMgr, paramAddrs, 0x0000, 0x00C7);

            paramAddrs = pnInfoMgr.GetPnAddressList(20);
            InitializeParamGroupData(GainFilterParams, pnInfoMgr, paramAddrs, 0x00C8, 0x018F);

            paramAddrs = pnInfoMgr.GetPnAddressList(30);
            InitializeParamGroupData(ControlModeParams, pnInfoMgr, paramAddrs, 0x0190, 0x0257);

            paramAddrs = pnInfoMgr.GetPnAddressList(40);
            InitializeParamGroupData(PortParams, pnInfoMgr, paramAddrs, 0x0258, 0x031F);

            paramAddrs = pnInfoMgr.GetPnAddressList(50);
            InitializeParamGroupData(PlcParams, pnInfoMgr, paramAddrs, 0x0320, 0x0383);

            InitializeParamGroupData(EcatParams, pnInfoMgr, paramAddrs, 0x0384, 0x03E7);

            paramAddrs = pnInfoMgr.GetPnAddressList(70);
            InitializeParamGroupData(RobotParams, pnInfoMgr, paramAddrs, 0x044C, 0x04B7);
        }

        private void InitializeParamGroupData(uint groupType, PnInfoManager pnInfoMgr, ushort[] groupAddrList, ushort minPnAddr, ushort maxPnAddr)
        {
            ParamGroupData paramGroup = new ParamGroupData(groupType);
            // The group is registered before any address is checked, so a group with no matching
            // addresses still appears in GetGroupsType with ParamCount 0.
            theGroupDataItems.Add(groupType, paramGroup);

            ParamData paramData = null;
            PnInfo info = null;
            foreach (ushort address in groupAddrList)
            {
                // Example: for PlcParams, address 0x0383 is kept and 0x0384 is skipped, because
                // both bounds are inclusive.
                if (address < minPnAddr || address > maxPnAddr)
                {
                    continue;
                }

                info = pnInfoMgr.GetPnInfo(address);
                if (null == info)
                {
                    continue;
                }

                // Added before the ParamData is built; an address appearing twice in the list
                // throws here, so AddParamDataItem never meets a duplicate coming from this path.
                paramGroups.Add(address, groupType);

                paramData = new ParamData();
                paramData.Address = info.Address;
                // Enable maps to 1 or 0, the same values as IsValid and IsInvalid.
                paramData.Valid = info.Enable ? 1u : 0u;
                paramData.Length = ParamValueLength(info.DataType);

                paramData.ParamValueValid = ParamData.IsValid;
                // Copies Length bytes of the default: data type 20 copies 4 bytes into
                // ParamValue[0..3] and leaves bytes 4-7 zero, an unknown type gives Length 0 and
                // copies nothing, and a DefaultValue shorter than Length makes Array.Copy throw.
                Array.Copy(info.DefaultValue, 0, paramData.ParamValue, 0, paramData.Length);
                
                paramData.SettingValueValid = ParamData.IsInvalid;
                // The editable value starts zeroed and invalid, so only ParamValue carries the
                // default until something writes SettingValue.
                Array.Clear(paramData.SettingValue, 0, paramData.SettingValue.Length);

                paramGroup.AddParamDataItem(paramData);
            }
        }

        private uint ParamValueLength(uint dataType)
        {
            uint dataLength = 0;
            // Maps type codes to byte sizes: 10 and 11 give 2, 20, 21 and 30 give 4, 22 gives 8,
            // and any other code gives 0.
            switch (dataType)
            {
                case 10:
                case 11:
                    dataLength = 2;
                    break;

                case 20:
                case 21:
                case 30:
                    dataLength = 4;
                    break;

                case 22:
                    dataLength = 8;
                    break;

                default:
                    break;
            }
            return dataLength;
        }
    }
}
