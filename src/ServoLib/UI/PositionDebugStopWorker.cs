/*
 * Stops a running position-debug move on one servo axis as a background drive-communication job,
 * using the same login, drive match and three-parameter state read as the run worker. After a
 * match with result 10000 and a successful read, it writes the value 11 to the control parameter
 * only when Pn1500 reads 3. Any other value raises CheckDriveState with a message and sends
 * nothing. LogOut and WorkEnd_RaiseEvent follow on both branches of the match.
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
    public class PositionDebugStopWorker : DrvCommWorker
    {
        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;
        /// <summary>
        /// Wraps the message in DrvCommWorkerEventArgs and raises CheckDriveState; when nothing is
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
        /// Only the match result 10000 leads to StopPositionDebug; every other result is still
        /// reported through MatchDriveInfoEnd_RaiseEvent before logout.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            // login
            LogIn();

            // match drive info
            MatchDriveInfoStart_RaiseEvent();

            uint ret = MatchOnlineDriveInfo();

            if (ret == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);

                StopPositionDebug();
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
        /// Needs the same chain as the run worker, from PositionDebugWorkerParameter down to the
        /// axis's PositionTuneConfig. Any null link returns without an event, and only the
        /// ControlPn of that config is used afterwards.
        /// </summary>
        private void StopPositionDebug()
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

            // Fields are updated only when the read task returns 1; on any other result the method
            // returns right after TaskEnd_RaiseEvent.
            if (ret == 1)
            {
                ReadDriveState_ParseCommTask(task, thePosDebugData);
            }

            TaskEnd_RaiseEvent(task);

            // The decision rests on Pn1500 alone. The first condition holds for every value but 3,
            // e.g. 0 or 5, so the second branch runs only for 3.
            if (ret != 1)
                return;

            // Check Drive State
            if ((thePosDebugData.Pn1500 == 0) || (thePosDebugData.Pn1500 != 3))
            {
                // Drive is not in Position Debug
                string message = "操作无效：伺服未运行位置调试模式！";

                CheckDriveState_RaiseEvent(message);
            }
            else if (thePosDebugData.Pn1500 == 3)
            {
                DrvCommTask task1 = StopPositionDebug_CreateCommTask(2, thePosDebugData, posDebugCfg);

                TaskStart_RaiseEvent(task1);

                ret = ExecuteDrvCommTask(task1);

                TaskEnd_RaiseEvent(task1);
            }
        }

        /// <summary>
        /// Same three reads as the run worker, at 1046, 1200 and 1500 plus the axis base address,
        /// in the order that the parser's indexes 0 to 2 expect.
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
        /// A null instruction at an index leaves that field with its earlier value; each present
        /// buffer is decoded from its first two bytes.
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
        /// Builds task ID 2 with a single one-unit write of the value 11, as the two bytes of a
        /// ushort, to the config's control parameter.
        /// </summary>
        private DrvCommTask StopPositionDebug_CreateCommTask(int id, PositionDebugData thePosDebugData, PositionTuneConfig posDebugCfg)
        {
            DrvCommTask task = new DrvCommTask();

            task.ID = id;

            ushort stopCmd = 11;

            byte[] tmpBuf = BitConverter.GetBytes(stopCmd);

            DrvCommIns commIns = CreateDrvCommIns_WritePn((uint)posDebugCfg.ControlPn, 1, tmpBuf);

            task.AddCommIns(commIns);

            return task;
        }
    }
}
