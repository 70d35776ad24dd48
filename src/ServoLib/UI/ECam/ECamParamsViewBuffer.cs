/*
 * Preallocates a fixed table of forty row buffers for the electronic cam parameter panel and hands
 * out the same row objects by index, returning null for indexes outside the table.
 */
using System.Collections.Generic;

namespace ServoLib.UI.ECam
{
    /// <summary>
    /// 电子凸轮参数面板Buffer类
    /// </summary>
    public class ECamParamsViewBuffer
    {
        /// <summary>
        /// 参数面板Buffer
        /// </summary>
        private List<ECamParamViewBuffer> paramsBuffer = new List<ECamParamViewBuffer>();
        /// <summary>
        /// 行数
        /// </summary>
        private const int rowsCount = 40;

        public ECamParamsViewBuffer()
        {
            Initialize();
        }

        public int RowsCount
        {
            get
            {
                return rowsCount;
            }
        }

        /// <summary>
        /// 获得参数面板buffer
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        /// <returns>输出给参数内容界面的buffer</returns>
        public ECamParamViewBuffer GetParamBuffer(int rowIndex)
        {
            // Out-of-range indexes return null instead of throwing: 39 returns the last row, while
            // 40 or -1 returns null, so callers must check.
            if (rowIndex < 0 || rowIndex >= rowsCount)
            {
                return null;
            }

            return paramsBuffer[rowIndex];
        }

        /// <summary>
        /// 初始化参数面板Buffer
        /// </summary>
        private void Initialize()
        {
            // Fills the list once, from the constructor, so its count equals rowsCount and every
            // index from 0 to 39 maps to one persistent row object.
            for (int i = 0; i < rowsCount; i++)
            {
                paramsBuffer.Add(new ECamParamViewBuffer());
            }
        }
    }
}
