  /*
   * Holds one parameter group: its start address and maximum count as plain values, plus the
   * ParamDataX objects added to it, keyed by address. Membership is whatever Add puts in;
   * StartPnAddr and MaxPnCount are not checked against the added addresses.
   */
  using System.Collections.Generic;
  using System.Linq;
  
  namespace ServoLib.DataX
  {
    /// <summary>
    /// 参数组类
    /// </summary>
    public class ParamGroupX
    {
        #region 属性段

        /// <summary>
        /// 起始的参数地址
        /// </summary>
        public ushort StartPnAddr { set { startPnAddr = value; } get { return startPnAddr; } }
        /// <summary>
        /// 最大参数数量
        /// </summary>
        public ushort MaxPnCount { set { maxPnCount = value; } get { return maxPnCount; } }
        #endregion


        #region 函数段
        /// <summary>
        /// 参数数量
        /// </summary>
        public int ParamsCount
        {
            get { return theParamDict.Count; }
        }
        /// <summary>
        /// 获取所有参数地址列表
        /// </summary>
        /// <returns></returns>
        public ushort[] GetPnAddrItems()
        {
            // Returns a copy of the keys in dictionary enumeration order.
            return theParamDict.Keys.ToArray();
        }
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="paramData">参数数据对象</param>
        public void Add(ParamDataX paramData)
        {
            // A second object with the same address is ignored, so the first one stays.
            if (!theParamDict.ContainsKey(paramData.PnAddr))
            {
                theParamDict.Add(paramData.PnAddr, paramData);
            }
        }
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="pnAddr">P参数地址</param>
        /// <returns>参数数据对象</returns>
        public ParamDataX Get(ushort pnAddr)
        {
            if (theParamDict.ContainsKey(pnAddr))
            {
                return theParamDict[pnAddr];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 变量段
        private ushort startPnAddr = 0;     //起始的参数地址
        private ushort maxPnCount = 0;      //最大参数数量
        /// <summary>
        /// 当前组下的参数对象哈希表
        /// </summary>
        private Dictionary<ushort, ParamDataX> theParamDict = new Dictionary<ushort, ParamDataX>();
        #endregion
    }
  }
