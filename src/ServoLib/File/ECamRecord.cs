/*
 * Writes one electronic-cam record into a caller-supplied byte buffer and reads it back into an
 * ECamModel, using BitConverter, so numbers are stored in the platform's byte order. Each method
 * takes a start offset and returns the offset just past what it wrote or read, so calls chain.
 * GenerateData writes, in order, a 4-byte cam count, the 98-byte parameter block from
 * GenerateParamsData, 154 reserved bytes, a 32-byte directory header, one 32-byte directory entry
 * per cam, and then each cam's block from GenerateECamData. ParseData walks the same layout and
 * follows each directory entry's stored offset into ParseECamData. GenerateHead and
 * IsParamEditorRecord tag and recognise the record by type 7 through the base class's head
 * helpers.
 */
using System;
using System.Text;
using ServoLib.Data.ECamModel;
using System.IO;
using ServoLib;

namespace ServoLib.File
{
    /// <summary>
    /// The read and write paths must stay mirrored byte for byte. Any change of width, order or
    /// padding in a Generate method needs the same change in its Parse counterpart, or every later
    /// field is read from the wrong offset.
    /// </summary>
    public class ECamRecord : DataRecordBase
    {
        /// <summary>
        /// 根据当前数据记录生成16位记录头
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        public int GenerateHead(byte[] fileBuffer, int dataIndex)
        {
            // Type 7 is the value IsParamEditorRecord later tests for. The head layout and the
            // returned value both come from CreateRecordHead in the base class.
            uint[] recordTypes = new uint[] { 7u };
            return CreateRecordHead(fileBuffer, dataIndex, recordTypes);
        }

        /// <summary>
        /// 此记录是否为电子凸轮类记录
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        public bool IsParamEditorRecord(byte[] fileBuffer, int dataIndex)
        {
            // A one-element array receives the single type that ParseRecordHead decodes from the
            // head at dataIndex. Only an exact 7 counts as a cam record.
            uint[] recordTypes = new uint[1];
            ParseRecordHead(fileBuffer, dataIndex, recordTypes);

            return recordTypes[0] == 7u;
        }

