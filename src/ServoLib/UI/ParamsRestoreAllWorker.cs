/*
 * Restores the drive's default parameters for one axis with a single write. After login and a
 * successful drive match, it writes the value 1 to one Pn word at address 3 plus the axis's
 * PnAddrBase. The write runs as one task reported through TaskStart and TaskEnd events, and the
 * worker then logs out and raises WorkEnd whether or not the match succeeded.
 */
using System;
using System.Text;
using System.Data;
using ServoLib.Data;
using ServoLib.DataX;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// 恢复全部默认参数的工作类
    /// </summary>
    public class ParamsRestoreAllWorker : DrvCommWorker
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
            uint miDriveInfo = 0;
            miDriveInfo = this.MatchOnlineDriveInfo();		
            
            // 实际正确连接的驱动器类别匹配则执行恢复默认参数
            if (miDriveInfo == 10000u)
            {
                // Only the code 10000 leads to the restore. Other codes are just reported.
                this.MatchDriveInfoEnd_RaiseEvent(miDriveInfo);

                // 确保在参数测量界面控制驱动器前保证驱动器上电及为运行状态
                Delay(300);
                // 参数恢复服务
                this.RestoreDefaultParameters_RunService();
            }
            else  // 与实际正确连接的驱动器类别不匹配则不执行恢复
            {
                this.MatchDriveInfoEnd_RaiseEvent(miDriveInfo);
                Delay(300);
            }

            // 驱动器登出
            this.LogOut();

            // 退出工作状态
            this.WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// 执行恢复全部默认参数的设置
        /// </summary>
        private void RestoreDefaultParameters_RunService()
        {
            // worker param
            ParamsWorkerParameter workParam = this.theWorkerParam as ParamsWorkerParameter;
            // A missing worker parameter, data object or axis info ends the service before any
            // write or task event.
            if(workParam == null) return ;

            ParamEditorDataX data = workParam.Data;
            if(data == null) return ;

            AxisInfo axisInfo = data.AxisInfoObject;
            if(axisInfo == null) return ;
                
            // 生成地址构造包含参数访问的命令数组
            DrvCommTask taskGenResp = 
                RestoreDefault_CreateCommTask(1, axisInfo);

            // 进入恢复任务
            this.TaskStart_RaiseEvent(taskGenResp);

            // 执行恢复
            int nExeResult = this.ExecuteDrvCommTask(taskGenResp);

            // 延时50毫秒,以保证伺服参数修改后,再读取有效值
            Delay(50);

            // 任务结束 ：退出恢复任务
            this.TaskEnd_RaiseEvent(taskGenResp);
            
        }

        /// <summary>
        /// 创建恢复默认参数CommTask
        /// </summary>
        /// <param name="id"></param>
        /// <param name="axisInfo"></param>
        /// <returns></returns>
        protected DrvCommTask RestoreDefault_CreateCommTask(int id, AxisInfo axisInfo)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            ushort value = 1;
            // GetBytes on a ushort gives two bytes in machine byte order, matching the one-word
            // write length.
            byte[] bufValue = BitConverter.GetBytes(value);
            // With PnAddrBase 0 the write targets Pn3. DelayAfterExe is set to 10 on this command.
            DrvCommIns cmd = this.CreateDrvCommIns_WritePn(3u + axisInfo.PnAddrBase, 1, bufValue);
            cmd.DelayAfterExe = 10;
            task.AddCommIns(cmd);


            return task;
        }


    }
}
