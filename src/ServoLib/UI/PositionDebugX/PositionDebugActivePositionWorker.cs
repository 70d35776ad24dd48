/*
 * Runs one background job on the drive: it logs in, matches the connected drive's information, and
 * only when that match returns 10000 does it repeatedly poll one axis's active position and limit
 * values into a shared PositionDebugData object. PosActivePosition takes the axis, drive feature
 * and position tuning config from the worker parameter, builds two communication tasks once, then
 * loops over them, and each parse method copies raw buffers into data properties. The loop ends
 * when the limit read fails or a stop is requested, after which the job logs out and raises its
 * end event.
 */
using System;

using System.IO.Ports;

using IXRANEX.ProductInfo.Drive;
using ServoLib.Data;

namespace ServoLib.UI.PositionDebugX
{
    public class PositionDebugActivePositionWorker : DeviceComm.Drive.DrvCommWorker
    {
        #region function members

        protected override void DoWork()
        {
            base.WorkStart_RaiseEvent();
            base.LogIn(); 

            base.MatchDriveInfoStart_RaiseEvent();
            uint ret = this.MatchOnlineDriveInfo();
            // Any result other than 10000 still reports the match end and waits, but skips all
            // reading; LogOut and WorkEnd run on both paths, so every LogIn is paired with a
            // LogOut.
            if (ret != 10000u)
            {
                base.MatchDriveInfoEnd_RaiseEvent(ret);
                base.Delay(100);
            }
            else
            {
                base.MatchDriveInfoEnd_RaiseEvent(ret);
                base.Delay(100);

                //讀取:活動位置
                this.PosActivePosition();
            }
            base.LogOut();
            base.WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// 讀取:目前位置命令
        /// </summary>
        private void PosActivePosition()
        {
            // A missing parameter, data, axis, drive info, feature or config makes the method
            // return silently without sending any request, and DoWork then logs out as usual.
            PositionDebugWorkerParameter parameter = (this.theWorkerParam as PositionDebugWorkerParameter);
            if (parameter == null) { return; }

            PositionDebugData data = parameter.Data;
            if (data == null) { return; }

            AxisInfo axisInfoObject = data.AxisInfoObject;
            if (axisInfoObject == null) { return; }

            IXRANEX.ProductInfo.Drive.DriveInfo matchedDriveInfo = parameter.DrvInfo;
            if (matchedDriveInfo == null) { return; }

            IXRANEX.ProductInfo.Drive.Feature.DriveFeature driveFeature = matchedDriveInfo.GetDriveFeature(axisInfoObject.AxisIndex);
            if (driveFeature == null) { return; }

            IXRANEX.ProductInfo.Drive.Feature.PositionTuneConfig config = driveFeature.PositionTuneCfg;
            if (config == null) { return; }

            //讀取:活動位置
            int id = 1;
            // Both tasks are built once before the loop and executed again on every pass, so their
            // addresses and retry counts stay fixed for the whole polling run.
            DeviceComm.Drive.DrvCommTask task1 = this.PosActivePosition_CreateCommTask(id, axisInfoObject);

            //讀取:正負方向的限制(目標位置)
            int id2 = 2;
            DeviceComm.Drive.DrvCommTask task2 = this.PosActivePositionLimit_CreateCommTask(id2, axisInfoObject, config);

            //執行
            int ret = DeviceComm.Drive.DrvCommTaskResult.NA;
            // Each pass runs task1, pauses 100 ms, then runs task2 with no pause before the next
            // pass. Because ret is overwritten by task2, only the limit read's result and the stop
            // flag decide whether polling continues. A failed position read just leaves
            // ActivePosition unchanged for that pass.
            do
            {
                //執行:活動位置
                this.TaskStart_RaiseEvent(task1);
                ret = this.ExecuteDrvCommTask(task1);
                if (ret == DeviceComm.Drive.DrvCommTaskResult.OK)
                {
                    this.PosActivePosition_ParseCommTask(task1, data);
                }
                this.TaskEnd_RaiseEvent(task1);
                base.Delay(100);

                //執行:限制值
                this.TaskStart_RaiseEvent(task2);
                ret = this.ExecuteDrvCommTask(task2);
                if (ret == DeviceComm.Drive.DrvCommTaskResult.OK)
                {
                    this.PosActivePositionLimit_ParseCommTask(task2, data);
                }
                this.TaskEnd_RaiseEvent(task2);

            } while ((ret == DeviceComm.Drive.DrvCommTaskResult.OK) && (this.isWaitToStop == false));           
        }

        /// <summary>
        /// 讀取:活動位置
        /// UI->Worker
        /// </summary>
        /// <param name="data"></param>
        private DeviceComm.Drive.DrvCommTask PosActivePosition_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint addrBase = axisInfo.PnAddrBase;

            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            //讀取:活動位置
            DeviceComm.Drive.DrvCommIns ins = base.CreateDrvCommIns_ReadPn(801 + addrBase, 2); //801, 802
            ins.TryCount = 10;
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// 讀取:活動位置(解析回傳值)
        /// Worker->UI
        /// </summary>
        /// <param name="data"></param>
        private void PosActivePosition_ParseCommTask(DeviceComm.Drive.DrvCommTask task, PositionDebugData data)
        {
            DeviceComm.Drive.DrvCommIns ins;

            //讀取:活動位置
            ins = task.GetCommIns(0);
            if (ins != null)
            {
                // The two registers become one signed 32-bit value taken from the first four bytes
                // of the buffer, in the host's byte order, as BitConverter works.
                data.ActivePosition = BitConverter.ToInt32(ins.Buffer, 0);
            }            
        }

        /// <summary>
        /// 讀取:正負方向的限制
        /// UI->Worker
        /// </summary>
        /// <param name="data"></param>
        private DeviceComm.Drive.DrvCommTask PosActivePositionLimit_CreateCommTask(int id, AxisInfo axisInfo, IXRANEX.ProductInfo.Drive.Feature.PositionTuneConfig pfg)
        {
            uint addrBase = axisInfo.PnAddrBase;

            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            //讀取:1543
            DeviceComm.Drive.DrvCommIns ins = base.CreateDrvCommIns_ReadPn(1543 + addrBase, 2); //1543, 1544
            ins.TryCount = 5;
            task.AddCommIns(ins);

            //讀取:1545
            ins = base.CreateDrvCommIns_ReadPn(1545 + addrBase, 2); //1545,1546
            ins.TryCount = 5;
            task.AddCommIns(ins);

            //讀取:1548
            ins = base.CreateDrvCommIns_ReadPn(1548 + addrBase, 1);
            ins.TryCount = 5;
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// 讀取:正負方向的限制(解析回傳值)
        /// Worker->UI
        /// </summary>
        /// <param name="data"></param>
        private void PosActivePositionLimit_ParseCommTask(DeviceComm.Drive.DrvCommTask task, PositionDebugData data)
        {
            DeviceComm.Drive.DrvCommIns ins;

            //讀取:1543
            ins = task.GetCommIns(0);
            if (ins != null)
            {
                data.PositiveTargetPosition_ActiveRead = BitConverter.ToInt32(ins.Buffer, 0);
            }

            //讀取:1545
            ins = task.GetCommIns(1);
            if (ins != null)
            {
                data.NegativeTargetPosition_ActiveRead = BitConverter.ToInt32(ins.Buffer, 0);
            }

            
            // Index 2 holds the one-register read, so only two bytes are decoded, as an unsigned
            // value.
            ins = task.GetCommIns(2);
            if (ins != null)
            {
                data.Pn1548 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }
        #endregion
    }
}
