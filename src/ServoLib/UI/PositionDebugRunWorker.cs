/*
 * Runs a position-debug move on one servo axis as a background drive-communication job. DoWork
 * logs in and matches the online drive, and only on a match reads three state parameters of the
 * axis, checks them, and, if they allow it, writes the move settings and a start value in a second
 * task. Status goes out through the base class events plus CheckDriveState, which carries a text
 * message when the state check blocks or reports. The worker parameter must be a
 * PositionDebugWorkerParameter whose data, axis, drive info, feature and position-tune config are
 * all present, or nothing is sent after the match.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DeviceComm.Drive;
using ServoLib.Data;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    public class PositionDebugRunWorker : DrvCommWorker
    {
        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;
        /// <summary>
        /// Builds the event args with the given message and raises CheckDriveState; when nothing is
        /// subscribed the message is dropped.
        /// </summary>
        protected void CheckDriveState_RaiseEvent(string message)
        {
            if (CheckDriveState != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();

                e.Message = message;

                CheckDriveState(this, e);
            }
        }

        /// <summary>
        /// LogOut and WorkEnd_RaiseEvent run whether or not the match succeeds, so every job that
        /// gets past login ends with a logout and a work-end event unless an exception escapes.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            // login
            LogIn();

            // match drive info
            MatchDriveInfoStart_RaiseEvent();

            uint ret = MatchOnlineDriveInfo();

            // Only the result value 10000 lets the debug run go ahead; any other result is passed
            // to MatchDriveInfoEnd_RaiseEvent and the job goes straight to logout.
            if (ret == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);

                RunPositionDebug();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            // logout
            LogOut();

            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Each missing link in the chain from worker parameter to position-tune config ends the
        /// method silently, without raising any event.
        /// </summary>
        private void RunPositionDebug()
        {
            PositionDebugWorkerParameter theParam = theWorkerParam as PositionDebugWorkerParameter;

            if (theParam == null)
            {
                return;
            }

            PositionDebugData thePosDebugData = theParam.Data;

            if (thePosDebugData == null)
            {
                return;
            }

            AxisInfo theAxPrm = thePosDebugData.AxisInfoObject;

            if (theAxPrm == null)
            {
                return;
            }

            DriveInfo theDrvInfo = theParam.DrvInfo;

            if (theDrvInfo == null)
            {
                return;
            }

            DriveFeature theDrvFeature = theDrvInfo.GetDriveFeature(theAxPrm.AxisIndex);

            if (theDrvFeature == null)
            {
                return;
            }

            PositionTuneConfig posDebugCfg = theDrvFeature.PositionTuneCfg;

            if (posDebugCfg == null)
            {
                return;
            }

            // Read drive state
            DrvCommTask task = ReadDriveState_CreateCommTask(1, theAxPrm);

            TaskStart_RaiseEvent(task);

            int ret = ExecuteDrvCommTask(task);

            // The read values are copied into the shared PositionDebugData only when the task
            // returns 1, and the method returns after TaskEnd otherwise, so the checks below never
            // run on values that were not just read.
            if (ret == 1)
            {
                ReadDriveState_ParseCommTask(task, thePosDebugData);
            }

            TaskEnd_RaiseEvent(task);

            // After a good read the checks run in a fixed order and the first match wins. A
            // nonzero Pn1200 blocks. Next, the bit with value 2 clear in Pn1046 blocks, e.g.
            // 0x0003 passes and 0x0001 fails. A Pn1500 other than 0 or 3 blocks, and Pn1500 equal
            // to 3 only reports. The write task is sent only when Pn1500 is 0 and the first two
            // checks passed.
            if (ret != 1)
                return;

            // Check Drive State
            if (thePosDebugData.Pn1200 != 0)
            {
                // Alarm!!
                string message = "错误：伺服处于报警状态，无法运行位置调试！";

                CheckDriveState_RaiseEvent(message);
            }
            else if ((thePosDebugData.Pn1046 & 2) != 2)
            {
                // SrvON = Off!!
                string message = "错误：伺服处于使能断开状态，无法运行位置调试！";

                CheckDriveState_RaiseEvent(message);
            }
            else if ((thePosDebugData.Pn1500 != 0) && (thePosDebugData.Pn1500 != 3))
            {
                // Drive is not in Position Debug
                string message = "错误：伺服正在运行其他调试模式，无法运行位置调试！";

                CheckDriveState_RaiseEvent(message);
            }
            else if (thePosDebugData.Pn1500 == 3)
            {
                // Have been in Position Debug
                string message = "提示：伺服正在运行位置调试...";

                CheckDriveState_RaiseEvent(message);
            }
            else
            {
                DrvCommTask task1 = RunPositionDebug_CreateCommTask(2, thePosDebugData, posDebugCfg);

                TaskStart_RaiseEvent(task1);

                ret = ExecuteDrvCommTask(task1);

                TaskEnd_RaiseEvent(task1);
            }
        }

        /// <summary>
        /// Reads one unit from each of parameters 1046, 1200 and 1500 offset by the axis base
        /// address, e.g. a base of 2000 reads 3046, 3200 and 3500. The add order fixes the indexes
        /// 0, 1 and 2 that the parser uses.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int id, AxisInfo axisParam)
        {
            uint pnAddrBase = axisParam.PnAddrBase;

            DrvCommTask task = new DrvCommTask();

            task.ID = id;

            DrvCommIns commIns = CreateDrvCommIns_ReadPn(1046 + pnAddrBase, 1);

            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(1200 + pnAddrBase, 1);

            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(1500 + pnAddrBase, 1);

            task.AddCommIns(commIns);

            return task;
        }

        /// <summary>
        /// Decodes the first two bytes of each instruction's buffer in the machine's byte order; an
        /// index with no instruction leaves that field's earlier value in place.
        /// </summary>
        private void ReadDriveState_ParseCommTask(DrvCommTask task, PositionDebugData thePosDebugData)
        {
            DrvCommIns commIns = task.GetCommIns(0);

            if (commIns != null)
            {
                thePosDebugData.Pn1046 = BitConverter.ToUInt16(commIns.Buffer, 0);
            }

            commIns = task.GetCommIns(1);

            if (commIns != null)
            {
                thePosDebugData.Pn1200 = BitConverter.ToUInt16(commIns.Buffer, 0);
            }

            commIns = task.GetCommIns(2);

            if (commIns != null)
            {
                thePosDebugData.Pn1500 = BitConverter.ToUInt16(commIns.Buffer, 0);
            }
        }

        /// <summary>
        /// Each value is turned into bytes with BitConverter and written to the parameter number
        /// taken from the position-tune config. TargetPosition is written with a count of 2 and the
        /// others with 1. The control write is added last, after the five settings, so within the
        /// task the settings come before the value 3 is written.
        /// </summary>
        private DrvCommTask RunPositionDebug_CreateCommTask(int id, PositionDebugData thePosDebugData, PositionTuneConfig posDebugCfg)
        {
            DrvCommTask task = new DrvCommTask();

            task.ID = id;

            byte[] tmpBuf = BitConverter.GetBytes(thePosDebugData.RunMode);

            DrvCommIns commIns = CreateDrvCommIns_WritePn((uint)posDebugCfg.RunModePn, 1, tmpBuf);

            task.AddCommIns(commIns);

            tmpBuf = BitConverter.GetBytes(thePosDebugData.TargetPosition);

            commIns = CreateDrvCommIns_WritePn((uint)posDebugCfg.TargetPositionPn, 2, tmpBuf);

            task.AddCommIns(commIns);

            tmpBuf = BitConverter.GetBytes(thePosDebugData.RunSpeed);

            commIns = CreateDrvCommIns_WritePn((uint)posDebugCfg.TargetVelocityPn, 1, tmpBuf);

            task.AddCommIns(commIns);

            tmpBuf = BitConverter.GetBytes(thePosDebugData.AccDecTime);

            commIns = CreateDrvCommIns_WritePn((uint)posDebugCfg.AccDecTimePn, 1, tmpBuf);

            task.AddCommIns(commIns);

            tmpBuf = BitConverter.GetBytes(thePosDebugData.ToggleTime);

            commIns = CreateDrvCommIns_WritePn((uint)posDebugCfg.ToggleTimePn, 1, tmpBuf);

            task.AddCommIns(commIns);

            ushort runCmd = 3;

            tmpBuf = BitConverter.GetBytes(runCmd);

            commIns = CreateDrvCommIns_WritePn((uint)posDebugCfg.ControlPn, 1, tmpBuf);

            task.AddCommIns(commIns);

            return task;
        }
    }
}
