/*
 * Writes and reads the fixed binary parts of an index-list record in a caller-owned byte buffer.
 * There are three parts: a record head tagged with type value 1, a list head of two uint values,
 * and items of three uint values. Each method takes an offset and returns the offset just past the
 * bytes it handled, so calls are chained by passing each result to the next call. List heads and
 * items are both 32 bytes long, and values use BitConverter's machine byte order.
 */
using System;
using System.Text;

namespace ServoLib.File
{
    public class IndexListRecord : DataRecordBase
    {
        
        public int CreateHead(byte[] fileBuffer, int dataIndex)
        {
            // Type value 1 is the tag that IsIndexListRecord later compares against.
            uint[] info = new uint[1] 
            { 
                1,
            };
            return this.CreateRecordHead(fileBuffer, dataIndex, info);
        }

        public bool IsIndexListRecord(byte[] fileBuffer, int dataIndex)
        {
            uint[] info = new uint[1];
            this.ParseRecordHead(fileBuffer, dataIndex, info);

            int index = 0;
            // True only when the first head value filled in by ParseRecordHead is the tag 1
            // written by CreateHead.
            return (info[index] == 1);
        }
     
        /// <summary>
        /// info needs at least two elements; the 8 bytes written plus 24 skipped give a 32-byte
        /// list head.
        /// </summary>
        public int AddRecordIndexListHead(byte[] fileBuffer, int dataIndex, uint[] info)
        {
            int index = 0;
            byte[] uintData = BitConverter.GetBytes(info[index++]);
            Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
            dataIndex += uintData.Length;

            uintData = BitConverter.GetBytes(info[index++]);
            Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
            dataIndex += uintData.Length;

            // The 24 reserved bytes are skipped, not cleared, so they keep whatever the buffer
            // already held.
            dataIndex += 24;

            return dataIndex;
        }

        public int ParseRecordIndexListHead(byte[] fileBuffer, int dataIndex, uint[] info)
        {
            int index = 0;
            info[index++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += sizeof(uint);

            info[index++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += sizeof(uint);

            dataIndex += 24;

            return dataIndex;
        }

        /// <summary>
        /// itemInfo needs at least three elements; 12 bytes written plus 20 skipped make a 32-byte
        /// item, the same size ParseRecordIndexItem steps over.
        /// </summary>
        public int AddRecordIndexItem(byte[] fileBuffer, int dataIndex, uint[] itemInfo)
        {
            int index = 0;
            byte[] uintData = BitConverter.GetBytes(itemInfo[index++]);
            Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
            dataIndex += uintData.Length;

            uintData = BitConverter.GetBytes(itemInfo[index++]);
            Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
            dataIndex += uintData.Length;

            uintData = BitConverter.GetBytes(itemInfo[index++]);
            Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
            dataIndex += uintData.Length;

            dataIndex += 20;

            return dataIndex;
        }

        public int ParseRecordIndexItem(byte[] fileBuffer, int dataIndex, uint[] itemInfo)
        {
            int index = 0;
            itemInfo[index++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += sizeof(uint);

            itemInfo[index++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += sizeof(uint);

            itemInfo[index++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += sizeof(uint);

            dataIndex += 20;

            return dataIndex;
        }
    }
}
