/*
 * Writes a computed filter setting to one axis and reads the filter registers back into
 * EasyFFTData. DoWork follows the same login, drive-info match on 10000, and logout sequence as
 * the sibling workers. The service builds a write task whose registers depend on TargetFilter and
 * runs it. Only when that task returns 1 does it run a read of Pn263 to Pn270, whose values
 * replace the data's copies with what the drive returned.
 */
using System;
using System.Text;

using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class EasyFFTWriteWorker : DrvCommWorker
    {

        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchPrdInfoError = MatchOnlineDriveInfo();
            // Any other match result skips the write but still reaches LogOut and WorkEnd.
            if (matchPrdInfoError == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchPrdInfoError);

                /* 
                 * 執行服務 
                 */
                EasyFFTWrite_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchPrdInfoError);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void EasyFFTWrite_RunService()
        {
            EasyFFTWorkerParameter easyFFTWorkerParam = theWorkerParam as EasyFFTWorkerParameter;
            // A missing parameter, data object or axis info ends the service before any task
            // event.
            if (easyFFTWorkerParam == null)
            {
                return;
            }

            /* 
             * 讀取驅動器資訊 
             */
            EasyFFTData data = easyFFTWorkerParam.Data;
            if (data == null)
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            /* 
             * 寫入低通/斷開濾波器參數 
             */
            /* CreateCommTask */
            DrvCommTask taskWrite = WriteTrapFilterData_CreateCommTask(1, data, axisInfo);

            /* Run CommTask */
            TaskStart_RaiseEvent(taskWrite);
            int result = ExecuteDrvCommTask(taskWrite);
            Delay(100);
            TaskEnd_RaiseEvent(taskWrite);

            // A failed write skips the read-back, so the data keeps its earlier register values.
            if (result != 1)
            {
                return;
            }

            /* 
             * 讀取低通/斷開濾波器參數 
             */
            /* CreateCommTask */
            DrvCommTask task = ReadTrapFilterData_CreateCommTask(2, data, axisInfo);

            /* Run CommTask */
            TaskStart_RaiseEvent(task);
            result = ExecuteDrvCommTask(task);
            if (result == 1)
            {
                /* Parse CommTask */
                ReadTrapFilterData_ParseCommTask(task, data);
            }
            // The read-back is parsed only on 1. The 1000 ms pause follows either way, before the
            // task-end event.
            Delay(1000);
            TaskEnd_RaiseEvent(task);
        }

        private DrvCommTask WriteTrapFilterData_CreateCommTask(int id, EasyFFTData data, AxisInfo axisInfo)
        {
            uint PnAddrBase = axisInfo.PnAddrBase;
            /* 建立CommTask */
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns writeIns = null;
            byte[] buffer = null;
            // TargetFilter 3 uses registers 263–266 and 4 uses 267–270. Any other value returns a
            // task with no instructions.
            if (data.TargetFilter == 3)
            {
                /* 寫入[263]被設成"0" */
                ushort tempPn = 0;
                buffer = BitConverter.GetBytes(tempPn);
                // The switch register 263 is written twice. It is cleared to 0 first, then set to
                // EnableFilter as the last instruction added, after the frequency, width and
                // height registers.
                writeIns = CreateDrvCommIns_WritePn(263 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);

                /* 設定[264]為計算出的中心頻率FrcFrequency */
                buffer = BitConverter.GetBytes(data.ResultFrequency);
                // The result values go through BitConverter.GetBytes, so the bytes sent follow the
                // fields' types. With PnAddrBase 0 these land at 264, 265 and 266.
                writeIns = CreateDrvCommIns_WritePn(264 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);

                /* 設定[265]為計算深度 */
                buffer = BitConverter.GetBytes(data.ResultWidth);
                writeIns = CreateDrvCommIns_WritePn(265 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);

                /* 設定[266]為計算尖度 */
                buffer = BitConverter.GetBytes(data.ResultHeight);
                writeIns = CreateDrvCommIns_WritePn(266 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);

                /* 設定濾波開關 */
                buffer = BitConverter.GetBytes(data.EnableFilter);
                writeIns = CreateDrvCommIns_WritePn(263 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);
            }
            else if (data.TargetFilter == 4)
            {
                /* 不使用低通濾波 */
                ushort tempPn = 0;
                buffer = BitConverter.GetBytes(tempPn);
                // Same layout shifted by four: 267 is cleared, 268–270 receive frequency, width
                // and height, and 267 is written last with EnableFilter.
                writeIns = CreateDrvCommIns_WritePn(267 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);

                /* 設定[268]為計算出的中心頻率 */
                buffer = BitConverter.GetBytes(data.ResultFrequency);
                writeIns = CreateDrvCommIns_WritePn(268 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);

                /* 設定[269]為計算深度 */
                buffer = BitConverter.GetBytes(data.ResultWidth);
                writeIns = CreateDrvCommIns_WritePn(269 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);

                /* 設定[270]為計算最深度 */
                buffer = BitConverter.GetBytes(data.ResultHeight);
                writeIns = CreateDrvCommIns_WritePn(270 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);

                /* 設定濾波開關 */
                buffer = BitConverter.GetBytes(data.EnableFilter);
                writeIns = CreateDrvCommIns_WritePn(267 + PnAddrBase, 1, buffer);
                task.AddCommIns(writeIns);
            }

            return task;
        }

        private DrvCommTask ReadTrapFilterData_CreateCommTask(int id, EasyFFTData data, AxisInfo axisInfo)
        {
            uint PnAddrBase = axisInfo.PnAddrBase;

            /* 建立CommTask */
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            /* 設定其他狀態 */
            DrvCommIns readInsFilter = CreateDrvCommIns_ReadPn(263 + PnAddrBase, 8);
            // One read of 8 registers starting at 263 returns Pn263 through Pn270 as a single
            // block.
            task.AddCommIns(readInsFilter);

            return task;
        }

        private void ReadTrapFilterData_ParseCommTask(DrvCommTask task, EasyFFTData data)
        {
            /* Read Pn263 - Pn270 */
            DrvCommIns readInsFilter = task.GetCommIns(0);
            if (readInsFilter != null)
            {
                // Eight 16-bit values sit at offsets 0, 2, … 14 in register order, so the buffer
                // needs at least 16 bytes.
                int index = 0;

                data.Pn263 = BitConverter.ToUInt16(readInsFilter.Buffer, index);
                index += 2;

                data.Pn264 = BitConverter.ToUInt16(readInsFilter.Buffer, index);
                index += 2;

                data.Pn265 = BitConverter.ToUInt16(readInsFilter.Buffer, index);
                index += 2;

                data.Pn266 = BitConverter.ToUInt16(readInsFilter.Buffer, index);
                index += 2;

                data.Pn267 = BitConverter.ToUInt16(readInsFilter.Buffer, index);
                index += 2;

                data.Pn268 = BitConverter.ToUInt16(readInsFilter.Buffer, index);
                index += 2;

                data.Pn269 = BitConverter.ToUInt16(readInsFilter.Buffer, index);
                index += 2;

                data.Pn270 = BitConverter.ToUInt16(readInsFilter.Buffer, index);
            }
        }

    }
}
