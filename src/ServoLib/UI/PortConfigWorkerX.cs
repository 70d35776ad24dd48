/*
 * Reads and writes a drive axis's I/O port parameters through two workers that run the same
 * sequence: raise work start, log in, match the online drive, act only when the match code is
 * 10000, then log out and raise work end. Each worker resolves the axis's I/O configuration from
 * the worker parameter's drive info and port data. It then builds one communication task whose
 * instructions follow a fixed order: digital inputs, digital outputs, virtual digital inputs,
 * virtual digital outputs, analog inputs. The reader stores every returned value into the shared
 * port data, and the writer takes every value it sends from that same data. Because both builders
 * walk the configuration in the same order, a read followed by a write touches the same addresses.
 */
using System;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
    /// <summary>
    /// 从驱动器中读取端口配置
    /// </summary>
    public class PortConfigReadWorkerX : DrvCommWorker
    {
        /// <summary>
        /// Runs one complete read session, with start and end events around the whole run. LogIn is
        /// always paired with LogOut, whether or not matching succeeds.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();
            MatchDriveInfoStart_RaiseEvent();
            // The match result decides everything that follows. Only the code 10000 lets the read
            // go ahead, and any other value skips straight to LogOut.
            uint errCode = MatchOnlineDriveInfo();
            if (errCode == 10000u)
            {//匹配成功
                // The end-of-match event is raised on both branches with the same code, so
                // listeners learn the outcome before any task events arrive.
                MatchDriveInfoEnd_RaiseEvent(errCode);
                ReadPortConfigFromDrive();
            }
            else
            {//匹配失败
                MatchDriveInfoEnd_RaiseEvent(errCode);
            }
            LogOut();
            WorkEnd_RaiseEvent();
        }
        /// <summary>
        /// 从驱动器中读取端口配置
        /// </summary>
        private void ReadPortConfigFromDrive()
        {
            // Each lookup below returns silently on null. In that case no task is built and no
            // TaskStart or TaskEnd event is raised, so listeners see only the match events.
            PortConfigWorkerParameter arg = theWorkerParam as PortConfigWorkerParameter;
            if (arg == null)
            {
                return;
            }
            PortConfigData cfgData = arg.Data;
            if (cfgData == null)
            {
                return;
            }
            AxisInfo axisInfo = cfgData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = arg.DrvInfo;
            if (drvInfo == null)
            {
                return;
            }
            // The axis index from the port data picks which feature set of the drive applies. A
            // drive with several axes therefore yields a different I/O layout per axis.
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature = drvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return;
            }
            IXRANEX.ProductInfo.Drive.Feature.DriveIOConfig ioCfg = drvFeature.IoCfg;
            if (ioCfg == null)
            {
                return;
            }
            DrvCommTask task;
            // The task ID is fixed at 1 because this worker builds only a single task per run.
            task = ReadPortConfig_CreateCommTask(1, cfgData, ioCfg);
            TaskStart_RaiseEvent(task);
            int execRet = ExecuteDrvCommTask(task);
            // Parsing happens only when execution returns 1. On any other result the port data is
            // left untouched, but TaskEnd is still raised.
            if (execRet == 1)
            {
                ReadPortConfig_ParseCommTask(task, cfgData);
            }
            TaskEnd_RaiseEvent(task);
        }
        /// <summary>
        /// 生成读取PN通讯指令
        /// </summary>
        /// <param name="id"></param>
        /// <param name="portsData"></param>
        /// <param name="ioCfg"></param>
        /// <returns></returns>
        private DrvCommTask ReadPortConfig_CreateCommTask(int id, PortConfigData portsData, IXRANEX.ProductInfo.Drive.Feature.DriveIOConfig ioCfg)
        {
            // Builds one read instruction per parameter address. If the I/O module is disabled,
            // the task comes back with no instructions, yet the caller still starts and executes
            // it.
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns commIns = null;
            if (ioCfg.Enabled == false)
            {//模块没有启用
                return task;
            }
            #region 数字量
            IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig diConfig;
            IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig doConfig;
            if (ioCfg.DiEnabled == true)
            {//数字量输入
                diConfig = ioCfg.DiConfig;
                // The pin count sizes one address array, which is reused for the P, S and T
                // function groups. Each Get call overwrites it before its loop reads it.
                int pinCount = diConfig.DiCount;
                uint[] pnList = new uint[pinCount];
                // For example, with DiCount 4 and polarity enabled, the section adds 4 P, 4 S and
                // 4 T reads plus one polarity read, 13 instructions in all.
                diConfig.GetPFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                diConfig.GetSFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                diConfig.GetTFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                // Polarity sits at one address for all pins, so it adds a single read rather than
                // one per pin.
                if (diConfig.DiPolarityEnabled == true)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)diConfig.DiPolarityPnAddr, 1);
                    task.AddCommIns(commIns);
                }

            }
            #endregion
            #region 数字量输出
            if (ioCfg.DoEnabled == true)
            {//数字量输出
                doConfig = ioCfg.DoConfig;
                int pinCount = doConfig.DoCount;
                uint[] pnList = new uint[pinCount];
                doConfig.GetPFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                doConfig.GetSFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                doConfig.GetTFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                if (doConfig.DoPolarityEnabled == true)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)doConfig.DoPolarityPnAddr, 1);
                    task.AddCommIns(commIns);
                }

            }
            #endregion
            #region 虚拟数字量输入
            // Virtual digital inputs reuse the digital input configuration type but expose only
            // one function group through GetFuncPnItems. Each virtual pin therefore adds one read,
            // plus an optional polarity read.
            if (ioCfg.VdiEnabled == true)
            {//虚拟数字量输入
                diConfig = ioCfg.VdiConfig;
                int pinCount = diConfig.DiCount;
                uint[] pnList = new uint[pinCount];
                diConfig.GetFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                if (diConfig.DiPolarityEnabled == true)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)diConfig.DiPolarityPnAddr, 1);
                    task.AddCommIns(commIns);
                }

            }
            #endregion
            #region 虚拟数字量输出
            // Virtual outputs mirror the virtual inputs: one function address per pin, then the
            // shared polarity address if it is enabled.
            if (ioCfg.VdoEnabled == true)
            {//虚拟数字量输出
                doConfig = ioCfg.VdoConfig;
                int pinCount = doConfig.DoCount;
                uint[] pnList = new uint[pinCount];
                doConfig.GetFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                if (doConfig.DoPolarityEnabled == true)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)doConfig.DoPolarityPnAddr, 1);
                    task.AddCommIns(commIns);
                }

            }
            #endregion
            #region 模拟量输入
            // Analog inputs have six groups per pin: the P, S and T functions, filter time, bias
            // voltage and dead zone voltage. An AiCount of 2 therefore adds 12 reads, and there is
            // no polarity entry.
            if (ioCfg.AiEnabled == true)
            {//模拟量输入
                IXRANEX.ProductInfo.Drive.Feature.DriveAIConfig aiConfig = ioCfg.AiConfig;
                int pinCount = aiConfig.AiCount;
                uint[] pnList = new uint[pinCount];
                aiConfig.GetPFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetSFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetTFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetFilterTimePnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetBiasVoltagePnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetDeadZoneVoltagePnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn(pnList[i], 1);
                    task.AddCommIns(commIns);
                }
            }
            #endregion
            // Instructions are in section order and, inside each section, in group order then pin
            // order. The parser does not depend on that order, because it reads the address from
            // each instruction.
            return task;
        }
        /// <summary>
        /// 解析任务数据
        /// </summary>
        /// <param name="task"></param>
        /// <param name="portsData"></param>
        private void ReadPortConfig_ParseCommTask(DrvCommTask task, PortConfigData portsData)
        {
            // Walks every instruction in the executed task and hands each address/value pair to
            // the port data.
            DrvCommIns commIns = null;
            //解析通讯任务
            int commIns_Count = task.CommInsCount;
            // One two-byte array is reused for every instruction and passed to SetPortFuncCode on
            // each pass, so its contents change on every iteration.
            uint pn_addr = 0;
            byte[] pn_value = new byte[2];
            for (int i = 0; i < commIns_Count; i++)
            {
                commIns = task.GetCommIns(i);
                // Null instructions are skipped, so a gap in the task does not stop the remaining
                // values from being stored.
                if (commIns != null)
                {
                    // The parameter address is taken from element 1 of the instruction's command
                    // list. Only the first two bytes of its buffer are taken as the value.
                    pn_addr = commIns.CmdList[1];
                    Array.Copy(commIns.Buffer, 0, pn_value, 0, 2);
                    portsData.SetPortFuncCode(pn_addr, pn_value);
                }
            }
        }
    }
    /// <summary>
    /// 向驱动器中写入端口配置
    /// </summary>
    public class PortConfigWriteWorkerX : DrvCommWorker
    {
        /// <summary>
        /// Runs one complete write session, mirroring the read worker's event order and its
        /// LogIn/LogOut pairing.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();
            MatchDriveInfoStart_RaiseEvent();
            uint errCode = MatchOnlineDriveInfo();
            // As with reading, writing happens only on match code 10000. Otherwise only the match
            // end event and LogOut follow.
            if (errCode == 10000u)
            {//匹配成功
                MatchDriveInfoEnd_RaiseEvent(errCode);
                WritePortConfigToDrive();
            }
            else
            {//匹配失败
                MatchDriveInfoEnd_RaiseEvent(errCode);
            }
            LogOut();
            WorkEnd_RaiseEvent();
        }
        /// <summary>
        /// 将端口配置写入驱动器
        /// </summary>
        private void WritePortConfigToDrive()
        {
            // Same null-guard chain as the read path. Any missing link ends the method before the
            // task events are raised.
            PortConfigWorkerParameter arg = theWorkerParam as PortConfigWorkerParameter;
            if (arg == null)
            {
                return;
            }
            PortConfigData cfgData = arg.Data;
            if (cfgData == null)
            {
                return;
            }
            AxisInfo axisInfo = cfgData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = arg.DrvInfo;
            if (drvInfo == null)
            {
                return;
            }
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature = drvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return;
            }
            IXRANEX.ProductInfo.Drive.Feature.DriveIOConfig ioCfg = drvFeature.IoCfg;
            if (ioCfg == null)
            {
                return;
            }
            DrvCommTask task;
            // The task's values come from the port data as it stands at this moment. Changes to
            // the data after this call are not sent.
            task = WritePortConfig_CreateCommTask(1, cfgData, ioCfg);
            TaskStart_RaiseEvent(task);
            // The execution result is not checked. The pause and TaskEnd follow whatever
            // ExecuteDrvCommTask returns.
            int execRet = ExecuteDrvCommTask(task);
            Delay(100);
            // TaskEnd is raised only after the Delay(100) pause has elapsed.
            TaskEnd_RaiseEvent(task);
        }
        /// <summary>
        /// 生成数据写入任务数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="portsData"></param>
        /// <param name="ioCfg"></param>
        /// <returns></returns>
        private DrvCommTask WritePortConfig_CreateCommTask(int id, PortConfigData portsData, IXRANEX.ProductInfo.Drive.Feature.DriveIOConfig ioCfg)
        {
            // Builds one write instruction per parameter address. It follows exactly the read
            // builder's sections, groups and order, but each instruction carries a value looked up
            // in the port data.
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns commIns = null;
            byte[] pn_value = null;
            // A disabled module yields a task with no instructions, and the caller still executes
            // it.
            if (ioCfg.Enabled == false)
            {//模块没有启用
                return task;
            }
            #region 数字量
            IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig diConfig;
            IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig doConfig;
            if (ioCfg.DiEnabled == true)
            {//数字量输入
                diConfig = ioCfg.DiConfig;
                int pinCount = diConfig.DiCount;
                uint[] pnList = new uint[pinCount];
                // The address array is sized once per section and refilled for each function
                // group, as in the read builder.
                diConfig.GetPFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    // The value for each address is fetched just before its instruction is
                    // created. Whatever GetPortFuncCode returns for that address is what gets
                    // sent.
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                diConfig.GetSFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                diConfig.GetTFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                if (diConfig.DiPolarityEnabled == true)
                {
                    // The polarity address is cast to uint once for the lookup and again for the
                    // instruction, so both use the same address.
                    pn_value = portsData.GetPortFuncCode((uint)diConfig.DiPolarityPnAddr);
                    commIns = CreateDrvCommIns_WritePn((uint)diConfig.DiPolarityPnAddr, 1, pn_value);
                    task.AddCommIns(commIns);
                }

            }
            #endregion
            #region 数字量输出
            if (ioCfg.DoEnabled == true)
            {//数字量输出
                doConfig = ioCfg.DoConfig;
                int pinCount = doConfig.DoCount;
                uint[] pnList = new uint[pinCount];
                doConfig.GetPFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                doConfig.GetSFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                doConfig.GetTFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                if (doConfig.DoPolarityEnabled == true)
                {
                    pn_value = portsData.GetPortFuncCode((uint)doConfig.DoPolarityPnAddr);
                    commIns = CreateDrvCommIns_WritePn((uint)doConfig.DoPolarityPnAddr, 1, pn_value);
                    task.AddCommIns(commIns);
                }

            }
            #endregion
            #region 虚拟数字量输入
            if (ioCfg.VdiEnabled == true)
            {//虚拟数字量输入
                // Virtual digital inputs write one function value per pin, then the shared
                // polarity value if it is enabled.
                diConfig = ioCfg.VdiConfig;
                int pinCount = diConfig.DiCount;
                uint[] pnList = new uint[pinCount];
                diConfig.GetFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                if (diConfig.DiPolarityEnabled == true)
                {
                    pn_value = portsData.GetPortFuncCode((uint)diConfig.DiPolarityPnAddr);
                    commIns = CreateDrvCommIns_WritePn((uint)diConfig.DiPolarityPnAddr, 1, pn_value);
                    task.AddCommIns(commIns);
                }

            }
            #endregion
            #region 虚拟数字量输出
            // Virtual outputs write one function value per pin, then the polarity value if it is
            // enabled.
            if (ioCfg.VdoEnabled == true)
            {//虚拟数字量输出
                doConfig = ioCfg.VdoConfig;
                int pinCount = doConfig.DoCount;
                uint[] pnList = new uint[pinCount];
                doConfig.GetFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                if (doConfig.DoPolarityEnabled == true)
                {
                    pn_value = portsData.GetPortFuncCode((uint)doConfig.DoPolarityPnAddr);
                    commIns = CreateDrvCommIns_WritePn((uint)doConfig.DoPolarityPnAddr, 1, pn_value);
                    task.AddCommIns(commIns);
                }

            }
            #endregion
            #region 模拟量输入
            if (ioCfg.AiEnabled == true)
            {//模拟量输入
                // Analog inputs write all six groups per pin in the same order the reader uses: P,
                // S and T functions, filter time, bias voltage and dead zone voltage.
                IXRANEX.ProductInfo.Drive.Feature.DriveAIConfig aiConfig = ioCfg.AiConfig;
                int pinCount = aiConfig.AiCount;
                uint[] pnList = new uint[pinCount];
                aiConfig.GetPFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetSFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetTFuncPnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetFilterTimePnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetBiasVoltagePnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
                aiConfig.GetDeadZoneVoltagePnItems(pnList);
                for (int i = 0; i < pinCount; i++)
                {
                    pn_value = portsData.GetPortFuncCode(pnList[i]);
                    commIns = CreateDrvCommIns_WritePn(pnList[i], 1, pn_value);
                    task.AddCommIns(commIns);
                }
            }
            #endregion
            // For a module with, say, four digital inputs with polarity and nothing else enabled,
            // this returns 13 write instructions.
            return task;
        }

    }
}
