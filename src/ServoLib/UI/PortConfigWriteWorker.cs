/*
 * Builds and sends one communication task that writes a drive's interface-line port configuration.
 * DoWork raises the start events, logs in and matches the online drive. Only when the match result
 * equals 10000 does it call WritePortConfigToDrive; LogOut and the end event follow on both
 * branches. WritePortConfigToDrive takes the port data and drive description from the shared
 * worker parameter. WritePortConfig_CreateCommTask turns the drive's IO feature description into
 * an ordered list of single-parameter write instructions, each of whose values is looked up by
 * address in the port data.
 */
using System;
using IXRANEX.ProductInfo.Drive;
using DeviceComm;
using DeviceComm.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Data;

namespace ServoLib.UI
{
    /// <summary>处理伺服驱动器接口线信号端口的写入交互Worker类</summary>
    public class PortConfigWriteWorker: DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint ret = MatchOnlineDriveInfo();

            // Both branches report the match result through MatchDriveInfoEnd_RaiseEvent first, so
            // listeners see the outcome whether or not the write is attempted.
            if (ret == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
                WritePortConfigToDrive();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);    // 出错了
            }
            // Reached after either branch, so the login is closed before the end event whether or
            // not the write ran.
            LogOut();
            WorkEnd_RaiseEvent();
        }

        // 将界面上的参数列表写入到驱动器中
        private void WritePortConfigToDrive()
        {
            // The parameter must be a PortConfigWorkerParameter that carries both port data and
            // drive info. If any of the three is missing, the method returns without building a
            // task or raising task events.
            PortConfigWorkerParameter workerParam = theWorkerParam as PortConfigWorkerParameter;
            if (workerParam == null)
            {
                return;
            }
            PortConfigData portsData = workerParam.Data;
            if (portsData == null)
            {
                return;
            }
            DriveInfo drvInfo = workerParam.DrvInfo;
            if (drvInfo == null)
            {
                return;
            }
            // 接口线信号写入
            DrvCommTask tsk = WritePortConfig_CreateCommTask(1, portsData, drvInfo);
            TaskStart_RaiseEvent(tsk);
            // The task start and end events bracket execution, with a Delay(100) pause placed
            // before the end event.
            int inCommCnt = ExecuteDrvCommTask(tsk);        // 执行通信指令集
            Delay(100);
            TaskEnd_RaiseEvent(tsk);
        }

        //根据接口线的定义创建通信任务(驱动端口参数)
        private DrvCommTask WritePortConfig_CreateCommTask(int id, PortConfigData portsData, DriveInfo drvInfo)
        {
            // The task gets the caller's ID before any check, so a drive whose IO configuration is
            // disabled still yields a task with that ID and no instructions.
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns inst = null;
            byte[] buffer = null;

            DriveIOConfig ioCfg = drvInfo.DrvFeature.IoCfg;
            if (!ioCfg.Enabled)
            {
                return task;
            }

            // Digital inputs are added in a fixed order: P, S and T function addresses, then
            // hidden addresses, polarity, and PLCx addresses. For example, with diCount 8, two
            // hidden addresses, and polarity and PLCx enabled, this adds 8+8+8+2+1+8 = 35
            // instructions.
            if (ioCfg.DiEnabled)
            {
                DriveDIConfig diCfg = ioCfg.DiConfig;
                int diCount = diCfg.DiCount;
                UInt32 pnAddr = 0;
                // 1. P类信号相关的接口线
                UInt32[] PFunctionPnAddr = new UInt32[diCount];
                // One array of diCount entries is reused: each getter overwrites it with its own
                // group's addresses before the following loop reads it.
                diCfg.GetPFuncPnItems(PFunctionPnAddr);
                for (int i = 0; i < diCount; i++)
                {
                    // Each write takes its value from the port data looked up by the same address,
                    // so the drive receives whatever bytes the UI data holds for that parameter.
                    buffer = portsData.GetPortFuncCode(PFunctionPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(PFunctionPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }

                // 2. S类信号相关的接口线
                diCfg.GetSFuncPnItems(PFunctionPnAddr);
                for (int i = 0; i < diCount; i++)
                {
                    buffer = portsData.GetPortFuncCode(PFunctionPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(PFunctionPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }

                // 3. T类信号相关的接口线
                diCfg.GetTFuncPnItems(PFunctionPnAddr);
                for (int i = 0; i < diCount; i++)
                {
                    buffer = portsData.GetPortFuncCode(PFunctionPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(PFunctionPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }

                // 4. 隐藏类型的接口线
                buffer = new byte[2];
                // Hidden addresses get the two-byte buffer created above, which C# zero-fills,
                // rather than a port-data lookup. A null list adds nothing.
                UInt32[] HiddenPnAddr = diCfg.GetHiddenClearPnAddrItems();
                if (HiddenPnAddr != null)
                {
                    int hiddenCount = HiddenPnAddr.Length;
                    for (int i = 0; i < hiddenCount; i++)
                    {
                        inst = CreateDrvCommIns_WritePn(HiddenPnAddr[i], 1, buffer);
                        task.AddCommIns(inst);
                    }
                }

                // 5.5 修改极性, 如果存在,则向驱动写入当前极性
                if (diCfg.DiPolarityEnabled)
                {
                    // Polarity is a single parameter, so it adds one instruction, and it is
                    // written before the PLCx entries.
                    buffer = portsData.GetPortFuncCode(diCfg.DiPolarityPnAddr);
                    inst = CreateDrvCommIns_WritePn(diCfg.DiPolarityPnAddr, 1, buffer);
                    task.AddCommIns(inst);
                }

                // 5.1 写入PLCx接口信号配置内容
                if (diCfg.PlcXEnabled)
                {
                    for (int i = 0; i < diCount; i++)
                    {
                        // PLCx addresses are fetched one at a time by index, for the same diCount
                        // used by the function groups.
                        pnAddr = diCfg.GetPlcXPnAddr(i);
                        buffer = portsData.GetPortFuncCode(pnAddr);
                        inst = CreateDrvCommIns_WritePn(pnAddr, 1, buffer);
                        task.AddCommIns(inst);
                    }
                }
            }
            // Digital outputs follow the same sequence as the inputs, but use DoCount, the DO
            // polarity address and the PLCy addresses.
            if (ioCfg.DoEnabled)
            {
                DriveDOConfig doCfg = ioCfg.DoConfig;
                int doCount = doCfg.DoCount;
                UInt32 pnAddr = 0;

                UInt32[] PFunctionPnAddr = new UInt32[doCount];
                doCfg.GetPFuncPnItems(PFunctionPnAddr);
                for (int i = 0; i < doCount; i++)
                {
                    buffer = portsData.GetPortFuncCode(PFunctionPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(PFunctionPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }

                // 2. S类信号相关的接口线
                doCfg.GetSFuncPnItems(PFunctionPnAddr);
                for (int i = 0; i < doCount; i++)
                {
                    buffer = portsData.GetPortFuncCode(PFunctionPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(PFunctionPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }

                // 3. T类信号相关的接口线
                doCfg.GetTFuncPnItems(PFunctionPnAddr);
                for (int i = 0; i < doCount; i++)
                {
                    buffer = portsData.GetPortFuncCode(PFunctionPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(PFunctionPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }

                // 4. 隐藏类型的接口线
                buffer = new byte[2];
                UInt32[] HiddenPnAddr = doCfg.GetHiddenClearPnAddrItems();
                if (HiddenPnAddr != null)
                {
                    int hiddenCount = HiddenPnAddr.Length;
                    for (int i = 0; i < hiddenCount; i++)
                    {
                        inst = CreateDrvCommIns_WritePn(HiddenPnAddr[i], 1, buffer);
                        task.AddCommIns(inst);
                    }
                }

                // 5.5 修改极性, 如果存在,则向驱动写入当前极性
                if (doCfg.DoPolarityEnabled)
                {
                    buffer = portsData.GetPortFuncCode(doCfg.DoPolarityPnAddr);
                    inst = CreateDrvCommIns_WritePn(doCfg.DoPolarityPnAddr, 1, buffer);
                    task.AddCommIns(inst);
                }

                // 5.1 写入PLCy接口信号配置内容
                if (doCfg.PlcYEnabled)
                {
                    for (int i = 0; i < doCount; i++)
                    {
                        pnAddr = doCfg.GetPlcYPnAddr(i);
                        buffer = portsData.GetPortFuncCode(pnAddr);
                        inst = CreateDrvCommIns_WritePn(pnAddr, 1, buffer);
                        task.AddCommIns(inst);
                    }
                }
            }
            // Analog inputs have four groups: function, filter time, bias voltage and dead-zone
            // voltage. Each group refills the reused array of aiCount addresses. With aiCount 2
            // this adds 8 instructions, and there are no hidden, polarity or PLC entries.
            if (ioCfg.AiEnabled)
            {
                DriveAIConfig aiCfg = ioCfg.AiConfig;
                int aiCount = aiCfg.AiCount;
                UInt32[] AnalogPnAddr = new UInt32[aiCount];
                aiCfg.GetFuncPnItems(AnalogPnAddr);
                for (int i = 0; i < aiCount; i++)
                {
                    buffer = portsData.GetPortFuncCode(AnalogPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(AnalogPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }
                aiCfg.GetFilterTimePnItems(AnalogPnAddr);
                for (int i = 0; i < aiCount; i++)
                {
                    buffer = portsData.GetPortFuncCode(AnalogPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(AnalogPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }
                aiCfg.GetBiasVoltagePnItems(AnalogPnAddr);
                for (int i = 0; i < aiCount; i++)
                {
                    buffer = portsData.GetPortFuncCode(AnalogPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(AnalogPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }
                aiCfg.GetDeadZoneVoltagePnItems(AnalogPnAddr);
                for (int i = 0; i < aiCount; i++)
                {
                    buffer = portsData.GetPortFuncCode(AnalogPnAddr[i]);
                    inst = CreateDrvCommIns_WritePn(AnalogPnAddr[i], 1, buffer);
                    task.AddCommIns(inst);
                }
            }
            // Holds instructions from every enabled section in the order DI, DO, AI; a disabled
            // section contributes none.
            return task;
        }
    }
}
