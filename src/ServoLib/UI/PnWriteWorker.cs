/*
 * Writes one block of Pn parameters to the drive in a single pass. DoWork raises start and end
 * events around LogIn, the write and LogOut. PnWrite_Run sends one command built from the shared
 * PnWriteData.
 */
namespace ServoLib.UI
{
    ///
    /// 写Pn参数
    ///
    public class PnWriteWorker : DeviceComm.Drive.DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();
            PnWrite_Run();
            LogOut();
            WorkEnd_RaiseEvent();
        }

        void PnWrite_Run()
        {
            //Get WorkParam
            PnWriteWorkerParam param = theWorkerParam as PnWriteWorkerParam;
            // A missing or wrongly typed parameter, or missing data, ends the run without raising
            // any task events.
            if (param == null) return;
            PnWriteData data = param.Data;
            if (data == null) return;
            DeviceComm.Drive.DrvCommTask task = PnWrite_CreateCommTask(1, data);
            TaskStart_RaiseEvent(task);
            // The result is not checked, so TaskEnd is raised whether or not the write succeeded.
            ExecuteDrvCommTask(task);
            TaskEnd_RaiseEvent(task);
        }

        DeviceComm.Drive.DrvCommTask PnWrite_CreateCommTask(int id, PnWriteData data)
        {
            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;
            DeviceComm.Drive.DrvCommIns comm = CreateDrvCommIns_WritePn(data.WritePnAddr, data.WritePnCount, data.WriteBuffer);
            comm.DelayAfterExe = 10;
            task.AddCommIns(comm);
            return task;
        }
    }
}
