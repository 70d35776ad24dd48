/*
 * Writes the TorqueKp and TorqueKi values held in OscDebugData to the matched drive. DoWork logs
 * in and matches the online drive. On a match result of 10000u it runs TorqueGainWrite_Run;
 * otherwise it calls Delay(100) before logging out. TorqueGainWrite_Run reads its inputs from
 * theWorkerParam and sends one task holding both writes, with no read-back afterward.
 */
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.DataX;
using System;
using IXRANEX.ProductInfo.Drive;
using System.Windows.Forms;
using System.Text;

namespace ServoLib.UI.Scope
{
    // 伺服调谐中专用的Torque Gain写参数工作线程。
    public class TorqueWriteWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint result = MatchOnlineDriveInfo();

            if (result == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(result);
                TorqueGainWrite_Run();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(result);
                Delay(100);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void TorqueGainWrite_Run()
        {
            // A missing param, data or axis info skips the write without an error; logout and the
            // work-end event still run in DoWork.
            var param = theWorkerParam as OscDebugWorkerParam;
            if (param == null)
            {
                return;
            }

            OscDebugData data = param.Data;
            if (data == null)
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            int taskId = 1;
            DrvCommTask task = TorqueGainWrite_CreateCommTask(taskId, data, axisInfo);

            TaskStart_RaiseEvent(task);
            ExecuteDrvCommTask(task);
            TaskEnd_RaiseEvent(task);
        }

        private DrvCommTask TorqueGainWrite_CreateCommTask(int id,OscDebugData data,AxisInfo axisInfo)
        {
            // Both addresses are offset by PnAddrBase, so the same Pn enum values target whichever
            // axis data.AxisInfoObject describes.
            uint shift = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // Kp is added before Ki, so the task carries them in that order, each written with
            // count 1 using the bytes BitConverter returns for the field's type.
            byte[] bytes = BitConverter.GetBytes(data.TorqueKp);
            DrvCommIns ins = CreateDrvCommIns_WritePn((uint)Pn.torqueKp + shift, 1, bytes);
            task.AddCommIns(ins);

            bytes = BitConverter.GetBytes(data.TorqueKi);
            ins = CreateDrvCommIns_WritePn((uint)Pn.torqueKi + shift, 1, bytes);
            task.AddCommIns(ins);

            return task;
        }
    }
}
