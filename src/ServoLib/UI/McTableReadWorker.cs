/*
 * Reads every entry of a motion table from the drive in one task, after a successful login and
 * drive match. Each entry occupies six consecutive words starting at 0x76E, and the task holds one
 * read per entry in index order. The parser copies the first 12 bytes of each buffer and unpacks
 * them into the matching McTableIns. The table is updated only when the whole task returns OK.
 */
using System;

using DeviceComm;
using DeviceComm.Drive;

using ServoLib.DataX;

namespace ServoLib.UI
{
    /// <summary>
    /// Read WorkerPr所有Ins数据
    /// </summary>
    public class McTableReadWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            this.LogIn();

            this.MatchDriveInfoStart_RaiseEvent();
            uint recvCode = MatchOnlineDriveInfo();
            if (recvCode == PortComm.Server.CommStatus.DATA_OK )
            {
                this.MatchDriveInfoEnd_RaiseEvent(recvCode);

                this.ReadMcTable_RunService();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(recvCode);
                this.Delay(100);
            }
            this.LogOut();
   
            this.WorkEnd_RaiseEvent();   
        }

        /// <summary>
        /// Returns quietly when the parameter isn't a McTableWorkerParameter or has no McTable.
        /// </summary>
        void ReadMcTable_RunService()
        {
            McTableWorkerParameter param = null;
            param = theWorkerParam as McTableWorkerParameter;
            if (param == null)
            {
                return;
            }
            McTableData mtTable = param.McTable;
            if (mtTable == null)
            {
                return;
            }

            int taskId = 1;
            DrvCommTask readTask = ReadMcTable_CreateCommTask(taskId, mtTable);

            this.TaskStart_RaiseEvent(readTask);
            int exeState = ExecuteDrvCommTask(readTask);

            if (exeState == DrvCommTaskResult.OK)
            {
                ReadMcTable_ParseCommTask(readTask, mtTable);
            }
            this.TaskEnd_RaiseEvent(readTask);
        }

        DrvCommTask ReadMcTable_CreateCommTask(int taskId,McTableData data)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;
            DrvCommIns ins = null;

            // 0x76E is 1902 in decimal. Addresses step by 6 per entry: entry 0 is at 0x76E, entry
            // 1 at 0x774 and entry 2 at 0x77A.
            uint pn = 0x76E;              //Pn1902~Pn1906
            int len = 6;
            int num = data.MaxInsCount;

            for (int i = 0; i < num; i++)
            {
                ins = CreateDrvCommIns_ReadPn(pn, (uint)len);
                ins.TryCount = 10;
                task.AddCommIns(ins);

                pn += (uint)len;
            }

            return task;
        }

        void ReadMcTable_ParseCommTask(DrvCommTask task, McTableData data)
        {
            DrvCommIns ins = null;
            McTableIns tmpIns = null;
            // One 12-byte scratch array is refilled for each entry; Array.Copy throws if a buffer
            // is shorter than 12 bytes.
            byte[] tmpData = new byte[12];
            int num = data.MaxInsCount;
            for (int i = 0; i < num; i++)
            {
                ins = task.GetCommIns(i);
                // An entry is skipped, keeping its old values, when either its read instruction or
                // its table slot is null.
                tmpIns = data.GetIns(i);
                if (ins != null && tmpIns != null)
                {
                    System.Array.Copy(ins.Buffer, tmpData, tmpData.Length);
                    ReadMcTable_ParseInsData(tmpData,tmpIns);
                }
            }
        }
        /// <summary>
        /// Uses BitConverter's host byte order with this layout: bytes 0–3 hold the target
        /// position, 4–5 the velocity, 6–7 the acc/dec time, 8–9 the finish delay and 10–11 the
        /// flag word.
        /// </summary>
        void ReadMcTable_ParseInsData(byte[] data, McTableIns insData)
        {
            int idx = 0;
            insData.TargetPosition = BitConverter.ToInt32(data,idx);
            idx += 4;

            insData.TargetVelocity = BitConverter.ToUInt16(data,idx);
            idx += 2;

            insData.AccDecTime = BitConverter.ToUInt16(data,idx);
            idx += 2;

            insData.FinishDelay = BitConverter.ToUInt16(data,idx);
            idx += 2;

            // Example: 0x0435 decodes to Enable 0, Mode 0, FinishOption 1, JumpOption 0, JumpIdx
            // 3, ContinuousOption 0, InterruptOption 0 and RepeatCount 1.
            ushort flagGroup = BitConverter.ToUInt16(data,idx);
            idx += 2;

            // Bit 0 is inverted: when set it means Enable 0 (disabled), and when clear it means 1.
            if((flagGroup & 0x1) == 0x1)
            {
                insData.Enable = 0;
            }
            else
            {
                insData.Enable = 1;
            }
            if((flagGroup >> 1 & 0x1) == 0x1)
            {
                insData.Mode = 1;
            }
            else
            {
                insData.Mode = 0;
            }
            if((flagGroup >> 2 & 0x1) == 0x1)
            {
                insData.FinishOption = 1;
            }
            else
            {
                insData.FinishOption = 0;
            }
            if((flagGroup >> 3 & 0x1) == 0x1)
            {
                insData.JumpOption = 1;
            }
            else
            {
                insData.JumpOption = 0;
            }
            // Bits 4–7 hold the jump target index, from 0 to 15.
            insData.JumpIdx = (ushort)((flagGroup >> 4) & 0xF);
            if((flagGroup >> 8 & 0x1) == 0x1)
            {
                insData.ContinuousOption = 1;
            }
            else
            {
                insData.ContinuousOption = 0;
            }
            if((flagGroup >> 9 & 0x1) == 0x1)
            {
                insData.InterruptOption = 1;
            }
            else
            {
                insData.InterruptOption = 0;
            }
            // Bits 10–15 hold the repeat count, from 0 to 63.
            insData.RepeatCount = (ushort)((flagGroup >> 10) & 0x3F);
        }

    }
}
