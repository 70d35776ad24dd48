/*
 * Reads a servo drive's port configuration parameters into a PortConfigData object. DoWork raises
 * the start event, logs in and matches the online drive information. Only when the match result is
 * 10000 does ReadPortConfigFromDrive build one read task, execute it and, if that succeeds, parse
 * the replies into the data object. The drive's IO feature description supplies the list of reads:
 * the DI, DO and AI sections each add one-word parameter reads, but only when that section is
 * enabled. Parsing matches each reply to a setting by its parameter address.
 */
using System;
using DeviceComm;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// 端口设定的读取服务
    /// </summary>
    public class PortConfigReadWorker : DrvCommWorker
    {
        #region 工作处理函数
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint ret = MatchOnlineDriveInfo();
            // A match result of exactly 10000 is the only case that leads to the read.
            // MatchDriveInfoEnd is raised with the result on both branches, so listeners also
            // receive the other codes.
            if (ret == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);

                ReadPortConfigFromDrive();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            // LogOut and WorkEnd follow either branch, pairing with the LogIn and WorkStart above.
            LogOut();

            WorkEnd_RaiseEvent();
        }
        #endregion

        #region 读端口设定值
        /// <summary>
        /// 从伺服驱动器内读取端口设定的值
        /// </summary>
        private void ReadPortConfigFromDrive()
        {
            // The method returns before TaskStart is raised if the parameter has the wrong type or
            // its Data or DrvInfo is missing. In that case no task events fire and portsData is
            // left untouched.
            PortConfigWorkerParameter param = theWorkerParam as PortConfigWorkerParameter;
            if (param == null)
                return;

            ServoLib.Data.PortConfigData portsData = param.Data;
            if (portsData == null)
                return;

            DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null)
                return;

            // All reads go into one task with ID 1, which a single ExecuteDrvCommTask call runs.
            DrvCommTask task = ReadPortConfig_CreateCommTask(1, portsData, drvInfo);

            TaskStart_RaiseEvent(task);

            int ret = ExecuteDrvCommTask(task);
            // Only a return of 1 leads to parsing, and on any other value the reply buffers are
            // ignored. TaskEnd is raised in both cases.
            if (ret == 1)
            {
                ReadPortConfig_ParseCommTask(task, portsData);
            }

            TaskEnd_RaiseEvent(task);
        }
        /// <summary>
        /// 创建端口配置的读取命令
        /// </summary>
        private DrvCommTask ReadPortConfig_CreateCommTask(int id, ServoLib.Data.PortConfigData portsData, DriveInfo drvInfo)
        {
            // When the IO feature is disabled, the task is returned with no commands added.
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns commIns = null;

            IXRANEX.ProductInfo.Drive.Feature.DriveIOConfig ioCfg = drvInfo.DrvFeature.IoCfg;
            if (!ioCfg.Enabled)
                return task;

            #region DI端点
            // Each DI adds three one-word reads, taken in order from the P, S and T function
            // address lists. For example, 8 inputs give 24 reads, plus one polarity read and 8 PLC
            // X reads when those options are enabled.
            if (ioCfg.DiEnabled)
            {
                IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig diCfg = ioCfg.DiConfig;
                int diCount = diCfg.DiCount;
                uint tmpPn = 0;
                // tmpPns holds diCount addresses, and each Get...Items call refills it before its
                // loop reads it.
                uint[] tmpPns = new uint[diCount];
                diCfg.GetPFuncPnItems(tmpPns);
                for (int i = 0; i < diCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
                diCfg.GetSFuncPnItems(tmpPns);
                for (int i = 0; i < diCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
                diCfg.GetTFuncPnItems(tmpPns);
                for (int i = 0; i < diCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
                if (diCfg.DiPolarityEnabled)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)diCfg.DiPolarityPnAddr, 0x0001);
                    task.AddCommIns(commIns);
                }
                if (diCfg.PlcXEnabled)
                {
                    for (int i = 0; i < diCount; i++)
                    {
                        tmpPn = diCfg.GetPlcXPnAddr(i);
                        commIns = CreateDrvCommIns_ReadPn(tmpPn, 0x0001);
                        task.AddCommIns(commIns);
                    }
                }
            }
            #endregion

            #region DO端点
            // The DO reads mirror the DI block, using DoCount, the DO polarity word and the PLC Y
            // addresses.
            if (ioCfg.DoEnabled)
            {
                IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig doCfg = ioCfg.DoConfig;
                int doCount = doCfg.DoCount;
                uint tmpPn = 0;
                uint[] tmpPns = new uint[doCount];
                doCfg.GetPFuncPnItems(tmpPns);
                for (int i = 0; i < doCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
                doCfg.GetSFuncPnItems(tmpPns);
                for (int i = 0; i < doCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
                doCfg.GetTFuncPnItems(tmpPns);
                for (int i = 0; i < doCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
                if (doCfg.DoPolarityEnabled)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)doCfg.DoPolarityPnAddr, 0x0001);
                    task.AddCommIns(commIns);
                }
                if (doCfg.PlcYEnabled)
                {
                    for (int i = 0; i < doCount; i++)
                    {
                        tmpPn = doCfg.GetPlcYPnAddr(i);
                        commIns = CreateDrvCommIns_ReadPn(tmpPn, 0x0001);
                        task.AddCommIns(commIns);
                    }
                }
            }
            #endregion

            #region AI端点配置
            // Each AI adds four one-word reads, one from each of the function, filter time, bias
            // voltage and dead zone voltage lists, grouped list by list.
            if (ioCfg.AiEnabled)
            {
                IXRANEX.ProductInfo.Drive.Feature.DriveAIConfig aiCfg = ioCfg.AiConfig;
                int aiCount = aiCfg.AiCount;
                uint[] tmpPns = new uint[aiCount];
                aiCfg.GetFuncPnItems(tmpPns);
                for (int i = 0; i < aiCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
                aiCfg.GetFilterTimePnItems(tmpPns);
                for (int i = 0; i < aiCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
                aiCfg.GetBiasVoltagePnItems(tmpPns);
                for (int i = 0; i < aiCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
                aiCfg.GetDeadZoneVoltagePnItems(tmpPns);
                for (int i = 0; i < aiCount; i++)
                {
                    commIns = CreateDrvCommIns_ReadPn((uint)tmpPns[i], 0x0001);
                    task.AddCommIns(commIns);
                }
            }
            #endregion

            return task;
        }
        /// <summary>
        /// Each reply is matched to its setting by the address in CmdList[1], not by its position,
        /// so the order of the reads above does not affect parsing. Null entries are skipped, and
        /// only the first two bytes of each buffer are passed on.
        /// </summary>
        private void ReadPortConfig_ParseCommTask(DrvCommTask task, ServoLib.Data.PortConfigData portsData)
        {
            DrvCommIns commIns = null;
            int cnt = task.CommInsCount;
            uint pnAddr = 0;
            // The same two-byte array is refilled and passed to SetPortFuncCode on every
            // iteration.
            byte[] tmpData = new byte[2];
            for (int i = 0; i < cnt; i++)
            {
                commIns = task.GetCommIns(i);
                if (commIns != null)
                {
                    pnAddr = commIns.CmdList[1];
                    Array.Copy(commIns.Buffer, 0, tmpData, 0, 2);
                    portsData.SetPortFuncCode(pnAddr, tmpData);
                }
            }
        }
        #endregion

    }
}
