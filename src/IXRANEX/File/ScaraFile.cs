/*
 * Saves and loads four drivers' basic, body and calibration parameters, and the UCS, TCS, point,
 * pallet, instruction and DI trigger tables, as encrypted binary files that share one layout. A
 * save works in a fresh 524288-byte buffer that FileCryptor.GetRadomNumber fills first. It writes
 * an area head and a record table at offset 512 with the data block after them, and
 * EncryptFileBody_GenerateFileHead then encrypts everything past byte 512 and writes the 512-byte
 * head. A load reads the file into a fresh buffer, and ParseFileHead_DecryptFileBody checks and
 * decrypts it in place. A parser then follows the stored block offset into the object passed in.
 * The static cryptBuffer is the only state shared between calls.
 */
using System;
using System.Text;

using IXRANEX.RobotData;
using IXRANEX.RobotData.Scara;
using IXRANEX.MathHelper;
using IXRANEX.File.Common;

namespace IXRANEX.File
{
    /// <summary>
    /// Scara机器人文件处理
    /// </summary>
    public static class ScaraFile
    {
        #region 文件加密参数

        /// <summary>
        /// Scratch space of 1048576 bytes used by both EncryptFileBody_GenerateFileHead and
        /// ParseFileHead_DecryptFileBody: FileCryptor writes its output here and the first
        /// cryptLength bytes are copied back over the body. It is twice the size of every file
        /// buffer in this class, so any body those buffers can hold fits. Being static, this one
        /// array serves every save and load.
        /// </summary>
        private static byte[] cryptBuffer = new byte[1024 * 1024];

        #endregion

        #region 文件的验证码

        /// <summary>
        /// 验证码字符串
        /// </summary>
        private const string IdentifyName = "# ZENTATO Robot File #";

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <returns></returns>
        public static byte[] GetIdentifyCode()
        {
            // Encodes the marker text with Encoding.Default. The save path copies these bytes into
            // the 32-byte identify field at head offset 32, and CheckIdentifyCode compares that
            // field against a fresh result of this call.
            return System.Text.Encoding.Default.GetBytes(IdentifyName);
        }

