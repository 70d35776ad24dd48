/*
 * Logs in, matches the online drive, and writes the calibration block only when the match reads
 * OK, then always logs out and raises the end event. Every instruction is built into a single comm
 * task, so the values go out together. Each address is the Pn number plus the axis's PnAddrBase.
 */
using System;
using System.Text;
using DeviceComm.Drive;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Data;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// Writes fixed calibration values to the axis's Pn16xx block; the run's result is not checked
    /// or reported.
    /// </summary>
    internal class MotorWriteHiddenParamWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();

            // The match result alone decides whether anything is written, and the end event
            // carries that code on both branches so listeners also see a mismatch.
            uint matchRslt = MatchOnlineDriveInfo();
            
            if (matchRslt == (uint)CommDevice.Server.CommDeviceStatus.ReadOK)
            {
                MatchDriveInfoEnd_RaiseEvent(matchRslt);

                WriteHiddenParameters();

            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchRslt);
            }


            LogOut();

            WorkEnd_RaiseEvent();
        }
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        /// <summary>
        /// Event args are only built when a handler is attached, and the message is passed through
        /// unchanged.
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

        private void WriteHiddenParameters()
        {
            // Uses MotorWizardWorkerParameter, not the X variant, so a worker given the other
            // parameter type writes nothing.
            MotorWizardWorkerParameter wkParam = theWorkerParam as MotorWizardWorkerParameter;
            if (wkParam == null)
            {
                return;
            }
            // Each missing link in this chain returns quietly before TaskStart, so no task events
            // are raised for that run.
            MotorWizardData motorWizardData = wkParam.Data;
            if (motorWizardData == null)
            {
                return;
            }
            AxisInfo axisInfo = motorWizardData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }
            DriveFeature driveFeature = wkParam.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (driveFeature == null)
            {
                return;
            }
            IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;
            if (motor == null)
            {
                return;
            }
            int id = 1;
            DrvCommTask task = WriteHiddenParameters_CreateCommTask(id, axisInfo);
            TaskStart_RaiseEvent(task);
            // result is not checked, so a failed write still ends the same way.
            int result = ExecuteDrvCommTask(task);

            // This delay runs whether or not the task succeeded, and always comes before the end
            // event.
            Delay(100);

            TaskEnd_RaiseEvent(task);


        }

        /// <summary>
        /// Instructions are added in the order they are written below. Two-word writes carry a
        /// 4-byte float or uint, and one-word writes carry a ushort, all from BitConverter in the
        /// machine's byte order.
        /// </summary>
        private DrvCommTask WriteHiddenParameters_CreateCommTask(int id, AxisInfo axisInfo)
        {

            uint pnAddrBase = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;

            // 1	ElecTime       Pn1632 ~ Pn1639  (8组)
            byte[] Buffer = new byte[16];
            byte[] text = Encoding.ASCII.GetBytes(" ");
            Array.Copy(text, Buffer, text.Length);
            ins = CreateDrvCommIns_WritePn(1632 + pnAddrBase, 8, Buffer);
            task.AddCommIns(ins);

            // 2  ElecThreshold    Pn1617                   0.09 恒定
            float valueFloat = 0.09f;
            // A float spans two consecutive words, here Pn1617 and Pn1618. That is why the next
            // float starts at Pn1619: 1617, 1619, 1621, 1623 and 1625 are each two apart and never
            // overlap.
            Buffer = BitConverter.GetBytes(valueFloat);
            ins = CreateDrvCommIns_WritePn(1617 + pnAddrBase, 2, Buffer);
            task.AddCommIns(ins);

            // 5	ElecDiffRatio  Pn1619                    0.95 恒定
            valueFloat = 0.95f;
            Buffer = BitConverter.GetBytes(valueFloat);
            ins = CreateDrvCommIns_WritePn(1619 + pnAddrBase, 2, Buffer);
            task.AddCommIns(ins);

            // 6	FreqThreshold1 Pn1621                     4.1 恒定
            valueFloat = 4.1f;
            Buffer = BitConverter.GetBytes(valueFloat);
            ins = CreateDrvCommIns_WritePn(1621 + pnAddrBase, 2, Buffer);
            task.AddCommIns(ins);


            // 7	FreqThreshold2 Pn1623                     6.3 恒定
            valueFloat = 6.3f;
            Buffer = BitConverter.GetBytes(valueFloat);
            ins = CreateDrvCommIns_WritePn(1623 + pnAddrBase, 2, Buffer);
            task.AddCommIns(ins);

            // 8	FilterTimes    Pn1625                     0.5
            valueFloat = 0.5f;
            Buffer = BitConverter.GetBytes(valueFloat);
            ins = CreateDrvCommIns_WritePn(1625 + pnAddrBase, 2, Buffer);
            task.AddCommIns(ins);

            // 9	HallEleLimit   Pn1629                      0 ,滑块标定之前写0，标定之后添加
            uint empty = 0;
            // A uint 0 gives four zero bytes, which clear both Pn1629 and Pn1630.
            Buffer = BitConverter.GetBytes(empty);
            ins = CreateDrvCommIns_WritePn(1629 + pnAddrBase, 2, Buffer);
            task.AddCommIns(ins);


            // 10	CalibStep      Pn1601               设置为 2,即 Mode 2
            ushort testValue = 2;
            Buffer = BitConverter.GetBytes(testValue);
            // This instruction writes the calibration mode to Pn1601.
            ins = CreateDrvCommIns_WritePn(1601 + pnAddrBase, 1, Buffer);
            task.AddCommIns(ins);

            // 11	CalibTimeOut   Pn1602                 转子强制拉偏时间，单位ms  300
            testValue = 300;
            // The value 300 fits in a ushort, so one word holds it. If the value were set above
            // 65535, the ushort would not accept it without a cast.
            Buffer = BitConverter.GetBytes(testValue);
            ins = CreateDrvCommIns_WritePn(1602 + pnAddrBase, 1, Buffer);
            task.AddCommIns(ins);

            // 12	TailLength     Pn1603   70
            testValue = 70;
            Buffer = BitConverter.GetBytes(testValue);
            ins = CreateDrvCommIns_WritePn(1603 + pnAddrBase, 1, Buffer);
            task.AddCommIns(ins);

            // 13	AngleThreshold Pn1640                  210 恒定
            valueFloat = 210f;
            // This float covers Pn1640 and Pn1641, directly after the eight-word block that ends
            // at Pn1639.
            Buffer = BitConverter.GetBytes(valueFloat);
            ins = CreateDrvCommIns_WritePn(1640 + pnAddrBase, 2, Buffer);
            task.AddCommIns(ins);

            // The task is returned without being run; the caller executes it and raises its start
            // and end events.
            return task;

        }



    }

}
