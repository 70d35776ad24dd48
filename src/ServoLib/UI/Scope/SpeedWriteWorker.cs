/*
 * Writes the speed loop proportional gain and integral time constant for one axis in a single
 * task. DoWork logs in and matches the online drive, running the write only for a match result of
 * 10000; otherwise it calls Delay(100) before logging out. No drive state is read first, so the
 * values are sent whatever the drive's current state.
 */
using System;
using System.Text;
using System.Windows.Forms;

using ServoLib.DataX;
using DeviceComm.Drive;
using IXRANEX.ProductInfo.Drive;
using ServoLib.Data;

namespace ServoLib.UI.Scope
{
    public class SpeedWriteWorker :DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();
            MatchDriveInfoStart_RaiseEvent();
            uint matchDrvRes = MatchOnlineDriveInfo();
            if (matchDrvRes == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvRes);
                {
                    SpeedGainWrite_Run();//读取debugData数据为参数
                }
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvRes);
                Delay(100);
            }
            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void SpeedGainWrite_Run()
        {
            // Returns without starting a task when the parameter object, its data or the axis is
            // missing.
            OscDebugWorkerParam param = theWorkerParam as OscDebugWorkerParam;
            if (param == null)
            {
                return;
            }

            OscDebugData debugData = param.Data;
            if (debugData == null)
            {
                return;
            }

            AxisInfo axisInfo = debugData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            DrvCommTask drvCommTask = SpeedGainWrite_CreateCommTask(1, debugData, axisInfo);
            TaskStart_RaiseEvent(drvCommTask);
            ExecuteDrvCommTask(drvCommTask);
            TaskEnd_RaiseEvent(drvCommTask);
        }

        private DrvCommTask SpeedGainWrite_CreateCommTask(int id, OscDebugData data, AxisInfo axisInfo)
        {
            uint pnAddr2Base = axisInfo.PnAddrBase;
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;

            //Speed Proportional gain
            byte[] bufferVal = System.BitConverter.GetBytes(data.SpeedGain1);
            // 0xD6 and 0xD7 are 214 and 215 past the axis base; both writes sit in one task, the
            // gain first and then the integral constant.
            DrvCommIns commIns = CreateDrvCommIns_WritePn(0xD6 + pnAddr2Base, 1, bufferVal);
            drvCommTask.AddCommIns(commIns);

            //Speed Integral Compensation
            bufferVal = System.BitConverter.GetBytes(data.SpeedIntegralTimeConst1);
            commIns = CreateDrvCommIns_WritePn(0xD7 + pnAddr2Base, 1, bufferVal);
            drvCommTask.AddCommIns(commIns);

            return drvCommTask;
        }

    }
}
