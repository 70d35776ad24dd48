/*
 * Keeps a table of one axis's IO port parameters, keyed by parameter address, with each entry
 * holding that parameter's current value bytes. Initialize builds the table from the parameter
 * manager's defaults. It collects the addresses from the drive feature's IO configuration or, when
 * that is disabled, from the fixed IoPortsAddress lists. After that, the get and set methods read
 * and overwrite values only for addresses already in the table, so an address missing at
 * initialization is never added later. Each value is a separate copy of the default bytes, so
 * editing it leaves the parameter manager's defaults unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ServoLib.Device;
using IXRANEX.ProductInfo.Drive;
using Feature = IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.Data
{
    public class PortConfigData
    {
        /// <summary>
        /// 轴信息对象
        /// </summary>
        public AxisInfo AxisInfoObject { get => axisInfoObject; set => axisInfoObject = value; }

        /// <summary>
        /// 读取驱动器时的全路径文件名
        /// </summary>
        public string FileFullName { get { return fileFullName; } set { fileFullName = value; } }

        /// <summary>
        /// 从文件中读取的存储驱动器信息
        /// </summary>
        public DriveInfo DriveInfo_LoadFromFile { get { return drvInfo_LoadFromFile; } set { drvInfo_LoadFromFile = value; } }

        /// <summary>
        /// Number of distinct addresses collected by Initialize.
        /// </summary>
        public int GetPnCnt()
        {
            return thePortsData.Count;
        }

        /// <summary>
        /// Fills items with the table's addresses in dictionary enumeration order. If items is
        /// shorter than the table, it returns without writing anything. If items is longer, its
        /// extra slots are left as they were.
        /// </summary>
        public void GetPnItems(UInt32[] items)
        {
            if (items.Length < thePortsData.Count)
                return;

            thePortsData.Keys.CopyTo(items, 0);
        }

        /// <summary>
        /// Returns the stored array itself, so writing into it changes the table. An unknown
        /// address yields a new two-byte array built from FUNC_CODE_UDEFINED, with both bytes 0xFF.
        /// </summary>
        public byte[] GetPortFuncCode(UInt32 pnAddr)
        {
            if (thePortsData.ContainsKey(pnAddr))
            {
                return thePortsData[pnAddr];
            }

            return BitConverter.GetBytes(FUNC_CODE_UDEFINED);
        }

        /// <summary>
        /// Copies funcCode into the existing array in place, so the stored length never changes. A
        /// shorter funcCode leaves the trailing bytes as they were; a longer one makes Array.Copy
        /// throw. Unknown addresses are ignored.
        /// </summary>
        public void SetPortFuncCode(UInt32 pnAddr, byte[] funcCode)
        {
            if (thePortsData.ContainsKey(pnAddr))
            {
                Array.Copy(funcCode, thePortsData[pnAddr], funcCode.Length);
            }
        }

        /// <summary>
        /// Only adds entries and never removes them, so calling it again keeps earlier values.
        /// Addresses the parameter manager does not know are skipped.
        /// </summary>
        public void Initialize(Feature.DriveFeature drvFeature, ParameterInfoManager piMgr)
        {
            if (drvFeature.IoCfgEnabled)//功能码开启
            {
                Feature.DriveIOConfig cfg = drvFeature.IoCfg;
                if (cfg.DiEnabled)
                {
                    Feature.DriveDIConfig diCfg = cfg.DiConfig;
                    int diCnt = diCfg.DiCount;
                    // One buffer serves the P, S and T lists. Each list is added before the next
                    // call refills the buffer, and any slot left unchanged by a refill still holds
                    // an address that was already added, which is skipped.
                    UInt32[] pnAddrArray = new UInt32[diCnt];
                    UInt32[] hiddenClearAddr = null;

                    diCfg.GetPFuncPnItems(pnAddrArray);
                    InitializePortsData(piMgr, pnAddrArray, thePortsData);

                    diCfg.GetSFuncPnItems(pnAddrArray);
                    InitializePortsData(piMgr, pnAddrArray, thePortsData);

                    diCfg.GetTFuncPnItems(pnAddrArray);
                    InitializePortsData(piMgr, pnAddrArray, thePortsData);

                    // The hidden-clear list may be null or empty, hence the two checks before
                    // adding it.
                    hiddenClearAddr = diCfg.GetHiddenClearPnAddrItems();
                    if (hiddenClearAddr != null)
                    {
                        if (hiddenClearAddr.Length > 0)
                        {
                            InitializePortsData(piMgr, hiddenClearAddr, thePortsData);
                        }
                    }

                    if (diCfg.PlcXEnabled)
                    {
                        UInt32[] plcXAddr = new UInt32[diCfg.DiCount];
                        // Takes the first DiCount PLC input addresses. DI_PLC must have at least
                        // DiCount entries, or Array.Copy throws.
                        Array.Copy(IoPortsAddress.DI_PLC, plcXAddr, diCfg.DiCount);//X参数为plc参数
                        InitializePortsData(piMgr, plcXAddr, thePortsData);
                    }

                    if (diCfg.DiPolarityEnabled)
                    {
                        // The polarity parameter is a single address, wrapped in a one-element
                        // array to reuse the list form.
                        InitializePortsData(piMgr, new UInt32[] { diCfg.DiPolarityPnAddr }, thePortsData);
                    }
                }

                if (cfg.DoEnabled)
                {
                    Feature.DriveDOConfig doCfg = cfg.DoConfig;
                    int doCnt = doCfg.DoCount;
                    UInt32[] pnAddrArray = new UInt32[doCnt];
                    UInt32[] hiddenClearAddr = null;

                    doCfg.GetPFuncPnItems(pnAddrArray);
                    InitializePortsData(piMgr, pnAddrArray, thePortsData);

                    doCfg.GetSFuncPnItems(pnAddrArray);
                    InitializePortsData(piMgr, pnAddrArray, thePortsData);

                    doCfg.GetTFuncPnItems(pnAddrArray);
                    InitializePortsData(piMgr, pnAddrArray, thePortsData);

                    hiddenClearAddr = doCfg.GetHiddenClearPnAddrItems();
                    if (hiddenClearAddr != null)
                    {
                        if (hiddenClearAddr.Length > 0)
                        {
                            InitializePortsData(piMgr, hiddenClearAddr, thePortsData);
                        }
                    }

                    if (doCfg.PlcYEnabled)
                    {
                        UInt32[] plcAddr = new UInt32[doCfg.DoCount];
                        Array.Copy(IoPortsAddress.DO_PLC, plcAddr, doCfg.DoCount);//Y参数为plc参数
                        InitializePortsData(piMgr, plcAddr, thePortsData);
                    }

                    if (doCfg.DoPolarityEnabled)
                    {
                        InitializePortsData(piMgr, new UInt32[] { doCfg.DoPolarityPnAddr }, thePortsData);
                    }
                }

                if (cfg.VdiEnabled)
                {
                    Feature.DriveDIConfig vdiCfg = cfg.VdiConfig;
                    int diCnt = vdiCfg.DiCount;
                    UInt32[] pnAddrArray = new UInt32[diCnt];

                    // Virtual ports use one function list instead of separate P, S and T lists,
                    // and have no hidden-clear or PLC addresses.
                    vdiCfg.GetFuncPnItems(pnAddrArray);
                    InitializePortsData(piMgr, pnAddrArray, thePortsData);

                    if (vdiCfg.DiPolarityEnabled)
                    {
                        InitializePortsData(piMgr, new UInt32[] { vdiCfg.DiPolarityPnAddr }, thePortsData);
                    }
                }

                if (cfg.VdoEnabled)
                {
                    Feature.DriveDOConfig vdoCfg = cfg.VdoConfig;
                    int doCnt = vdoCfg.DoCount;
                    UInt32[] pnAddrArray = new UInt32[doCnt];

                    vdoCfg.GetFuncPnItems(pnAddrArray);
                    InitializePortsData(piMgr, pnAddrArray, thePortsData);

                    if (vdoCfg.DoPolarityEnabled)
                    {
                        InitializePortsData(piMgr, new UInt32[] { vdoCfg.DoPolarityPnAddr }, thePortsData);
                    }
                }

                // When set, the analog inputs use separate per-mode function lists; otherwise they
                // use one function list. Filter time, bias voltage and dead zone are added in both
                // cases.
                if (cfg.PortFuncXEnabled)
                {
                    if (cfg.AiEnabled)
                    {
                        Feature.DriveAIConfig aiCfg = drvFeature.IoCfg.AiConfig;
                        int aiCnt = aiCfg.AiCount;
                        UInt32[] pnAddrArray = new UInt32[aiCnt];

                        aiCfg.GetPFuncPnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);

                        aiCfg.GetSFuncPnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);

                        aiCfg.GetTFuncPnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);

                        aiCfg.GetFilterTimePnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);

                        aiCfg.GetBiasVoltagePnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);

                        aiCfg.GetDeadZoneVoltagePnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);
                    }
                }
                else
                {
                    if (cfg.AiEnabled)
                    {
                        Feature.DriveAIConfig aiCfg = drvFeature.IoCfg.AiConfig;
                        int aiCnt = aiCfg.AiCount;
                        UInt32[] pnAddrArray = new UInt32[aiCnt];

                        aiCfg.GetFuncPnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);

                        aiCfg.GetFilterTimePnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);

                        aiCfg.GetBiasVoltagePnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);

                        aiCfg.GetDeadZoneVoltagePnItems(pnAddrArray);
                        InitializePortsData(piMgr, pnAddrArray, thePortsData);
                    }
                }
            }
            else//功能码关闭，则将IO参数进行初始化
            {
                // With the IO configuration disabled, every fixed table is added. An address that
                // appears in several tables is stored once.
                InitializePortsData(piMgr, IoPortsAddress.P_DI, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.P_DO, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.S_DI, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.S_DO, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.T_DI, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.T_DO, thePortsData);
                // The polarity entries are single addresses, so the one-address form is used.
                InitializePortData(piMgr, IoPortsAddress.DiPolarity, thePortsData);
                InitializePortData(piMgr, IoPortsAddress.DoPolarity, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.AIN_FUNC, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.AIN_FC, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.AIN_BV, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.AIN_DZ, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.DI_PLC, thePortsData);
                InitializePortsData(piMgr, IoPortsAddress.DO_PLC, thePortsData);
            }
        }

        //已存在的地址不会重复添加（if (portsData.ContainsKey(addr))）
        private void InitializePortsData(ParameterInfoManager piMgr, UInt32[] portsAddress, Dictionary<UInt32, byte[]> portsData)
        {
            // Adds each address once: an address already present keeps its first value. An address
            // without a ParameterInfo is left out, so GetPortFuncCode later reports it as
            // undefined.
            ParameterInfo pnInfo = null;
            byte[] defValueByte = null;

            foreach (UInt32 addr in portsAddress)
            {
                //已经存在的，不再进行添加
                if (portsData.ContainsKey(addr))
                {
                    continue;
                }
                //取默认值
                pnInfo = piMgr.Get(addr);
                if (pnInfo != null)
                {
                    //创建默认值的深度复制对象
                    defValueByte = new byte[pnInfo.DefValue.Length];
                    // The copy keeps later in-place edits from SetPortFuncCode out of the default
                    // held by the parameter manager.
                    Array.Copy(pnInfo.DefValue, defValueByte, defValueByte.Length);

                    portsData.Add(addr, defValueByte);
                }
            }
        }

        /// <summary>
        /// Single-address form of InitializePortsData, with the same rules for duplicates and
        /// unknown addresses.
        /// </summary>
        private void InitializePortData(ParameterInfoManager piMgr, UInt32 pnAddr, Dictionary<UInt32, byte[]> portsData)
        {
            //已经存在的，不再进行添加
            if (portsData.ContainsKey(pnAddr))
            {
                return;
            }
            //取默认值
            ParameterInfo pnInfo = piMgr.Get(pnAddr);
            if (pnInfo != null)
            {
                //创建默认值的深度复制对象
                byte[] defValueByte = new byte[pnInfo.DefValue.Length];
                Array.Copy(pnInfo.DefValue, defValueByte, defValueByte.Length);

                portsData.Add(pnAddr, defValueByte);
            }
        }

        #region private fields
        private AxisInfo axisInfoObject = null;
        private string fileFullName = "";
        private DriveInfo drvInfo_LoadFromFile = null;

        /// <summary>
        /// Value returned as bytes for any address not in the table.
        /// </summary>
        private const UInt16 FUNC_CODE_UDEFINED = 0xFFFF;
       
        /// <summary>
        /// Maps address to value bytes. Filled only by Initialize and never shrunk.
        /// </summary>
        private Dictionary<UInt32, byte[]> thePortsData = new Dictionary<UInt32, byte[]>();

        #endregion private fields
    }
}