        /// <summary>
        /// 产生电子凸轮类记录主内容
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="dataIndex"></param>
        /// <param name="srcData"></param>
        /// <returns></returns>
        public int GenerateData(byte[] fileBuffer, int dataIndex, ECamModel srcData)
        {
            // The parameter object supplies both the cam count and the shared block written below.
            // The count must match the cams srcData can return, because the loop asks GetECamData
            // for indices 0 through count-1.
            ECamParams eCamParams = srcData.GetParams();

            uint eCamDataCount = eCamParams.GetECamCount();

            // The count opens the record body as a 4-byte unsigned value, and it is written again
            // in the directory header below.
            byte[] tempData = BitConverter.GetBytes(eCamDataCount);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;


            //电子凸轮参数
            dataIndex = GenerateParamsData(fileBuffer, dataIndex, eCamParams);

            //保留154字节
            dataIndex += 154;

            //电子凸轮数据信息段
            #region 电子凸轮数据信息段
            #region 公共部分
            /*0x037a
            + 0    4    I32u  电子凸轮数据总块数
            + 4    4    I32u  每个记录为32字节，ECamRecLen
            + 8    4    I32u  0=电子凸轮数据从此记录头的0偏移开始，
                                       不是0时为数据开始偏移量
             0x0386 + 12-23
                                1字节                定长数据
             0x00  电子凸轮分割信息记录
             0x0c  Y轴作电子主轴的两轴作流控
                                5字节～以上为备用
             */
            int ECamCount = (int)eCamDataCount;

            // At this point the body holds 4 + 98 + 154 = 256 bytes. The reserved 154 bytes are
            // skipped rather than written, so they keep whatever the buffer already held, which is
            // zero in a freshly allocated array.
            tempData = BitConverter.GetBytes(ECamCount);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            // Each directory entry is 32 bytes: type, offset and length at 4 bytes each, plus 20
            // padding bytes. This matches the arrayIndex steps in the loop below.
            int ECamInfoLen = 32;
            tempData = BitConverter.GetBytes(ECamInfoLen);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //跳过8字节
            dataIndex += 8;
            // The directory header totals 32 bytes: count, entry length, 8 skipped bytes and 16
            // reserved bytes. The skipped and reserved bytes are left as they were in the buffer.
            dataIndex += 16; //保留16字节
            #endregion

            // Every directory entry is written with type 1.
            uint ecamType = 1;
            // arrayIndex fills the directory, while dataIndex jumps past the whole table so that
            // the first cam's data starts right after it. For example, with 2 cams and the
            // directory starting at D, cam 0's data starts at D + 64.
            int arrayIndex = dataIndex;
            dataIndex += ECamCount * ECamInfoLen;
            // Cams are requested from srcData by position, so they are written in index order and
            // directory entry i always describes cam i.
            for (int i = 0; i < ECamCount; i++)
            {
                tempData = BitConverter.GetBytes(ecamType);
                Array.Copy(tempData, 0, fileBuffer, arrayIndex, 4);
                arrayIndex += 4;

                // The stored offset is dataIndex itself: an absolute position in fileBuffer, not a
                // distance from the record start. ParseData uses it unchanged as a buffer index,
                // so the record must be read from a buffer laid out at the same positions.
                tempData = BitConverter.GetBytes(dataIndex);
                Array.Copy(tempData, 0, fileBuffer, arrayIndex, 4);
                arrayIndex += 4;

                ECamData eCamData = srcData.GetECamData(i);
                // The length is the difference between dataIndex before and after
                // GenerateECamData, so it always matches the bytes actually produced. For example,
                // a cam with 3 setting points and no manual section gives 160 + 3 * 32 = 256.
                int dataLength = dataIndex;
                dataIndex = GenerateECamData(fileBuffer, dataIndex, eCamParams, eCamData);
                dataLength = dataIndex - dataLength;

                tempData = BitConverter.GetBytes(dataLength);
                Array.Copy(tempData, 0, fileBuffer, arrayIndex, 4);
                arrayIndex += 4;

                // Skips the 20 padding bytes so that the next entry starts exactly 32 bytes after
                // this one.
                arrayIndex += 20;
            }
            #endregion

            // Returns the position after the last cam's block. With zero cams, that is directly
            // after the 32-byte directory header.
            return dataIndex;
        }

