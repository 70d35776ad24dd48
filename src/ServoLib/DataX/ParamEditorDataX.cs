  /*
   * Holds the parameter editor's data for one drive axis. Initialize walks the axis's parameter
   * groups from the drive description and creates one ParamDataX per defined address, storing it
   * both in its group and in a dictionary of all parameters keyed by address. Each parameter
   * carries Now, Set and Bak buffers with validity flags; a pending write is a Set buffer whose
   * SetValueIsValid is true, and the offline write methods copy it into Now and Bak and clear the
   * flag. Custom parameters and their info are kept in separate dictionaries plus an address list,
   * changed only through their add and delete methods.
   */
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.IO;
  
  using IXRANEX.ProductInfo.Drive;
  using IXRANEX.ProductInfo.Drive.Feature;
  using ServoLib.Data;
  using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;
  
  namespace ServoLib.DataX
  {
    public class ParamEditorDataX
    {

        DriveInfo drvInfo_LoadFromFile;
        /// <summary>
        /// 设置/获取当前驱动器参数信息的文件名
        /// </summary>
        public string FileFullName
        {
            set { fileFullName = value; }
            get { return fileFullName; }
        }
        /// <summary>
        /// 设置/获取是否从文件加载驱动器信息
        /// </summary>
        public bool IsLoadDriveInfoFromFile
        {
            set { isLoadDriveInfoFromFile = value; }
            get { return isLoadDriveInfoFromFile; }
        }

        /// <summary>
        /// 设置/获取通过文件加载的驱动器信息
        /// </summary>
        public DriveInfo DriveInfo_LoadFromFile
        {
            set { drvInfo_LoadFromFile = value; }
            get { return drvInfo_LoadFromFile; }
        }

        /// <summary>
        /// 设置/获取运动轴的工艺和列表数据
        /// </summary>
        public AxisInfo AxisInfoObject
        {
            set { axisInfoObject = value; }
            get { return axisInfoObject; }
        }

        #region 函数段
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="drvInfo">驱动器信息</param>
        /// <param name="axisIdx">轴列表索引</param>
        public void Initialize(DriveInfo drvInfo, int axisIdx)
        {
            //加载数据
            LoadParametersData(drvInfo, axisIdx);
        }

        /// <summary>
        /// 加载参数数据
        /// </summary>
        /// <param name="drvInfo">驱动器信息对象</param>
        /// <param name="axisIdx">轴列表索引</param>
        private void LoadParametersData(DriveInfo drvInfo, int axisIdx)
        {
            // A missing drive feature or editor config ends loading quietly, so the call adds no
            // groups or parameters.
            DriveFeature df = drvInfo.GetDriveFeature(axisIdx);
            if (df == null) return;
            ParameterEditorConfig paramEditorCfg = df.ParamEditorCfg;
            if (paramEditorCfg == null) return;

            int groupCount = paramEditorCfg.GetParamGroupCount();

            ParameterGroup paramGrp = null;
            // Groups are appended in config index order and null groups are skipped, so
            // GetGroup(i) follows the config order with the skipped entries left out.
            for (int i = 0; i < groupCount; ++i)
            {
                paramGrp = paramEditorCfg.GetParamGroupByIndex(i);
                if (paramGrp != null)
                {
                    LoadParametersGroupData(drvInfo.PnInfoMgr, paramGrp);//加载参数组数据
                }
            }

        }

        /// <summary>
        /// 加载参数组数据
        /// </summary>
        /// <param name="group">参数组对象</param>
        private void LoadParametersGroupData(PnInfoManager piMgr, ParameterGroup group)
        {
            ParamGroupX groupX = new ParamGroupX();
            groupX.StartPnAddr = group.StartPnAddress;
            groupX.MaxPnCount = group.MaxPnCount;
            PnInfo pnInfo = null;
            ushort pnAddr = group.StartPnAddress;
            ParamDataX paramData = null;
            ushort maxPnCount = group.MaxPnCount;
            // Scans MaxPnCount consecutive addresses from StartPnAddress; for example, start
            // 0x0100 with count 3 looks up 0x0100, 0x0101 and 0x0102. Addresses with no PnInfo are
            // skipped, so a group can hold fewer parameters than MaxPnCount, or none, and is still
            // appended.
            for (ushort k = 0; k < maxPnCount; ++k)
            {
                pnInfo = piMgr.GetPnInfo(pnAddr);
                if (pnInfo != null)
                {
                    paramData = new ParamDataX();
                    LoadParamPredefineData(paramData, pnInfo);//预定义数据
                    // The same ParamDataX object goes into the group and the flat dictionary, so
                    // both views share its edits. If the flat dictionary already has the address,
                    // AddParam keeps the earlier object and this one lives only in the group.
                    groupX.Add(paramData);//加入到组
                    //加入到全部参数列表
                    AddParam(paramData);
                }
                // pnAddr is a ushort, so it wraps to 0 after 65535.
                pnAddr++;
            }
            //加入到参数组列表
            AddGroup(groupX);
        }

        /// <summary>
        /// 加载参数的预定义数据
        /// </summary>
        /// <param name="paramData"></param>
        /// <param name="pnInfo"></param>
        private void LoadParamPredefineData(ParamDataX paramData, PnInfo pnInfo)
        {
            paramData.PnAddr = pnInfo.Address;
            // ByteSize comes from DataType: 10 and 11 give 2 bytes, 20, 21 and 30 give 4, and 22
            // gives 8. Any other type keeps the ByteSize the ParamDataX already has, and that size
            // drives every copy below.
            if (pnInfo.DataType == 11)
            {
                paramData.ByteSize = 2;
            }
            else if (pnInfo.DataType == 10)
            {
                paramData.ByteSize = 2;
            }
            else if (pnInfo.DataType == 21)
            {
                paramData.ByteSize = 4;
            }
            else if (pnInfo.DataType == 20)
            {
                paramData.ByteSize = 4;
            }
            else if (pnInfo.DataType == 30)
            {
                paramData.ByteSize = 4;
            }
            else if (pnInfo.DataType == 22)
            {
                paramData.ByteSize = 8;
            }
            // Now and Bak start as the first ByteSize bytes of the default value and count as
            // valid, while Set is zeroed and marked invalid, so a freshly loaded parameter has no
            // pending write.
            Array.Copy(pnInfo.DefaultValue, 0, paramData.NowBuffer, 0, paramData.ByteSize);
            Array.Clear(paramData.SetBuffer, 0, paramData.ByteSize);
            Array.Copy(pnInfo.DefaultValue, 0, paramData.BakBuffer, 0, paramData.ByteSize);
            paramData.NowValueIsValid = true;
            paramData.SetValueIsValid = false;
            paramData.BakValueIsValid = true;
            paramData.EnableRead = true;
            paramData.EnableBatchRead = true;
            // Writing is disabled when EffectiveTime is 3; batch writing follows
            // EnableBatchDownload on its own.
            paramData.EnableWrite = (pnInfo.EffectiveTime != 3);
            paramData.EnableBatchWrite = pnInfo.EnableBatchDownload;
        }
        #endregion



        #region 参数组列表
        /// <summary>
        /// 参数组数量
        /// </summary>
        public int GroupCount
        {
            get { return theGroupItems.Count; }
        }
        /// <summary>
        /// 添加参数组
        /// </summary>
        /// <param name="group"></param>
        public void AddGroup(ParamGroupX group)
        {
            theGroupItems.Add(group);
        }
        /// <summary>
        /// 获取参数组
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ParamGroupX GetGroup(int index)
        {
            // An out-of-range index returns null instead of throwing.
            if ((index >= 0) && (index < theGroupItems.Count))
            {
                return theGroupItems[index];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 判断某个参数组里面是否有参数具有有效的写值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool CheckGroupIfHasValidSetValue(int index)
        {
            //获取组
            ParamGroupX grp = GetGroup(index);
            if (grp == null) return false;
            //遍历组的参数，判断是否有参数的SetValueIsValid是否是True
            bool hasValidSetValue = false;
            ushort[] pals = grp.GetPnAddrItems();
            int count = grp.ParamsCount;
            ParamDataX pd = null;
            ushort pa = 0;
            for (ushort i = 0; i < count; ++i)
            {
                pa = pals[i];
                // Addresses come from the group, but the flag is read from the flat dictionary's
                // object; the loop stops at the first pending write.
                pd = GetParam(pa);
                if (pd != null)
                {
                    if (pd.SetValueIsValid == true)
                    {
                        hasValidSetValue = true;
                        break;
                    }
                }
            }            
            return hasValidSetValue;
        }
        #endregion

        #region 参数列表

        /// <summary>
        /// 清空所有参数的写值
        /// </summary>
        public void ClearAllSetValue()
        {
            foreach (ParamDataX pd in theParamItems.Values)
            {
                // Only clears the flag; the Set buffer bytes stay as they are.
                pd.SetValueIsValid = false;
            }
        }
        /// <summary>
        /// 判断是否有参数具有有效的写值设定值
        /// </summary>
        /// <returns></returns>
        public bool CheckIfHasValidSetValue()
        {
            bool hasValidSetValue = false;

            foreach (ParamDataX pd in theParamItems.Values)
            {
                if (pd.SetValueIsValid == true)
                {
                    hasValidSetValue = true;
                    break;
                }
            }
            return hasValidSetValue;
        }
        /// <summary>
        /// (脱机运行)将所有参数的写值设为当前值
        /// </summary>
        public void WriteAllToActiveValue_Offline()
        {
            foreach (ParamDataX pd in theParamItems.Values)
            {
                // Only parameters with a pending write are copied: ByteSize bytes of Set go into
                // both Now and Bak, then the write counts as applied and the flag is cleared.
                if (pd.SetValueIsValid == true)
                {
                    Array.Copy(pd.SetBuffer, pd.NowBuffer, pd.ByteSize);
                    Array.Copy(pd.SetBuffer, pd.BakBuffer, pd.ByteSize);

                    pd.NowValueIsValid = true;
                    pd.BakValueIsValid = true;
                    pd.SetValueIsValid = false;

                }
            }
        }

        /// <summary>
        /// 参数数量
        /// </summary>
        public int ParamCount
        {
            get { return theParamItems.Count; }
        }
        /// <summary>
        /// 获取所有参数地址列表
        /// </summary>
        /// <returns></returns>
        public ushort[] GetPnAddrItems()
        {
            // Returns a copy of the keys in dictionary enumeration order, not sorted by address.
            return theParamItems.Keys.ToArray();
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="paramData">参数数据对象</param>
        public void AddParam(ParamDataX paramData)
        {
            // A duplicate PnAddr is ignored, so the first object added for an address stays.
            if (!theParamItems.ContainsKey(paramData.PnAddr))
            {
                theParamItems.Add(paramData.PnAddr, paramData);
            }
        }
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="pnAddr">P参数地址</param>
        /// <returns>参数数据对象</returns>
        public ParamDataX GetParam(ushort pnAddr)
        {
            if (theParamItems.ContainsKey(pnAddr))
            {
                return theParamItems[pnAddr];
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 自定义列表
        /// <summary>
        /// 清空自定义参数的写值
        /// </summary>
        public void CustamParameters_ClearAllSetValue()
        {
            //自定义参数
            foreach (ParamDataX pd in theCustomParamItems.Values)
            {
                pd.SetValueIsValid = false;
            }
        }

        /// <summary>
        /// 判断是否有自定义参数具有有效的写值设定值
        /// </summary>
        /// <returns></returns>
        public bool CustomParameters_CheckIfHasValidSetValue()
        {
            bool hasValidSetValue = false;
            //自定义参数
            foreach (ParamDataX pd in theCustomParamItems.Values)
            {
                if (pd.SetValueIsValid == true)
                {
                    hasValidSetValue = true;
                    break;
                }
            }
            return hasValidSetValue;
        }


        /// <summary>
        /// (脱机运行)将所有自定义参数的写值设为当前值
        /// </summary>
        public void CustomParameters_WriteAllToActiveValue_Offline()
        {
            //自定义参数
            foreach (ParamDataX pd in theCustomParamItems.Values)
            {
                // Works like WriteAllToActiveValue_Offline, but only over the custom parameter
                // objects.
                if (pd.SetValueIsValid == true)
                {
                    Array.Copy(pd.SetBuffer, pd.NowBuffer, pd.ByteSize);
                    Array.Copy(pd.SetBuffer, pd.BakBuffer, pd.ByteSize);

                    pd.NowValueIsValid = true;
                    pd.BakValueIsValid = true;
                    pd.SetValueIsValid = false;
                }
            }
        }

        /// <summary>
        /// 添加自定义参数
        /// </summary>
        /// <param name="paramData"></param>
        public void AddCustomParam(ParamDataX paramData)
        {
            // Custom parameter objects are kept apart from theParamItems; adding one here touches
            // neither the info dictionary nor the address list.
            if (!theCustomParamItems.ContainsKey(paramData.PnAddr))
            {
                theCustomParamItems.Add(paramData.PnAddr, paramData);
            }
        }
        /// <summary>
        /// 删除自定义参数
        /// </summary>
        /// <param name="pnAddr"></param>
        public void DeleteCustomParam(ushort pnAddr)
        {
            if (theCustomParamItems.ContainsKey(pnAddr))
            {
                theCustomParamItems.Remove(pnAddr);
            }
        }
        /// <summary>
        /// 删除所有自定义参数
        /// </summary>
        public void DeleteAllCustomParameters()
        {
            theCustomParamItems.Clear();
        }
        /// <summary>
        /// 获取自定义参数
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        public ParamDataX GetCustomParam(ushort pnAddr)
        {
            if (theCustomParamItems.ContainsKey(pnAddr))
            {
                return theCustomParamItems[pnAddr];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 自定义参数信息数量
        /// </summary>
        public int CustomParamCount
        {
            // Counts custom parameter info entries, not the ParamDataX objects in
            // theCustomParamItems, which are managed separately.
            get { return theCustomParamInfoItems.Count; }
        }
        /// <summary>
        /// 获取所有自定义参数地址列表
        /// </summary>
        /// <returns></returns>
        public ushort[] GetCustomPnAddrItems()
        {
            // Returns addresses in the list's current order: insertion order until
            // GetSortedCustomPnAddrItems sorts the list.
            return thePnAddrList.ToArray();
        }
        /// <summary>
        /// 获取排序后的所有自定义参数地址列表(按P地址大小排序)
        /// </summary>
        /// <returns></returns>
        public ushort[] GetSortedCustomPnAddrItems()
        {
            // Sorts the stored list in place, so later GetCustomPnAddrItems calls also return
            // ascending order.
            thePnAddrList.Sort();
            return thePnAddrList.ToArray();
        }

        /// <summary>
        /// 获取自定义参数信息
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        public CustomParamInfo GetCustomParamInfo(ushort pnAddr)
        {
            if (theCustomParamInfoItems.ContainsKey(pnAddr))
            {
                return theCustomParamInfoItems[pnAddr];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 添加自定义参数信息
        /// </summary>
        /// <param name="paramInfo"></param>
        public void AddCustomParamInfo(CustomParamInfo paramInfo)
        {
            // Adds to the info dictionary and the address list together to keep them in step; a
            // duplicate address changes neither.
            if (!theCustomParamInfoItems.ContainsKey(paramInfo.Address))
            {
                theCustomParamInfoItems.Add(paramInfo.Address, paramInfo);
                thePnAddrList.Add(paramInfo.Address);
            }
        }
        /// <summary>
        /// 删除自定义参数信息
        /// </summary>
        /// <param name="pnAddr"></param>
        public void DeleteCustomParamInfo(ushort pnAddr)
        {
            if (theCustomParamInfoItems.ContainsKey(pnAddr))
            {
                theCustomParamInfoItems.Remove(pnAddr);
            }
            // The list is cleaned even if the dictionary lacked the address; List.Remove drops
            // only the first match, which is enough because duplicates are never added.
            if (thePnAddrList.Contains(pnAddr))
            {
                thePnAddrList.Remove(pnAddr);
            }
        }
        /// <summary>
        /// 删除所有自定义参数信息
        /// </summary>
        public void DeleteAllCustomParametersInfo()
        {
            // Clears both info stores but leaves the custom ParamDataX objects in
            // theCustomParamItems.
            theCustomParamInfoItems.Clear();
            thePnAddrList.Clear();
        }
        #endregion


        #region 属性段
        private string fileFullName = "";
        private bool isLoadDriveInfoFromFile = false;

        /// <summary>
        /// 运动轴的工艺和列表数据
        /// </summary>
        private AxisInfo axisInfoObject = null;

        #endregion


        #region 变量段
        #region 组，增加矩阵行时用到
        /// <summary>
        /// 全部的组的对象列表
        /// </summary>
        private List<ParamGroupX> theGroupItems = new List<ParamGroupX>();
        /// <summary>
        /// 全部的参数的对象列表
        /// </summary>
        private Dictionary<ushort, ParamDataX> theParamItems = new Dictionary<ushort, ParamDataX>();
        #endregion

        #region 用于custom参数
        /// <summary>
        /// 全部的自定义参数的对象列表
        /// </summary>
        private Dictionary<ushort, ParamDataX> theCustomParamItems = new Dictionary<ushort, ParamDataX>();
        /// <summary>
        /// Holds the addresses of custom parameter info in insertion order, mirroring the keys of
        /// theCustomParamInfoItems so the order can be kept and sorted.
        /// </summary>
        private List<ushort> thePnAddrList = new List<ushort>();

        /// <summary>
        /// 全部的自定义参数的信息列表
        /// </summary>
        private Dictionary<ushort, CustomParamInfo> theCustomParamInfoItems = new Dictionary<ushort, CustomParamInfo>();
        #endregion
        #endregion

    }
  }
