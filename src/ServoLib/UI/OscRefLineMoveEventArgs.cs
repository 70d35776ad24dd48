/*
 * Carries the data index a dragged reference line moved to, fixed at construction and only
 * readable afterward.
 */
using System;

namespace ServoLib.UI
{
    public class OscRefLineMoveEventArgs : EventArgs
    {
        /// <summary>
        /// 新参考线的数据索引值。
        /// </summary>
        private int newDataIndex = 0;

        /// <summary>
        /// 鼠标拖拽参考线事件参数。
        /// </summary>
        /// <param name="dataIndex">新参考线所在的数据索引值位置。</param>
        public OscRefLineMoveEventArgs(int dataIndex)
        {
            // No range check happens here; negative or out-of-range indices reach handlers
            // unchanged.
            newDataIndex = dataIndex;
        }

        /// <summary>
        /// 新参考线的数据索引值。
        /// </summary>
        public int NewDataIndex
        {
            get { return newDataIndex; }
        }
    }
}
