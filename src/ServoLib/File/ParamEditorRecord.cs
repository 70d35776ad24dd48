/*
 * Serializes a ParamEditorData object into the parameter-editor record layout of a byte buffer and
 * reads it back. Writing emits a 32-byte header, then one 32-byte descriptor per group (type,
 * parameter count, item length, data offset), then each group's 32-byte parameter items in the
 * same group order. Descriptor offsets count from the first item after the descriptors. Reading
 * parses the header and descriptors, range-checks them through CheckRecordRange, then jumps to
 * each group's offset. It updates only groups and parameters already present in the destination
 * object, matched by group type and parameter address. The Bakup_ methods read an older item
 * layout through the same header and descriptor walk.
 */
using System;
using System.Text;
using ServoLib.Data;

namespace ServoLib.File
{
    public class ParamEditorRecord : DataRecordBase
    {
        #region Write Operation

        /// <summary>
        /// Tags the record with type value 4, the value IsParamEditorRecord checks.
        /// </summary>
        public int GenerateHead(byte[] fileBuffer, int dataIndex)
        {
            uint[] info = new uint[1]
            { 
                4,
            };
            return this.CreateRecordHead(fileBuffer, dataIndex, info);
        }

        public bool IsParamEditorRecord(byte[] fileBuffer, int dataIndex)
        {
            uint[] info = new uint[1];
            this.ParseRecordHead(fileBuffer, dataIndex, info);

            int index = 0;
            return (info[index] == 4);
        }

        /// <summary>
        /// Returns the offset past the last parameter item. Example: groups of 3 and 5 parameters
        /// get data offsets 0 and 96 (3 × 32), and the record spans 32 + 2 × 32 + 8 × 32 = 352
        /// bytes.
        /// </summary>
        public int GenerateData(byte[] fileBuffer, int dataIndex, ParamEditorData srcData)
        {
            uint groupCount = srcData.GroupCount;

            // 参数组数量
            byte[] uintData = BitConverter.GetBytes(groupCount);
            Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
            dataIndex += uintData.Length;

            // 参数组中的一个数据项长度
            int paramItemLength = 32;
            // Written as a 4-byte int; the reader takes the same four bytes as a uint.
            uintData = BitConverter.GetBytes(paramItemLength);
            Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
            dataIndex += uintData.Length;

            // Skips 24 reserved bytes without writing them, so the header is 32 bytes and the
            // group descriptors start right after it.
            dataIndex += 24;

            uint groupDataOffset = 0;
            uint groupDataLength = 0;
            ParamGroupData groupData;
            // The order of this array fixes both the descriptor order and the order of the group
            // data below; it must hold at least GroupCount entries.
            uint[] groupsType = srcData.GetGroupsType();
            for (uint i = 0; i < groupCount; ++i)
            {
                groupData = srcData.GetParamGroupData(groupsType[i]);

                // 参数组类型
                uintData = BitConverter.GetBytes(groupsType[i]);
                Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
                dataIndex += uintData.Length;

                // 参数组中参数数量
                uintData = BitConverter.GetBytes(groupData.ParamCount);
                Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
                dataIndex += uintData.Length;

                // 参数组中的一个数据项长度
                uintData = BitConverter.GetBytes(paramItemLength);
                Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
                dataIndex += uintData.Length;

                // 参数组数据偏移
                uintData = BitConverter.GetBytes(groupDataOffset);
                Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
                dataIndex += uintData.Length;

                // 16 reserved bytes complete a 32-byte descriptor, the size ParseData's range
                // check divides by.
                dataIndex += 16;

                // 下一组数据偏移。
                groupDataLength = groupData.ParamCount * 32;
                // The 32 used here must match the item size GenerateGroupData writes, or the
                // offsets of later groups would not point at their items.
                groupDataOffset += groupDataLength;
            }

            // A second pass is needed because every descriptor must come before any item data;
            // groups are written back to back in descriptor order, so the offsets computed above
            // land on them.
            for (uint i = 0; i < groupCount; ++i)
            {
                groupData = srcData.GetParamGroupData(groupsType[i]);
                dataIndex = GenerateGroupData(fileBuffer, dataIndex, groupData);
            }

            return dataIndex;
        }