        /// <summary>
        /// 产生电子凸轮参数数据
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="dataIndex"></param>
        /// <param name="eCamParams"></param>
        /// <returns></returns>
        private int GenerateParamsData(byte[] fileBuffer, int dataIndex, ECamParams eCamParams)
        {
            //补偿策略 0x035a，Param ID = 837
            byte[] tempData = eCamParams.GetParamValue(ECamParams.CompensationStrategyParamID);
            // Each value is copied at a fixed width of 2 or 4 bytes, taken from the start of the
            // array GetParamValue returns. Array.Copy throws if that array is shorter than the
            // width or the buffer lacks room. The order and widths here define the 98-byte block
            // that ParseParamsData expects.
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //采用补偿方式0x035c，Param ID = 838
            tempData = eCamParams.GetParamValue(ECamParams.CompensationStyleParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //控制类型, 时间/里程，0x035e，Param ID = 839
            tempData = eCamParams.GetParamValue(ECamParams.CompensationTypeParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //主轴定倍里程0x0360，Param ID = 840
            tempData = eCamParams.GetParamValue(ECamParams.MasterAxisTimesPulseParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //多传感器延时偏差, 0x0364，Param ID = 842
            tempData = eCamParams.GetParamValue(ECamParams.MultiSensorDelayDeviationParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //传感器延时偏差，0000 = 不偏差， 0x0366，Param ID = 843
            tempData = eCamParams.GetParamValue(ECamParams.SensorDelayedErrorParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //偏差计算长度. 0x0368，Param ID = 844
            tempData = eCamParams.GetParamValue(ECamParams.ReferLength4DeviationParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //跟随轴定倍里程, 0x036c，Param ID = 846
            tempData = eCamParams.GetParamValue(ECamParams.SlaveAxisPulsePerCycleParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //跟随轴走刀圈数, 0x036e，Param ID = 847
            tempData = eCamParams.GetParamValue(ECamParams.SlaveAxisCyclePulseCountParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //跟随轴复位速度, 0x0360，Param ID = 848
            tempData = eCamParams.GetParamValue(ECamParams.SlaveAxisReturnVelocityParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //跟随轴设定加速时段, 0x0372，Param ID = 849
            tempData = eCamParams.GetParamValue(ECamParams.SlaveAxisAccDecPeriodParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //跟随轴同步窗口范围, 0x0376，Param ID = 851
            tempData = eCamParams.GetParamValue(ECamParams.SlaveAxisSynchronizeZoneParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //固定飞剪设定, 0x0378，Param ID = 853
            tempData = eCamParams.GetParamValue(ECamParams.FixedFlyingsawParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //固定飞剪循环启停, 0x037a，Param ID = 854
            tempData = eCamParams.GetParamValue(ECamParams.FixedFlyingsawCircleControlParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //固定飞剪配置, 0x037c，Param ID = 855
            tempData = eCamParams.GetParamValue(ECamParams.FixedFlyingsawConfigParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //固定飞剪速度, 0x0300，Param ID = 856
            tempData = eCamParams.GetParamValue(ECamParams.FixedFlyingsawVelocityParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //减速比, 0x0308, Params ID = 858
            tempData = eCamParams.GetParamValue(ECamParams.SpeedReductionRatioParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //伺服定寸时，拉线指令速度, 0x030a,  Params ID = 859
            tempData = eCamParams.GetParamValue(ECamParams.ServoSizingVelocityParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //伺服定寸时，拉线指令加速度, 0x030c, Params ID = 860
            tempData = eCamParams.GetParamValue(ECamParams.ServoSizingAccParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //伺服定寸时，拉线指令减速度, 0x030e, Params ID = 861
            tempData = eCamParams.GetParamValue(ECamParams.ServoSizingDecParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //飞剪伺服测试-变频测试速度, 0x0310, Params ID = 862
            tempData = eCamParams.GetParamValue(ECamParams.FlyingsawTestVelocityParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //飞剪伺服测试-变频加速度, 0x0312, Params ID = 863
            tempData = eCamParams.GetParamValue(ECamParams.FlyingsawTestAccParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //飞剪伺服测试-变频减速度, 0x0314, Params ID = 864
            tempData = eCamParams.GetParamValue(ECamParams.FlyingsawTestDecParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //飞剪伺服测试-轧制循环的步序, 0x0316, Params ID = 865
            tempData = eCamParams.GetParamValue(ECamParams.FlyingsawTestVctStepParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //飞剪拉线测试-定寸测试速度, 0x0318, Params ID = 866
            tempData = eCamParams.GetParamValue(ECamParams.FlyingsawSizingTestVelocityParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //飞剪拉线测试-定寸测试位置, 0x031a, Params ID = 867
            tempData = eCamParams.GetParamValue(ECamParams.FlyingsawSizingTestPositionParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //伺服定长自学习次数, 0x0322, Params ID = 869
            tempData = eCamParams.GetParamValue(ECamParams.ServoSizingSelfLearnCountParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //自学习测试内容索引, 0x0326, Params ID = 870
            dataIndex += 4;

            //减速比分母, 0x032a, Params ID = 872
            tempData = eCamParams.GetParamValue(ECamParams.SpeedReductionRatioDenominatorParamID);
            // The 4-byte slot before this field is skipped without being written, and
            // ParseParamsData skips the same 4 bytes.
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //数字跟随滤波常数, 0x032c, Params ID = 873
            tempData = eCamParams.GetParamValue(ECamParams.FollowUpFilterConstantParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //跟随速度波动系数, 0x0330, Param ID = 875
            tempData = eCamParams.GetParamValue(ECamParams.FollowUpVelocitySwdCoefficientParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //固定飞剪频带系数, 0x0334, Param ID = 877
            tempData = eCamParams.GetParamValue(ECamParams.FixedFlyingsawBandCoefficientParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //主轴复位频带系数, 0x0338, Param ID = 879
            tempData = eCamParams.GetParamValue(ECamParams.MasterAxisReturnBandCoefficientParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            //备用Params ID = 882
            dataIndex += 4;

            //正常带钢分段移动距离, 0x033a, Param ID = 883
            tempData = eCamParams.GetParamValue(ECamParams.AccLengthParamID);
            // Another 4-byte slot was skipped just above, and the read side skips it too. The
            // three 2-byte fields from here on end the block.
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //卡钢分段移动距离, 0x033c, Param ID = 884
            tempData = eCamParams.GetParamValue(ECamParams.AccLength1ParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            //卡钢分段移动的过渡距离长, 0x033e, Param ID = 885
            tempData = eCamParams.GetParamValue(ECamParams.AccLength2ParamID);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            // Returns dataIndex + 98: 25 two-byte fields, 10 four-byte fields and two skipped
            // 4-byte slots.
            return dataIndex;
        }

        /// <summary>
        /// 产生电子凸轮数据
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="dataIndex"></param>
        /// <param name="eCamParams"></param>
        /// <param name="eCamData"></param>
        /// <returns></returns>
        private int GenerateECamData(byte[] fileBuffer, int dataIndex, ECamParams eCamParams, ECamData eCamData)
        {
            // Writes the cam block in a fixed order: a 160-byte header, then SettingPointsCount
            // setting-point entries of 32 bytes each. Only for UserReated cams does a 32-byte
            // manual header follow, with 32 bytes per interpolation point. ParseECamData must read
            // the identical sequence.
            byte[] tempData = BitConverter.GetBytes(eCamData.GenerateType);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            // Booleans are stored as a 4-byte 1 or 0, and the parser treats only 1 as true.
            tempData = BitConverter.GetBytes(eCamData.HeadTailIsContinuous ? 1 : 0);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            tempData = BitConverter.GetBytes(eCamData.StartSlope);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.EndSlope);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.XUnit);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            tempData = BitConverter.GetBytes(eCamData.YUnit);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;


            // This header field comes from the shared parameters rather than from the cam, so
            // every cam in the record carries the same value here.
            uint masterPulseCount = eCamParams.GetMasterCyclePulseCount();

            tempData = BitConverter.GetBytes(masterPulseCount);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            // InterpPointsCount is stored here in the header and, for UserReated cams, stored
            // again as the manual section's own count below.
            tempData = BitConverter.GetBytes((uint)eCamData.InterpPointsCount);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            tempData = BitConverter.GetBytes(eCamData.StartVelocity);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.SynchronizeVelocity);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.SyncStartPhase);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.SyncEndPhase);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.CycleDisplacement);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.FlyingsawIsEnabled ? 1 : 0);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            tempData = BitConverter.GetBytes(eCamData.SyncVelocity2);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.SyncStartPhase2);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.SyncEndPhase2);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.ReturnVelocity);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            tempData = BitConverter.GetBytes(eCamData.IdleZoneWidth);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;

            // AccDecMode takes 2 bytes, and the following 2 bytes are skipped. That brings the
            // header to 128 bytes before the setting-point count.
            tempData = BitConverter.GetBytes((UInt16)eCamData.AccDecMode);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;

            dataIndex += 2; //skip 2 bytes

            // The number of setting points written is SettingPointsCount, and the loop below
            // relies on it for all four arrays.
            uint count = (uint)eCamData.SettingPointsCount;
            tempData = BitConverter.GetBytes(count);
            Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;

            // After the count and 28 skipped bytes, the header totals 160 bytes.
            dataIndex += 28; //skip 28 bytes

            // X, Y, SectionsECamType and SettingPointInpterpIndice must each hold at least count
            // elements. Otherwise indexing throws IndexOutOfRangeException partway through and
            // leaves the buffer half written.
            Double[] X = eCamData.X;
            Double[] Y = eCamData.Y;
            int[] SectionType = eCamData.SectionsECamType;
            int[] SpIndex = eCamData.SettingPointInpterpIndice;

            for (uint i = 0; i < count; i++)
            {
                tempData = BitConverter.GetBytes(X[i]);
                Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
                dataIndex += 8;

                tempData = BitConverter.GetBytes(Y[i]);
                Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
                dataIndex += 8;

                tempData = BitConverter.GetBytes(SectionType[i]);
                Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
                dataIndex += 4;

                tempData = BitConverter.GetBytes(SpIndex[i]);
                Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
                dataIndex += 4;

                // Each setting point takes 32 bytes: x and y as doubles, section type and
                // interpolation index as ints, and 8 skipped bytes.
                dataIndex += 8; //skip 8 bytes
            }

            // Manual Creation Data
            if (eCamData.GenerateType == ECamGenerateType.UserReated)
            {
                // Whether this section exists depends only on GenerateType, which the parser reads
                // first, so both sides agree on its presence. X and Y are reused for the
                // interpolated points, and both must hold at least InterpPointsCount values.
                X = eCamData.GetIX();
                Y = eCamData.ManualCreation_GetIY_S();
                count = (uint)eCamData.InterpPointsCount;
                tempData = BitConverter.GetBytes(count);
                Array.Copy(tempData, 0, fileBuffer, dataIndex, 4);
                dataIndex += 4;

                // The manual section opens with a 32-byte header made of the point count and 28
                // skipped bytes.
                dataIndex += 28; //skip 28 bytes

                for (uint i = 0; i < count; i++)
                {
                    tempData = BitConverter.GetBytes(X[i]);
                    Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
                    dataIndex += 8;

                    tempData = BitConverter.GetBytes(Y[i]);
                    Array.Copy(tempData, 0, fileBuffer, dataIndex, 8);
                    dataIndex += 8;

                    // Each interpolated point takes 32 bytes: x, y and 16 skipped bytes.
                    dataIndex += 16; //skip 16 bytes
                }
            }

            // For example, a UserReated cam with 3 setting points and 100 interpolated points ends
            // 160 + 96 + 32 + 3200 = 3488 bytes after its start.
            return dataIndex;
        }

        /// <summary>
        /// 解析电子凸轮数据
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="dataIndex"></param>
        /// <param name="desData"></param>
        /// <returns></returns>
        public int ParseData(byte[] fileBuffer, int dataIndex, ECamModel desData)
        {
            // Reads a body produced by GenerateData into desData. Each cam is filled through the
            // object that GetECamData(i) returns, and the parameters through the shared
            // ECamParams.
            ECamParams eCamParams = desData.GetParams();

            // The leading 4-byte count is read here. The loop below is driven by the count in the
            // directory header instead.
            uint eCamDataCount = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            byte[] tempData = BitConverter.GetBytes(eCamDataCount);
            eCamParams.SetParamValue(ECamParams.SpeedReductionRatioParamID, tempData);

            //电子凸轮参数
            dataIndex = ParseParamsData(fileBuffer, dataIndex, eCamParams);

            //保留154字节
            dataIndex += 154;


            //电子凸轮数据信息段
            #region 电子凸轮数据信息段
            /*0x037a
          + 0    4    I32u  电子凸轮数据总块数
          + 4    4    I32u  每个记录为32字节，ECamRecLen
          + 8    4    I32u  0=电子凸轮数据从此记录头的0偏移开始，
                                     不是0时为数据开始偏移量
           0x0386 + 12-23
                              1字节                定长数据
           0x00  电子凸轮分割信息记录
           0x0c  Y轴作电子主轴的两轴作流控
                              5字节～以上为备用
           */
            uint ECamCount = BitConverter.ToUInt32(fileBuffer, dataIndex);
            // This directory count sets how many entries are read and how many cams are requested
            // from desData.
            dataIndex += 4;
            uint ECamInfoLen = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            //跳过8字节
            dataIndex += 8;
            dataIndex += 16; // 16是保留的字节

            uint ecamType = 0;
            uint offsetInFile = 0;
            uint dataLength = 0;
            int arrayIndex = dataIndex;
            // ECamInfoLen from the file decides only how far dataIndex jumps past the directory.
            // The entries themselves are read in fixed 32-byte steps by arrayIndex.
            dataIndex += (int)(ECamCount * ECamInfoLen);
            for (int i = 0; i < ECamCount; i++)
            {
                ecamType = BitConverter.ToUInt32(fileBuffer, arrayIndex);
                arrayIndex += 4;

                // The entry's offset is used directly as an index into fileBuffer, so
                // ParseECamData reads each cam wherever the directory points, independent of
                // dataIndex.
                offsetInFile = BitConverter.ToUInt32(fileBuffer, arrayIndex);
                arrayIndex += 4;

                dataLength = BitConverter.ToUInt32(fileBuffer, arrayIndex);
                arrayIndex += 4;

                arrayIndex += 20;

                ECamData eCamData = desData.GetECamData(i);
                ParseECamData(fileBuffer, (int)offsetInFile, eCamParams, eCamData);
                // dataIndex advances by each stored length, so the returned position is the end of
                // the directory plus the sum of the lengths. That equals the end of the last cam
                // only when the blocks sit back to back, as GenerateData writes them.
                dataIndex += (int)dataLength;
            }

            #endregion

            return dataIndex;
        }

        /// <summary>
        /// 解析电子凸轮参数
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="dataIndex"></param>
        /// <param name="eCamParams"></param>
        /// <returns></returns>
        public int ParseParamsData(byte[] fileBuffer, int dataIndex, ECamParams eCamParams)
        {
            // One 4-byte scratch array receives each field in turn, with 2 or 4 bytes copied into
            // its start, and is then handed to SetParamValue. Reads follow exactly the order and
            // widths that GenerateParamsData writes.
            byte[] paramData = new byte[4];
            //补偿策略 0x035a，Param ID = 837
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.CompensationStrategyParamID, paramData);

            //采用补偿方式0x035c，Param ID = 838
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.CompensationStyleParamID, paramData);

            //控制类型, 时间/里程，0x035e，Param ID = 839
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.CompensationTypeParamID, paramData);

            //主轴定倍里程0x0360，Param ID = 840
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.MasterAxisTimesPulseParamID, paramData);

            //多传感器延时偏差, 0x0364，Param ID = 842
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.MultiSensorDelayDeviationParamID, paramData);

            //传感器延时偏差，0000 = 不偏差， 0x0366，Param ID = 843
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.SensorDelayedErrorParamID, paramData);

            //偏差计算长度. 0x0368，Param ID = 844
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.ReferLength4DeviationParamID, paramData);

            //跟随轴定倍里程, 0x036c，Param ID = 846
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.SlaveAxisPulsePerCycleParamID, paramData);

            //跟随轴走刀圈数, 0x036e，Param ID = 847
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.SlaveAxisCyclePulseCountParamID, paramData);

            //跟随轴复位速度, 0x0360，Param ID = 848
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.SlaveAxisReturnVelocityParamID, paramData);

            //跟随轴设定加速时段, 0x0372，Param ID = 849
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.SlaveAxisAccDecPeriodParamID, paramData);

            //跟随轴同步窗口范围, 0x0376，Param ID = 851
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.SlaveAxisSynchronizeZoneParamID, paramData);

            //固定飞剪设定, 0x0378，Param ID = 853
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.FixedFlyingsawParamID, paramData);

            //固定飞剪循环启停, 0x037a，Param ID = 854
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.FixedFlyingsawCircleControlParamID, paramData);

            //固定飞剪配置, 0x037c，Param ID = 855
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.FixedFlyingsawConfigParamID, paramData);

            //固定飞剪速度, 0x0300，Param ID = 856
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.FixedFlyingsawVelocityParamID, paramData);

            //减速比, 0x0308, Params ID = 858
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.SpeedReductionRatioParamID, paramData);

            //伺服定寸时，拉线指令速度, 0x030a,  Params ID = 859
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.ServoSizingVelocityParamID, paramData);

            //伺服定寸时，拉线指令加速度, 0x030c, Params ID = 860
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.ServoSizingAccParamID, paramData);

            //伺服定寸时，拉线指令减速度, 0x030e, Params ID = 861
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.ServoSizingDecParamID, paramData);

            //飞剪伺服测试-变频测试速度, 0x0310, Params ID = 862
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.FlyingsawTestVelocityParamID, paramData);

            //飞剪伺服测试-变频加速度, 0x0312, Params ID = 863
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.FlyingsawTestAccParamID, paramData);

