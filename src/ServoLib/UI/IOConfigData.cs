/*
 * Keeps an editable copy of the drive's I/O port function parameters, keyed by parameter address.
 * Initialize fills it from the project's drive feature description: the P, S and T mode address
 * lists for digital inputs and outputs, and for each analog input its mode function, filter, bias,
 * dead-zone and voltage parameters. Each entry is seeded with a private copy of that parameter's
 * default value. GetPortFuncCode and SetPortFuncCode then read and overwrite those copies;
 * addresses that were never loaded read as 65535 and cannot be set.
 */
using System;
using System.Collections.Generic;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Project;
using ServoLib.Device;

namespace ServoLib.UI
{
    /// <summary>
    /// IO端口功能配置数据
    /// </summary>
    public class IOConfigData
    {
        //Ai命令输入功能配置，参数不支持的端口功能码默认置为功能码65535
        private const ushort UndefinedFuncCode = (ushort)65535;

        //端口功能参数地址与端口功能参数值映射字典
        private Dictionary<uint, byte[]> thePortFuncDict = new Dictionary<uint, byte[]>();

        /// <summary>
        /// Returns the stored array itself, so a caller that modifies the result changes the
        /// dictionary entry. An unknown address instead gets a new two-byte array built from
        /// UndefinedFuncCode, with both bytes 0xFF.
        /// </summary>
        public byte[] GetPortFuncCode(uint pnAddr)
        {
            if (thePortFuncDict.ContainsKey(pnAddr))
                return thePortFuncDict[pnAddr];

            return BitConverter.GetBytes(UndefinedFuncCode);
        }

        /// <summary>
        /// Only addresses loaded by Initialize can be updated; any other address is ignored without
        /// error. Bytes are copied into the existing array, so a shorter funcCode changes only the
        /// leading bytes, while a longer one makes Array.Copy throw ArgumentException.
        /// </summary>
        public void SetPortFuncCode(uint pnAddr, byte[] funcCode)
        {
            if (thePortFuncDict.ContainsKey(pnAddr))
            {
                Array.Copy(funcCode, thePortFuncDict[pnAddr], funcCode.Length);
            }
        }

        /// <summary>
        /// Meant to run once on a new instance. Entries are added with Dictionary.Add, so a second
        /// call, or an address that appears in more than one list, throws ArgumentException. The
        /// load order is DI, then AI, then DO.
        /// </summary>
        public void Initialize(DriveProject drvPrj)
        {
            DriveInfo driveInfo = drvPrj.DrvInfo;
            ParameterInfoManager paramInfoMgr = drvPrj.ParamInfoMgr;

            DI_Ports_Load(paramInfoMgr, driveInfo.DrvFeature.IoCfg.DiConfig);
            AI_Ports_Load(paramInfoMgr, driveInfo.DrvFeature.IoCfg.AiConfig);
            DO_Ports_Load(paramInfoMgr, driveInfo.DrvFeature.IoCfg.DoConfig);
        }

        /// <summary>
        /// Each control mode supplies its own array of addresses, and all three arrays are merged
        /// into one flat dictionary, so a lookup does not record which mode an address came from.
        /// </summary>
        private void DI_Ports_Load(ParameterInfoManager piMgr, DriveDIConfig diCfg)
        {
            ushort[] pModeItems = diCfg.GetPModePnAddrItems();
            LoadPortFuncItems(piMgr, pModeItems);
            ushort[] sModeItems = diCfg.GetSModePnAddrItems();
            LoadPortFuncItems(piMgr, sModeItems);
            ushort[] tModeItems = diCfg.GetTModePnAddrItems();
            LoadPortFuncItems(piMgr, tModeItems);
        }