        /// <summary>
        /// 检查验证码
        /// </summary>
        /// <param name="idCodeToCheck"></param>
        /// <returns></returns>
        public static bool CheckIdentifyCode(byte[] idCodeToCheck)
        {
            byte[] idCode = GetIdentifyCode();

            // A candidate shorter than the marker is rejected before any indexing. Only the first
            // idCode.Length bytes are compared, so the trailing bytes of the 32-byte field the
            // loader passes in, which the save path zeroes, do not matter. A null argument throws
            // NullReferenceException here.
            if (idCodeToCheck.Length < idCode.Length)
            {
                return false;
            }

            bool ret = true;
            // k holds the marker length. The loop stops at the first differing byte, and the
            // result stays true only if every marker byte matched.
            for (int k = idCode.Length, i = 0; i < k; i++)
            {
                if (idCode[i] != idCodeToCheck[i])
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// Writes one 32-byte driver parameter slot at dataIndex. Bytes 0-1 get the first two bytes
        /// of BitConverter.GetBytes(param.Address), bytes 2-3 are stepped over, bytes 4-7 get the
        /// first four bytes of param.Buffer, and bytes 8-31 are stepped over, so they keep what
        /// GetRadomNumber left. It returns dataIndex + 32; the record writers ignore that value and
        /// step by their own slot length.
        /// </summary>
        private static int GenerateFileBuffer_RSDDriverParameterItem(byte[] fileBuffer, int dataIndex,
            IXRANEX.RobotData.RSDDriverParameter param)
        {
            byte[] addrBytes = BitConverter.GetBytes(param.Address);
            // Only two bytes are kept, and the loaders read them back with ToUInt16 to look the
            // parameter up again.
            Array.Copy(addrBytes, 0, fileBuffer, dataIndex, 2); dataIndex += 2;

            dataIndex += 2;
            // param.Buffer must hold at least four bytes or Array.Copy throws ArgumentException;
            // any bytes after the fourth are not saved.
            Array.Copy(param.Buffer, 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            dataIndex += 24;

            return dataIndex;
        }

        /// <summary>
        /// Reads one 32-byte slot into param. The caller has already read the address at bytes 0-1
        /// to find param, so this steps over it and the two bytes after it. It copies bytes 4-7
        /// into param.Buffer and returns dataIndex + 32, whatever stride the file declares.
        /// </summary>
        private static int ParseFileBuffer_RSDDriverParameterItem(byte[] fileBuffer, int dataIndex,
            IXRANEX.RobotData.RSDDriverParameter param)
        {
            dataIndex += 2;

            dataIndex += 2;
            // The copy goes into the existing param.Buffer array, so the parameter keeps its array
            // and only its first four bytes change.
            Array.Copy(fileBuffer, dataIndex, param.Buffer, 0, 4); dataIndex += 4;
            dataIndex += 24;

            return dataIndex;
        }

        #region 基本参数文件

        /// <summary>
        /// Saves the basic parameters of data's four drivers. 1024 * 1024 * 1/2 is evaluated left
        /// to right as 524288 bytes. Only the first fileLength bytes go to FileHelper.Save, whose
        /// result is returned. Exceptions from laying out or encrypting the buffer escape before
        /// Save is called.
        /// </summary>
        public static bool BasicParameters_SaveFile(string fileName, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];
            int fileLength = SaveBasicParameters_GenerateFileBuffer(fileBuffer, data);

            return FileHelper.Save(fileName, fileBuffer, fileLength);
        }

        /// <summary>
        /// Builds a whole basic-parameter file and returns its length. The order is fixed: fill the
        /// buffer, reserve the 512-byte head, write the 32-byte area head at 512 and the 32-byte
        /// table head at 544, then write the data block after the one-entry table. Once the block
        /// length is known, it back-fills that entry, then encrypts and writes the head. For
        /// example, the table entry sits at 576 and the block starts at 576 + 1 * 32 = 608.
        /// </summary>
        private static int SaveBasicParameters_GenerateFileBuffer(byte[] fileBuffer, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            // Filling the entire buffer first means every byte the layout steps over (reserved
            // fields, slot tails, skipped slots) holds what this call wrote, not zeros.
            IXRANEX.File.Common.FileCryptor.GetRadomNumber(fileBuffer);
            int dataIndex = 0;

            //文件头占512字节,加密数据前512字节
            int fileHeadLength = 512;
            // Bytes 0-511 stay as filled until EncryptFileBody_GenerateFileHead writes the head
            // last, because the head needs the final length and the CRC of the finished body.
            dataIndex += fileHeadLength;

            //1. 数据区头描述
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Basic);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            // 96 counts the 32-byte area head, the 32-byte table head and one 32-byte table entry;
            // the coordinate file, with two entries, writes 128.
            uintBytes = BitConverter.GetBytes(96);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            // 24 reserved bytes pad the area head to 32 bytes, so the table head starts at 544.
            dataIndex += 24;

            //2. 数据记录区描述
            int recordCount = 1;//记录数，这里用1个
            // The table head records one entry of 32 bytes; the entry itself is written later at
            // 576, right after this head.
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            int recordSize = 32;//一条记录的长度
            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //3. 数据记录
            int recordStartIndex1 = dataIndex;
            // The block goes directly after the table, at 576 + recordCount * recordSize, which is
            // 608 here.
            int singleDataIndex = dataIndex + recordCount * recordSize;
            int singleDataLength = 0;
            // The record writer returns the index just past the block, which is also the end of
            // the whole file.
            dataIndex = GenerateFileBuffer_BasicParametersRecord(fileBuffer, singleDataIndex, data);
            singleDataLength = dataIndex - singleDataIndex;

            //数据记录1
            uintBytes = BitConverter.GetBytes((uint)EnumDataArea._ParamBasic);
            // The table entry is filled only now because its length field needs the finished
            // block; recordStartIndex1 still points at 576. The entry holds the area code, block
            // offset, block length and 20 reserved bytes.
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据偏移
            uintBytes = BitConverter.GetBytes(singleDataIndex);
            // The offset is an absolute index into the buffer, head included, so the loader can
            // use it directly.
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据长度
            uintBytes = BitConverter.GetBytes(singleDataLength);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //预留字段
            recordStartIndex1 += 20;

            //4. 填充文件头

            int writePos = dataIndex;
            // writePos is the full file size, head included. Bytes 512 to writePos - 1 are
            // encrypted in place, and bytes 0-511 are overwritten with the head.
            EncryptFileBody_GenerateFileHead(fileBuffer, writePos, fileHeadLength);

            // FileHelper.Save receives exactly this many bytes from the start of the buffer, so
            // nothing past the block reaches the file.
            return writePos;
        }

        /// <summary>
        /// Writes the basic-parameter block for drivers 0-3 of data and returns the index after it.
        /// The block is a 96-byte head followed by count1 + count2 + count3 + count4 slots of 32
        /// bytes, in driver order, with each driver's slots in the order of its address list. A
        /// null driver or address list throws NullReferenceException before the block is written.
        /// </summary>
        private static int GenerateFileBuffer_BasicParametersRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            //1. 驱动器数据记录描述
            //驱动器    //驱动器ID
            IXRANEX.RobotData.RSDDriverSetup drv1 = data.GetDriverSetup(0);
            IXRANEX.RobotData.RSDDriverSetup drv2 = data.GetDriverSetup(1);
            IXRANEX.RobotData.RSDDriverSetup drv3 = data.GetDriverSetup(2);
            IXRANEX.RobotData.RSDDriverSetup drv4 = data.GetDriverSetup(3);

            //获取地址
            ushort[] ts1 = drv1.GetBasicAddressList();
            ushort[] ts2 = drv2.GetBasicAddressList();
            ushort[] ts3 = drv3.GetBasicAddressList();
            ushort[] ts4 = drv4.GetBasicAddressList();

            //记录数目
            int count1 = ts1.Length;
            int count2 = ts2.Length;
            int count3 = ts3.Length;
            int count4 = ts4.Length;
            // The total only feeds the block size; the four per-driver counts are written
            // separately so the loader can split the slots among the drivers again.
            int count = count1 + count2 + count3 + count4;

            //记录长度
            int length_data = 32;//一条驱动器数据记录长度

            //数据记录描述头
            byte[] uintBytes1 = BitConverter.GetBytes((uint)EnumDataArea._ParamBasic);
            Array.Copy(uintBytes1, 0, fileBuffer, dataIndex, uintBytes1.Length);
            dataIndex += 4;

            // The block size is the 96-byte head plus 32 per slot; with 10 addresses on each
            // driver that is 96 + 32 * 40 = 1376.
            byte[] uintBytes2 = BitConverter.GetBytes(96 + length_data * count);
            Array.Copy(uintBytes2, 0, fileBuffer, dataIndex, uintBytes2.Length);
            dataIndex += 4;

            dataIndex += 24;

            // The per-driver counts occupy block bytes 32-47, in driver order.
            Array.Copy(BitConverter.GetBytes(count1), 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(count2), 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(count3), 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(count4), 0, fileBuffer, dataIndex, 4); dataIndex += 4;

            dataIndex += 12;

            // After 12 reserved bytes the slot length lands at block byte 60; 32 more reserved
            // bytes end the head at 96, where the first slot begins.
            Array.Copy(BitConverter.GetBytes(length_data), 0, fileBuffer, dataIndex, 4); dataIndex += 4;

            dataIndex += 32;

            //2. 数据记录
            IXRANEX.RobotData.RSDDriverParameter param = null;

            //驱动器1
            for (int i = 0; i < count1; i++)
            {
                // The parameter is looked up by the address taken from this driver's own list.
                // When the lookup returns null, the 32-byte slot is left as filled but is still
                // counted and stepped over, so later slots keep their positions.
                param = drv1.GetBasicParameter(ts1[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                // Stepping by the fixed 32 rather than by the item writer's return value puts slot
                // n at block offset 96 + 32 * n.
                dataIndex += length_data;
            }

            //驱动器2
            for (int i = 0; i < count2; i++)
            {
                // Driver 2's slots follow driver 1's with no gap; with count1 = 10, its first slot
                // is at block offset 96 + 320 = 416. Drivers 3 and 4 continue the same way.
                param = drv2.GetBasicParameter(ts2[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            //驱动器3
            for (int i = 0; i < count3; i++)
            {
                param = drv3.GetBasicParameter(ts3[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            //驱动器4
            for (int i = 0; i < count4; i++)
            {
                param = drv4.GetBasicParameter(ts4[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            // The returned index becomes both the block end and, in the caller, the total file
            // length.
            return dataIndex;
        }

        /// <summary>
        /// Loads a basic-parameter file into data in place. It returns false only when
        /// FileHelper.Load fails. A bad CRC or identify code throws VMLoadFileCheckErrorException,
        /// and offsets or counts that point past the buffer make BitConverter or Array.Copy throw.
        /// Parameters the file does not mention keep their current values.
        /// </summary>
        public static bool BasicParameters_LoadFile(string fileName, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];

            // fileLength starts at the buffer capacity and is passed by reference. Whatever it
            // holds after the call is what the parser uses as the file size for both CRC checks
            // and for decryption.
            int fileLength = fileBuffer.Length;
            if (!FileHelper.Load(fileName, fileBuffer, ref fileLength))
            {
                return false;
            }

            // Reaching this line means the parse raised no exception; the parse itself returns
            // nothing to check.
            LoadBasicParameters_ParseFileBuffer(fileName, fileBuffer, fileLength, data);

            return true;
        }

        /// <summary>
        /// Decrypts the body, then walks the area head (512-543) and the table head (544-575) to
        /// reach the first table entry at 576. Only the entry's block offset steers the rest of the
        /// parse; for a file from SaveBasicParameters_GenerateFileBuffer that offset is 608.
        /// </summary>
        private static void LoadBasicParameters_ParseFileBuffer(string fileName, byte[] fileBuffer, int fileLength, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            //解析文件头
            int fileHeadLength = 512;
            // Must run first: until it returns, everything from byte 512 on is still ciphertext.
            ParseFileHead_DecryptFileBody(fileName, fileBuffer, fileLength, fileHeadLength);

            int dataIndex = 0;

            dataIndex += fileHeadLength;

            //1. 数据区头描述
            uint dataAreaCode = BitConverter.ToUInt32(fileBuffer, dataIndex);//文件头
            dataIndex += 4;

            int dataAreaSize = BitConverter.ToInt32(fileBuffer, dataIndex);//文件头大小
            dataIndex += 4;

            dataIndex += 24;

            //2. 数据记录区描述
            int recordCount = BitConverter.ToInt32(fileBuffer, dataIndex);//记录数，这里用1个
            dataIndex += 4;

            int recordSize = BitConverter.ToInt32(fileBuffer, dataIndex);//一条记录的长度
            dataIndex += 4;

            dataIndex += 24;

            //3. 数据记录
            uint recordID = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//数据记录1
            // dataOffset is an absolute buffer index that already includes the 512-byte head.
            int dataOffset = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据偏移
            int dataLength = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据长度
            dataIndex += 20;//预留字段

            // The block parser is handed the stored offset rather than the current dataIndex, so a
            // block need not sit right after the table.
            ParseFileBuffer_BasicParametersRecord(fileBuffer, dataOffset, data);
        }

        /// <summary>
        /// Reads the basic-parameter block at dataIndex back into drivers 0-3. Per-driver counts
        /// and the slot stride come from the file, not from the drivers' address lists. Each slot
        /// is matched by the address stored in it, so the file's slot order need not match the
        /// current lists. Slots whose address has no parameter are skipped, and parameters missing
        /// from the file keep their values.
        /// </summary>
        private static int ParseFileBuffer_BasicParametersRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            //1. 驱动器数据记录描述
            //驱动器
            IXRANEX.RobotData.RSDDriverSetup drv1 = data.GetDriverSetup(0);
            IXRANEX.RobotData.RSDDriverSetup drv2 = data.GetDriverSetup(1);
            IXRANEX.RobotData.RSDDriverSetup drv3 = data.GetDriverSetup(2);
            IXRANEX.RobotData.RSDDriverSetup drv4 = data.GetDriverSetup(3);

            //驱动器数据记录描述头
            uint uintData1 = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;
            int intData2 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            dataIndex += 24;

            //记录数目
            int count1 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            int count2 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            int count3 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            int count4 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            dataIndex += 12;

            //记录长度
            int lengthData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            dataIndex += 32;

            //2. 数据记录
            ushort addr;
            IXRANEX.RobotData.RSDDriverParameter param = null;

            //驱动器1
            for (int i = 0; i < count1; i++)
            {
                // Bytes 0-1 of each slot hold the address the item writer stored.
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv1.GetBasicParameter(addr);

                if (param != null)
                {
                    // Only bytes 4-7 are copied; the rest of the slot is not read.
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                // The stride is applied whether or not a parameter was found, so an unknown
                // address does not shift the following slots.
                dataIndex += lengthData;
            }

            //驱动器2
            for (int i = 0; i < count2; i++)
            {
                // Driver 2's slots are read straight after driver 1's, so each driver gets its own
                // slots only when the stored counts are the ones the saver wrote.
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv2.GetBasicParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            //驱动器3
            for (int i = 0; i < count3; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv3.GetBasicParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            //驱动器4
            for (int i = 0; i < count4; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv4.GetBasicParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            // Returns the index just past the last slot read.
            return dataIndex;
        }

        #endregion

        #region 本体参数文件

        /// <summary>
        /// Saves the drivers' body parameter sets with the same flow as BasicParameters_SaveFile: a
        /// 524288-byte buffer, the generator, then FileHelper.Save on the first fileLength bytes.
        /// </summary>
        public static bool BodyParameters_SaveFile(string fileName, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];
            int fileLength = SaveBodyParameters_GenerateFileBuffer(fileBuffer, data);

            return FileHelper.Save(fileName, fileBuffer, fileLength);
        }

        /// <summary>
        /// Same layout as the basic-parameter file: the area head at 512 is still tagged _Basic,
        /// the one table entry at 576 is tagged _ParamBody, and the block starts at 608.
        /// </summary>
        private static int SaveBodyParameters_GenerateFileBuffer(byte[] fileBuffer, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            IXRANEX.File.Common.FileCryptor.GetRadomNumber(fileBuffer);
            int dataIndex = 0;

            //文件头占512字节,加密数据前512字节
            int fileHeadLength = 512;
            dataIndex += fileHeadLength;

            //数据区头描述
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Basic);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(96);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录区描述
            int recordCount = 1;//记录数，这里用1个
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            int recordSize = 32;//一条记录的长度
            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录
            int recordStartIndex1 = dataIndex;
            int singleDataIndex = dataIndex + recordCount * recordSize;
            int singleDataLength = 0;
            // The block writer returns the end index, which serves both as the entry's end for the
            // length and as the file length.
            dataIndex = GenerateFileBuffer_BodyParametersRecord(fileBuffer, singleDataIndex, data);
            singleDataLength = dataIndex - singleDataIndex;

            //数据记录1
            uintBytes = BitConverter.GetBytes((uint)EnumDataArea._ParamBody);
            // The table entry carries _ParamBody, the same code the block writer puts in the
            // block's first four bytes.
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据偏移
            uintBytes = BitConverter.GetBytes(singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据长度
            uintBytes = BitConverter.GetBytes(singleDataLength);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //预留字段
            recordStartIndex1 += 20;

            //填充文件头
            int writePos = dataIndex;
            EncryptFileBody_GenerateFileHead(fileBuffer, writePos, fileHeadLength);

            return writePos;
        }

        /// <summary>
        /// Writes the body-parameter block for drivers 0-3, with the same 96-byte head and 32-byte
        /// slots as the basic block. The slot list comes from each driver's GetBodyAddressList, and
        /// the values come from GetBodyParameter.
        /// </summary>
        private static int GenerateFileBuffer_BodyParametersRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            //驱动器对象
            IXRANEX.RobotData.RSDDriverSetup drv1 = data.GetDriverSetup(0);
            IXRANEX.RobotData.RSDDriverSetup drv2 = data.GetDriverSetup(1);
            IXRANEX.RobotData.RSDDriverSetup drv3 = data.GetDriverSetup(2);
            IXRANEX.RobotData.RSDDriverSetup drv4 = data.GetDriverSetup(3);

            //获取地址
            ushort[] ts1 = drv1.GetBodyAddressList();
            ushort[] ts2 = drv2.GetBodyAddressList();
            ushort[] ts3 = drv3.GetBodyAddressList();
            ushort[] ts4 = drv4.GetBodyAddressList();

            //记录数目
            int count1 = ts1.Length;
            int count2 = ts2.Length;
            int count3 = ts3.Length;
            int count4 = ts4.Length;
            int count = count1 + count2 + count3 + count4;

            //记录长度
            int length_data = 32;//一条驱动器数据记录长度

            //数据记录描述头
            byte[] uintBytes1 = BitConverter.GetBytes((uint)EnumDataArea._ParamBody);
            Array.Copy(uintBytes1, 0, fileBuffer, dataIndex, uintBytes1.Length);
            dataIndex += 4;

            // The size is 96 + 32 per slot; for example, 5 body addresses on each driver give 96 +
            // 32 * 20 = 736.
            byte[] uintBytes2 = BitConverter.GetBytes(96 + length_data * count);
            Array.Copy(uintBytes2, 0, fileBuffer, dataIndex, uintBytes2.Length);
            dataIndex += 4;

            dataIndex += 24;

            Array.Copy(BitConverter.GetBytes(count1), 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(count2), 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(count3), 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(count4), 0, fileBuffer, dataIndex, 4); dataIndex += 4;

            dataIndex += 12;

            Array.Copy(BitConverter.GetBytes(length_data), 0, fileBuffer, dataIndex, 4); dataIndex += 4;

            dataIndex += 32;

            //数据记录
            IXRANEX.RobotData.RSDDriverParameter param = null;

            //驱动器1
            for (int i = 0; i < count1; i++)
            {
                // A null lookup leaves the slot as filled but still counted, so the driver
                // boundaries stay where the counts say.
                param = drv1.GetBodyParameter(ts1[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            //驱动器2
            for (int i = 0; i < count2; i++)
            {
                param = drv2.GetBodyParameter(ts2[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            //驱动器3
            for (int i = 0; i < count3; i++)
            {
                param = drv3.GetBodyParameter(ts3[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            //驱动器4
            for (int i = 0; i < count4; i++)
            {
                param = drv4.GetBodyParameter(ts4[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            return dataIndex;
        }

        /// <summary>
        /// Loads a body-parameter file into data in place. It returns false only when
        /// FileHelper.Load fails; otherwise a failed check throws.
        /// </summary>
        public static bool BodyParameters_LoadFile(string fileName, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];

            int fileLength = fileBuffer.Length;
            if (!FileHelper.Load(fileName, fileBuffer, ref fileLength))
            {
                return false;
            }

            // Here the public parser runs on the buffer exactly as FileHelper.Load filled it.
            LoadBodyParameters_ParseFileBuffer(fileName, fileBuffer, fileLength, data);

            return true;
        }

        /// <summary>
        /// Public parser for a body-parameter file already read into fileBuffer. It decrypts
        /// fileBuffer in place, so the buffer must hold the file as read. fileLength must be its
        /// real byte count, since both CRC checks and decryption use it. Parsing then follows the
        /// first table entry's offset to the block.
        /// </summary>
        public static void LoadBodyParameters_ParseFileBuffer(string fileName, byte[] fileBuffer, int fileLength, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            //解析文件头
            int fileHeadLength = 512;
            // Throws VMLoadFileCheckErrorException before anything in data changes if the head or
            // either CRC fails.
            ParseFileHead_DecryptFileBody(fileName, fileBuffer, fileLength, fileHeadLength);

            int dataIndex = 0;


            //文件头占512字节,加密数据前512字节

            dataIndex += fileHeadLength;

            //数据区头描述
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex);//文件头
            dataIndex += 4;

            int intData = BitConverter.ToInt32(fileBuffer, dataIndex);//文件头大小
            dataIndex += 4;

            dataIndex += 24;

            //数据记录区描述
            int intData2 = BitConverter.ToInt32(fileBuffer, dataIndex);//记录数，这里用1个
            dataIndex += 4;

            intData = BitConverter.ToInt32(fileBuffer, dataIndex);//一条记录的长度
            dataIndex += 4;

            dataIndex += 24;

            //数据记录
            uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//数据记录1
            // This block offset is what the parse goes on with; the fields before it are read in
            // the saver's order to reach it.
            int dataOffset = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据偏移
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据长度
            dataIndex += 20;//预留字段

            // The block is parsed from the stored offset, which is 608 for a file this class
            // wrote.
            ParseFileBuffer_BodyParametersRecord(fileBuffer, dataOffset, data);
        }

        /// <summary>
        /// Reads the body-parameter block back into drivers 0-3 the same way the basic parser does,
        /// but resolves each stored address with GetBodyParameter. Unknown addresses are skipped,
        /// and missing parameters keep their values.
        /// </summary>
        private static int ParseFileBuffer_BodyParametersRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            //驱动器
            IXRANEX.RobotData.RSDDriverSetup drv1 = data.GetDriverSetup(0);
            IXRANEX.RobotData.RSDDriverSetup drv2 = data.GetDriverSetup(1);
            IXRANEX.RobotData.RSDDriverSetup drv3 = data.GetDriverSetup(2);
            IXRANEX.RobotData.RSDDriverSetup drv4 = data.GetDriverSetup(3);

            //驱动器数据记录描述头
            uint uintData1 = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;
            int intData2 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            dataIndex += 24;

            //记录数目
            int count1 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            int count2 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            int count3 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            int count4 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            dataIndex += 12;

            //记录长度
            int lengthData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            dataIndex += 32;

            //数据记录
            ushort addr;
            IXRANEX.RobotData.RSDDriverParameter param = null;

            //驱动器1
            for (int i = 0; i < count1; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                // The lookup uses the address stored in the slot, not the list position, so
                // reordered slots still reach the right parameter.
                param = drv1.GetBodyParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            //驱动器2
            for (int i = 0; i < count2; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv2.GetBodyParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            //驱动器3
            for (int i = 0; i < count3; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv3.GetBodyParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            //驱动器4
            for (int i = 0; i < count4; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv4.GetBodyParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            return dataIndex;
        }

        #endregion

        #region 校准参数文件

        /// <summary>
        /// Saves the drivers' calibration parameter sets, with the same buffer size and flow as the
        /// other parameter saves.
        /// </summary>
        public static bool CalibrationParameters_SaveFile(string fileName, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];
            int fileLength = SaveCalibrationParameters_GenerateFileBuffer(fileBuffer, data);

            return FileHelper.Save(fileName, fileBuffer, fileLength);
        }

        /// <summary>
        /// Same layout as the basic and body files, with _ParamCb in the table entry and in the
        /// block head; the block again starts at 608.
        /// </summary>
        private static int SaveCalibrationParameters_GenerateFileBuffer(byte[] fileBuffer, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            IXRANEX.File.Common.FileCryptor.GetRadomNumber(fileBuffer);
            int dataIndex = 0;

            //文件头占512字节,加密数据前512字节
            int fileHeadLength = 512;
            dataIndex += fileHeadLength;

            //数据区头描述
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Basic);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(96);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录区描述
            int recordCount = 1;//记录数，这里用1个
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            int recordSize = 32;//一条记录的长度
            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录
            int recordStartIndex1 = dataIndex;
            int singleDataIndex = dataIndex + recordCount * recordSize;
            int singleDataLength = 0;
            // The block end returned here sets both the entry length and the file length.
            dataIndex = GenerateFileBuffer_CalibrationParametersRecord(fileBuffer, singleDataIndex, data);
            singleDataLength = dataIndex - singleDataIndex;

            //数据记录1
            uintBytes = BitConverter.GetBytes((uint)EnumDataArea._ParamCb);
            // The table entry at 576 holds the code _ParamCb, then the offset and the length.
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据偏移
            uintBytes = BitConverter.GetBytes(singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据长度
            uintBytes = BitConverter.GetBytes(singleDataLength);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //预留字段
            recordStartIndex1 += 20;

            //填充文件头
            int writePos = dataIndex;
            EncryptFileBody_GenerateFileHead(fileBuffer, writePos, fileHeadLength);

            return writePos;
        }

        /// <summary>
        /// Writes the calibration block for drivers 0-3: a 96-byte head, then 32-byte slots from
        /// GetCalibrationAddressList in driver order.
        /// </summary>
        private static int GenerateFileBuffer_CalibrationParametersRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            //驱动器
            IXRANEX.RobotData.RSDDriverSetup drv1 = data.GetDriverSetup(0);
            IXRANEX.RobotData.RSDDriverSetup drv2 = data.GetDriverSetup(1);
            IXRANEX.RobotData.RSDDriverSetup drv3 = data.GetDriverSetup(2);
            IXRANEX.RobotData.RSDDriverSetup drv4 = data.GetDriverSetup(3);

            //获取地址
            ushort[] ts1 = drv1.GetCalibrationAddressList();
            ushort[] ts2 = drv2.GetCalibrationAddressList();
            ushort[] ts3 = drv3.GetCalibrationAddressList();
            ushort[] ts4 = drv4.GetCalibrationAddressList();

            //记录数目
            int count1 = ts1.Length;
            int count2 = ts2.Length;
            int count3 = ts3.Length;
            int count4 = ts4.Length;
            int count = count1 + count2 + count3 + count4;

            //记录长度
            int length_data = 32;//一条驱动器数据记录长度

            //数据记录描述头
            byte[] uintBytes1 = BitConverter.GetBytes((uint)EnumDataArea._ParamCb);
            Array.Copy(uintBytes1, 0, fileBuffer, dataIndex, uintBytes1.Length);
            dataIndex += 4;

            byte[] uintBytes2 = BitConverter.GetBytes(96 + length_data * count);
            Array.Copy(uintBytes2, 0, fileBuffer, dataIndex, uintBytes2.Length);
            dataIndex += 4;

            dataIndex += 24;

            Array.Copy(BitConverter.GetBytes(count1), 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(count2), 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(count3), 0, fileBuffer, dataIndex, 4); dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(count4), 0, fileBuffer, dataIndex, 4); dataIndex += 4;

            dataIndex += 12;

            Array.Copy(BitConverter.GetBytes(length_data), 0, fileBuffer, dataIndex, 4); dataIndex += 4;

            dataIndex += 32;

            //数据记录
            IXRANEX.RobotData.RSDDriverParameter param = null;

            //驱动器1
            for (int i = 0; i < count1; i++)
            {
                // A null GetCalibrationParameter result leaves the slot unwritten but counted.
                param = drv1.GetCalibrationParameter(ts1[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            //驱动器2
            for (int i = 0; i < count2; i++)
            {
                param = drv2.GetCalibrationParameter(ts2[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            //驱动器3
            for (int i = 0; i < count3; i++)
            {
                param = drv3.GetCalibrationParameter(ts3[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            //驱动器4
            for (int i = 0; i < count4; i++)
            {
                param = drv4.GetCalibrationParameter(ts4[i]);

                if (param != null)
                {
                    GenerateFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += length_data;
            }

            return dataIndex;
        }

        /// <summary>
        /// Loads a calibration file into data in place; it returns false only when FileHelper.Load
        /// fails.
        /// </summary>
        public static bool CalibrationParameters_LoadFile(string fileName, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];

            int fileLength = fileBuffer.Length;
            if (!FileHelper.Load(fileName, fileBuffer, ref fileLength))
            {
                return false;
            }

            LoadCalibrationParameters_ParseFileBuffer(fileName, fileBuffer, fileLength, data);

            return true;
        }

        /// <summary>
        /// Same head walk as the other parameter parsers; only the first table entry's offset leads
        /// on to the calibration block.
        /// </summary>
        private static void LoadCalibrationParameters_ParseFileBuffer(string fileName, byte[] fileBuffer, int fileLength, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            //解析文件头
            int fileHeadLength = 512;
            ParseFileHead_DecryptFileBody(fileName, fileBuffer, fileLength, fileHeadLength);

            int dataIndex = 0;


            //文件头占512字节,加密数据前512字节

            dataIndex += fileHeadLength;

            //数据区头描述
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex);//文件头
            dataIndex += 4;

            int intData = BitConverter.ToInt32(fileBuffer, dataIndex);//文件头大小
            dataIndex += 4;

            dataIndex += 24;

            //数据记录区描述
            int intData2 = BitConverter.ToInt32(fileBuffer, dataIndex);//记录数，这里用1个
            dataIndex += 4;

            intData = BitConverter.ToInt32(fileBuffer, dataIndex);//一条记录的长度
            dataIndex += 4;

            dataIndex += 24;

            //数据记录
            uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//数据记录1
            int dataOffset = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据偏移
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据长度
            dataIndex += 20;//预留字段

            // Hands the stored offset, not the current index, to the block parser.
            ParseFileBuffer_CalibrationParametersRecord(fileBuffer, dataOffset, data);
        }

        /// <summary>
        /// Reads the calibration block into drivers 0-3 by stored address through
        /// GetCalibrationParameter; the counts and the stride come from the file.
        /// </summary>
        private static int ParseFileBuffer_CalibrationParametersRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraDriversSetup data)
        {
            //驱动器
            IXRANEX.RobotData.RSDDriverSetup drv1 = data.GetDriverSetup(0);
            IXRANEX.RobotData.RSDDriverSetup drv2 = data.GetDriverSetup(1);
            IXRANEX.RobotData.RSDDriverSetup drv3 = data.GetDriverSetup(2);
            IXRANEX.RobotData.RSDDriverSetup drv4 = data.GetDriverSetup(3);

            //驱动器数据记录描述头
            uint uintData1 = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;
            int intData2 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            dataIndex += 24;

            //记录数目
            int count1 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            int count2 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            int count3 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            int count4 = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            dataIndex += 12;

            //记录长度
            int lengthData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;
            dataIndex += 32;

            //数据记录
            ushort addr;
            IXRANEX.RobotData.RSDDriverParameter param = null;

            //驱动器1
            for (int i = 0; i < count1; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                // An unknown address gives null, and the slot is skipped by the stride below.
                param = drv1.GetCalibrationParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            //驱动器2
            for (int i = 0; i < count2; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv2.GetCalibrationParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            //驱动器3
            for (int i = 0; i < count3; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv3.GetCalibrationParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            //驱动器4
            for (int i = 0; i < count4; i++)
            {
                addr = BitConverter.ToUInt16(fileBuffer, dataIndex);
                param = drv4.GetCalibrationParameter(addr);

                if (param != null)
                {
                    ParseFileBuffer_RSDDriverParameterItem(fileBuffer, dataIndex, param);
                }

                dataIndex += lengthData;
            }

            return dataIndex;
        }

        #endregion

        #region 坐标系文件

        /// <summary>
        /// Saves both the UCS and TCS tables of data in one file; the flow matches the other saves.
        /// </summary>
        public static bool SaveScaraCoorFile(string fileName, IXRANEX.RobotData.Scara.ScaraCoordinateData data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];
            int fileLength = GenerateScaraCoorFileBuffer(fileBuffer, data);

            return FileHelper.Save(fileName, fileBuffer, fileLength);
        }

        /// <summary>
        /// Two-entry variant of the shared layout. The area head size is 128 (two 32-byte heads
        /// plus two 32-byte entries), and the table spans 576-639. The UCS block starts at 640, and
        /// the TCS block starts 4096 bytes after the UCS block ends. With 16 UCS entries the UCS
        /// block is 64 + 128 * 16 = 2112 bytes and ends at 2752, so the TCS block starts at 6848.
        /// </summary>
        private static int GenerateScaraCoorFileBuffer(byte[] fileBuffer, IXRANEX.RobotData.Scara.ScaraCoordinateData data)
        {
            IXRANEX.File.Common.FileCryptor.GetRadomNumber(fileBuffer);
            int dataIndex = 0;

            //文件头占512字节,加密数据前512字节
            int fileHeadLength = 512;
            dataIndex += fileHeadLength;

            //数据区头描述
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Basic);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(128);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录区描述
            int recordCount = 2;//记录数，这里用2个,UCS和TCS
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            int recordSize = 32;//一条记录的长度
            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录
            int recordStartIndex1 = dataIndex;
            // Entry 1 (UCS) is at 576, and entry 2 (TCS) is one recordSize later, at 608.
            int recordStartIndex2 = dataIndex + recordSize;

            //UCS
            int singleDataIndex = dataIndex + recordCount * recordSize;
            // The UCS block starts right after the two-entry table, at 576 + 2 * 32 = 640.
            dataIndex = GenerateScaraCoorFileBuffer_UcsListRecord(fileBuffer, singleDataIndex, data);

            //数据记录1
            uintBytes = BitConverter.GetBytes((uint)EnumDataArea._ParamPoseUserCoords);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据偏移
            uintBytes = BitConverter.GetBytes(singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据长度
            uintBytes = BitConverter.GetBytes(dataIndex - singleDataIndex);
            // The length is block end minus start, which for this writer is 64 + 128 *
            // MaxUCSCount.
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //预留字段
            recordStartIndex1 += 20;

            //TCS
            singleDataIndex = dataIndex + 4096;
            // The TCS block begins 4096 bytes past the UCS block end; that gap keeps its fill and
            // is encrypted with the rest of the body. The loader reaches the TCS block only
            // through the offset stored in entry 2, so its parse does not depend on the gap size.
            dataIndex = GenerateScaraCoorFileBuffer_TcsListRecord(fileBuffer, singleDataIndex, data);

            //数据记录2
            uintBytes = BitConverter.GetBytes((uint)EnumDataArea._ParamPoseToolCoords);
            // Entry 2 at 608 is written after the TCS block so that its length is known.
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex2, uintBytes.Length);
            recordStartIndex2 += 4;

            //数据偏移
            uintBytes = BitConverter.GetBytes(singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex2, uintBytes.Length);
            recordStartIndex2 += 4;

            //数据长度
            uintBytes = BitConverter.GetBytes(dataIndex - singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex2, uintBytes.Length);
            recordStartIndex2 += 4;

            //预留字段
            recordStartIndex2 += 20;

            //填充文件头
            int writePos = dataIndex;
            // dataIndex is now the TCS block end, which is the end of the file.
            EncryptFileBody_GenerateFileHead(fileBuffer, writePos, fileHeadLength);

            return writePos;
        }

        /// <summary>
        /// Writes the UCS block: a 64-byte head, then MaxUCSCount records of 128 bytes, each
        /// written whether enabled or not. Each record uses bytes 0-83: enable 0-3, a zeroed
        /// 16-byte field at 4-19, note 20-51, CoordinateType 52-55, IsDescartes 56-59, IsJCS 60-63,
        /// reserved 64-67, and DeltaX, DeltaY, DeltaZ, DeltaR at 68-83. Bytes 84-127 keep their
        /// fill.
        /// </summary>
        private static int GenerateScaraCoorFileBuffer_UcsListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraCoordinateData data)
        {
            //记录数目
            int recordCount = data.MaxUCSCount;

            //记录长度
            int recordSize = 128;

            //UCS记录头
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._ParamPoseUserCoords);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            // The block size is the 64-byte head plus 128 per record, for example 64 + 128 * 16 =
            // 2112.
            uintBytes = BitConverter.GetBytes(64 + recordSize * recordCount);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //UCS记录数记录
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            // The count sits at block bytes 32-35. After 4 reserved bytes the record size goes at
            // 40-43, and 20 reserved bytes end the head at 64.
            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 20;

            //UCS数据记录
            IXRANEX.RobotData.Scara.ScaraCoordinate itemData = null;
            int recordIndex = 0;
            byte[] byteData = null;

            for (int i = 0; i < recordCount; i++)
            {
                // recordIndex walks the fields of one record while dataIndex moves a full 128 at
                // the end, so record i starts at head + 128 * i, however many bytes were written.
                recordIndex = dataIndex;

                //数据
                itemData = data.GetUCS(i);

                //是否启用
                byteData = BitConverter.GetBytes(itemData.Enable ? (uint)1 : (uint)0);
                // Enable is stored as a 4-byte 1 or 0, and the loader treats only exactly 1 as
                // enabled.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                recordIndex += 4;

                //描述偏移, 保留空间
                Array.Clear(fileBuffer, recordIndex, 16);
                // Record bytes 4-19 are zeroed rather than left as filled.
                recordIndex += 16;

                //名称, 保留空间
                Array.Clear(fileBuffer, recordIndex, 32);
                //名称
                byteData = System.Text.Encoding.Unicode.GetBytes(itemData.Note);
                // The note is encoded as UTF-16 (Encoding.Unicode, two bytes per character) into a
                // zeroed 32-byte field, so at most 16 characters fit. A 20-character note yields
                // 40 bytes, and only the first 32 are copied. Shorter notes leave zero padding,
                // which the loader turns into spaces and trims. A null Note makes GetBytes throw
                // ArgumentNullException.
                if (byteData.Length > 32)
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, 32);
                }
                else
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                }
                recordIndex += 32;

                //全局点定义类型
                byteData = BitConverter.GetBytes(itemData.CoordinateType);
                // Only the first four bytes of CoordinateType's BitConverter form are kept; the
                // loader reads them as Int32.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //点数据表达类型
                byteData = BitConverter.GetBytes(itemData.IsDescartes ? (uint)1 : (uint)0);
                // IsDescartes and IsJCS are stored as a 4-byte 1 or 0, mirrored by the loader's ==
                // 1 test.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                recordIndex += 4;

                //点偏差数据类型
                byteData = BitConverter.GetBytes(itemData.IsJCS ? (uint)1 : (uint)0);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                recordIndex += 4;

                //预留
                recordIndex += 4;

                //点偏差, 单位mm
                byteData = BitConverter.GetBytes(itemData.DeltaX);
                // The four offsets fill record bytes 68-83, four bytes each; the loader reads them
                // back with ToSingle.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //点偏差, 单位mm
                byteData = BitConverter.GetBytes(itemData.DeltaY);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //点偏差, 单位mm
                byteData = BitConverter.GetBytes(itemData.DeltaZ);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //点偏差, 单位度
                byteData = BitConverter.GetBytes(itemData.DeltaR);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                // Moves on to the next 128-byte record.
                dataIndex += recordSize;
            }

            return dataIndex;
        }

        /// <summary>
        /// Writes the TCS block with the UCS block's layout: a 64-byte head tagged
        /// _ParamPoseToolCoords, then MaxTCSCount records of 128 bytes from GetTCS, each with the
        /// same field offsets 0-83.
        /// </summary>
        private static int GenerateScaraCoorFileBuffer_TcsListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraCoordinateData data)
        {
            //记录数目
            int recordCount = data.MaxTCSCount;

            //记录长度
            int recordSize = 128;

            //TCS记录头
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._ParamPoseToolCoords);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(64 + recordSize * recordCount);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //TCS记录数记录
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 20;

            //TCS数据记录
            IXRANEX.RobotData.Scara.ScaraCoordinate itemData = null;
            int recordIndex = 0;
            byte[] byteData = null;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                itemData = data.GetTCS(i);

                //是否启用
                byteData = BitConverter.GetBytes(itemData.Enable ? (uint)1 : (uint)0);
                // Same 4-byte enable encoding as the UCS records.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                recordIndex += 4;

                //描述偏移, 保留空间
                Array.Clear(fileBuffer, recordIndex, 16);
                recordIndex += 16;

                //名称, 保留空间
                Array.Clear(fileBuffer, recordIndex, 32);
                //名称
                byteData = System.Text.Encoding.Unicode.GetBytes(itemData.Note);
                // The note is cut to 32 bytes of UTF-16, which is 16 characters, as in the UCS
                // writer.
                if (byteData.Length > 32)
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, 32);
                }
                else
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                }
                recordIndex += 32;

                //全局点定义类型
                byteData = BitConverter.GetBytes(itemData.CoordinateType);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //点数据表达类型
                byteData = BitConverter.GetBytes(itemData.IsDescartes ? (uint)1 : (uint)0);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                recordIndex += 4;

                //点偏差数据类型
                byteData = BitConverter.GetBytes(itemData.IsJCS ? (uint)1 : (uint)0);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                recordIndex += 4;

                //预留
                recordIndex += 4;

                //点偏差, 单位mm
                byteData = BitConverter.GetBytes(itemData.DeltaX);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //点偏差, 单位mm
                byteData = BitConverter.GetBytes(itemData.DeltaY);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //点偏差, 单位mm
                byteData = BitConverter.GetBytes(itemData.DeltaZ);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //点偏差, 单位度
                byteData = BitConverter.GetBytes(itemData.DeltaR);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                dataIndex += recordSize;
            }

            return dataIndex;
        }

        /// <summary>
        /// Loads both the UCS and TCS tables into data in place; it returns false only when
        /// FileHelper.Load fails.
        /// </summary>
        public static bool LoadScaraCoorFile(string fileName, IXRANEX.RobotData.Scara.ScaraCoordinateData data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];

            int fileLength = fileBuffer.Length;
            if (!FileHelper.Load(fileName, fileBuffer, ref fileLength))
            {
                return false;
            }

            ParseScaraCoorFileBuffer(fileName, fileBuffer, fileLength, data);

            return true;
        }

        /// <summary>
        /// Decrypts, then reads the two table entries in order. The UCS parser works on its own
        /// index, so it does not move this method's dataIndex. After entry 1 (576-607), dataIndex
        /// is at 608, exactly where entry 2 starts.
        /// </summary>
        private static void ParseScaraCoorFileBuffer(string fileName, byte[] fileBuffer, int fileLength, IXRANEX.RobotData.Scara.ScaraCoordinateData data)
        {
            //解析文件头
            int fileHeadLength = 512;
            ParseFileHead_DecryptFileBody(fileName, fileBuffer, fileLength, fileHeadLength);

            int dataIndex = 0;

            dataIndex += fileHeadLength;

            //数据区头描述
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //数据记录区描述
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//记录数，这里用2个,UCS和TCS
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//一条记录的长度
            dataIndex += 24;

            //数据记录
            uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//数据记录1
            // The absolute offset of the UCS block, which is 640 for a file this class wrote.
            int dataOffset = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据偏移
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据长度
            dataIndex += 20;//预留字段

            // The UCS block is read before entry 2; the two steps touch different bytes, so this
            // order does not change the result.
            ParseScaraCoorFileBuffer_UcsListRecord(fileBuffer, dataOffset, data);

            // Entry 2, read from 608, gives the TCS block offset.
            uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//数据记录2
            dataOffset = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据偏移
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据长度
            dataIndex += 20;//预留字段

            // The TCS entries are filled from the offset stored in entry 2, whatever gap the saver
            // left before that block.
            ParseScaraCoorFileBuffer_TcsListRecord(fileBuffer, dataOffset, data);
        }

        /// <summary>
        /// Reads the UCS block at dataIndex into data. The count and the stride come from the block
        /// head, and the count is capped at MaxUCSCount. UCS entries at or beyond the file's count
        /// are left untouched. Each entry read is cleared first, and fields past Enable are filled
        /// only when it is enabled.
        /// </summary>
        private static int ParseScaraCoorFileBuffer_UcsListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraCoordinateData data)
        {
            //UCS记录头
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //UCS记录数记录
            int recordCount = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 4;
            int recordSize = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 20;

            //检查ID有效性
            if (recordCount > data.MaxUCSCount)
            {
                // With 32 entries in the file and room for 16, only entries 0-15 are read; the
                // other 16 records are never touched.
                recordCount = data.MaxUCSCount;
            }

            //UCS数据记录
            IXRANEX.RobotData.Scara.ScaraCoordinate itemData = null;
            int recordIndex = 0;
            string strData = null;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                itemData = data.GetUCS(i);
                // Clear runs before Enable is read, so a disabled entry ends up with its cleared
                // values rather than whatever it held before.
                itemData.Clear();

                //是否启用
                itemData.Enable = BitConverter.ToUInt32(fileBuffer, recordIndex) == 1 ? true : false;
                // Only the exact value 1 enables the entry; 0 or any other bit pattern leaves it
                // disabled.
                recordIndex += 4;

                // For a disabled entry, the rest of the record is not read.
                if (itemData.Enable)
                {
                    //描述偏移
                    recordIndex += 16;

                    //名称
                    strData = System.Text.Encoding.Unicode.GetString(fileBuffer, recordIndex, 32);
                    // The 32-byte field decodes to 16 UTF-16 characters. NUL padding becomes
                    // spaces and Trim strips them, so 'Base' followed by 12 NULs becomes 'Base'.
                    // Spaces at the very start or end of the saved note are trimmed as well.
                    if (strData != null)
                    {
                        strData = strData.Replace('\0', ' ');
                        strData = strData.Trim();
                        itemData.Note = strData;
                    }
                    recordIndex += 32;

                    //全局点定义类型
                    itemData.CoordinateType = BitConverter.ToInt32(fileBuffer, recordIndex);
                    recordIndex += 4;

                    //点数据表达类型
                    itemData.IsDescartes = BitConverter.ToUInt32(fileBuffer, recordIndex) == 1 ? true : false;
                    recordIndex += 4;

                    //点偏差数据类型
                    itemData.IsJCS = BitConverter.ToUInt32(fileBuffer, recordIndex) == 1 ? true : false;
                    recordIndex += 4;

                    //预留
                    recordIndex += 4;

                    //点偏差, 单位mm
                    itemData.DeltaX = BitConverter.ToSingle(fileBuffer, recordIndex);
                    // The offsets are read as single-precision floats from record bytes 68-83.
                    recordIndex += 4;

                    //点偏差, 单位mm
                    itemData.DeltaY = BitConverter.ToSingle(fileBuffer, recordIndex);
                    recordIndex += 4;

                    //点偏差, 单位mm
                    itemData.DeltaZ = BitConverter.ToSingle(fileBuffer, recordIndex);
                    recordIndex += 4;

                    //点偏差, 单位度
                    itemData.DeltaR = BitConverter.ToSingle(fileBuffer, recordIndex);
                    recordIndex += 4;
                }

                // The stride is the file's record size, which is 128 when this class wrote the
                // file.
                dataIndex += recordSize;
            }

            return dataIndex;
        }

        /// <summary>
        /// Reads the TCS block into data with the UCS parser's rules. The count is capped at
        /// MaxTCSCount, and entries beyond the file's count are untouched. Each entry read is
        /// cleared, then filled only if enabled.
        /// </summary>
        private static int ParseScaraCoorFileBuffer_TcsListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraCoordinateData data)
        {
            //TCS记录头
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //TCS记录数记录
            int recordCount = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 4;
            int recordSize = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 20;

            //检查ID有效性
            if (recordCount > data.MaxTCSCount)
            {
                // TCS records in the file beyond MaxTCSCount are not read.
                recordCount = data.MaxTCSCount;
            }

            //TCS数据记录
            IXRANEX.RobotData.Scara.ScaraCoordinate itemData = null;
            int recordIndex = 0;
            string strData = null;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                itemData = data.GetTCS(i);
                // Clear runs before Enable is read, as in the UCS parser, so disabled TCS entries
                // come back cleared.
                itemData.Clear();

                //是否启用
                itemData.Enable = BitConverter.ToUInt32(fileBuffer, recordIndex) == 1 ? true : false;
                recordIndex += 4;

                // Disabled entries skip the remaining fields.
                if (itemData.Enable)
                {
                    //描述偏移
                    recordIndex += 16;

                    //名称
                    strData = System.Text.Encoding.Unicode.GetString(fileBuffer, recordIndex, 32);
                    // Same note decoding as UCS: 16 UTF-16 characters, NULs turned to spaces, then
                    // trimmed.
                    if (strData != null)
                    {
                        strData = strData.Replace('\0', ' ');
                        strData = strData.Trim();
                        itemData.Note = strData;
                    }
                    recordIndex += 32;

                    //全局点定义类型
                    itemData.CoordinateType = BitConverter.ToInt32(fileBuffer, recordIndex);
                    recordIndex += 4;

                    //点数据表达类型
                    itemData.IsDescartes = BitConverter.ToUInt32(fileBuffer, recordIndex) == 1 ? true : false;
                    recordIndex += 4;

                    //点偏差数据类型
                    itemData.IsJCS = BitConverter.ToUInt32(fileBuffer, recordIndex) == 1 ? true : false;
                    recordIndex += 4;

                    //预留
                    recordIndex += 4;

                    //点偏差, 单位mm
                    itemData.DeltaX = BitConverter.ToSingle(fileBuffer, recordIndex);
                    recordIndex += 4;

                    //点偏差, 单位mm
                    itemData.DeltaY = BitConverter.ToSingle(fileBuffer, recordIndex);
                    recordIndex += 4;

                    //点偏差, 单位mm
                    itemData.DeltaZ = BitConverter.ToSingle(fileBuffer, recordIndex);
                    recordIndex += 4;

                    //点偏差, 单位度
                    itemData.DeltaR = BitConverter.ToSingle(fileBuffer, recordIndex);
                    recordIndex += 4;
                }

                dataIndex += recordSize;
            }

            return dataIndex;
        }

        /// <summary>
        /// Saves the point table of data, with the same flow and buffer size as the other saves.
        /// </summary>
        public static bool SaveScaraPointFile(string fileName, IXRANEX.RobotData.Scara.ScaraPointData data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];
            int fileLength = GenerateScaraPointFileBuffer(fileBuffer, data);

            return FileHelper.Save(fileName, fileBuffer, fileLength);
        }

        /// <summary>
        /// One-entry layout tagged _ParamPose: the area head at 512 (_Basic, size 96), the table
        /// entry at 576 and the point block at 608.
        /// </summary>
        private static int GenerateScaraPointFileBuffer(byte[] fileBuffer, IXRANEX.RobotData.Scara.ScaraPointData data)
        {
            IXRANEX.File.Common.FileCryptor.GetRadomNumber(fileBuffer);
            int dataIndex = 0;

            //文件头占512字节,加密数据前512字节
            int fileHeadLength = 512;
            dataIndex += fileHeadLength;

            //数据区头描述
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Basic);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(96);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录区描述
            int recordCount = 1;//记录数，这里用1个
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            int recordSize = 32;//一条记录的长度
            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录
            int recordStartIndex1 = dataIndex;
            int singleDataIndex = dataIndex + recordCount * recordSize;
            // The point writer returns the block end, used for the entry length and as the file
            // length.
            dataIndex = GenerateScaraPointFileBuffer_PointListRecord(fileBuffer, singleDataIndex, data);

            //数据记录1
            uintBytes = BitConverter.GetBytes((uint)EnumDataArea._ParamPose);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据偏移
            uintBytes = BitConverter.GetBytes(singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据长度
            uintBytes = BitConverter.GetBytes(dataIndex - singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //预留字段
            recordStartIndex1 += 20;

            //填充文件头
            int writePos = dataIndex;
            EncryptFileBody_GenerateFileHead(fileBuffer, writePos, fileHeadLength);

            return writePos;
        }

        /// <summary>
        /// Writes the point block: a 64-byte head, then MaxPointCount records of 128 bytes. Record
        /// bytes: enable 0-3, name 4-19, note 20-51, UcsID 52-55, TcsID 56-59, AddressMode 60-63,
        /// Pos V1-V4 64-79 and ArmGesture 80-83. Bytes 84-127 keep their fill.
        /// </summary>
        private static int GenerateScaraPointFileBuffer_PointListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraPointData data)
        {
            //记录数目
            int recordCount = data.MaxPointCount;

            //记录长度
            int recordSize = 128;

            //点位记录头
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._ParamPose);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            // The size is 64 + 128 per point; with 200 points the block is 64 + 128 * 200 = 25664
            // bytes.
            uintBytes = BitConverter.GetBytes(64 + recordSize * recordCount);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //点位记录数记录
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 20;

            //点位数据记录
            IXRANEX.RobotData.Scara.ScaraPoint itemData = null;
            int recordIndex = 0;
            byte[] byteData = null;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                itemData = data.GetPoint(i);

                //是否启用
                byteData = BitConverter.GetBytes(itemData.Enable ? (uint)1 : (uint)0);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                recordIndex += 4;

                //名称, 保留空间
                Array.Clear(fileBuffer, recordIndex, 16);
                //名称
                byteData = System.Text.Encoding.Unicode.GetBytes(itemData.Name);
                // The name field is 16 bytes, which is 8 UTF-16 characters: 'Pick_Station' (12
                // characters, 24 bytes) is stored as 'Pick_Sta'. The field is zeroed first, so
                // shorter names are NUL-padded.
                if (byteData.Length > 16)
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, 16);
                }
                else
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                }
                recordIndex += 16;

                //描述, 保留空间
                Array.Clear(fileBuffer, recordIndex, 32);
                //描述
                byteData = System.Text.Encoding.Unicode.GetBytes(itemData.Note);
                // The note field is 32 bytes, which is 16 UTF-16 characters, cut the same way.
                if (byteData.Length > 32)
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, 32);
                }
                else
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                }
                recordIndex += 32;



                //UCS ID
                byteData = BitConverter.GetBytes(itemData.UcsID);
                // UcsID, TcsID and AddressMode each keep the first four bytes of their
                // BitConverter form; the loader reads them as Int32.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //TCS ID
                byteData = BitConverter.GetBytes(itemData.TcsID);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //地址类型
                byteData = BitConverter.GetBytes(itemData.AddressMode);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //坐标值
                byteData = BitConverter.GetBytes(itemData.Pos.V1);
                // The position values occupy record bytes 64-79 and come back as Int32 on load.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                byteData = BitConverter.GetBytes(itemData.Pos.V2);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                byteData = BitConverter.GetBytes(itemData.Pos.V3);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                byteData = BitConverter.GetBytes(itemData.Pos.V4);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //机械手姿态
                byteData = BitConverter.GetBytes(itemData.ArmGesture);
                // ArmGesture at 80-83 is the last field written; the rest of the 128-byte record
                // is untouched.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                dataIndex += recordSize;
            }

            return dataIndex;
        }

        /// <summary>
        /// Loads the point table into data in place; it returns false only when FileHelper.Load
        /// fails.
        /// </summary>
        public static bool LoadScaraPointFile(string fileName, IXRANEX.RobotData.Scara.ScaraPointData data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];

            int fileLength = fileBuffer.Length;
            if (!FileHelper.Load(fileName, fileBuffer, ref fileLength))
            {
                return false;
            }

            ParseScaraPointFileBuffer(fileName, fileBuffer, fileLength, data);

            return true;
        }

        /// <summary>
        /// Decrypts, walks the head and the table, and hands the first entry's block offset to the
        /// point parser.
        /// </summary>
        private static void ParseScaraPointFileBuffer(string fileName, byte[] fileBuffer, int fileLength, IXRANEX.RobotData.Scara.ScaraPointData data)
        {
            //解析文件头
            int fileHeadLength = 512;
            ParseFileHead_DecryptFileBody(fileName, fileBuffer, fileLength, fileHeadLength);

            int dataIndex = 0;

            dataIndex += fileHeadLength;

            //数据区头描述
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //数据记录区描述
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//记录数
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//一条记录的长度
            dataIndex += 24;

            //数据记录
            uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//数据记录1
            int dataOffset = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据偏移
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据长度
            dataIndex += 20;//预留字段

            // The offset is 608 for files this class wrote.
            ParseScaraPointFileBuffer_PointListRecord(fileBuffer, dataOffset, data);
        }

        /// <summary>
        /// Reads the point block into data. The count is capped at MaxPointCount, and points past
        /// the file's count keep their values. Unlike the coordinate parser, nothing is cleared and
        /// every field is read whatever Enable says. A disabled point therefore still gets its
        /// name, note, IDs and position from the file.
        /// </summary>
        private static int ParseScaraPointFileBuffer_PointListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraPointData data)
        {
            //点位记录头
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头标识
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //点位记录数记录
            int recordCount = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 4;
            int recordSize = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 20;

            //检查ID有效性
            if (recordCount > data.MaxPointCount)
            {
                // A file listing more points than data holds loads only the first MaxPointCount.
                recordCount = data.MaxPointCount;
            }

            //点位数据记录
            IXRANEX.RobotData.Scara.ScaraPoint itemData = null;
            int recordIndex = 0;
            string strData = null;
            string strName = null;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                itemData = data.GetPoint(i);

                //是否启用
                itemData.Enable = BitConverter.ToUInt32(fileBuffer, recordIndex) == 1 ? true : false;
                // Enable is true only for the exact value 1.
                recordIndex += 4;

                //名称
                strName = System.Text.Encoding.Unicode.GetString(fileBuffer, recordIndex, 16);
                // The 16 bytes decode to 8 UTF-16 characters; NULs become spaces and are trimmed.
                if (strName != null)
                {
                    strName = strName.Replace('\0', ' ');
                    strName = strName.Trim();
                    itemData.Name = strName;
                }
                recordIndex += 16;

                //描述
                strData = System.Text.Encoding.Unicode.GetString(fileBuffer, recordIndex, 32);
                if (strData != null)
                {
                    strData = strData.Replace('\0', ' ');
                    strData = strData.Trim();
                    itemData.Note = strData;
                }
                // From record byte 52, UcsID, TcsID and AddressMode are read as Int32, matching
                // the 4-byte writes.
                recordIndex += 32;


                //ucs ID
                itemData.UcsID = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //tcs ID
                itemData.TcsID = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //地址类型
                itemData.AddressMode = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //坐标值
                itemData.Pos.V1 = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                itemData.Pos.V2 = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                itemData.Pos.V3 = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                itemData.Pos.V4 = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //机械手姿态
                itemData.ArmGesture = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                // The stride comes from the file's record size.
                dataIndex += recordSize;
            }

            return dataIndex;
        }

        #endregion

        #region 托盘文件

        /// <summary>
        /// Saves the pallet table of data, with the same flow as the other saves.
        /// </summary>
        public static bool SaveScaraPalletFile(string fileName, IXRANEX.RobotData.Scara.ScaraPalletData data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];
            int fileLength = GenerateScaraPalletFileBuffer(fileBuffer, data);

            return FileHelper.Save(fileName, fileBuffer, fileLength);
        }

