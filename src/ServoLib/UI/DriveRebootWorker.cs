/*
 * Reboots a drive as a background job. After logging in and matching the online drive, it reads
 * one parameter into DriveRebootData.MotorSpeed and goes on only if that value lies between -1 and
 * 1. It then writes two parameter words and reports the outcome. Listeners follow progress through
 * the inherited task start and end events and the events declared here, and task ids 1 and 2 tell
 * the two steps apart.
 */
using System;
using System.Windows.Forms;

using DeviceComm.Drive;
using ServoLib.Language;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class DriveRebootWorker : DrvCommWorker
    {
        #region Event
        /// <summary>
        /// Raised with a localized message when the speed check refuses the reboot. Each raiser in
        /// this region does nothing when no handler is attached.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeReboot;
        protected void CheckErrorBeforeReboot_RaiseEvent(
            string message)
        {
            if (null != CheckErrorBeforeReboot)
            {
                DrvCommWorkerEventArgs e =
                    new DrvCommWorkerEventArgs();
                e.Message = message;

                CheckErrorBeforeReboot(this, e);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> WaitRebootFinish;
        protected void WaitRebootFinish_RaiseEvent(
            int progress)
        {
            if (null != WaitRebootFinish)
            {
                DrvCommWorkerEventArgs e =
                    new DrvCommWorkerEventArgs();
                e.Progress = progress;

                WaitRebootFinish(this, e);
            }
        }

        /// <summary>
        /// Raised only by RebootDrive, after both writes succeeded and the pause ended, carrying
        /// the task whose Result is 1.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> RebootFinish;
        protected void RebootFinish_RaiseEvent(
            DrvCommTask task)
        {
            if (null != RebootFinish)
            {
                DrvCommWorkerEventArgs e =
                    new DrvCommWorkerEventArgs();
                e.Task = task;

                RebootFinish(this, e);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorAfterReboot;
        protected void CheckErrorAfterReboot_RaiseEvent(
            string message)
        {
            if (null != CheckErrorAfterReboot)
            {
                DrvCommWorkerEventArgs e =
                    new DrvCommWorkerEventArgs();
                e.Message = message;

                CheckErrorAfterReboot(this, e);
            }
        }
        #endregion

        /// <summary>
        /// LogOut and WorkEnd run whatever the match result, so listeners always get a start and
        /// end pair. Only a match result of 10000u runs the reboot service.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            {
                uint matchRes = MatchOnlineDriveInfo();
                if (matchRes == 10000u)
                {
                    MatchDriveInfoEnd_RaiseEvent(matchRes);
                    
                    // Run service !
                    Reboot_RunService();
                }
                else
                {
                    MatchDriveInfoEnd_RaiseEvent(matchRes);
                }
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void Reboot_RunService()
        {
            // A missing parameter, a parameter of another type, or null Data ends the service
            // quietly, with no task event.
            DriveRebootWorkerParameter param = theWorkerParam as DriveRebootWorkerParameter;
            if (null == param)
            {
                return;
            }

            DriveRebootData data = param.Data;
            if (null == data)
            {
                return;
            }

            DrvCommTask task = null;
            int execRes = 0;

            // step 1.
            {
                task = this.ReadDriveState_CreateCommTask(1, data);
                TaskStart_RaiseEvent(task);

                // The code treats only 1 as success, and the buffer is parsed only then.
                execRes = ExecuteDrvCommTask(task); // no retry
                if (1 == execRes)
                {
                    ReadDriveState_ParseCommTask(task, data);
                }

                // TaskEnd is raised before the failure return, so every TaskStart still gets its
                // TaskEnd.
                TaskEnd_RaiseEvent(task);

                if (1 != execRes)
                {
                    return;
                }
            }

            // Only speeds -1, 0 and 1 pass. A reading of 2 or -5, for example, raises
            // CheckErrorBeforeReboot and no reboot write is ever sent.
            if (1 < data.MotorSpeed || -1 > data.MotorSpeed)
            {
                string speedNgString = GetCommonString("Error_MotorRunCantReboot");
                CheckErrorBeforeReboot_RaiseEvent(speedNgString);

                return;
            }

            // step 2.
            {
                // The step 2 task holds no instructions. RebootDrive sends its writes itself and
                // records the outcome in task.Result.
                task = new DrvCommTask();
                task.ID = 2;
                TaskStart_RaiseEvent(task);

                RebootDrive(task, data);

                TaskEnd_RaiseEvent(task);
            }
        }

        private DrvCommTask ReadDriveState_CreateCommTask(int id, DriveRebootData data)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // 1.
            DrvCommIns cins = CreateDrvCommIns_ReadPn(1002u, 4u);
            // A single read of 4 units at 1002u with no axis offset; the parse takes its first
            // four bytes as the speed.
            task.AddCommIns(cins);

            return task;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, DriveRebootData data)
        {
            int curCin = 0;

            DrvCommIns cins = task.GetCommIns(curCin);
            if (null != cins)
            {
                // ToInt32 needs four bytes from index 0 in machine byte order. If there is no
                // instruction, MotorSpeed keeps its earlier value.
                data.MotorSpeed = BitConverter.ToInt32(cins.Buffer, 0);
            }
        }

        private void RebootDrive(DrvCommTask task, DriveRebootData data)
        {
            // 1. 驅動器L2模式
            ushort psWord1 = 0xA8A1;
            byte[] psBytes1 = BitConverter.GetBytes(psWord1);
            DrvCommIns cins = CreateDrvCommIns_WritePn(1515u, 1u, psBytes1);
            int execRes = ExecuteDrvCommIns(cins); // no retry
            if (1 != execRes)
            {
                // Result 2 marks failure, and the second write is never sent.
                task.Result = 2;
                return;
            }

            // 2. 驅動器L2模式
            ushort psWord2 = 0xA501;
            psBytes1 = BitConverter.GetBytes(psWord2);
            cins = CreateDrvCommIns_WritePn(1517u, 1u, psBytes1);
            // This write goes straight to the comm server with the command list just built. A
            // return of 20012u makes it wait up to 1000u for completion, and anything but 20013u
            // afterwards counts as failure.
            uint commMode = theCommServer.WritePn(theConnID, cins.CmdList, psBytes1);
            if (commMode == 20012u)
            {
                commMode = theCommServer_WaitCommDone(theConnID, 1000u);
            }

            if (commMode != 20013u)
            {
                task.Result = 2;
                return;
            }

            // 3.
            task.Result = 1;

            // The pause comes before RebootFinish, so handlers run only after Delay(1000).
            Delay(1000);
            RebootFinish_RaiseEvent(task);

            return;
        }

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