            //飞剪伺服测试-变频减速度, 0x0314, Params ID = 864
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.FlyingsawTestDecParamID, paramData);

            //飞剪伺服测试-轧制循环的步序, 0x0316, Params ID = 865
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.FlyingsawTestVctStepParamID, paramData);

            //飞剪拉线测试-定寸测试速度, 0x0318, Params ID = 866
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.FlyingsawSizingTestVelocityParamID, paramData);

            //飞剪拉线测试-定寸测试位置, 0x031a, Params ID = 867
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.FlyingsawSizingTestPositionParamID, paramData);

            //伺服定长自学习次数, 0x0322, Params ID = 869
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.ServoSizingSelfLearnCountParamID, paramData);

            //自学习测试内容索引, 0x0326, Params ID = 870
            dataIndex += 4;

            //减速比分母, 0x032a, Params ID = 872
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            // The 4-byte slot before this field is skipped on read just as on write, which keeps
            // the remaining fields aligned with the writer.
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.SpeedReductionRatioDenominatorParamID, paramData);

            //数字跟随滤波常数, 0x032c, Params ID = 873
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.FollowUpFilterConstantParamID, paramData);

            //跟随速度波动系数, 0x0330, Param ID = 875
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.FollowUpVelocitySwdCoefficientParamID, paramData);

            //固定飞剪频带系数, 0x0334, Param ID = 877
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.FixedFlyingsawBandCoefficientParamID, paramData);

            //主轴复位频带系数, 0x0338, Param ID = 879
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 4);
            dataIndex += 4;
            eCamParams.SetParamValue(ECamParams.MasterAxisReturnBandCoefficientParamID, paramData);

            //备用Params ID = 882
            dataIndex += 4;

            //正常带钢分段移动距离, 0x033a, Param ID = 883
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.AccLengthParamID, paramData);

            //卡钢分段移动距离, 0x033c, Param ID = 884
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.AccLength1ParamID, paramData);

            //卡钢分段移动的过渡距离长, 0x033e, Param ID = 885
            Array.Copy(fileBuffer, dataIndex, paramData, 0, 2);
            dataIndex += 2;
            eCamParams.SetParamValue(ECamParams.AccLength2ParamID, paramData);

            // Returns dataIndex + 98, the same block size that GenerateParamsData produces.
            return dataIndex;
        }

        /// <summary>
        /// 解析电子凸轮
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="dataIndex"></param>
        /// <param name="eCamParams"></param>
        /// <param name="eCamData"></param>
        /// <returns></returns>
        private int ParseECamData(byte[] fileBuffer, int dataIndex, ECamParams eCamParams, ECamData eCamData)
        {
            // Reads the cam block field by field in the order GenerateECamData wrote it.
            // GenerateType comes first because it decides below whether a manual section follows.
            eCamData.GenerateType = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            // Only a stored 1 gives true. Any other value, including other nonzero ones, gives
            // false.
            eCamData.HeadTailIsContinuous = (BitConverter.ToUInt32(fileBuffer, dataIndex) == 1 ? true : false);
            dataIndex += 4;
            eCamData.StartSlope = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.EndSlope = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.XUnit = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            eCamData.YUnit = BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;


            uint masterPulseCount = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            byte[] tempData = BitConverter.GetBytes(masterPulseCount);
            eCamParams.SetParamValue(ECamParams.FixedFlyingsawVelocityParamID, tempData);

            // This count goes into the cam's InterpPointsCount. The manual section below has its
            // own count, which drives its loop.
            eCamData.InterpPointsCount = (int)BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            eCamData.StartVelocity = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.SynchronizeVelocity = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.SyncStartPhase = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.SyncEndPhase = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.CycleDisplacement = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            // As with the continuity flag, only an exact 1 enables this flag.
            eCamData.FlyingsawIsEnabled = (BitConverter.ToInt32(fileBuffer, dataIndex) == 1 ? true : false);
            dataIndex += 4;
            eCamData.SyncVelocity2 = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.SyncStartPhase2 = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.SyncEndPhase2 = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.ReturnVelocity = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            eCamData.IdleZoneWidth = BitConverter.ToDouble(fileBuffer, dataIndex);
            dataIndex += 8;
            // AccDecMode is read from 2 bytes, and 2 skipped bytes follow, mirroring the writer.
            eCamData.AccDecMode = BitConverter.ToUInt16(fileBuffer, dataIndex);
            dataIndex += 2;

            dataIndex += 2; //skip 2 bytes

            uint count = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            // The 28 skipped bytes complete the 160-byte header, and setting points start right
            // after it.
            dataIndex += 28; //skip 28 bytes

            // Existing setting points are cleared first, so parsing into a reused ECamData
            // replaces its points instead of appending to them.
            eCamData.ClearSettingPoints();

            double x = 0, y = 0;
            // SectionType and SpIndex start at -1, but each loop pass overwrites them before use.
            // With a count of 0, nothing is added.
            int SectionType = -1, SpIndex = -1;
            for (int i = 0; i < count; i++)
            {
                x = BitConverter.ToDouble(fileBuffer, dataIndex);
                dataIndex += 8;

                y = BitConverter.ToDouble(fileBuffer, dataIndex);
                dataIndex += 8;

                SectionType = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                SpIndex = BitConverter.ToInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                dataIndex += 8; //skip 8 bytes

                // The file order is x, y, section type, index, but AddSettingPoint takes the index
                // and section type first. Swapping these arguments would silently mix up the two
                // int fields.
                eCamData.AddSettingPoint(SpIndex, SectionType, x, y);
            }

            // Manual Creation Data
            if (eCamData.GenerateType == ECamGenerateType.UserReated)
            {
                // This is the same GenerateType test the writer uses. A count of 0 reads only the
                // 32-byte section header.
                count = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                dataIndex += 28; //skip 28 bytes

                for (int i = 0; i < count; i++)
                {
                    x = BitConverter.ToDouble(fileBuffer, dataIndex);
                    dataIndex += 8;

                    y = BitConverter.ToDouble(fileBuffer, dataIndex);
                    dataIndex += 8;

                    dataIndex += 16; //skip 16 bytes

                    // Each y is stored by its position i in the section, through
                    // ManualCreation_SetIY_S.
                    eCamData.ManualCreation_SetIY_S(i, y);
                }
            }

            // Returns the position after the block: 160 + 32 * settings bytes from its start, plus
            // 32 + 32 * points for UserReated cams.
            return dataIndex;
        }
    }
}
