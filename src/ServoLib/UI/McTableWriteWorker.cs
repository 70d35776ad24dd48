/*
 * After login and a successful drive match, packs every entry of the shared McTableData into 12
 * bytes and writes all of them to the drive in one task, one six-word write per entry, starting at
 * 0x76E. The packing is the inverse of the read worker's parser, so bytes that worker reads come
 * out identical when written back unchanged.
 */
using System;
using System.Text;

using DeviceComm;
using DeviceComm.Drive;

using ServoLib.DataX;

namespace ServoLib.UI
{
    /// <summary>
    /// Write WorkerPr所有Ins数据
    /// </summary>
    public class McTableWriteWorker : DrvCommWorker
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

                this.WriteMcTable_RunService();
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
        /// Returns quietly when the parameter is of the wrong type or the McTable is missing.
        /// </summary>
        void WriteMcTable_RunService()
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
            DrvCommTask writeTask = WriteMcTable_CreateCommTask(taskId, mtTable);

            this.TaskStart_RaiseEvent(writeTask);
            int exeState = ExecuteDrvCommTask(writeTask);
            this.TaskEnd_RaiseEvent(writeTask);
        }

        DrvCommTask WriteMcTable_CreateCommTask(int taskId,McTableData data)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;
            DrvCommIns ins = null;
            McTableIns tbIns = null;
            uint pn = 0x76E;              //Pn1902~Pn1906
            uint len = 6;
            // One 12-byte array is refilled for each entry before its write is created.
            byte[] cmdData = new byte[12];

            int num = data.MaxInsCount;

            for (int i = 0; i < num; i++)
            {
                tbIns = data.GetIns(i);
                if (tbIns != null)
                {
                    WriteMcTable_GetInsData(cmdData, tbIns);

                    ins = CreateDrvCommIns_WritePn(pn, (uint)len, cmdData);
                    ins.TryCount = 10;
                    task.AddCommIns(ins);
                }

                // A null entry gets no write, but the address still advances by 6, so later
                // entries keep their fixed slots: with entry 1 null, entry 2 still goes to 0x77A.
                pn += (uint)len;
            }

            return task;
        }

        /// <summary>
        /// Fills all 12 bytes of data in BitConverter's host byte order: the position at offset 0,
        /// the velocity at 4, the acc/dec time at 6, the finish delay at 8 and the flags at 10.
        /// </summary>
        void WriteMcTable_GetInsData(byte[] data,McTableIns insData)
        {
            int idx = 0;
            int newVal = insData.TargetPosition;
            byte[] tmpData = BitConverter.GetBytes(newVal);
            System.Array.Copy(tmpData, 0, data, idx, 4);
            idx += 4;

            ushort usVal = insData.TargetVelocity;
            tmpData = BitConverter.GetBytes(usVal);
            System.Array.Copy(tmpData, 0, data, idx, 2);
            idx += 2;

            usVal = insData.AccDecTime;
            tmpData = BitConverter.GetBytes(usVal);
            System.Array.Copy(tmpData, 0, data, idx, 2);
            idx += 2;

            usVal = insData.FinishDelay;
            tmpData = BitConverter.GetBytes(usVal);
            System.Array.Copy(tmpData, 0, data, idx, 2);
            idx += 2;

            ushort flagGroup = 0;
            // Only Enable 0 sets bit 0, so any other value is written as enabled. Mode,
            // FinishOption, JumpOption, ContinuousOption and InterruptOption set their bits only
            // when they are exactly 1.
            if(insData.Enable == 0)
            {
                flagGroup |= 0x1;
            }
            if(insData.Mode == 1)
            {
                flagGroup |= 0x2;
            }
            if(insData.FinishOption == 1)
            {
                flagGroup |= 0x4;
            }
            if(insData.JumpOption == 1)
            {
                flagGroup |= 0x8;
            }
            // The masks keep each field inside its own bits: JumpIdx 17 becomes 1 and RepeatCount
            // 70 becomes 6.
            flagGroup |= (ushort)((insData.JumpIdx&0xF) << 4);
            if(insData.ContinuousOption == 1)
            {
                flagGroup |= 0x100;
            }
            if(insData.InterruptOption == 1)
            {
                flagGroup |= 0x200;
            }
            // Example: Enable 0, FinishOption 1, JumpIdx 3 and RepeatCount 1, with all other
            // fields 0, give 0x1|0x4|0x30|0x400 = 0x0435.
            flagGroup |= (ushort)((insData.RepeatCount & 0x3F) << 10);
            tmpData = BitConverter.GetBytes(flagGroup);
            System.Array.Copy(tmpData, 0, data, idx, 2);
            idx += 2;
        }
    }
}