        /// <summary>
        /// Writes one 32-byte item per parameter, in GetParamsAddress order. Each item holds a
        /// 4-byte address, one byte each for length, Valid, ParamValueValid and SettingValueValid,
        /// a 4-byte value slot, a 4-byte setting slot and 16 reserved bytes.
        /// </summary>
        private int GenerateGroupData(byte[] fileBuffer, int dataIndex, ParamGroupData groupData)
        {
            ParamData paramData;

            byte[] uintData = new byte[4];
            uint[] paramsAddress = groupData.GetParamsAddress();
            foreach (uint address in paramsAddress)
            {
                paramData = groupData.GetParamData(address);

                // 参数地址 4
                uintData = BitConverter.GetBytes(paramData.Address);
                Array.Copy(uintData, 0, fileBuffer, dataIndex, uintData.Length);
                dataIndex += uintData.Length;

                // 参数长度 1
                uintData = BitConverter.GetBytes(paramData.Length);
                // Only the first byte of BitConverter's output is kept, which on little-endian
                // machines is the low-order byte.
                Array.Copy(uintData, 0, fileBuffer, dataIndex, 1);
                dataIndex += 1;

                // 有效性 1, 前一个信息已经足够表示参数是否有效了
                uintData = BitConverter.GetBytes(paramData.Valid);
                Array.Copy(uintData, 0, fileBuffer, dataIndex, 1);
                dataIndex += 1;

                uintData = BitConverter.GetBytes(paramData.ParamValueValid);
                Array.Copy(uintData, 0, fileBuffer, dataIndex, 1);
                dataIndex += 1;

                uintData = BitConverter.GetBytes(paramData.SettingValueValid);
                Array.Copy(uintData, 0, fileBuffer, dataIndex, 1);
                dataIndex += 1;

                // The value slot is fixed at 4 bytes: Length bytes are copied, but dataIndex
                // always advances by 4.
                Array.Copy(paramData.ParamValue, 0, fileBuffer, dataIndex, paramData.Length);

                dataIndex += 4;

                Array.Copy(paramData.SettingValue, 0, fileBuffer, dataIndex, paramData.Length);

                dataIndex += 4;

                // 16 reserved bytes, skipped unwritten, bring the item to 32 bytes.
                dataIndex += 16;
            }

            return dataIndex;
        }

        #endregion // end of Write Operation

        #region Read Operation

