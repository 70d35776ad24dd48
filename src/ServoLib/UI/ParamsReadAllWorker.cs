/*
 * Reads every parameter of one axis from the drive in a single task and loads the values into the
 * editor data. Each group is read in blocks of up to 10 consecutive Pn words from its start
 * address. When the axis feature enables the custom group, one read per extended parameter
 * follows. All replies are first copied into a byte image indexed by Pn address times two. Each
 * parameter then takes its bytes from that image by its own address, filling both its current and
 * backup buffers.
 */
using System;
using ServoLib.DataX;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
    #region 完整参数设置界面信息读取工作者
    /// <summary>
    /// 读取所有参数信息的工作类
    /// </summary>
    public class ParamsReadAllWorker : DrvCommWorker
    {
        /// <summary>
        /// 重载 DoWork 方法
        /// </summary>
        protected override void DoWork()
        {
            // 进入开始工作状态
            this.WorkStart_RaiseEvent();

            // 驱动器登入
            this.LogIn();

            // 匹配实际连接的驱动器信息
            this.MatchDriveInfoStart_RaiseEvent();
            // Only the code 10000 leads to the read. Otherwise the code is reported and the worker
            // logs out.
            uint miDriveInfo = this.MatchOnlineDriveInfo();

            // 实际正确连接的驱动器类别匹配则执行获得在线参数
            if (miDriveInfo == 10000u)
            {
                this.MatchDriveInfoEnd_RaiseEvent(miDriveInfo);
                this.ReadAllParameters_RunService();
            }
            else  // 与实际正确连接的驱动器类别不匹配则不执行读取
            {
                this.MatchDriveInfoEnd_RaiseEvent(miDriveInfo);
            }

            // 驱动器登出
            this.LogOut();

            // 退出工作状态
            this.WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// 执行读取全部参数的功能
        /// </summary>
        private void ReadAllParameters_RunService()
        {
            // worker param
            ParamsWorkerParameter workParam = 
                this.theWorkerParam as ParamsWorkerParameter;
            // A missing parameter object, data, axis info, drive info or axis feature ends the
            // service quietly, without raising task events.
            if(workParam == null) return ;

            ParamEditorDataX data = workParam.Data;
            if(data == null) return ;

            AxisInfo axisInfo = data.AxisInfoObject;
            if(axisInfo == null) return ;

            IXRANEX.ProductInfo.Drive.DriveInfo driveInfo = workParam.DrvInfo;
            if(driveInfo == null) return ;

            IXRANEX.ProductInfo.Drive.Feature.DriveFeature axisFeature = 
                driveInfo.GetDriveFeature(axisInfo.AxisIndex);
            if(axisFeature == null) return ;

            // The same flag is passed to both the build and the parse step, so extended parameters
            // are requested and unpacked together.
            bool enableCustomParameters = axisFeature.ParamEditorCfg.EnableCustomGroup;

            DrvCommTask taskReadAll = this.ReadAllParameters_CreateCommTask(1, data, enableCustomParameters);

            this.TaskStart_RaiseEvent(taskReadAll);


            // 批量读取参数
            int nExeResult = this.ExecuteDrvCommTask(taskReadAll);

            // 将Buffer取出至各个参数，注意同时导入扩展参数
            if (nExeResult == 1)
            {
                // Values are taken over only on result 1. Otherwise the parameters keep their
                // previous buffers and validity flags.
                ReadAllParameters_ParseCommTask(taskReadAll, data, enableCustomParameters);
            }

            this.TaskEnd_RaiseEvent(taskReadAll);
        }

        #region 读取全部参数

        /// <summary>
        /// 创建读取全部参数的CommTask
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private DrvCommTask ReadAllParameters_CreateCommTask(
            int id, ParamEditorDataX data, bool enableCustomParameters)
        {
            DrvCommTask taskReadAll = new DrvCommTask();
            taskReadAll.ID = id;

            ParamGroupX group = null;

            DrvCommIns commIns = null;

            int count;
            int index;

            ushort readCount = 10;	// 每次读取的参数数量

            int countGroup = data.GroupCount;

            // 每次将某个Pn所在行的连续数值读取出来
            ushort pnRemainder = 0;
            ushort pnAddr = 0;
            for (index = 0; index < countGroup; index++)
            {
                group = data.GetGroup(index);
                if (group == null) continue;

                pnAddr = group.StartPnAddr;
                // A group splits into full blocks plus one remainder block. With MaxPnCount 25 and
                // start 2000, this gives 10-word reads at 2000 and 2010 and a 5-word read at 2020.
                count = group.MaxPnCount / readCount;
                for (int i = 0; i < count; i++)
                {
                    commIns = this.CreateDrvCommIns_ReadPn(pnAddr, readCount);
                    commIns.TryCount = 10;
                    taskReadAll.AddCommIns(commIns);

                    // pnAddr keeps advancing, so the remainder read starts right after the last
                    // full block.
                    pnAddr += readCount;
                }

                pnRemainder = (ushort)(group.MaxPnCount % readCount);
                if (pnRemainder > 0)
                {
                    commIns = this.CreateDrvCommIns_ReadPn(pnAddr, pnRemainder);
                    commIns.TryCount = 10;
                    taskReadAll.AddCommIns(commIns);
                }
            }

            if (enableCustomParameters)
            {
                // 扩展参数
                ushort[] arrCustomPnAddr = data.GetSortedCustomPnAddrItems();
                ParamDataX param;
                count = data.CustomParamCount;
                for (index = 0; index < count; index++)
                {
                    // Addresses come from the sorted list, so commands follow ascending address.
                    // Each reads ByteSize/2 words, e.g. 2 words for a 4-byte value.
                    pnAddr = arrCustomPnAddr[index];
                    param = data.GetCustomParam(pnAddr);
                    if (param != null)
                    {
                        commIns = this.CreateDrvCommIns_ReadPn(pnAddr, (ushort)(param.ByteSize / 2));
                        commIns.TryCount = 10;
                        taskReadAll.AddCommIns(commIns);
                    }
                }
            }

            return taskReadAll;
        }

        /// <summary>
        /// 取出读取到的各命令中的缓冲到theReadBuffer缓冲，再导入到各个参数
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        private void ReadAllParameters_ParseCommTask(DrvCommTask task, ParamEditorDataX data, bool enableCustomParameters)
        {
            ushort pnAddr = 0;
            int offset = 0;

            DrvCommIns commIns = null;
            int index = 0, count = task.CommInsCount;
            while (index < count)
            {
                commIns = task.GetCommIns(index);
                if (commIns != null)
                {
                    // The start Pn address is taken from CmdList[1], and CmdList[2] bytes of the
                    // reply are copied. Replies are copied in command order, so where two commands
                    // cover the same address, the later one wins.
                    pnAddr = (ushort)commIns.CmdList[1];
                    // The image is 64 * 1024 * 2 bytes, which gives two bytes for each of the
                    // 65536 ushort addresses, so pnAddr*2 always lands inside it.
                    offset = pnAddr * 2;
                    Array.Copy(commIns.Buffer, 0, this.theReadBuffer, offset, commIns.CmdList[2]);
                }
                index++;
            }

            ParamDataX param = null;

            // Normal Parameters
            ushort[] arrPnAddr = data.GetPnAddrItems();
            pnAddr = 0;
            count = data.ParamCount;
            for (index = 0; index < count; index++)
            {
                pnAddr = arrPnAddr[index];
                param = data.GetParam(pnAddr);
                if (param != null)
                {
                    // Each parameter reads ByteSize bytes at pnAddr*2 in the image, so a
                    // multi-word value spans consecutive addresses.
                    offset = pnAddr * 2;
                    Array.Copy(this.theReadBuffer, offset, param.NowBuffer, 0, param.ByteSize);
                    param.NowValueIsValid = true;
                    //备份
                    Array.Copy(param.NowBuffer, param.BakBuffer, param.ByteSize);
                    // After the read, the current and backup copies are equal and both are marked
                    // valid, so the backup holds the value as read from the drive.
                    param.BakValueIsValid = true;
                }
            }

            if (enableCustomParameters)
            {
                // Custom Parameters
                arrPnAddr = data.GetSortedCustomPnAddrItems();
                count = data.CustomParamCount;
                pnAddr = 0;
                for (index = 0; index < count; index++)
                {
                    // Extended parameters use the same image and the same pnAddr*2 rule as the
                    // normal ones.
                    pnAddr = arrPnAddr[index];
                    param = data.GetCustomParam(pnAddr);
                    if (param != null)
                    {
                        offset = pnAddr * 2;
                        Array.Copy(this.theReadBuffer, offset, param.NowBuffer, 0, param.ByteSize);
                        param.NowValueIsValid = true;
                        //备份
                        Array.Copy(param.NowBuffer, param.BakBuffer, param.ByteSize);
                        param.BakValueIsValid = true;
                    }
                }
            }
        }

        /// <summary>
        /// 读取到的缓冲
        /// </summary>
        private byte[] theReadBuffer = new byte[64 * 1024 * 2];

        #endregion
    }
    #endregion
}
