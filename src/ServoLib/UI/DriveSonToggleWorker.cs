/*
 * Reads a drive's state word, flips servo-on by sending either the disable or the enable write
 * sequence according to the SON bit, then reads the state again so DriveSonToggleData holds the
 * new value. The protected builders and the parser here are shared with DriveSonOnWorker and
 * DriveSonOffWorker, which override DoWork with their own one-way sequences. Each parameter
 * address is a fixed number plus the axis's PnAddrBase, so the same code serves any axis. A stage
 * that ends with a result other than 1 stops the run, after still raising its TaskEnd.
 */
using System;
using System.Windows.Forms;

using DeviceComm.Drive;
using ServoLib.Language;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class DriveSonToggleWorker : DrvCommWorker
	{
        /// <summary>
        /// Only a match result of 10000u reaches the toggle. Login, logout and the work events wrap
        /// the call in every case.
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
                    ToggleSon_RunService();
                }
                else
                {
                    MatchDriveInfoEnd_RaiseEvent(matchRes);
                }
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// A null parameter, Data or axis ends the run silently.
        /// </summary>
        private void ToggleSon_RunService()
        {
            DriveSonToggleWorkerParameter param = theWorkerParam as DriveSonToggleWorkerParameter;
            if (null == param)
            {
                return;
            }

            DriveSonToggleData data = param.Data;
            if (null == data)
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (null == axisInfo)
            {
                return;
            }

            // ------------------------------------------------------------
            // Read drive state
            // ------------------------------------------------------------

            // step 1.
            {
                DrvCommTask task = this.ReadDriveState_CreateCommTask(1, data, axisInfo);
                this.TaskStart_RaiseEvent(task);

                // The state is parsed only on result 1, and a failed read stops the run before
                // anything is written.
                int execRes = ExecuteDrvCommTask(task);
                if (1 == execRes)
                {
                    ReadDriveState_ParseCommTask(task, data);
                }

                Delay(1 * 100);
                this.TaskEnd_RaiseEvent(task);

                if (1 != execRes)
                {
                    return;
                }
            }

            // The choice uses the state just read. If bit 0x0002 is set, the disable task is sent,
            // otherwise the enable task. Both use id 2.
            DrvCommTask task2 = null;
            int execRes2 = 0;

            // ------------------------------------------------------------
            // Toggle
            // ------------------------------------------------------------
            if (data.SonIsOn)
            {
                task2 = DisableSON_CreateCommTask(2, data, axisInfo); // Disable Son
            }
            else
            {
                task2 = EnableSON_CreateCommTask(2, data, axisInfo); // Enable Son
            }

            TaskStart_RaiseEvent(task2);

            execRes2 = ExecuteDrvCommTask(task2);

            Delay(1 * 100);
            TaskEnd_RaiseEvent(task2);

            // After a failed write no state is read back, so DriveState still holds the pre-toggle
            // value.
            if (1 != execRes2)
            {
                return;
            }

            // ------------------------------------------------------------
            // Read drive state
            // ------------------------------------------------------------
            // step 3.
            {
                DrvCommTask task = ReadDriveState_CreateCommTask(3, data, axisInfo);
                this.TaskStart_RaiseEvent(task);

                int execRes = ExecuteDrvCommTask(task);
                if (1 == execRes)
                {
                    ReadDriveState_ParseCommTask(task, data);
                }

                Delay(1 * 100);
                this.TaskEnd_RaiseEvent(task);
            }
        }

        /// <summary>
        /// With a PnAddrBase of 100, for example, this reads one unit at 1146. The offset is added
        /// to every address these builders use.
        /// </summary>
        protected DrvCommTask ReadDriveState_CreateCommTask(int id, DriveSonToggleData data, AxisInfo axisInfo)
        {
			
            UInt32 psAddrBase = axisInfo.PnAddrBase;
			
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // 1. Drive state
            {
                DrvCommIns cins = CreateDrvCommIns_ReadPn(1046u + psAddrBase, 1u);
                task.AddCommIns(cins);
            }

            return task;
        }

        protected void ReadDriveState_ParseCommTask(DrvCommTask task, DriveSonToggleData data)
        {
            DrvCommIns cins = task.GetCommIns(0);
            if (null != cins)
            {
                // ToUInt16 takes the first two buffer bytes in machine byte order. Without an
                // instruction, DriveState is left as it was.
                data.DriveState = BitConverter.ToUInt16(cins.Buffer, 0);
            }
        }

        /// <summary>
        /// Writes 0 and then 1 to 1521u plus the axis base within one task, so the parameter always
        /// goes from 0 to 1, even if it was already 1. DelayAfterExe of 10 on the first write
        /// spaces the two writes.
        /// </summary>
        protected DrvCommTask EnableSON_CreateCommTask(int id, DriveSonToggleData data, AxisInfo axisInfo)
        {
			
            UInt32 psAddrBase = axisInfo.PnAddrBase;
			
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // Constant data
            UInt16 wordValue = 0;
            byte[] bytes = BitConverter.GetBytes(wordValue);

            // 1. (IO D14) : Force-SON = 0
            DrvCommIns cins = CreateDrvCommIns_WritePn(1521u + psAddrBase, 1u, bytes);
            cins.DelayAfterExe = 10;
            task.AddCommIns(cins);

            // 2. (IO D14) : Force-SON = 1
            wordValue = 1;
            bytes = BitConverter.GetBytes(wordValue);
            cins = CreateDrvCommIns_WritePn(1521u + psAddrBase, 1u, bytes);
            task.AddCommIns(cins);

            return task;
        }

        /// <summary>
        /// Uses the same 0-then-1 pattern as the enable builder, but on the separate parameter
        /// 1522u plus the axis base. Enable and disable therefore each have their own parameter
        /// rather than sharing one value.
        /// </summary>
        protected DrvCommTask DisableSON_CreateCommTask(int id, DriveSonToggleData data, AxisInfo axisInfo)
        {
			
            UInt32 psAddrBase = axisInfo.PnAddrBase;
			
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // Constant data
            UInt16 wordValue = 0;
            byte[] bytes = BitConverter.GetBytes(wordValue);

            // 1. (IO D14) : Force-SON off = 0
            DrvCommIns cins = CreateDrvCommIns_WritePn(1522u + psAddrBase, 1u, bytes);
            cins.DelayAfterExe = 10;
            task.AddCommIns(cins);

            // 2. (IO D14) : Force-SON off = 1
            wordValue = 1;
            bytes = BitConverter.GetBytes(wordValue);
            cins = CreateDrvCommIns_WritePn(1522u + psAddrBase, 1u, bytes);
            task.AddCommIns(cins);

            return task;
        }
    }
}