        /// <summary>
        /// Returns the start of the last group's item data, or the end of the descriptors when
        /// there are no groups, rather than the end of the record.
        /// </summary>
        public int ParseData(byte[] fileBuffer, int dataIndex, ParamEditorData desData)
        {
            uint groupCount = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += sizeof(uint);

            uint paramItemLength = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += sizeof(uint);

            dataIndex += 24;

            // Checked before allocating four arrays sized by groupCount. Each descriptor is 32
            // bytes, so with 100 bytes left at most 3 groups pass. A failure throws with the
            // localized FileCheckError text.
            CheckRecordRange(dataIndex >= 0 && dataIndex <= fileBuffer.Length
                && groupCount <= (uint)((fileBuffer.Length - dataIndex) / 32));

            uint[] groupsType = new uint[groupCount];
            uint[] groupsParamCount = new uint[groupCount];
            uint[] groupsParamItemLength = new uint[groupCount];
            uint[] groupsDataOffset = new uint[groupCount];

            for (uint i = 0; i < groupCount; ++i)
            {
                groupsType[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += sizeof(uint);

                groupsParamCount[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += sizeof(uint);

                groupsParamItemLength[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += sizeof(uint);

                groupsDataOffset[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += sizeof(uint);

                dataIndex += 16;
            }

            // Base that descriptor offsets are relative to, matching offset zero in GenerateData.
            int dataStartIndex = dataIndex;
            for (uint i = 0; i < groupCount; ++i)
            {
                // Rejects an offset past the buffer end, or an item length larger than the whole
                // buffer, before either is cast to int and used.
                CheckRecordRange(groupsDataOffset[i] <= (uint)(fileBuffer.Length - dataStartIndex)
                    && groupsParamItemLength[i] <= (uint)fileBuffer.Length);
                dataIndex = dataStartIndex + (int)groupsDataOffset[i];
                // Each group's own descriptor item length sets the step between its items, rather
                // than the 32 used when writing.
                ParseGroupData(fileBuffer, dataIndex, groupsType[i], groupsParamCount[i], (int)groupsParamItemLength[i], desData);
            }

            return dataIndex;
        }

        /// <summary>
        /// Turns a false condition into an Exception carrying the localized FileCheckError text,
        /// which stops the parse.
        /// </summary>
        private static void CheckRecordRange(bool inRange)
        {
            if (!inRange)
            {
                string fileCheckError = ServoFileHelper.GetString("FileCheckError");
                throw new Exception(fileCheckError);
            }
        }

        /// <summary>
        /// Updates a group already present in desData; group types it does not contain are skipped
        /// whole. groupLength is the parameter count taken from the descriptor.
        /// </summary>
        private void ParseGroupData(byte[] fileBuffer, int dataIndex, uint groupType, uint groupLength, int paramItemLength, ParamEditorData desData)
        {
            ParamGroupData groupData = desData.GetParamGroupData(groupType);
            if (groupData == null) return;

            byte[] paramItemData = new byte[paramItemLength];

            uint paramAddress;
            ParamData paramData;

            for (uint i = 0; i < groupLength; ++i)
            {
                // Each item is copied out whole, so the field decoder always works from offset 0
                // wherever the item sits in the file.
                Array.Copy(fileBuffer, dataIndex, paramItemData, 0, paramItemLength);
                dataIndex += paramItemLength;

                paramAddress = BitConverter.ToUInt32(paramItemData, 0);
                // The item's first four bytes are its address, used to find the matching
                // parameter; a null result is ignored by ParseParamItemData.
                paramData = groupData.GetParamData(paramAddress);
                ParseParamItemData(paramData, paramItemData);
            }
        }

        /// <summary>
        /// Decodes the layout GenerateGroupData writes. The number of value bytes copied is the
        /// destination's own Length, not the length byte stored in the item, and ParamValue and
        /// SettingValue must already hold at least that many bytes.
        /// </summary>
        private void ParseParamItemData(ParamData paramData, byte[] paramItemData)
        {
            if (paramData == null) return;

            int index = 0;

            uint paramAddress = BitConverter.ToUInt32(paramItemData, index);
            index += sizeof(uint);

            byte paramLength = paramItemData[index++];

            paramData.Valid = paramItemData[index++];
            paramData.ParamValueValid = paramItemData[index++];
            paramData.SettingValueValid = paramItemData[index++];

            Array.Copy(paramItemData, index, paramData.ParamValue, 0, paramData.Length);
            index += sizeof(uint);
            Array.Copy(paramItemData, index, paramData.SettingValue, 0, paramData.Length);
            index += sizeof(uint);

            index += 16;
        }



        /// <summary>
        /// 旧的解析方法，保留以兼容旧的文件
        /// </summary>
        public int Bakup_ParseData(byte[] fileBuffer, int dataIndex, ParamEditorData desData)
        {
            // Header, descriptor and range handling are the same as in ParseData; only
            // Bakup_ParseParamItemData decodes items differently.
            uint groupCount = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += sizeof(uint);

            uint paramItemLength = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += sizeof(uint);

            dataIndex += 24;

            CheckRecordRange(dataIndex >= 0 && dataIndex <= fileBuffer.Length
                && groupCount <= (uint)((fileBuffer.Length - dataIndex) / 32));

            uint[] groupsType = new uint[groupCount];
            uint[] groupsParamCount = new uint[groupCount];
            uint[] groupsParamItemLength = new uint[groupCount];
            uint[] groupsDataOffset = new uint[groupCount];

            for (uint i = 0; i < groupCount; ++i)
            {
                groupsType[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += sizeof(uint);

                groupsParamCount[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += sizeof(uint);

                groupsParamItemLength[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += sizeof(uint);

                groupsDataOffset[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += sizeof(uint);

                dataIndex += 16;
            }

            int dataStartIndex = dataIndex;
            for (uint i = 0; i < groupCount; ++i)
            {
                CheckRecordRange(groupsDataOffset[i] <= (uint)(fileBuffer.Length - dataStartIndex)
                    && groupsParamItemLength[i] <= (uint)fileBuffer.Length);
                dataIndex = dataStartIndex + (int)groupsDataOffset[i];
                Bakup_ParseGroupData(fileBuffer, dataIndex, groupsType[i], groupsParamCount[i], (int)groupsParamItemLength[i], desData);
            }

            return dataIndex;
        }

        /// <summary>
        /// Same walk as ParseGroupData, but each item goes to the older-layout decoder.
        /// </summary>
        private void Bakup_ParseGroupData(byte[] fileBuffer, int dataIndex, uint groupType, uint groupLength, int paramItemLength, ParamEditorData desData)
        {
            ParamGroupData groupData = desData.GetParamGroupData(groupType);
            if (groupData == null) return;

            byte[] paramItemData = new byte[paramItemLength];

            uint paramAddress;
            ParamData paramData;

            for (uint i = 0; i < groupLength; ++i)
            {
                Array.Copy(fileBuffer, dataIndex, paramItemData, 0, paramItemLength);
                dataIndex += paramItemLength;

                paramAddress = BitConverter.ToUInt32(paramItemData, 0);
                paramData = groupData.GetParamData(paramAddress);
                Bakup_ParseParamItemData(paramData, paramItemData);
            }
        }

        private void Bakup_ParseParamItemData(ParamData paramData, byte[] paramItemData)
        {
            if (paramData == null) return;

            int index = 0;

            uint paramAddress = BitConverter.ToUInt32(paramItemData, index);
            index += sizeof(uint);

            byte paramLength = paramItemData[index++];

            paramData.Valid = paramItemData[index++];
            paramData.ParamValueValid = paramItemData[index++];
            // In this layout SettingValueValid is set from ParamValueValid, and the item's eighth
            // byte is skipped.
            paramData.SettingValueValid = paramData.ParamValueValid;
            index++;

            // The first 4-byte slot is loaded into SettingValue; the second slot is skipped and
            // ParamValue is left unchanged.
            Array.Copy(paramItemData, index, paramData.SettingValue, 0, paramData.Length);
            index += sizeof(uint);
            index += sizeof(uint);

            index += 16;
        }
        #endregion // end of Read Operation
    }
}
