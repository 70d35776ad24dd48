/*
 * Writes the wizard's Pn1640 parameter block for one drive axis after login and an online-drive
 * match. A read task first fills data.Pn1200, data.NoLoad_Pn1500 and data.Pn1046. A nonzero Pn1200
 * raises CheckErrorBeforeWrite with a localized message and skips the write. After the read, the
 * only step is a single write task with ID 2; no Pn1514/Pn1518 commit handshake follows.
 */
using System;

using DeviceComm.Drive;

using ServoLib.Data;
using ServoLib.Language;

using IXRANEX.MotorLib;

namespace ServoLib.UI
{
    /// <summary>
    /// 振动抑制参数写入驱动器
    /// </summary>
    public class MotorWizardWriteNoLoadWorker : DrvCommWorker
    {
        /// <summary>
        /// 在写入参数前检查错误
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        /// <summary>
        /// Raises CheckErrorBeforeWrite with the given text; with no subscribers the message is
        /// dropped.
        /// </summary>
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }

        /// <summary>
        /// 执行操作
        /// </summary>
        protected override void DoWork()
        {
            // The WorkStart/WorkEnd events and LogIn/LogOut wrap the whole run on every path.
            this.WorkStart_RaiseEvent();

            LogIn();
            //连接驱动器
            MatchDriveInfoStart_RaiseEvent();
            uint rst = MatchOnlineDriveInfo();
            // The parameter step runs only when the drive match returns exactly 10000; other
            // results are reported through MatchDriveInfoEnd and the work ends.
            if (rst == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(rst);
                WriteNoLoadParameters_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(rst);                
            }
            LogOut();

            this.WorkEnd_RaiseEvent();
        }

        private void WriteNoLoadParameters_RunService()
        {
            // A null wizard parameter, data object, axis info, drive feature or motor ends the
            // step silently, before any task event is raised.
            MotorWizardWorkerParameter param = theWorkerParam as MotorWizardWorkerParameter;

            if (param == null) return;

            MotorWizardData data = param.Data;
            if (data == null) return;
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null) return;

            IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFea = param.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (drvFea == null) return;
            
            IXRANEX.MotorLib.Motor motor = drvFea.MotorCfg.TheMotor;
            if (motor == null) return;

            //读取状态
            DrvCommTask task = ReadDriveState_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            int rst = ExecuteDrvCommTask(task);
            if (rst == 1)
            {
                // The three values are copied into data only when the read task returns 1; on any
                // other result TaskEnd is raised and the method returns without writing.
                ReadDriveState_ParseCommTask(task, data);
            }
            Delay(100);
            TaskEnd_RaiseEvent(task);
            if (rst != 1)
                return;

            // A nonzero Pn1200 readback blocks the write and sends the localized message to
            // CheckErrorBeforeWrite subscribers.
            if (data.Pn1200 != 0)
            {
                string errorMessage = GetCommonString("Error_DrvAlarmUnableRunMotorWizard");
                this.CheckErrorBeforeWrite_RaiseEvent(errorMessage);
            }
            else
            {
                DrvCommTask taskWrite = WriteParameters_CreateCommTask(2, data, motor, axisInfo);
                TaskStart_RaiseEvent(taskWrite);
                rst = ExecuteDrvCommTask(taskWrite);
                Delay(100);
                TaskEnd_RaiseEvent(taskWrite);
            }            
        }        

        private DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardData data, AxisInfo axisInfo)
        {
            // All three read addresses are offset by the axis base.
            uint addr = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //Pn1200
            DrvCommIns ins = CreateDrvCommIns_ReadPn((uint)1200 + addr, 1);
            task.AddCommIns(ins);
            //Pn1500
            ins = CreateDrvCommIns_ReadPn((uint)1500 + addr, 1);
            task.AddCommIns(ins);
            //Pn1046
            ins = CreateDrvCommIns_ReadPn((uint)1046 + addr, 1);
            // ReadDriveState_ParseCommTask reads the instructions by index, so this order (Pn1200,
            // Pn1500, Pn1046) must match it.
            task.AddCommIns(ins);

            return task;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, MotorWizardData data)
        {
            int index = 0;
            DrvCommIns ins = null;

            //Pn1200
            ins = task.GetCommIns(index);
            if (ins != null)
            {
                // Each value is the first two bytes of its reply decoded by BitConverter; a
                // missing instruction leaves that data field unchanged.
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
            index = index + 1;
            //Pn1500
            ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.NoLoad_Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
            index = index + 1;
            //Pn1046
            ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        /// <summary>
        /// "Write Parameters to Drive" Task
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <param name="motor"></param>
        /// <param name="axisInfo"></param>
        /// <returns></returns>
        private DrvCommTask WriteParameters_CreateCommTask(int id, MotorWizardData data, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            // Builds a task with at most one instruction; if the wizard data has no buffer for the
            // Pn1640 ID, the task is returned empty.
            uint addr = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //Pn1640.0-3, Pn164C.0-1, Pn164D.0-1
            uint cx;
            // The lookup ID is the offset Pn number times 100 with sub-index 0, so with a base of
            // 0 it is 164000.
            cx = (1640 + addr) * 100;
            MotorParamBuffer bufferInfo = data.GetMotorParamByID(cx);
            if (bufferInfo != null)
            {
                // The whole buffer is written as consecutive words starting at Pn1640, so a
                // ByteSize of 8 sends 4 words.
                DrvCommIns ins = CreateDrvCommIns_WritePn((uint)1640 + addr, (uint)(bufferInfo.ByteSize / 2), bufferInfo.WriteBuffer);
                task.AddCommIns(ins);
            }

            return task;
        }

        /// <summary>
        /// Looks up a localized common string by key through LanguageManager.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
