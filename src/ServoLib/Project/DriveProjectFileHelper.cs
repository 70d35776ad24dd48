/*
 * Writes station and drive-project data to files and reads it back in an indexed layout: a head,
 * an index-list head holding record count and unit size, one index entry per record with type id,
 * offset and length, then the records. Each Generate or Create method writes its index entry at
 * the index cursor and its record at the data cursor and returns where the next record starts,
 * while callers move the index cursor on by one unit. Loading reads the index, finds entries by
 * type id and hands the stored offset to the matching record parser. Save and Load go through
 * fixed-size buffers and ServoFileHelper.
 */
using System;

using ServoLib.File;

namespace ServoLib.Project
{
    public static class DriveProjectFileHelper
    {
        #region file type ids

        /// <summary>
        /// Type ids stored in each index entry and matched on load; they are part of the file
        /// format, so changing a value leaves records in existing files unrecognised.
        /// </summary>
        const uint FileTypeProjectInfo = 2;
        const uint FileTypeCommParam = 3;
        const uint FileTypeParamEditor = 4;
        const uint FileTypeDbusConfig = 5;
        const uint FileTypePosSheet = 6;
        const uint FileTypeECam = 7;

        #endregion

        #region dbus config file

        /// <summary>
        /// The whole file must fit in 40 * 1024 bytes; the length returned by the generator is what
        /// ServoFileHelper.Save receives. Exceptions go back to the caller.
        /// </summary>
        public static void SaveDbusConfigData(string fileName, ServoLib.Data.DbusConfigData dbusCfgData)
        {
            try
            {
                byte[] data = new byte[40 * 1024];

                int dataLen = GenerateDbusConfigFileData(data, dbusCfgData);

                ServoFileHelper.Save(fileName, data, dataLen);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Parses from offset 0 of a 40 * 1024 byte buffer; when the index has no Dbus entry,
        /// dbusCfgData is left as it was. fileVersion is passed down to the record parser.
        /// </summary>
        public static void LoadDbusConfigData(string fileName, string fileVersion,  ServoLib.Data.DbusConfigData dbusCfgData)
        {
            try
            {
                byte[] data = new byte[40 * 1024];

                int dataLen = ServoFileHelper.Load(fileName, data);

                ParseDbusConfigFileData(fileVersion, data, dbusCfgData);
                
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Single-record layout: with unitCount 1 and unitSize 32 the record area starts at 32 * (1
        /// + 2) = 96, three 32-byte units after the start. The returned value is the end of the
        /// record including its padding and serves as the file length.
        /// </summary>
        static int GenerateDbusConfigFileData(byte[] data, ServoLib.Data.DbusConfigData dbusCfgData)
        {
            int dataOffset = 0;

            uint unitCount = 1;
            uint unitSize = 32;

            IndexListRecord indexList = new IndexListRecord();

            dataOffset = indexList.CreateHead(data, dataOffset);

            uint[] headInfo = new uint[] { (uint)unitCount, (uint)unitSize };

            dataOffset = indexList.AddRecordIndexListHead(data, dataOffset, headInfo);


            int firstDataOffset = (int)unitSize * (int)(unitCount + 2);

            firstDataOffset = GenerateDbusConfigRecord(data, dataOffset, firstDataOffset, dbusCfgData);


            // Moves the index cursor past the entry just written; each entry takes one unitSize
            // unit.
            dataOffset += (int)unitSize;

            return firstDataOffset;
        }

        /// <summary>
        /// The index entry always declares 2048 bytes, however much GenerateData writes.
        /// </summary>
        static int GenerateDbusConfigRecord(byte[] data,
            int indexOffset, int dataOffset, ServoLib.Data.DbusConfigData dbusCfgData)
        {
            IndexListRecord indexRecord = new IndexListRecord();

            DbusConfigRecord record = new DbusConfigRecord();

            uint dataLen = 2048;

            uint[] itemInfo = new uint[] { FileTypeDbusConfig, (uint)dataOffset, dataLen };

            indexOffset = indexRecord.AddRecordIndexItem(data, indexOffset, itemInfo);

            dataOffset = record.GenerateHead(data, dataOffset);

            dataOffset = record.GenerateData(data, dataOffset, dbusCfgData);

            // Skips 1600 bytes after the data; ParseDbusConfigRecord skips the same amount, so
            // both sides agree on where the record ends.
            dataOffset += 1600;

            return dataOffset;
        }

        /// <summary>
        /// Scans index entries in order and stops at the first with the Dbus type id, so itemInfo
        /// then holds that entry and its second field is the record offset. A count of 0 or no
        /// match returns with dbusCfgData untouched.
        /// </summary>
        static void ParseDbusConfigFileData(string fileVersion, byte[] data, 
            ServoLib.Data.DbusConfigData dbusCfgData)
        {
            int dataOffset = 0;

            IndexListRecord indexList = new IndexListRecord();

            uint[] headInfo = new uint[8];

            dataOffset = indexList.ParseRecordHead(data, dataOffset, headInfo);

            uint[] listInfo = new uint[8];

            dataOffset = indexList.ParseRecordIndexListHead(data, dataOffset, listInfo);

            uint count = listInfo[0];
            uint unitSize = listInfo[1];

            bool ret = false;

            uint[] itemInfo = new uint[8];

            for (int i = 0; i < count; i++)
            {
                dataOffset = indexList.ParseRecordIndexItem(data, dataOffset, itemInfo);

                if (itemInfo[0] == FileTypeDbusConfig)
                {
                    ret = true;

                    break;
                }
            }

            if (!ret)
            {
                return;
            }

            int recordOffset = (int)itemInfo[1];

            ParseDbusConfigRecord(fileVersion, data, recordOffset, dbusCfgData);
        }

        static int ParseDbusConfigRecord(string fileVersion, byte[] data, 
            int dataOffset, ServoLib.Data.DbusConfigData dbusCfgData)
        {
            DbusConfigRecord record = new DbusConfigRecord();

            uint[] itemInfo = new uint[8];

            dataOffset = record.ParseRecordHead(data, dataOffset, itemInfo);


            dataOffset = record.ParseData(fileVersion, data, dataOffset, dbusCfgData);

            dataOffset += 1600;

            return dataOffset;
        }

        #endregion


        #region pos sheet file

        /// <summary>
        /// Same single-record layout as the Dbus file, in a 40 * 1024 byte buffer.
        /// </summary>
        public static void SavePosSheetData(string fileName, ServoLib.Data.MCSheetsData sheetsData)
        {
            try
            {
                byte[] data = new byte[40 * 1024];

                int dataLen = GeneratePosSheetFileData(data, sheetsData);

                ServoFileHelper.Save(fileName, data, dataLen);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads into 40 * 1024 bytes and hands the buffer to ParsePosSheetFileData.
        /// </summary>
        public static void LoadPosSheetData(string fileName, ServoLib.Data.MCSheetsData sheetsData)
        {
            try
            {
                byte[] data = new byte[40 * 1024];

                int dataLen = ServoFileHelper.Load(fileName, data);

                ParsePosSheetFileData(data, sheetsData);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same arithmetic as the Dbus file: one index entry and a record area from offset 96.
        /// </summary>
        static int GeneratePosSheetFileData(byte[] data, ServoLib.Data.MCSheetsData sheetsData)
        {
            int dataOffset = 0;

            uint unitCount = 1;
            uint unitSize = 32;

            IndexListRecord indexList = new IndexListRecord();

            dataOffset = indexList.CreateHead(data, dataOffset);

            uint[] headInfo = new uint[] { (uint)unitCount, (uint)unitSize };

            dataOffset = indexList.AddRecordIndexListHead(data, dataOffset, headInfo);


            int firstDataOffset = (int)unitSize * (int)(unitCount + 2);

            firstDataOffset = GeneratePosSheetRecord(data, dataOffset, firstDataOffset, sheetsData);


            dataOffset += (int)unitSize;

            return firstDataOffset;
        }

        /// <summary>
        /// Unlike the Dbus record, the declared length is computed from the sheets and no padding
        /// follows the data, so the returned offset is the real end of the record.
        /// </summary>
        static int GeneratePosSheetRecord(byte[] data,
            int indexOffset, int dataOffset, ServoLib.Data.MCSheetsData sheetsData)
        {
            IndexListRecord indexRecord = new IndexListRecord();

            PosSheetRecord record = new PosSheetRecord();

            uint dataLen = PosSheetRecord_DataLength(sheetsData);

            uint[] itemInfo = new uint[] { FileTypePosSheet, (uint)dataOffset, dataLen };

            indexOffset = indexRecord.AddRecordIndexItem(data, indexOffset, itemInfo);

            dataOffset = record.GenerateHead(data, dataOffset);

            dataOffset = record.GenerateData(data, dataOffset, sheetsData);


            return dataOffset;
        }

        /// <summary>
        /// Length is 32 for the head, 32 per sheet plus one more 32-byte unit, and per sheet a
        /// 48-byte caption plus 48 bytes per row. Two sheets of 3 and 5 rows: 32 + 3 * 32 + (48 + 3
        /// * 48) + (48 + 5 * 48) = 608.
        /// </summary>
        static uint PosSheetRecord_DataLength(ServoLib.Data.MCSheetsData sheetsData)
        {
            uint sheetsCnt = (uint)sheetsData.GetSheetsCnt();

            uint captionLength = 48;
            uint rowLength = 48;

            uint dataLen = 32; // head length

            uint sheetHeadLen = (sheetsCnt + 1) * 32;

            dataLen += sheetHeadLen;

            for (int i = 0; i < sheetsCnt; i++)
            {
                ServoLib.Data.MCSheetData sheetData = sheetsData.GetSheet(i);

                dataLen += captionLength + (uint)(sheetData.RowCnt) * rowLength;
            }

            return dataLen;
        }

        /// <summary>
        /// Works on an already filled buffer: finds the first position-sheet entry and parses that
        /// record, or returns with sheetsData unchanged when there is none.
        /// </summary>
        public static void ParsePosSheetFileData(byte[] data, ServoLib.Data.MCSheetsData sheetsData)
        {
            int dataOffset = 0;

            IndexListRecord indexList = new IndexListRecord();

            uint[] headInfo = new uint[8];

            dataOffset = indexList.ParseRecordHead(data, dataOffset, headInfo);

            uint[] listInfo = new uint[8];

            dataOffset = indexList.ParseRecordIndexListHead(data, dataOffset, listInfo);

            uint count = listInfo[0];
            uint unitSize = listInfo[1];

            bool ret = false;

            uint[] itemInfo = new uint[8];

            for (int i = 0; i < count; i++)
            {
                dataOffset = indexList.ParseRecordIndexItem(data, dataOffset, itemInfo);

                if (itemInfo[0] == FileTypePosSheet)
                {
                    ret = true;

                    break;
                }
            }

            if (!ret)
            {
                return;
            }

            int recordOffset = (int)itemInfo[1];

            ParsePosSheetRecord(data, recordOffset, sheetsData);
        }

        static int ParsePosSheetRecord(byte[] data, int dataOffset, ServoLib.Data.MCSheetsData sheetsData)
        {
            PosSheetRecord record = new PosSheetRecord();

            uint[] itemInfo = new uint[8];

            dataOffset = record.ParseRecordHead(data, dataOffset, itemInfo);


            dataOffset = record.ParseData(data, dataOffset, sheetsData);


            return dataOffset;
        }
        #endregion


        #region drive project file

        /// <summary>
        /// Project files use a 1024 * 1024 byte buffer, and all records together must fit in it.
        /// </summary>
        public static void SaveProjectFileData(string fileName, DriveProject drvPrj)
        {
            try
            {
                byte[] data = new byte[1024 * 1024];

                int dataLen = CreateProjectFileData(data, drvPrj);

                ServoFileHelper.Save(fileName, data, dataLen);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns false when the index has no project-info entry or the record at its offset fails
        /// IsProjectInfoRecord; the project's other data is not read here.
        /// </summary>
        public static bool LoadProjectProperty(string fileName,ServoLib.Data.DriveProjectProperty prjProperty)
        {
            try
            {
                byte[] data = new byte[1024 * 1024];

                int dataLen = ServoFileHelper.Load(fileName, data);

                bool ret = ParseProjectProperty(data,prjProperty);

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Fills the communication, parameter-editor and ECam data in drvPrj's data manager; the
        /// project property is not read on this path but through LoadProjectProperty.
        /// </summary>
        public static void LoadProjectFileData(string fileName, DriveProject drvPrj)
        {
            try
            {
                byte[] data = new byte[1024 * 1024];

                int dataLen = ServoFileHelper.Load(fileName, data);

                ParseProjectFileData(data, drvPrj);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writes three records, or four for an ECam drive. Records start at 32 * (3 + 2) = 160, or
        /// 32 * (4 + 2) = 192 with ECam. Each Create call returns the next free data offset, which
        /// feeds the next call, while the index cursor moves one unit per entry; the final data
        /// offset is the file length.
        /// </summary>
        static int CreateProjectFileData(byte[] data,DriveProject drvPrj)
        {
            int dataOffset = 0;


            uint unitCount = 3;// project info, comm params, param editor

            if (drvPrj.DrvInfo.IsEcamDrive())
            {
                unitCount += 1;     // ecam file
            }

            uint unitSize = 32;

            IndexListRecord indexList = new IndexListRecord();

            dataOffset = indexList.CreateHead(data, dataOffset);

            uint[] headInfo = new uint[] { (uint)unitCount, (uint)unitSize };

            dataOffset = indexList.AddRecordIndexListHead(data, dataOffset, headInfo);


            int firstDataOffset = (int)unitSize * (int)(unitCount + 2);


            firstDataOffset = CreateProjectPropertyRecord(data, dataOffset, firstDataOffset, drvPrj.Property);

            dataOffset += (int)unitSize;

            firstDataOffset = CreateCommParamsRecord(data, dataOffset, firstDataOffset, drvPrj.DataMgr.CommSetInfo);

            dataOffset += (int)unitSize;

            firstDataOffset = CreateParamsDataRecord(data, dataOffset, firstDataOffset, drvPrj.DataMgr.PEditorData);

            dataOffset += (int)unitSize;


            // This check must agree with the one that set unitCount, or the list head would count
            // an entry that was never written or miss one that was.
            if (drvPrj.DrvInfo.IsEcamDrive())
            {
                firstDataOffset = CreateECamRecord(data, dataOffset, firstDataOffset, drvPrj.DataMgr.ECamModelData);

                dataOffset += (int)unitSize;
            }

            return firstDataOffset;
        }

        /// <summary>
        /// Unlike the single-type scans, every index entry is visited and dispatched, with a fresh
        /// itemInfo per entry so no field carries over from the previous one.
        /// </summary>
        static void ParseProjectFileData(byte[] data, DriveProject drvPrj)
        {
            int dataOffset = 0;

            IndexListRecord indexList = new IndexListRecord();

            uint[] headInfo = new uint[8];

            dataOffset = indexList.ParseRecordHead(data, dataOffset, headInfo);

            uint[] listInfo = new uint[8];

            dataOffset = indexList.ParseRecordIndexListHead(data, dataOffset, listInfo);

            uint count = listInfo[0];
            uint unitSize = listInfo[1];

            for (int i = 0; i < count; i++ )
            {
                uint[] itemInfo = new uint[8];

                dataOffset = indexList.ParseRecordIndexItem(data, dataOffset, itemInfo);

                ParseFileDataRecord(data, itemInfo, drvPrj);

            }
        }

        /// <summary>
        /// Project-info entries and any other type id fall to default and are skipped; the order of
        /// records in the file does not matter because each parser goes to its stored offset.
        /// </summary>
        static void ParseFileDataRecord(byte[] data, uint[] indexItemInfo, DriveProject drvPrj)
        {
            uint dataType = indexItemInfo[0];
            int offset = (int)indexItemInfo[1];

            switch (dataType)
            {
                case FileTypeCommParam:

                    ParseCommParamsRecord(data, offset, drvPrj.DataMgr.CommSetInfo);

                    break;

                case FileTypeParamEditor:

                    ParseParamsDataRecord(data, offset, drvPrj.DataMgr.PEditorData);

                    break;

                case FileTypeECam:

                    ParseECamRecord(data, offset, drvPrj.DataMgr.ECamModelData);

                    break;
                default: break;
            }
        }

        #region project info record part

        /// <summary>
        /// Declares 512 bytes in the index and pads 320 bytes after GenerateData;
        /// ParseProjectProperty adds the same 320.
        /// </summary>
        static int CreateProjectPropertyRecord(byte[] data,
            int indexOffset, int dataOffset, ServoLib.Data.DriveProjectProperty prjProperty)
        {
            IndexListRecord indexRecord = new IndexListRecord();

            ProjectInfoRecord record = new ProjectInfoRecord();

            uint dataLen = 512;

            uint[] itemInfo = new uint[] { FileTypeProjectInfo, (uint)dataOffset, dataLen };

            indexOffset = indexRecord.AddRecordIndexItem(data, indexOffset, itemInfo);

            dataOffset = record.GenerateHead(data, dataOffset);

            dataOffset = record.GenerateData(data, dataOffset, prjProperty);

            dataOffset += 320;

            return dataOffset;
        }

        /// <summary>
        /// Uses the index only to find the first project-info entry, then parses that record alone.
        /// </summary>
        static bool ParseProjectProperty(byte[] data, ServoLib.Data.DriveProjectProperty prjProperty)
        {
            int dataOffset = 0;

            IndexListRecord indexList = new IndexListRecord();

            uint[] headInfo = new uint[8];

            dataOffset = indexList.ParseRecordHead(data, dataOffset, headInfo);

            uint[] listInfo = new uint[8];

            dataOffset = indexList.ParseRecordIndexListHead(data, dataOffset, listInfo);

            uint count = listInfo[0];
            uint unitSize = listInfo[1];

            bool ret = false;

            uint[] itemInfo = new uint[8];

            for(int i = 0; i < count; i++)
            {
                dataOffset = indexList.ParseRecordIndexItem(data, dataOffset, itemInfo);

                if (itemInfo[0] == FileTypeProjectInfo)
                {
                    ret = true;

                    break;
                }
            }

            if (!ret)
            {
                return false;
            }

            int recordOffset = (int)itemInfo[1];

            return ParseProjectProperty(data, recordOffset, prjProperty);
        }

        /// <summary>
        /// Returns false before any field of prjProperty is written when IsProjectInfoRecord
        /// rejects the offset.
        /// </summary>
        static bool ParseProjectProperty(byte[] data, int dataOffset, ServoLib.Data.DriveProjectProperty prjProperty)
        {
            ProjectInfoRecord record = new ProjectInfoRecord();

            if (!record.IsProjectInfoRecord(data, dataOffset))
            {
                return false;
            }


            uint[] itemInfo = new uint[8];

            dataOffset = record.ParseRecordHead(data, dataOffset, itemInfo);

            dataOffset = record.ParseData(data, dataOffset, prjProperty);

            dataOffset += 320;

            return true;
        }
        #endregion


        #region comm params record

        /// <summary>
        /// Same fixed scheme as the project-info record: 512 declared in the index and 320 bytes of
        /// padding after the data, matched by ParseCommParamsRecord.
        /// </summary>
        static int CreateCommParamsRecord(byte[] data,
            int indexOffset, int dataOffset, ServoLib.DataX.CommSettings commParams)
        {
            IndexListRecord indexRecord = new IndexListRecord();

            CommParamsRecord record = new CommParamsRecord();

            uint dataLen = 512;

            uint[] itemInfo = new uint[] { FileTypeCommParam, (uint)dataOffset, dataLen };

            indexOffset = indexRecord.AddRecordIndexItem(data, indexOffset, itemInfo);

            dataOffset = record.GenerateHead(data, dataOffset);

            dataOffset = record.GenerateData(data, dataOffset, commParams);


            dataOffset += 320;

            return dataOffset;
        }

        static int ParseCommParamsRecord(byte[] data, int dataOffset, ServoLib.DataX.CommSettings commParams)
        {
            CommParamsRecord record = new CommParamsRecord();

            uint[] itemInfo = new uint[8];

            dataOffset = record.ParseRecordHead(data, dataOffset, itemInfo);

            dataOffset = record.ParseData(data, dataOffset, commParams);

            dataOffset += 320;

            return dataOffset;
        }
        #endregion

        #region param editor param record

        /// <summary>
        /// Declared length is one 32-byte unit per parameter and per group plus two more; 100
        /// parameters in 5 groups give (100 + 5 + 2) * 32 = 3424. No padding follows, so the next
        /// record starts where GenerateData stops.
        /// </summary>
        static int CreateParamsDataRecord(byte[] data, int indexOffset, int dataOffset,
            ServoLib.Data.ParamEditorData peData)
        {
            IndexListRecord indexRecord = new IndexListRecord();

            ParamEditorRecord record = new ParamEditorRecord();

            uint itemCount = peData.GetParamCount();

            uint dataLen = (itemCount + peData.GroupCount + 2) * 32;

            uint[] itemInfo = new uint[] { FileTypeParamEditor, (uint)dataOffset, dataLen };

            indexOffset = indexRecord.AddRecordIndexItem(data, indexOffset, itemInfo);

            dataOffset = record.GenerateHead(data, dataOffset);

            dataOffset = record.GenerateData(data, dataOffset, peData);

            return dataOffset;
        }

        static int ParseParamsDataRecord(byte[] data, int dataOffset, ServoLib.Data.ParamEditorData peData)
        {
            ParamEditorRecord record = new ParamEditorRecord();

            uint[] itemInfo = new uint[8];

            dataOffset = record.ParseRecordHead(data, dataOffset, itemInfo);

            dataOffset = record.ParseData(data, dataOffset, peData);

            return dataOffset;
        }

        static int CreateParamsDataRecord_V2(byte[] buffer,
            int indexOffset, int dataOffset, ServoLib.DataX.ParamEditorDataX data)
        {
            return dataOffset;
        }

        static int ParseParamsDataRecord_V2(byte[] buffer, int dataOffset, ServoLib.DataX.ParamEditorDataX data)
        {
            return dataOffset;
        }


        #endregion

        #region ecam record

        /// <summary>
        /// The record is written first and its index entry afterwards, because the length is only
        /// known once GenerateData has run: a record spanning offsets 1000 to 1700 gets the entry
        /// {ECam id, 1000, 700}.
        /// </summary>
        static int CreateECamRecord(byte[] data, int indexOffset, int dataOffset,
            ServoLib.Data.ECamModel.ECamModel eCamModel)
        {
            IndexListRecord indexRecord = new IndexListRecord();

            ECamRecord record = new ECamRecord();

            int recordDataOffset = dataOffset;

            dataOffset = record.GenerateHead(data, dataOffset);

            dataOffset = record.GenerateData(data, dataOffset, eCamModel);

            uint dataLen = (uint)(dataOffset - recordDataOffset);

            uint[] itemInfo = new uint[] { FileTypeECam, (uint)recordDataOffset, dataLen };

            indexOffset = indexRecord.AddRecordIndexItem(data, indexOffset, itemInfo);

            return dataOffset;
        }

        static int ParseECamRecord(byte[] data, int dataOffset, ServoLib.Data.ECamModel.ECamModel eCamModel)
        {
            ECamRecord record = new ECamRecord();

            uint[] itemInfo = new uint[8];

            dataOffset = record.ParseRecordHead(data, dataOffset, itemInfo);

            dataOffset = record.ParseData(data, dataOffset, eCamModel);

            return dataOffset;
        }

        #endregion

        #endregion
    }
}
