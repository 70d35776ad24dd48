/*
 * Builds and reads an electronic-cam export buffer made of an index-list record, one index item
 * and the cam record. Export writes the index-list head, reserves a 32-byte slot for the item,
 * writes the cam record, and only then fills the slot with 7, the record's start offset and its
 * length, since those are known only after writing. Import walks the same sequence in order,
 * advancing by each parser's returned index rather than jumping to the offset stored in the item.
 */
using ServoLib.DataX;

namespace ServoLib.File
{
    /// <summary>
    /// 电子凸轮文件的辅助类
    /// </summary>
    public static class ECamExportFileHelper
    {
        #region 带O指令的导出处理
        public static int GenerateExportData(byte[] buffer, ServoLib.Data.ECamModel.ECamModel eCamModelData)
        {
            // 记录索引列表的记录对象
            IndexListRecord indexlistRecord = new IndexListRecord();
            // 电子凸轮的记录对象
            ECamRecord ecamRecord = new ECamRecord();


            int index = 0;
            index = indexlistRecord.CreateHead(buffer, index);

            // 索引列表中1条记录，每记录32个长度
            uint[] head = new uint[]{
				1, 
				32,
            };
            // The head values give one item of 32 bytes, matching the slot reserved next.
            index = indexlistRecord.AddRecordIndexListHead(buffer, index, head);

            // 保存索货列表的开始索引
            int indexitem_start_ecam = index;

            // 为电子凸轮预留32个空间
            index += 32;

            // ECAM_TYPE的开始索引
            int ecam_start_data_index = index;
            index = ecamRecord.GenerateHead(buffer, index);
            index = ecamRecord.GenerateData(buffer, index, eCamModelData);
            // ECAM_TYPE数据的长度
            int ecam_length = index - ecam_start_data_index;
            // For example, a cam record starting at 96 and ending at 400 stores 96 and a length of
            // 304.
            uint[] infoEcam = new uint[]{
               7, 
				(uint)ecam_start_data_index,
				(uint)ecam_length,
			};

            // 索引列表中的电子凸轮索引项的填充
            indexlistRecord.AddRecordIndexItem(buffer, indexitem_start_ecam, infoEcam);


            return index;
        }

        public static void ParseImportData(byte[] buffer, int dataIndex, ServoLib.Data.ECamModel.ECamModel eCamModelData)
        {
            // 记录索引列表的记录对象
            IndexListRecord indexlistRecord = new IndexListRecord();
            // 电子凸轮的记录对象
            ECamRecord ecamRecord = new ECamRecord();

            // 解析记录头
            uint[] recordHead = new uint[8];
            dataIndex = indexlistRecord.ParseRecordHead(buffer, dataIndex, recordHead);

            // 解析索引列表的头
            uint[] indexListHead = new uint[8];
            dataIndex = indexlistRecord.ParseRecordIndexListHead(buffer, dataIndex, indexListHead);

            // 解析索引列表项(电子凸轮)
            uint[] ecamIndexItem = new uint[8];
            dataIndex = indexlistRecord.ParseRecordIndexItem(buffer, dataIndex, ecamIndexItem);

            // 解析通道电子凸轮记录头
            uint[] ecamRecordHead = new uint[8];
            dataIndex = ecamRecord.ParseRecordHead(buffer, dataIndex, ecamRecordHead);

            // 解析电子凸轮数据
            dataIndex = ecamRecord.ParseData(buffer, dataIndex, eCamModelData);
        }
        #endregion
    }
}
