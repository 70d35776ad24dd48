/*
 * Writes the position proportional gain for one axis to the drive. DoWork logs in, matches the
 * online drive and runs the write only for a match result of 10000; on any other result it calls
 * Delay(100) before logging out. Unlike the jog workers, it reads and checks no drive state before
 * writing.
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
    public class PositionWriteWorker :DrvCommWorker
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
                    PositionGainWrite_Run();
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

        private void PositionGainWrite_Run()
        {
            // A missing parameter object, data or axis ends the run without starting a task.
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

            // The task ID is fixed at 1, since this worker sends a single task.
            DrvCommTask drvCommTask = PositionGainWrite_CreateCommTask(1, debugData, axisInfo);
            TaskStart_RaiseEvent(drvCommTask);
            ExecuteDrvCommTask(drvCommTask);
            TaskEnd_RaiseEvent(drvCommTask);
        }

        private DrvCommTask PositionGainWrite_CreateCommTask(int id, OscDebugData data, AxisInfo axisInfo)
        {
            uint pnAddr2Base = axisInfo.PnAddrBase;
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;

            //Position Proportional gain
            byte[] bufferVal = System.BitConverter.GetBytes(data.PositionGain1);
            // 0xCA is 202 past the axis base; the written bytes are those that GetBytes returns
            // for PositionGain1.
            DrvCommIns commIns = CreateDrvCommIns_WritePn(0xCA + pnAddr2Base, 1, bufferVal);
            drvCommTask.AddCommIns(commIns);

            return drvCommTask;
        }

    }
}