        /// <summary>
        /// One-entry layout tagged _Pallet: the area head at 512, the table entry at 576 and the
        /// pallet block at 608.
        /// </summary>
        private static int GenerateScaraPalletFileBuffer(byte[] fileBuffer, IXRANEX.RobotData.Scara.ScaraPalletData data)
        {
            IXRANEX.File.Common.FileCryptor.GetRadomNumber(fileBuffer);
            int dataIndex = 0;

            //文件头占512字节,加密数据前512字节
            int fileHeadLength = 512;
            dataIndex += fileHeadLength;

            //数据区头描述
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Basic);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(96);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录区描述
            int recordCount = 1;//记录数，这里用1个
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            int recordSize = 32;//一条记录的长度
            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录
            int recordStartIndex1 = dataIndex;
            int singleDataIndex = dataIndex + recordCount * recordSize;
            // The block end returned here sets the entry length and the file length.
            dataIndex = GenerateScaraCoorFileBuffer_PalletListRecord(fileBuffer, singleDataIndex, data);

            //数据记录1
            uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Pallet);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据偏移
            uintBytes = BitConverter.GetBytes(singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据长度
            uintBytes = BitConverter.GetBytes(dataIndex - singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //预留字段
            recordStartIndex1 += 20;

            //填充文件头
            int writePos = dataIndex;
            EncryptFileBody_GenerateFileHead(fileBuffer, writePos, fileHeadLength);

            return writePos;
        }

        /// <summary>
        /// Writes the pallet block: a 64-byte head, then MaxCount records of 512 bytes. Record
        /// bytes: enable 0-3, name 4-19, note 20-51, RowCount 52-55, ColumnCount 56-59 and reserved
        /// 60-63. Reference points P1, P2 and P3 sit in 64-byte slots at 64, 128 and 192. UcsID is
        /// at 256-257, TcsID at 258-259 and ArmMode at 260-263. Bytes 264-511 keep their fill.
        /// </summary>
        private static int GenerateScaraCoorFileBuffer_PalletListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraPalletData data)
        {
            //记录数目
            int recordCount = data.MaxCount;

            //记录长度
            int recordSize = 512;

            //Pallet记录头
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Pallet);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            // The size is 64 + 512 per pallet; for example, 10 pallets give 5184 bytes.
            uintBytes = BitConverter.GetBytes(64 + recordSize * recordCount);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //Pallet记录数记录
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 20;

