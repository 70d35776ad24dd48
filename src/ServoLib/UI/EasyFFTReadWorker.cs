/*
 * Reads the eight filter parameters Pn263 through Pn270 of one axis into the shared EasyFFTData.
 * DoWork raises the start event and logs in, and runs the service only when MatchOnlineDriveInfo
 * returns 10000. LogOut and the end event follow on both branches. The service takes the data and
 * AxisInfo from theWorkerParam and builds one task holding a single 8-register read. It executes
 * that task and parses the returned buffer only when the task returns 1.
 */
using System;

using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class EasyFFTReadWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchPrdInfoError = MatchOnlineDriveInfo();
            // Any other value skips the service but still reports the match result and falls
            // through to LogOut and WorkEnd.
            if (matchPrdInfoError == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchPrdInfoError);

                /* 
                 * 執行服務 
                 */
                EasyFFTRead_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchPrdInfoError);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void EasyFFTRead_RunService()
        {
            // A missing parameter, data object or axis info ends the service without raising task
            // events; DoWork still logs out afterwards.
            EasyFFTWorkerParameter easyFFTWorkerParam = theWorkerParam as EasyFFTWorkerParameter;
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
             * 讀取濾波器參數 
             * 
             * 參數包含:Pn263 - Pn270 
             */
            /* CreateCommTask */
            DrvCommTask task = ReadTrapFilterData_CreateCommTask(1, data, axisInfo);

            /* Run CommTask */
            TaskStart_RaiseEvent(task);
            int result = ExecuteDrvCommTask(task);
            if (result == 1)
            {
                /* Parse CommTask */
                ReadTrapFilterData_ParseCommTask(task, data);
            }
            // The 500 ms pause runs whether or not the read succeeded, and it comes before the
            // task-end event.
            Delay(500);
            TaskEnd_RaiseEvent(task);
        }

        private DrvCommTask ReadTrapFilterData_CreateCommTask(int id, EasyFFTData data, AxisInfo axisInfo)
        {
            // Register numbers are relative to the axis. With PnAddrBase 0 the read starts at 263,
            // and its 8 registers cover Pn263 to Pn270.
            uint PnAddrBase = axisInfo.PnAddrBase;

            /* 建立CommTask */
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            /* 設定其他狀態 */
            DrvCommIns readInsFilter = CreateDrvCommIns_ReadPn(263 + PnAddrBase, 8);
            task.AddCommIns(readInsFilter);

            return task;
        }

        private void ReadTrapFilterData_ParseCommTask(DrvCommTask task, EasyFFTData data)
        {
            /* Read Pn263 - Pn270 */
            DrvCommIns readInsFilter = task.GetCommIns(0);
            if (readInsFilter != null)
            {
                // The buffer holds eight 16-bit values in register order, two bytes each in the
                // platform's byte order. Offsets 0, 2, … 14 map to Pn263 … Pn270, so the buffer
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
