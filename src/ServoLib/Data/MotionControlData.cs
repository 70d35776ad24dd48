/*
 * Keeps a byte-array cache of motion-control parameter values keyed by address, filled from the
 * default values a ParameterInfoManager knows. Initialize must run first; until then the cache is
 * empty, GetPortsAddress returns an empty array, GetParamData returns null and SetParamData does
 * nothing. Reads hand out the cached array itself and writes copy into it, so the array stored for
 * an address is never replaced and edits through a returned array change the cache.
 */
using System;
using System.Collections.Generic;
using ServoLib.Device;

namespace ServoLib.Data
{
    /// <summary>
    /// 控制规划参数数据类
    /// </summary>
    public class MotionControlData
    {
        #region 类方法

        /// <summary>
        /// 获取数据缓存参数地址
        /// </summary>
        /// <returns>
        /// 地址数组
        /// </returns>
        public uint[] GetPortsAddress()
        {
            uint[] keys = new uint[mptPramdata.Count];
            mptPramdata.Keys.CopyTo(keys, 0);
            return keys;
        }

        /// <summary>
        /// 获取参数数据
        /// </summary>
        /// <param name="address">参数地址</param>
        /// <returns>
        /// 参数数据
        /// </returns>
        public byte[] GetParamData(uint address)
        {
            if (mptPramdata.ContainsKey(address))
            {
                return mptPramdata[address];
            }
            return null;
        }

        /// <summary>
        /// 设置参数数据。
        /// </summary>
        /// <remarks>数据长度必须大于或者等于参数数据长度</remarks>
        /// <param name="address">参数地址</param>
        /// <param name="paramData">参数数组</param>
        public void SetParamData(uint address, byte[] paramData)
        {
            if (mptPramdata.ContainsKey(address))
            {
                // Copies exactly the stored length: a shorter or null source makes Array.Copy
                // throw, extra source bytes are ignored, and an unknown address is ignored without
                // error.
                Array.Copy(paramData, mptPramdata[address], mptPramdata[address].Length);
            }
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 创建所有需要的参数
        /// </summary>
        /// <param name="piManager">参数信息管理</param>
        public void Initialize(ParameterInfoManager piManager)
        {
            byte[] paramData;
            ParameterInfo paramInfo;
            uint[] paramAddrs = MCAddress.AllParams;

            foreach (uint paramAddress in paramAddrs)
            {
                paramInfo = piManager.Get(paramAddress);
                if (null != paramInfo)
                {
                    // A fresh copy keeps the cache from sharing the DefValue array, and addresses
                    // the manager returns null for are left out. An address listed twice in
                    // AllParams, or a second Initialize call, makes Dictionary.Add throw.
                    paramData = new byte[paramInfo.DefValue.Length];
                    Array.Copy(paramInfo.DefValue, paramData, paramData.Length);
                    mptPramdata.Add(paramAddress, paramData);
                }
            }
        }
        #endregion


        #region 变量
        
        private Dictionary<uint, byte[]> mptPramdata = new Dictionary<uint, byte[]>();
        #endregion
    }
}