            //数据记录
            IXRANEX.RobotData.Scara.ScaraPallet itemData = null;
            int recordIndex = 0;
            byte[] byteData = null;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                itemData = data.GetPallet(i);

                //是否启用
                byteData = BitConverter.GetBytes(itemData.Enable ? (uint)1 : (uint)0);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                recordIndex += 4;

                //名称, 保留空间
                Array.Clear(fileBuffer, recordIndex, 16);
                //名称
                byteData = System.Text.Encoding.Unicode.GetBytes(itemData.Name);
                // The name is limited to 16 bytes (8 UTF-16 characters) in a zeroed field.
                if (byteData.Length > 16)
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, 16);
                }
                else
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                }
                recordIndex += 16;

                //描述, 保留空间
                Array.Clear(fileBuffer, recordIndex, 32);
                //描述
                byteData = System.Text.Encoding.Unicode.GetBytes(itemData.Note);
                if (byteData.Length > 32)
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, 32);
                }
                else
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                }
                recordIndex += 32;



                //行数
                byteData = BitConverter.GetBytes(itemData.RowCount);
                // The row and column counts keep four bytes each and load back as Int32.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //列数
                byteData = BitConverter.GetBytes(itemData.ColumnCount);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //预留
                recordIndex += 4;

                //P1
                GenerateScaraCoorFileBuffer_PalletRefPointData(fileBuffer, recordIndex, itemData.P1);
                // Each reference point gets a 64-byte slot, although the writer fills only 40
                // bytes. Stepping a fixed 64 keeps P2 at 128 and P3 at 192 within the record.
                recordIndex += 64;

                //P2
                GenerateScaraCoorFileBuffer_PalletRefPointData(fileBuffer, recordIndex, itemData.P2);
                recordIndex += 64;

                //P3
                GenerateScaraCoorFileBuffer_PalletRefPointData(fileBuffer, recordIndex, itemData.P3);
                recordIndex += 64;

                //UCS
                byteData = BitConverter.GetBytes(itemData.UcsID);
                // UcsID and TcsID get two bytes each, the first two of their BitConverter form,
                // and load back with ToUInt16.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //TCS
                byteData = BitConverter.GetBytes(itemData.TcsID);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //ArmMode
                byteData = BitConverter.GetBytes(itemData.ArmMode);
                // ArmMode is the last field written, at record bytes 260-263.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;


                // The next pallet record starts 512 bytes after this one.
                dataIndex += recordSize;
            }

            return dataIndex;
        }

        /// <summary>
        /// Writes one pallet reference point as ten 4-byte fields from dataIndex: Enable as 1 or 0,
        /// then SetMode, AddrMode, UcsID, TcsID, V1-V4 and ArmMode. Each is the first four bytes of
        /// its BitConverter form. It returns dataIndex + 40, which the pallet writer ignores in
        /// favour of its own 64-byte step.
        /// </summary>
        private static int GenerateScaraCoorFileBuffer_PalletRefPointData(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraPalletRefPoint refPt)
        {
            //是否启用
            Array.Copy(BitConverter.GetBytes(refPt.Enable ? (uint)1 : (uint)0), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //SetMode
            Array.Copy(BitConverter.GetBytes(refPt.SetMode), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //AddrMode
            Array.Copy(BitConverter.GetBytes(refPt.AddrMode), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //UCS ID
            Array.Copy(BitConverter.GetBytes(refPt.UcsID), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //TCS ID
            Array.Copy(BitConverter.GetBytes(refPt.TcsID), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //V1
            Array.Copy(BitConverter.GetBytes(refPt.V1), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //V2
            Array.Copy(BitConverter.GetBytes(refPt.V2), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //V3
            Array.Copy(BitConverter.GetBytes(refPt.V3), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //V4
            Array.Copy(BitConverter.GetBytes(refPt.V4), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //ArmMode
            Array.Copy(BitConverter.GetBytes(refPt.ArmMode), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            return dataIndex;
        }

        /// <summary>
        /// Loads the pallet table into data in place; it returns false only when FileHelper.Load
        /// fails.
        /// </summary>
        public static bool LoadScaraPalletFile(string fileName, IXRANEX.RobotData.Scara.ScaraPalletData data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];

            int fileLength = fileBuffer.Length;
            if (!FileHelper.Load(fileName, fileBuffer, ref fileLength))
            {
                return false;
            }

            ParseScaraPalletFileBuffer(fileName, fileBuffer, fileLength, data);

            return true;
        }

        /// <summary>
        /// Decrypts, walks the head and the table, then parses the pallet block at the first
        /// entry's offset.
        /// </summary>
        private static void ParseScaraPalletFileBuffer(string fileName, byte[] fileBuffer, int fileLength, IXRANEX.RobotData.Scara.ScaraPalletData data)
        {
            //解析文件头
            int fileHeadLength = 512;
            ParseFileHead_DecryptFileBody(fileName, fileBuffer, fileLength, fileHeadLength);

            int dataIndex = 0;
            dataIndex += fileHeadLength;

            //数据区头描述
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //数据记录区描述
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//记录数，这里用1个
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//一条记录的长度
            dataIndex += 24;

            //数据记录
            uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//数据记录1
            int dataOffset = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据偏移
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据长度
            dataIndex += 20;//预留字段

            // The offset is 608 for files this class wrote.
            ParseScaraPalletFileBuffer_PalletListRecord(fileBuffer, dataOffset, data);
        }

        /// <summary>
        /// Reads the pallet block into data. The count is capped at MaxCount, and pallets past the
        /// file's count are untouched. The pallet itself is not cleared, and all its own fields are
        /// read regardless of Enable. Each reference point is cleared and filled only when its own
        /// Enable is 1.
        /// </summary>
        private static int ParseScaraPalletFileBuffer_PalletListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraPalletData data)
        {
            //Pallet记录头
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头标识
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //Pallet记录数记录
            int recordCount = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 4;
            int recordSize = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 20;

            //检查ID有效性
            if (recordCount > data.MaxCount)
            {
                // Pallets in the file beyond MaxCount are not read.
                recordCount = data.MaxCount;
            }

            //Pallet数据记录
            IXRANEX.RobotData.Scara.ScaraPallet itemData = null;
            int recordIndex = 0;
            string strData = null;
            string strName = null;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                itemData = data.GetPallet(i);

                //是否启用
                itemData.Enable = BitConverter.ToUInt32(fileBuffer, recordIndex) == 1 ? true : false;
                // Only the exact value 1 enables the pallet.
                recordIndex += 4;

                //名称
                strName = System.Text.Encoding.Unicode.GetString(fileBuffer, recordIndex, 16);
                if (strName != null)
                {
                    strName = strName.Replace('\0', ' ');
                    strName = strName.Trim();
                    itemData.Name = strName;
                }
                recordIndex += 16;

                //描述
                strData = System.Text.Encoding.Unicode.GetString(fileBuffer, recordIndex, 32);
                if (strData != null)
                {
                    strData = strData.Replace('\0', ' ');
                    strData = strData.Trim();
                    itemData.Note = strData;
                }
                recordIndex += 32;


                //行数
                itemData.RowCount = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //列数
                itemData.ColumnCount = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //预留
                recordIndex += 4;

                //P1
                ParseScaraPalletFileBuffer_PalletRefPointData(fileBuffer, recordIndex, itemData.P1);
                // The reference point slots are read at fixed 64-byte steps, mirroring the writer.
                recordIndex += 64;

                //P2
                ParseScaraPalletFileBuffer_PalletRefPointData(fileBuffer, recordIndex, itemData.P2);
                recordIndex += 64;

                //P3
                ParseScaraPalletFileBuffer_PalletRefPointData(fileBuffer, recordIndex, itemData.P3);
                // After the third slot, bytes 256-259 are read as two UInt16 IDs, matching the
                // two-byte writes.
                recordIndex += 64;

                //ucs ID
                itemData.UcsID = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //tcs ID
                itemData.TcsID = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //ArmMode
                itemData.ArmMode = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;


                dataIndex += recordSize;
            }

            return dataIndex;
        }

        /// <summary>
        /// Reads one reference point from dataIndex into refPt and returns the index past the
        /// fields read: dataIndex + 40 when enabled, dataIndex + 4 when not. The pallet parser
        /// ignores the return value and steps 64 itself.
        /// </summary>
        private static int ParseScaraPalletFileBuffer_PalletRefPointData(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraPalletRefPoint refPt)
        {
            // Clearing first means a disabled reference point carries its cleared values, not what
            // it held before loading.
            refPt.Clear();

            //是否启用
            refPt.Enable = BitConverter.ToUInt32(fileBuffer, dataIndex) == 1 ? true : false;
            dataIndex += 4;

            // Only an Enable of exactly 1 leads to reading the nine fields that follow.
            if (refPt.Enable)
            {
                //SetMode
                refPt.SetMode = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //AddrMode
                refPt.AddrMode = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //UCS ID
                refPt.UcsID = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //TCS ID
                refPt.TcsID = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //V1
                refPt.V1 = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //V2
                refPt.V2 = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //V3
                refPt.V3 = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //V4
                refPt.V4 = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //ArmMode
                refPt.ArmMode = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;
            }


            return dataIndex;
        }

        #endregion

        #region 指令文件

        /// <summary>
        /// Saves the instruction table of data, with the same flow as the other saves.
        /// </summary>
        public static bool SaveScaraInsFile(string fileName, IXRANEX.RobotData.Scara.ScaraInsData data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];
            int fileLength = GenerateScaraInsFileBuffer(fileBuffer, data);

            return FileHelper.Save(fileName, fileBuffer, fileLength);
        }

        /// <summary>
        /// One-entry layout tagged _Ins: the area head at 512, the table entry at 576 and the
        /// instruction block at 608.
        /// </summary>
        private static int GenerateScaraInsFileBuffer(byte[] fileBuffer, IXRANEX.RobotData.Scara.ScaraInsData data)
        {
            IXRANEX.File.Common.FileCryptor.GetRadomNumber(fileBuffer);
            int dataIndex = 0;

            //文件头占512字节,加密数据前512字节
            int fileHeadLength = 512;
            dataIndex += fileHeadLength;

            //数据区头描述
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Basic);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(96);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录区描述
            int recordCount = 1;//记录数，这里用1个
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            int recordSize = 32;//一条记录的长度
            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录
            int recordStartIndex1 = dataIndex;
            int singleDataIndex = dataIndex + recordCount * recordSize;
            // The block end returned here sets the entry length and the file length.
            dataIndex = GenerateScaraInsFileBuffer_InsListRecord(fileBuffer, singleDataIndex, data);

            //数据记录1
            uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Ins);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据偏移
            uintBytes = BitConverter.GetBytes(singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据长度
            uintBytes = BitConverter.GetBytes(dataIndex - singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //预留字段
            recordStartIndex1 += 20;

            //填充文件头
            int writePos = dataIndex;
            EncryptFileBody_GenerateFileHead(fileBuffer, writePos, fileHeadLength);

            return writePos;
        }

        /// <summary>
        /// Writes the instruction block: a 64-byte head, then GetMaxInsCount() records of 256
        /// bytes. Record bytes: enable 0-3, name 4-19, note 20-51, the five 4-byte fields from
        /// InsCode to PalletColumnNo at 52-71, and Acc, Dec, Velocity, Jerk at 72-79. The Jump Z
        /// depart fields take 80-87, the approach fields 88-95, JumpPreSpan and JumpPreZApproach
        /// 96-99, RDO1/RDO2 100-103 and the finish delay 104-107. FinishFlag, InPosFlag, ErrorFlag
        /// and LinkIns fill 108-115, and 116-255 keep their fill.
        /// </summary>
        private static int GenerateScaraInsFileBuffer_InsListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraInsData data)
        {
            //记录数目
            int recordCount = data.GetMaxInsCount();

            //记录长度
            int recordSize = 256;

            //Ins记录头
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._Ins);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            // The size is 64 + 256 per instruction, and records start at 672 in a 524288-byte
            // buffer. Record 2044 starts at 523936 and ends by 524052. Record 2045 would start at
            // 524192 and need bytes up to 524308, so Array.Copy throws; at most 2045 records fit.
            uintBytes = BitConverter.GetBytes(64 + recordSize * recordCount);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //Ins记录数记录
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 20;

            //数据记录
            IXRANEX.RobotData.Scara.ScaraIns itemData = null;
            int recordIndex = 0;
            byte[] byteData = null;

            for (int i = 0; i < recordCount; i++)
            {
                // recordIndex walks the fields, while dataIndex steps a whole 256 at the end.
                recordIndex = dataIndex;

                //数据
                itemData = data.GetIns(i);

                //是否启用
                byteData = BitConverter.GetBytes(itemData.Enable ? (uint)1 : (uint)0);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                recordIndex += 4;

                //名称, 保留空间
                Array.Clear(fileBuffer, recordIndex, 16);
                //名称
                byteData = System.Text.Encoding.Unicode.GetBytes(itemData.Name);
                if (byteData.Length > 16)
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, 16);
                }
                else
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                }
                recordIndex += 16;

                //描述, 保留空间
                Array.Clear(fileBuffer, recordIndex, 32);
                //描述
                byteData = System.Text.Encoding.Unicode.GetBytes(itemData.Note);
                if (byteData.Length > 32)
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, 32);
                }
                else
                {
                    Array.Copy(byteData, 0, fileBuffer, recordIndex, byteData.Length);
                }
                recordIndex += 32;



                //指令码
                byteData = BitConverter.GetBytes(itemData.InsCode);
                // The five fields from InsCode to PalletColumnNo keep four bytes each and load
                // back as Int32.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //目标点地址类型
                byteData = BitConverter.GetBytes(itemData.TargetPointAddrMode);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //目标点编号
                byteData = BitConverter.GetBytes(itemData.TargetNo);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //Pallet 行
                byteData = BitConverter.GetBytes(itemData.PalletRowNo);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                //Pallet 列
                byteData = BitConverter.GetBytes(itemData.PalletColumnNo);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;



                //ACC
                byteData = BitConverter.GetBytes(itemData.Acc);
                // The speed and acceleration fields keep only two bytes each and load back as
                // UInt16.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //DEC
                byteData = BitConverter.GetBytes(itemData.Dec);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //V
                byteData = BitConverter.GetBytes(itemData.Velocity);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //Jerk
                byteData = BitConverter.GetBytes(itemData.Jerk);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //Jump Z动作参数
                byteData = BitConverter.GetBytes(itemData.JumpZDepartAcc);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                byteData = BitConverter.GetBytes(itemData.JumpZDepartDec);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                // The two Jump Z distances are the only motion fields given four bytes; they load
                // back as Int32.
                byteData = BitConverter.GetBytes(itemData.JumpZDepartDistance);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                byteData = BitConverter.GetBytes(itemData.JumpZApproachAcc);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                byteData = BitConverter.GetBytes(itemData.JumpZApproachDec);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                byteData = BitConverter.GetBytes(itemData.JumpZApproachDistance);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 4);
                recordIndex += 4;

                byteData = BitConverter.GetBytes(itemData.JumpPreSpan);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                byteData = BitConverter.GetBytes(itemData.JumpPreZApproach);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;



                //RDO1
                byteData = BitConverter.GetBytes(itemData.RDO1Control);
                // The RDO controls, the finish delay and the four flag fields are two bytes each,
                // ending at record byte 115.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //RDO2
                byteData = BitConverter.GetBytes(itemData.RDO2Control);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //完成延时
                byteData = BitConverter.GetBytes(itemData.FinishDelayStartPoint);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                byteData = BitConverter.GetBytes(itemData.FinishDelayTime);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //完成标志
                byteData = BitConverter.GetBytes(itemData.FinishFlag);
                // FinishFlag, InPosFlag and ErrorFlag are written as they are; only the loader
                // limits their range.
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //定位完成标志
                byteData = BitConverter.GetBytes(itemData.InPosFlag);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //错误标志
                byteData = BitConverter.GetBytes(itemData.ErrorFlag);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                //连接指令
                byteData = BitConverter.GetBytes(itemData.LinkIns);
                Array.Copy(byteData, 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                dataIndex += recordSize;
            }

            return dataIndex;
        }

        /// <summary>
        /// Loads the instruction table into data in place; it returns false only when
        /// FileHelper.Load fails.
        /// </summary>
        public static bool LoadScaraInsFile(string fileName, IXRANEX.RobotData.Scara.ScaraInsData data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];

            int fileLength = fileBuffer.Length;
            if (!FileHelper.Load(fileName, fileBuffer, ref fileLength))
            {
                return false;
            }

            ParseScaraInsFileBuffer(fileName, fileBuffer, fileLength, data);

            return true;
        }

        /// <summary>
        /// Decrypts, walks the head and the table, then parses the instruction block at the first
        /// entry's offset (608 for files this class wrote).
        /// </summary>
        private static void ParseScaraInsFileBuffer(string fileName, byte[] fileBuffer, int fileLength, IXRANEX.RobotData.Scara.ScaraInsData data)
        {
            //解析文件头
            int fileHeadLength = 512;
            ParseFileHead_DecryptFileBody(fileName, fileBuffer, fileLength, fileHeadLength);

            int dataIndex = 0;


            dataIndex += fileHeadLength;

            //数据区头描述
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //数据记录区描述
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//记录数，这里用1个
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//一条记录的长度
            dataIndex += 24;

            //数据记录
            uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//数据记录1
            int dataOffset = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据偏移
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据长度
            dataIndex += 20;//预留字段

            ParseScaraInsFileBuffer_InsListRecord(fileBuffer, dataOffset, data);
        }

        /// <summary>
        /// Reads the instruction block into data. The count is capped at GetMaxInsCount(), and
        /// instructions past the file's count keep their values. Nothing is cleared, and every
        /// field is read regardless of Enable. Three flag fields are range-limited as they are read
        /// in.
        /// </summary>
        private static int ParseScaraInsFileBuffer_InsListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraInsData data)
        {
            //Ins记录头
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头标识
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //Ins记录数记录
            int recordCount = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 4;
            int recordSize = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 20;

            //检查ID有效性
            if (recordCount > data.GetMaxInsCount())
            {
                // A file with more records than the table holds loads only the first
                // GetMaxInsCount().
                recordCount = data.GetMaxInsCount();
            }

            //Ins数据记录
            IXRANEX.RobotData.Scara.ScaraIns itemData = null;
            int recordIndex = 0;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                itemData = data.GetIns(i);

                //是否启用
                itemData.Enable = BitConverter.ToUInt32(fileBuffer, recordIndex) == 1 ? true : false;
                // Enable is true only for the exact value 1.
                recordIndex += 4;

                //名称
                string strName = System.Text.Encoding.Unicode.GetString(fileBuffer, recordIndex, 16);
                if (strName != null)
                {
                    strName = strName.Replace('\0', ' ');
                    strName = strName.Trim();
                    itemData.Name = strName;
                }
                recordIndex += 16;

                //描述
                string strData = System.Text.Encoding.Unicode.GetString(fileBuffer, recordIndex, 32);
                if (strData != null)
                {
                    strData = strData.Replace('\0', ' ');
                    strData = strData.Trim();
                    itemData.Note = strData;
                }
                // After the 32-byte note, record byte 52 begins the five Int32 fields from InsCode
                // to PalletColumnNo.
                recordIndex += 32;

                //指令码
                itemData.InsCode = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //目标点地址类型
                itemData.TargetPointAddrMode = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //目标点编号
                itemData.TargetNo = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //Pallet 行
                itemData.PalletRowNo = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                //Pallet 列
                itemData.PalletColumnNo = BitConverter.ToInt32(fileBuffer, recordIndex);
                // From byte 72, the speed and acceleration values are read as UInt16, two bytes
                // each.
                recordIndex += 4;

                //ACC
                itemData.Acc = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //DEC
                itemData.Dec = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //V
                itemData.Velocity = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //Jerk
                itemData.Jerk = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //Jump Z动作参数
                itemData.JumpZDepartAcc = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                itemData.JumpZDepartDec = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                // The depart distance is read as Int32 from four bytes, unlike the two-byte fields
                // around it.
                itemData.JumpZDepartDistance = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                itemData.JumpZApproachAcc = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                itemData.JumpZApproachDec = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                itemData.JumpZApproachDistance = BitConverter.ToInt32(fileBuffer, recordIndex);
                recordIndex += 4;

                itemData.JumpPreSpan = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                itemData.JumpPreZApproach = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //RDO1
                itemData.RDO1Control = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //RDO2
                itemData.RDO2Control = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //完成延时
                itemData.FinishDelayStartPoint = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                itemData.FinishDelayTime = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //完成标志
                itemData.FinishFlag = BitConverter.ToUInt16(fileBuffer, recordIndex);
                // Values above 3071 are replaced with 65535: 3071 stays, while 3072 or 40000
                // becomes 65535. The same cap applies to InPosFlag and ErrorFlag below, but not to
                // LinkIns.
                if (itemData.FinishFlag > 3071)
                {
                    itemData.FinishFlag = 65535;
                }
                recordIndex += 2;

                //定位完成标志
                itemData.InPosFlag = BitConverter.ToUInt16(fileBuffer, recordIndex);
                if (itemData.InPosFlag > 3071)
                {
                    itemData.InPosFlag = 65535;
                }
                recordIndex += 2;

                //错误标志
                itemData.ErrorFlag = BitConverter.ToUInt16(fileBuffer, recordIndex);
                if (itemData.ErrorFlag > 3071)
                {
                    itemData.ErrorFlag = 65535;
                }
                // LinkIns, at bytes 114-115, is kept as read, with no cap.
                recordIndex += 2;

                //连接指令
                itemData.LinkIns = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                // The stride comes from the file's record size, which is 256 when this class wrote
                // the file.
                dataIndex += recordSize;
            }

            return dataIndex;
        }

        #endregion

        #region DI触发文件

        /// <summary>
        /// Saves the DI trigger setup and its items, with the same flow as the other saves.
        /// </summary>
        public static bool SaveScaraDITrigerFile(string fileName, IXRANEX.RobotData.Scara.ScaraDITrigerSetup data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];
            int fileLength = GenerateScaraDITrigerFileBuffer(fileBuffer, data);

            return FileHelper.Save(fileName, fileBuffer, fileLength);
        }

        /// <summary>
        /// One-entry layout, but here both the area head at 512 and the table entry at 576 carry
        /// _DITriger; the block again starts at 608.
        /// </summary>
        private static int GenerateScaraDITrigerFileBuffer(byte[] fileBuffer, IXRANEX.RobotData.Scara.ScaraDITrigerSetup data)
        {
            IXRANEX.File.Common.FileCryptor.GetRadomNumber(fileBuffer);
            int dataIndex = 0;

            //文件头占512字节,加密数据前512字节
            int fileHeadLength = 512;
            dataIndex += fileHeadLength;

            //数据区头描述
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._DITriger);//文件头
            // The area head uses _DITriger where every other file in this class writes _Basic.
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(96);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录区描述
            int recordCount = 1;//记录数，这里用1个
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            int recordSize = 32;//一条记录的长度
            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //数据记录
            int recordStartIndex1 = dataIndex;
            int singleDataIndex = dataIndex + recordCount * recordSize;
            // The block end returned here sets the entry length and the file length.
            dataIndex = GenerateScaraDITrigerFileBuffer_DITrigerListRecord(fileBuffer, singleDataIndex, data);

            //数据记录1
            uintBytes = BitConverter.GetBytes((uint)EnumDataArea._DITriger);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据偏移
            uintBytes = BitConverter.GetBytes(singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //数据长度
            uintBytes = BitConverter.GetBytes(dataIndex - singleDataIndex);
            Array.Copy(uintBytes, 0, fileBuffer, recordStartIndex1, uintBytes.Length);
            recordStartIndex1 += 4;

            //预留字段
            recordStartIndex1 += 20;

            //填充文件头
            int writePos = dataIndex;
            EncryptFileBody_GenerateFileHead(fileBuffer, writePos, fileHeadLength);

            return writePos;
        }

        /// <summary>
        /// Writes the DI trigger block: a 64-byte head that also carries the setup's Enable,
        /// DStartAddress and BitMask, then MaxItemCount records of 32 bytes. Each record uses bytes
        /// 0-13 for seven 2-byte fields.
        /// </summary>
        private static int GenerateScaraDITrigerFileBuffer_DITrigerListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraDITrigerSetup data)
        {
            //记录数目
            int recordCount = data.MaxItemCount;

            //记录长度
            int recordSize = 32;

            //DI触发器记录头
            byte[] uintBytes = BitConverter.GetBytes((uint)EnumDataArea._DITriger);//文件头
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            // The size is 64 + 32 per item; for example, 16 items give 576 bytes.
            uintBytes = BitConverter.GetBytes(64 + recordSize * recordCount);//文件头大小
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 24;

            //DI触发器记录数记录
            uintBytes = BitConverter.GetBytes(recordCount);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            dataIndex += 4;

            dataIndex += 4;

            uintBytes = BitConverter.GetBytes(recordSize);
            Array.Copy(uintBytes, 0, fileBuffer, dataIndex, uintBytes.Length);
            // After the record size at 40-43, block bytes 44-49 carry Enable, DStartAddress and
            // BitMask, each the first two bytes of its BitConverter form. The loader hands them to
            // SetEnable, SetDStartAddress and SetBitMask.
            dataIndex += 4;

            //DI触发器描述
            Array.Copy(BitConverter.GetBytes(data.Enable), 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;
            Array.Copy(BitConverter.GetBytes(data.DStartAddress), 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;
            Array.Copy(BitConverter.GetBytes(data.BitMask), 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;
            // Two reserved bytes after BitMask, then 12 more, bring the head to 64 bytes.
            dataIndex += 2;

            dataIndex += 12;

            //DI触发器数据记录
            int recordIndex = 0;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                IXRANEX.RobotData.Scara.ScaraDITrigerItem itemData = data.GetItem(i);

                // Item Enable is stored as a 2-byte 1 or 0, and the loader treats only 1 as
                // enabled.
                Array.Copy(BitConverter.GetBytes(itemData.Enable ? (ushort)1 : (ushort)0), 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                // DITrigerValue, TargetInsNo and the four ExeCondition fields keep two bytes each,
                // filling item bytes 2-13.
                Array.Copy(BitConverter.GetBytes(itemData.DITrigerValue), 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                Array.Copy(BitConverter.GetBytes(itemData.TargetInsNo), 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                Array.Copy(BitConverter.GetBytes(itemData.ExeCondition1), 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                Array.Copy(BitConverter.GetBytes(itemData.ExeCondition2), 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                Array.Copy(BitConverter.GetBytes(itemData.ExeCondition3), 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                Array.Copy(BitConverter.GetBytes(itemData.ExeCondition4), 0, fileBuffer, recordIndex, 2);
                recordIndex += 2;

                // Each item advances a full 32 bytes; bytes 14-31 keep their fill.
                dataIndex += recordSize;
            }

            return dataIndex;
        }

        /// <summary>
        /// Loads the DI trigger setup into data in place; it returns false only when
        /// FileHelper.Load fails.
        /// </summary>
        public static bool LoadScaraDITrigerFile(string fileName, IXRANEX.RobotData.Scara.ScaraDITrigerSetup data)
        {
            byte[] fileBuffer = new byte[1024 * 1024 * 1/2];

            int fileLength = fileBuffer.Length;
            if (!FileHelper.Load(fileName, fileBuffer, ref fileLength))
            {
                return false;
            }

            ParseScaraDITrigerFileBuffer(fileName, fileBuffer, fileLength, data);

            return true;
        }

        /// <summary>
        /// Decrypts, walks the head and the table, then parses the trigger block at the first
        /// entry's offset.
        /// </summary>
        private static void ParseScaraDITrigerFileBuffer(string fileName, byte[] fileBuffer, int fileLength, IXRANEX.RobotData.Scara.ScaraDITrigerSetup data)
        {
            //解析文件头
            int fileHeadLength = 512;
            ParseFileHead_DecryptFileBody(fileName, fileBuffer, fileLength, fileHeadLength);

            int dataIndex = 0;

            dataIndex += fileHeadLength;

            //数据区头描述
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //数据记录区描述
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//记录数，这里用1个
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//一条记录的长度
            dataIndex += 24;

            //数据记录
            uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//数据记录1
            int dataOffset = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据偏移
            intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//数据长度
            dataIndex += 20;//预留字段

            // The offset is 608 for files this class wrote.
            ParseScaraDITrigerFileBuffer_DITrigerListRecord(fileBuffer, dataOffset, data);
        }

        /// <summary>
        /// Reads the trigger block into data. The three setup values are applied through the
        /// setters before the item count is capped at MaxItemCount. Items past the file's count
        /// keep their values, nothing is cleared, and the four execution conditions are
        /// range-limited as they are read.
        /// </summary>
        private static int ParseScaraDITrigerFileBuffer_DITrigerListRecord(byte[] fileBuffer, int dataIndex, IXRANEX.RobotData.Scara.ScaraDITrigerSetup data)
        {
            //DI触发器记录头
            uint uintData = BitConverter.ToUInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头标识
            int intData = BitConverter.ToInt32(fileBuffer, dataIndex); dataIndex += 4;//文件头大小
            dataIndex += 24;

            //DI触发器记录数记录
            int recordCount = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 4;
            int recordSize = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            //DI触发器描述
            ushort ushortData = BitConverter.ToUInt16(fileBuffer, dataIndex); data.SetEnable(ushortData); dataIndex += 2;
            ushort ushortData2 = BitConverter.ToUInt16(fileBuffer, dataIndex); data.SetDStartAddress(ushortData2); dataIndex += 2;
            ushort ushortData3 = BitConverter.ToUInt16(fileBuffer, dataIndex); data.SetBitMask(ushortData3); dataIndex += 2;
            dataIndex += 2;

            dataIndex += 12;

            //检查ID有效性
            if (recordCount > data.MaxItemCount)
            {
                // Items in the file beyond MaxItemCount are not read.
                recordCount = data.MaxItemCount;
            }

            //DI触发器数据记录
            IXRANEX.RobotData.Scara.ScaraDITrigerItem itemData = null;
            int recordIndex = 0;

            for (int i = 0; i < recordCount; i++)
            {
                recordIndex = dataIndex;

                //数据
                itemData = data.GetItem(i);

                //是否启用
                itemData.Enable = BitConverter.ToUInt16(fileBuffer, recordIndex) == 1 ? true : false;
                // Item Enable is true only for the exact 2-byte value 1.
                recordIndex += 2;


                //触发值
                itemData.DITrigerValue = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //调用指令
                itemData.TargetInsNo = BitConverter.ToUInt16(fileBuffer, recordIndex);
                recordIndex += 2;

                //执行条件
                itemData.ExeCondition1 = BitConverter.ToUInt16(fileBuffer, recordIndex);
                // Execution conditions above 3071 are replaced with 65535, the same cap the
                // instruction loader puts on its flags: 3071 stays, 3072 becomes 65535.
                if (itemData.ExeCondition1 > 3071)
                {
                    itemData.ExeCondition1 = 65535;
                }
                recordIndex += 2;

                itemData.ExeCondition2 = BitConverter.ToUInt16(fileBuffer, recordIndex);
                if (itemData.ExeCondition2 > 3071)
                {
                    itemData.ExeCondition2 = 65535;
                }
                recordIndex += 2;

                itemData.ExeCondition3 = BitConverter.ToUInt16(fileBuffer, recordIndex);
                if (itemData.ExeCondition3 > 3071)
                {
                    itemData.ExeCondition3 = 65535;
                }
                recordIndex += 2;

                itemData.ExeCondition4 = BitConverter.ToUInt16(fileBuffer, recordIndex);
                if (itemData.ExeCondition4 > 3071)
                {
                    itemData.ExeCondition4 = 65535;
                }
                recordIndex += 2;

                // The stride comes from the file's record size, which is 32 when this class wrote
                // the file.
                dataIndex += recordSize;
            }

            return dataIndex;
        }

        #endregion  

        #region 文件处理辅助方法

        /// <summary>
        /// 加密文件数据区和生成文件头信息,采用统一的文件头格式
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="fileLength"></param>
        /// <param name="fileHeadLength"></param>
        private static void EncryptFileBody_GenerateFileHead(byte[] fileBuffer, int fileLength, int fileHeadLength)
        {
            // The order is fixed: CRC the plaintext body, encrypt it, write the head fields, and
            // only then compute the outer CRC, which covers the finished head and the ciphertext.
            // Head layout: outer CRC 0-3, 28 bytes at 4-31, identify code 32-63, area count 64-67,
            // time 68-83, body CRC 84-87, 28 reserved 88-115. Then head length 116-119, body
            // length 120-123, key 124-139 and IV 140-155, with the rest up to 511 left as filled.
            int dataIndex = 0;

            //加密文件数据
            int cryptStart = fileHeadLength;
            // fileLength here is the whole file size, so the body length is the total minus 512; a
            // file ending at 2000 encrypts 1488 bytes.
            int cryptLength = fileLength - fileHeadLength;

            // The body CRC is taken on the plaintext before encryption and stored at head offset
            // 84; the loader compares it after decrypting.
            uint crc32 = CRC32.Calculate(fileBuffer, cryptStart, cryptLength);

            byte[] key = new byte[16];
            byte[] iv = new byte[16];
            // A new 16-byte key and IV are drawn on every save and stored in the head for the
            // loader.
            FileCryptor.GetRadomKeyIV(key, iv);
            IXRANEX.File.Common.FileCryptor.Encrypt(fileBuffer, cryptStart, cryptLength, cryptBuffer, 0, key, iv);
            // Exactly cryptLength bytes are copied back over the body, so the body keeps its
            // plaintext length in the saved file.
            Array.Copy(cryptBuffer, 0, fileBuffer, cryptStart, cryptLength);

            //生成文件头信息
            int fileCRCIndex = dataIndex;//文件块CRC32校验值的存储位置

            // Skips the 4-byte outer CRC slot, which is filled last, and the 28 bytes at 4-31;
            // those 28 bytes keep their fill.
            dataIndex += 4;//文件CRC包验证值4
            dataIndex += 28;//秘钥验证值28

            //验证码
            byte[] byteIDCode = GetIdentifyCode();

            //验证码
            Array.Clear(fileBuffer, dataIndex, 32);
            // The 32-byte field at 32-63 is zeroed before the marker is copied, so any bytes after
            // the marker are 0.
            Array.Copy(byteIDCode, 0, fileBuffer, dataIndex, byteIDCode.Length);
            dataIndex += 32;

            //数据区数目
            byte[] byteAreaCount = { 1, 0, 0, 0 };
            // The bytes {1, 0, 0, 0} are the area count 1 as a little-endian 32-bit value.
            Array.Copy(byteAreaCount, 0, fileBuffer, dataIndex, byteAreaCount.Length);
            dataIndex += 4;

            //文件生成时间
            byte[] byteFileCreateTime = FileHelper.CurrentTimeData();
            // The time bytes from FileHelper.CurrentTimeData start at 68, and the step is a fixed
            // 16, so the body CRC lands at 84. The returned array must be at most 16 bytes to stay
            // inside its slot.
            Array.Copy(byteFileCreateTime, 0, fileBuffer, dataIndex, byteFileCreateTime.Length);
            dataIndex += 16;

            //文件CRC
            byte[] byteBuff = BitConverter.GetBytes(crc32);
            // The body CRC sits at 84-87; the loader reads it as crc2 from the same offset.
            Array.Copy(byteBuff, 0, fileBuffer, dataIndex, byteBuff.Length); dataIndex += 4;

            //保留空间
            dataIndex += 28;

            //文件描述
            byte[] byteFileHeadLength = BitConverter.GetBytes(fileHeadLength);
            // After 28 reserved bytes, the head length goes at 116 and the body length at 120.
            Array.Copy(byteFileHeadLength, 0, fileBuffer, dataIndex, byteFileHeadLength.Length);
            dataIndex += 4;

            byte[] byteFileBodyLength = BitConverter.GetBytes(cryptLength);
            Array.Copy(byteFileBodyLength, 0, fileBuffer, dataIndex, byteFileBodyLength.Length);
            dataIndex += 4;

            //密文传秘钥
            Array.Copy(key, 0, fileBuffer, dataIndex, key.Length);
            // The key is at 124-139 and the IV at 140-155; ParseFileHead_DecryptFileBody reads
            // them from these offsets.
            dataIndex += 16;

            //密文传初始化向量
            Array.Copy(iv, 0, fileBuffer, dataIndex, iv.Length);
            dataIndex += 16;

            //保留区
            dataIndex += (512 - 128 - 28);

            //回填文件块CRC
            crc32 = CRC32.Calculate(fileBuffer, 4,  fileHeadLength + cryptLength - 4);
            // The outer CRC covers bytes 4 to the end of the file, head and ciphertext, and leaves
            // out only its own slot at 0-3. For a 2000-byte file it spans 512 + 1488 - 4 = 1996
            // bytes. It is computed last because every byte it covers must be final.
            Array.Copy(BitConverter.GetBytes(crc32), 0, fileBuffer, fileCRCIndex, 4);
        }

        /// <summary>
        /// 解析文件头和解密文件数据
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="fileLength"></param>
        /// <param name="fileHeadLength"></param>
        private static void ParseFileHead_DecryptFileBody(string fileName, byte[] fileBuffer, int fileLength, int fileHeadLength)
        {
            // Checks run in a fixed order: the outer CRC over the raw file, then the identify
            // code, then decryption with the key and IV from the head, then the body CRC against
            // the plaintext. Any failed check throws VMLoadFileCheckErrorException carrying
            // fileName. The first two checks throw before the buffer is changed.
            int dataIndex = 0;

            //文件头头信息
            //CRC
            uint crc1 = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            // The outer CRC is checked on the bytes as read, before decryption, so damage to
            // either the head or the ciphertext is caught here.
            if (IXRANEX.MathHelper.CRC32.Calculate(fileBuffer, 4, fileLength - 4) != crc1)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException(fileName);//加载文件时，文件校验值错误
            }

            //秘钥验证值
            dataIndex += 28;

            //验证码
            byte[] byteIDCode = new byte[32];
            // The 32-byte identify field at 32-63 is copied out; CheckIdentifyCode compares only
            // its leading marker bytes.
            Array.Copy(fileBuffer, dataIndex, byteIDCode, 0, byteIDCode.Length);
            dataIndex += 32;

            //验证验证码
            if (!CheckIdentifyCode(byteIDCode))
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException(fileName);//加载文件时，文件校验值错误
            }

            //数据区数目
            byte[] byteAreaCount = new byte[4];
            Array.Copy(fileBuffer, dataIndex, byteAreaCount, 0, byteAreaCount.Length);
            dataIndex += 4;

            byte[] byteFileTime = new byte[8];
            Array.Copy(fileBuffer, dataIndex, byteFileTime, 0, byteFileTime.Length);
            dataIndex += 16;

            // crc2 is the plaintext body CRC from offset 84, which is compared after decryption.
            uint crc2 = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            dataIndex += 28;

            dataIndex += 4;
            dataIndex += 4;

            byte[] cryptKey = new byte[16];
            byte[] cryptIV = new byte[16];
            // The key and IV come from 124 and 140, the offsets the saver used.
            Array.Copy(fileBuffer, dataIndex, cryptKey, 0, cryptKey.Length);
            dataIndex += 16;

            Array.Copy(fileBuffer, dataIndex, cryptIV, 0, cryptIV.Length);
            dataIndex += 16;

            //保留区
            dataIndex += (512 - 128 - 28);

            //解密文件数据
            int cryptStart = fileHeadLength;//从数据偏移,后面的都是加密数据
            // The body length is taken from the file size, as the total minus 512.
            int cryptLength = fileLength - fileHeadLength;//数据部分都是加密数据,
            IXRANEX.File.Common.FileCryptor.Decrypt(fileBuffer, cryptStart, cryptLength, cryptBuffer, 0, cryptKey, cryptIV);
            // The decrypted body replaces the ciphertext in fileBuffer, so from here on the buffer
            // holds plaintext from 512 on.
            Array.Copy(cryptBuffer, 0, fileBuffer, cryptStart, cryptLength);

            // A body whose decrypted bytes differ from what was saved fails this check and throws.
            // By then fileBuffer already holds the decrypted bytes, but data has not been touched.
            if (IXRANEX.MathHelper.CRC32.Calculate(fileBuffer, cryptStart, cryptLength) != crc2)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException(fileName);
            }
        }

        #endregion

    }
}