        private void AI_Ports_Load(ParameterInfoManager piMgr, DriveAIConfig aiCfg)
        {
            byte[] funcCode = null;
            ParameterInfo paramInfo = null;
            DriveAIInfo aiInfo = null;

            // AiCount sets the number of passes and a null AiInfo is skipped; each of an input's
            // seven addresses is loaded only when the parameter manager returns a ParameterInfo
            // for it.
            for (int i = 0; i < aiCfg.AiCount; i++)
            {
                aiInfo = aiCfg.GetAiInfo(i);
                if (aiInfo != null)
                {
                    //P
                    paramInfo = piMgr.Get(aiInfo.PFuncPnAddr);
                    if (paramInfo != null)
                    {
                        // DefValue is copied rather than stored, so later SetPortFuncCode calls
                        // never change the ParameterInfo default.
                        funcCode = new byte[paramInfo.DefValue.Length];
                        Array.Copy(paramInfo.DefValue, funcCode, funcCode.Length);
                        thePortFuncDict.Add(aiInfo.PFuncPnAddr, funcCode);
                    }
                    //S
                    paramInfo = piMgr.Get(aiInfo.SFuncPnAddr);
                    if (paramInfo != null)
                    {
                        funcCode = new byte[paramInfo.DefValue.Length];
                        Array.Copy(paramInfo.DefValue, funcCode, funcCode.Length);
                        thePortFuncDict.Add(aiInfo.SFuncPnAddr, funcCode);
                    }
                    //T
                    paramInfo = piMgr.Get(aiInfo.TFuncPnAddr);
                    if (paramInfo != null)
                    {
                        funcCode = new byte[paramInfo.DefValue.Length];
                        Array.Copy(paramInfo.DefValue, funcCode, funcCode.Length);
                        thePortFuncDict.Add(aiInfo.TFuncPnAddr, funcCode);
                    }
                    //Filter
                    paramInfo = piMgr.Get(aiInfo.AiFilterPnAddr);
                    if (paramInfo != null)
                    {
                        funcCode = new byte[paramInfo.DefValue.Length];
                        Array.Copy(paramInfo.DefValue, funcCode, funcCode.Length);
                        thePortFuncDict.Add(aiInfo.AiFilterPnAddr, funcCode);
                    }
                    //Bias
                    paramInfo = piMgr.Get(aiInfo.AiBiasPnAddr);
                    if (paramInfo != null)
                    {
                        funcCode = new byte[paramInfo.DefValue.Length];
                        Array.Copy(paramInfo.DefValue, funcCode, funcCode.Length);
                        thePortFuncDict.Add(aiInfo.AiBiasPnAddr, funcCode);
                    }
                    //DeadZone
                    paramInfo = piMgr.Get(aiInfo.AiDeadZonePnAddr);
                    if (paramInfo != null)
                    {
                        funcCode = new byte[paramInfo.DefValue.Length];
                        Array.Copy(paramInfo.DefValue, funcCode, funcCode.Length);
                        thePortFuncDict.Add(aiInfo.AiDeadZonePnAddr, funcCode);
                    }
                    //Voltage
                    paramInfo = piMgr.Get(aiInfo.AiVoltagePnAddr);
                    if (paramInfo != null)
                    {
                        funcCode = new byte[paramInfo.DefValue.Length];
                        Array.Copy(paramInfo.DefValue, funcCode, funcCode.Length);
                        thePortFuncDict.Add(aiInfo.AiVoltagePnAddr, funcCode);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the digital output addresses for the P, S and T modes the same way DI_Ports_Load
        /// does for the inputs.
        /// </summary>
        private void DO_Ports_Load(ParameterInfoManager piMgr, DriveDOConfig doCfg)
        {
            ushort[] pModeItems = doCfg.GetPModePnAddrItems();
            LoadPortFuncItems(piMgr, pModeItems);
            ushort[] sModeItems = doCfg.GetSModePnAddrItems();
            LoadPortFuncItems(piMgr, sModeItems);
            ushort[] tModeItems = doCfg.GetTModePnAddrItems();
            LoadPortFuncItems(piMgr, tModeItems);
        }

        /// <summary>
        /// Shared by the DI and DO loaders. An address with no ParameterInfo is skipped, so
        /// GetPortFuncCode later answers it with the undefined code.
        /// </summary>
        private void LoadPortFuncItems(ParameterInfoManager piMgr, ushort[] addressItems)
        {
            byte[] funcCode = null;
            ParameterInfo paramInfo = null;

            foreach (ushort addr in addressItems)
            {
                paramInfo = piMgr.Get(addr);
                if (paramInfo != null)
                {
                    funcCode = new byte[paramInfo.DefValue.Length];
                    Array.Copy(paramInfo.DefValue, funcCode, funcCode.Length);
                    thePortFuncDict.Add(addr, funcCode);
                }
            }
        }
    }
}
