/*
 * Writes a motor's basic parameter set to one drive axis and asks the drive to commit it. After
 * login and a drive-info match, WriteBasicParameters reads Pn1200, then sends every basic
 * parameter that both the wizard data and the motor model define. WriteBasicParameters_Confirm
 * then runs a handshake on 1518 and 1514 and polls for the drive's answer. Each phase is reported
 * as a DrvCommTask with ID 1, 2 or 3 through the task start/end events. Nothing is sent unless the
 * worker parameter is a MotorWizardWorkerParameter with axis data and a motor.
 */
using System;
using System.Text;

using DeviceComm.Drive;

using ServoLib.Data;
using ServoLib.Language;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    public class MotorWizardWriteBasicWorker : DrvCommWorker
    {
        #region -- Event --

        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (CheckErrorBeforeWrite != null)
            {
                var e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }

        #endregion

        /// <summary>
        /// The write runs only when MatchOnlineDriveInfo returns 10000. Login, logout and the
        /// match-end event happen either way.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            var matchResult = MatchOnlineDriveInfo();
            if (matchResult != 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);

                WriteBasicParameters();
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// A missing parameter, data, axis, feature or motor returns without any drive traffic.
        /// </summary>
        private void WriteBasicParameters()
        {
            var param = theWorkerParam as MotorWizardWorkerParameter;
            if (param == null) return;
            var data = param.Data;
            if (data == null) return;
            AxisInfo axisData = data.AxisInfoObject;
            if (axisData == null) return;
            DriveFeature theFeature = param.DrvInfo.GetDriveFeature(axisData.AxisIndex); if (theFeature == null) return;
            IXRANEX.MotorLib.Motor theMotor = theFeature.MotorCfg.TheMotor; if (theMotor == null) return;

            //Read Drive State
            {
                DrvCommTask task = ReadDriveState_CreateCommTask(1, data, axisData);
                TaskStart_RaiseEvent(task);
                int result = ExecuteDrvCommTask(task);
                // Pn1200 is parsed only on success; a failed read stops before any write.
                if (result == 1)
                {
                    ReadDriveState_ParseCommTask(task, data);
                }
                Delay(100);
                TaskEnd_RaiseEvent(task);
                if (result != 1) return;
            }

            {
                //Write TestRun Parameters
                {
                    // Task 2 is built from the motor model, so it can hold fewer than the 13
                    // listed writes, or none.
                    DrvCommTask task = WriteBasicParameters_CreateCommTask(2, data, theMotor, axisData);
                    TaskStart_RaiseEvent(task);
                    int result = ExecuteDrvCommTask(task);
                    Delay(100);
                    TaskEnd_RaiseEvent(task);
                    if (result != 1) return;
                }

                //write confirm
                {
                    DrvCommTask task = new DrvCommTask();
                    task.ID = 3;
                    TaskStart_RaiseEvent(task);
                    // The confirm result (1, 2 or 7) becomes the task result reported in TaskEnd.
                    task.Result = WriteBasicParameters_Confirm(axisData);
                    Delay(100);
                    TaskEnd_RaiseEvent(task);
                }
            }
        }

        /// <summary>
        /// Reads one word at 1200 plus the axis base.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns cmd = CreateDrvCommIns_ReadPn(1200 + pnAddrBase, 1);
            task.AddCommIns(cmd); //0

            return task;
        }
        private void ReadDriveState_ParseCommTask(DrvCommTask task, MotorWizardData data)
        {
            int subId = 0;
            {
                DrvCommIns cmd = task.GetCommIns(subId);
                if (cmd != null) data.Pn1200 = BitConverter.ToUInt16(cmd.Buffer, 0);
            }
        }

        /// <summary>
        /// Builds one write instruction per listed ID that exists in both the wizard data and the
        /// motor model, in the order of the list.
        /// </summary>
        private DrvCommTask WriteBasicParameters_CreateCommTask(int id, MotorWizardData data, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //Write MC-LMTSPD						//1632
            //Write MCR								//1600
            //Write BSPD							//1604
            //Write FC-PAOT					    	//1631
            //Write VCTL-CTRLMODE					//1613
            //Write TCTL-VELLIMIT					//1615
            //Write CMP-MODE						//1617
            //Write MMARK-MODE						//1619
            //Write RST-TIM+MOT-RSTTIM+CUR-RSTTIM	//1621
            //Write CUR-RSTINTV       				//1623
            //Write MCLMT1                          //0x1625-0x1626
            //Write MCL                             //0x1627
            //Write CM-OV2PDET						//0x1628

            uint[] motorCanIds = new uint[]
            { 
              (1632 + pnAddrBase) * 100, (1600 + pnAddrBase) * 100, (1604 + pnAddrBase) * 100,
              (1631 + pnAddrBase) * 100, (1613 + pnAddrBase) * 100, (1615 + pnAddrBase) * 100, 
              (1617 + pnAddrBase) * 100, (1619 + pnAddrBase) * 100, (1621 + pnAddrBase) * 100, 
              (1623 + pnAddrBase) * 100, (1625 + pnAddrBase) * 100, (1627 + pnAddrBase) * 100, 
              (1628 + pnAddrBase) * 100, 
            };

            // Each ID is the Pn address plus the axis base, times 100; base 0 turns 1632 into
            // 163200. The same ID keys both data.GetMotorParamByID and motor.GetParamByID.
            MotorParamBuffer param = null;
            MotorParam motorParam = null;
            DrvCommIns cmd = null;

            int max = motorCanIds.Length;
            for (int i = 0; i < max; i++)
            {
                // A parameter absent from either source is skipped without error.
                param = data.GetMotorParamByID(motorCanIds[i]);
                motorParam = motor.GetParamByID(motorCanIds[i]);
                if (motorParam != null && param != null)
                {
                    // The address is motorParam.Index plus the base, and the word count is
                    // DataByteSize / 2 (4 bytes gives 2 words). The bytes come from the wizard's
                    // WriteBuffer.
                    cmd = CreateDrvCommIns_WritePn(
                           motorParam.Index + pnAddrBase,
                           (uint)(ushort)(motorParam.DataByteSize / 2), 
                           param.WriteBuffer);

                    task.AddCommIns(cmd);
                }
            }

            return task;
        }

        /// <summary>
        /// Returns 1 when the drive echoes 1 on 1518 within the poll limit. Returns 2 on a failed
        /// write or read or a timeout, and 7 when a stop was requested through isWaitToStop.
        /// </summary>
        private int WriteBasicParameters_Confirm(AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            //清除 等待操作確認回應
            ushort value = 0;
            // Clearing 1518 first means a leftover 1 from an earlier confirm cannot be taken as
            // the new answer.
            byte[] pnBuf = BitConverter.GetBytes(value);
            DrvCommIns cmd = CreateDrvCommIns_WritePn(1518 + pnAddrBase, 1, pnBuf);
            int result = ExecuteDrvCommIns(cmd);
            if (result != 1)
            {
                return 2;
            }

            ushort cmdConfirm = 1; //cmd = 1.  參數及馬達設定檔全部寫入
            pnBuf = BitConverter.GetBytes(cmdConfirm);
            cmd = CreateDrvCommIns_WritePn(1514 + pnAddrBase, 1, pnBuf);
            result = ExecuteDrvCommIns(cmd);
            if (result != 1)
            {
                return 2;
            }

            //Check P03.02 Response
            cmd = CreateDrvCommIns_ReadPn(1518 + pnAddrBase, 1);
            int waitTimeMax = 300;
            int waitCount = 0;
            bool isReady = false;
            // Each poll follows Delay(5). The loop ends on readiness, a stop request, 300 polls,
            // or a read result other than 2.
            do
            {
                Delay(5);
                cmd.Reset();
                result = ExecuteDrvCommIns(cmd);
                if (result == 2)
                {
                    value = BitConverter.ToUInt16(cmd.Buffer, 0);
                    if (value == (ushort)cmdConfirm)
                    {
                        isReady = true;
                    }
                }
                waitCount++;
            } while (isReady == false && isWaitToStop == false && waitCount < waitTimeMax && result == 2);

            // A stop request overrides everything and returns 7, even when the drive has already
            // answered.
            if (isWaitToStop == false)
            {
                // Readiness seen on the 300th poll leaves waitCount at 300, so the method returns
                // 2.
                if (isReady && waitCount < waitTimeMax)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 7;
            }
        }
    }
}
