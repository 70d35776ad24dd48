/*
 * Monitors a drive's digital inputs and outputs, analog inputs and inner PLC X/Y points by polling
 * its parameters in a loop. DoWork logs in and matches the online drive, and enters RunMonitor
 * only on DATA_OK; logout and the end event follow either way. CreateMonitorTask builds one read
 * task from the drive's feature configuration. Each cycle executes that task and hands it to
 * ParseMonitorTask, which walks the instructions by position and stores the values into the
 * IOMonitorData held by the worker parameter. Both methods must test the same feature flags in the
 * same order, because the instruction index is the only link between them.
 */
using System;
using DeviceComm;
using DeviceComm.Drive;
using PortComm;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    public class IOMonitorWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            // step 1: work start, raise event
            WorkStart_RaiseEvent();

            // step 2: log-in device
            LogIn();

            // step 3: match online drive info
            this.MatchDriveInfoStart_RaiseEvent();
            // The end event carries the match result in both branches, so listeners also see
            // failures. Only a successful match goes on to monitoring.
            uint matchResult = MatchOnlineDriveInfo();
            if (matchResult != PortComm.Server.CommStatus.DATA_OK)
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchResult);
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchResult);

                // step 4: try to run worker task
                RunMonitor();
            }

            // step 5: log-out device
            LogOut();

            // step 6: work end, raise event
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Returns at once if the worker parameter is not an IOMonitorWorkerParameter. The task is
        /// built once, and the same object is reset and re-executed on every cycle.
        /// </summary>
        private void RunMonitor()
        {
            // step 1: parameter check
            IOMonitorWorkerParameter wp = this.theWorkerParam as IOMonitorWorkerParameter;
            if (wp == null) return;

            // step 2: create monitor task
            DrvCommTask monMapTask = CreateMonitorTask();        // create monMap Task

            // step 3: repeat monitoring
            IOMonitorData monData = wp.TheIOMonitorData;
            int execResult = -1;
            while (true)
            {
                this.TaskStart_RaiseEvent(monMapTask);

                ResetDrvCommTask(monMapTask);
                // A result of 1 is the only one treated as success. Any other value skips parsing
                // and ends the loop after this cycle's delay.
                execResult = ExecuteDrvCommTask(monMapTask);
                if (execResult == 1)
                {
                    ParseMonitorTask(monMapTask, monData);  // process data
                }

                this.TaskEnd_RaiseEvent(monMapTask);
                // The delay runs before the exit test, so even the last cycle waits MonitorCycle
                // (50 by default) before returning. A stop request is only seen between cycles.
                this.Delay(wp.MonitorCycle);

                if ((execResult != 1) || this.isWaitToStop) { break; }

            }// while
        }

        /// <summary>
        /// Create Monitor Task
        /// </summary>
        /// <returns></returns>
        private DrvCommTask CreateMonitorTask()
        {
            // Instructions are added in a fixed order: mode, then DI (5), DO (4), five per AI
            // channel, then PLC X and Y. With DI and DO enabled, two AI channels and both PLC
            // groups, the task holds 1+5+4+10+2 = 22 instructions, and ParseMonitorTask expects
            // exactly this layout.
            DriveFeature drvFea = theDrvInfo.DrvFeature;

            DrvCommTask dcTask = new DrvCommTask();

            // mode
            DrvCommIns dcIns = this.CreateDrvCommIns_ReadPn(1024u, 1u);
            // The mode read is always instruction 0, at parameter address 1024 with length 1. The
            // parser decodes it as one 16-bit value and applies it to the DI, DO and AI groups.
            dcTask.AddCommIns(dcIns);

            //--------------------------------------------------------------------//
            // DI management
            //--------------------------------------------------------------------//
            if (drvFea.IoCfg.DiEnabled == true)
            {
                DriveDIConfig diF = drvFea.IoCfg.DiConfig;
                UInt32 pnLen = (uint)diF.DiCount;
                // A zero port count adds nothing for this group, even when DI is enabled, and the
                // parser makes the same check.
                if (pnLen != 0)
                {
                    // DI status reads two parameters, which the parser decodes as two 16-bit words
                    // at byte offsets 0 and 2.
                    dcIns = this.CreateDrvCommIns_ReadPn(diF.DiStatus1PnAddr, 2u);          // port status
                    dcTask.AddCommIns(dcIns);

                    dcIns = this.CreateDrvCommIns_ReadPn(diF.DiPolarityPnAddr, 1u);        // port polarity
                    dcTask.AddCommIns(dcIns);

                    ushort[] pfpns = diF.GetPModePnAddrItems();
                    // Each function read starts at the first address of that mode's list and
                    // requests pnLen parameters, so one instruction covers every port. For
                    // example, eight DI ports give one read of length 8.
                    dcIns = this.CreateDrvCommIns_ReadPn(pfpns[0], pnLen);          // port function p mode
                    dcTask.AddCommIns(dcIns);

                    pfpns = diF.GetSModePnAddrItems();
                    dcIns = this.CreateDrvCommIns_ReadPn(pfpns[0], pnLen);          // port function s mode
                    dcTask.AddCommIns(dcIns);

                    pfpns = diF.GetTModePnAddrItems();
                    dcIns = this.CreateDrvCommIns_ReadPn(pfpns[0], pnLen);          // port function t mode
                    dcTask.AddCommIns(dcIns);
                }
            }

            //--------------------------------------------------------------------//
            // DO management
            //--------------------------------------------------------------------//
            if (drvFea.IoCfg.DoEnabled == true)
            {
                DriveDOConfig doF = drvFea.IoCfg.DoConfig;
                UInt32 pnLen = (uint)doF.DoCount;
                if (pnLen != 0)
                {
                    // DO status needs only one parameter, so the DO group adds four instructions
                    // against five for DI.
                    dcIns = this.CreateDrvCommIns_ReadPn(doF.DoStatusPnAddr, 1u);          // port status
                    dcTask.AddCommIns(dcIns);

                    ushort[] pfpns = doF.GetPModePnAddrItems();
                    dcIns = this.CreateDrvCommIns_ReadPn(pfpns[0], pnLen);          // port function p mode
                    dcTask.AddCommIns(dcIns);

                    pfpns = doF.GetSModePnAddrItems();
                    dcIns = this.CreateDrvCommIns_ReadPn(pfpns[0], pnLen);          // port function s mode
                    dcTask.AddCommIns(dcIns);

                    pfpns = doF.GetTModePnAddrItems();
                    dcIns = this.CreateDrvCommIns_ReadPn(pfpns[0], pnLen);          // port function t mode
                    dcTask.AddCommIns(dcIns);
                }
            }

            //--------------------------------------------------------------------//
            // AI management
            //--------------------------------------------------------------------//
            if (drvFea.IoCfg.AiEnabled == true)
            {
                DriveAIConfig aiF = drvFea.IoCfg.AiConfig;
                DriveAIInfo aiInfo = null;
                int aiCount = aiF.AiCount;
                // Each AI channel adds five single-parameter reads in the order voltage, function,
                // P, S, T. With no channels the loop adds nothing.
                for (int i = 0; i < aiCount; i++)
                {
                    aiInfo = aiF.GetAiInfo(i);
                    // voltage monitor
                    dcIns = this.CreateDrvCommIns_ReadPn(aiInfo.AiVoltagePnAddr, 1u);
                    dcTask.AddCommIns(dcIns);
                    // ai func monitor
                    dcIns = this.CreateDrvCommIns_ReadPn(aiInfo.AiFuncPnAddr, 1u);
                    dcTask.AddCommIns(dcIns);
                    // ai-p func	
                    dcIns = this.CreateDrvCommIns_ReadPn(aiInfo.PFuncPnAddr, 1u);
                    dcTask.AddCommIns(dcIns);
                    // ai-s func	
                    dcIns = this.CreateDrvCommIns_ReadPn(aiInfo.SFuncPnAddr, 1u);
                    dcTask.AddCommIns(dcIns);
                    // ai-t func	
                    dcIns = this.CreateDrvCommIns_ReadPn(aiInfo.TFuncPnAddr, 1u);
                    dcTask.AddCommIns(dcIns);
                }
            }

            //--------------------------------------------------------------------//
            // PLC IO
            //--------------------------------------------------------------------//
            if (drvFea.InnerPlcEnabled == true)
            {
                PLCConfig plcCfg = drvFea.PlcCfg;
                // PLC X sizes its read by the DI port count and Y by the DO count. These reads
                // depend only on those counts, not on DiEnabled or DoEnabled.
                if (plcCfg.XIsEnabled == true)
                {
                    DriveDIConfig diCfg = drvFea.IoCfg.DiConfig;
                    UInt32 pnLen = (uint)diCfg.DiCount;
                    if (pnLen != 0)
                    {
                        ushort[] plcxPnAddrs = diCfg.GetPlcXPnAddrItems();
                        dcIns = this.CreateDrvCommIns_ReadPn(plcxPnAddrs[0], pnLen);          // x
                        dcTask.AddCommIns(dcIns);
                    }
                }
                if (plcCfg.YIsEnabled == true)
                {
                    DriveDOConfig doCfg = drvFea.IoCfg.DoConfig;
                    UInt32 pnLen = (uint)doCfg.DoCount;
                    if (pnLen != 0)
                    {
                        ushort[] plcyPnAddrs = doCfg.GetPlcYPnAddrItems();
                        dcIns = this.CreateDrvCommIns_ReadPn(plcyPnAddrs[0], pnLen);          // y
                        dcTask.AddCommIns(dcIns);
                    }
                }
            }

            //--------------------------------------------------------------------//
            return dcTask;
        }

        private void ParseMonitorTask(DrvCommTask task, IOMonitorData data)
        {
            // commDataCursor tracks the instruction index. It is advanced before every read after
            // the mode, even when an instruction is null, so later groups stay aligned with the
            // task layout.
            DriveFeature drvFea = this.theDrvInfo.DrvFeature;

            int commDataCursor = 0;

            DrvCommIns dcIns = task.GetCommIns(commDataCursor);
            // If the mode instruction is missing, DriveMode keeps its earlier value, and that
            // value is still pushed to the port groups below.
            if (dcIns != null)
            {
                data.DriveMode = BitConverter.ToUInt16(dcIns.Buffer, 0);
            }

            //--------------------------------------------------------------------//
            // DI management
            //--------------------------------------------------------------------//
            if (drvFea.IoCfg.DiEnabled == true)
            {
                DriveDIConfig diCfg = drvFea.IoCfg.DiConfig;
                UInt32 portCount = (uint)diCfg.DiCount;
                if (portCount != 0)
                {
                    // The drive mode is set on the DI items before any DI values, as the DO and AI
                    // groups do below.
                    data.DIPortItems_SetDriveMode(data.DriveMode);

                    commDataCursor = commDataCursor + 1;
                    // With DI present this is index 1. The DI block occupies indexes 1 to 5, so DO
                    // status lands at 6 when both groups are enabled.
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //status
                        data.DIPortStatus_Set(BitConverter.ToUInt16(dcIns.Buffer, 0), BitConverter.ToUInt16(dcIns.Buffer, 2));
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //polarity
                        data.DIPortPolarity_Set(BitConverter.ToUInt16(dcIns.Buffer, 0));
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //bus function p mode
                        data.DIPortItemsPFunc_Set(dcIns.Buffer, dcIns.BufferSize);
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //bus function s mode
                        data.DIPortItemsSFunc_Set(dcIns.Buffer, dcIns.BufferSize);
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //bus function t mode
                        data.DIPortItemsTFunc_Set(dcIns.Buffer, dcIns.BufferSize);
                    }
                }
            }

            //--------------------------------------------------------------------//
            // DO management
            //--------------------------------------------------------------------//
            if (drvFea.IoCfg.DoEnabled == true)
            {
                DriveDOConfig doCfg = drvFea.IoCfg.DoConfig;
                UInt32 portCount = (uint)doCfg.DoCount;
                if (portCount != 0)
                {
                    // DO items get the drive mode before their status and function values, which
                    // take the four indexes after the DI block.
                    data.DOPortItems_SetDriveMode(data.DriveMode);

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //status
                        data.DOPortStatus_Set(BitConverter.ToUInt16(dcIns.Buffer, 0));
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //bus function p mode
                        data.DOPortItemsPFunc_Set(dcIns.Buffer, dcIns.BufferSize);
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //bus function s mode
                        data.DOPortItemsSFunc_Set(dcIns.Buffer, dcIns.BufferSize);
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //bus function t mode
                        data.DOPortItemsTFunc_Set(dcIns.Buffer, dcIns.BufferSize);
                    }
                }
            }

            //--------------------------------------------------------------------//
            // AI management
            //--------------------------------------------------------------------//
            if (drvFea.IoCfg.AiEnabled == true)
            {
                DriveAIConfig aiCfg = drvFea.IoCfg.AiConfig;
                DriveAIInfo aiInfo = null;

                // Unlike DI and DO, the AI mode is set even when there are no AI channels.
                data.AIPort_SetDriveMode(data.DriveMode);
                int aiCount = aiCfg.AiCount;
                for (int i = 0; i < aiCount; i++)
                {
                    aiInfo = aiCfg.GetAiInfo(i);

                    // Channel i's five values follow in the same order as in CreateMonitorTask.
                    // With DI and DO enabled, channel 0 starts at index 10 and channel 1 at 15.
                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    // Voltage is decoded as a signed 16-bit value; the function words are decoded
                    // as unsigned.
                    if (dcIns != null)
                    {
                        //Voltage 
                        data.AIVoltage_Set(i, BitConverter.ToInt16(dcIns.Buffer, 0x00));
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //Function bus
                        data.AIFunc_Set(i, BitConverter.ToUInt16(dcIns.Buffer, 0x00));
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //Function bus p mode
                        data.PAiFunc_Set(i, BitConverter.ToUInt16(dcIns.Buffer, 0x00));
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //Function bus s mode
                        data.SAiFunc_Set(i, BitConverter.ToUInt16(dcIns.Buffer, 0x00));
                    }

                    commDataCursor = commDataCursor + 1;
                    dcIns = task.GetCommIns(commDataCursor);
                    if (dcIns != null)
                    {
                        //Function bus t mode
                        data.TAiFunc_Set(i, BitConverter.ToUInt16(dcIns.Buffer, 0x00));
                    }
                }
            }

            //--------------------------------------------------------------------//
            // PLC IO
            //--------------------------------------------------------------------//
            if (drvFea.InnerPlcEnabled == true)
            {
                PLCConfig plcCfg = drvFea.PlcCfg;
                if (plcCfg.XIsEnabled == true)
                {
                    DriveDIConfig diCfg = drvFea.IoCfg.DiConfig;
                    UInt32 portCount = (uint)diCfg.DiCount;
                    // These checks mirror CreateMonitorTask exactly. If either side changes, the
                    // other must change too, or the PLC reads would take the wrong instruction.
                    if (portCount != 0)
                    {
                        commDataCursor = commDataCursor + 1;
                        dcIns = task.GetCommIns(commDataCursor);
                        if (dcIns != null)
                        {
                            data.PlcXItems_Set(dcIns.Buffer, dcIns.BufferSize);
                        }
                    }
                }
                if (plcCfg.YIsEnabled == true)
                {
                    DriveDOConfig doCfg = drvFea.IoCfg.DoConfig;
                    UInt32 portCount = (uint)doCfg.DoCount;
                    if (portCount != 0)
                    {
                        commDataCursor = commDataCursor + 1;
                        dcIns = task.GetCommIns(commDataCursor);
                        if (dcIns != null)
                        {
                            data.PlcYItems_Set(dcIns.Buffer, dcIns.BufferSize);
                        }
                    }
                }
            }

            //--------------------------------------------------------------------//
        }

        public IOMonitorWorker()
            : base()
        {
        }
    }
}
