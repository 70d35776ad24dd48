/*
 * Keeps the ordered list of monitored parameters and guards additions to it. Add rejects an entry
 * whose index and subindex pair is already listed, stops once the list holds MaxMonitorCount rows,
 * and wraps each accepted dictionary entry in a new MonitorODItem. Swap exchanges two items'
 * contents in place, not their list positions.
 */
using System.Collections.Generic;

namespace ServoLib.UI
{
    /// <summary>
    /// 参数监控表格的数据类
    /// </summary>
    public class ObjectDictionaryData
    {
        /// <summary>
        /// 各列参数
        /// </summary>
        public List<MonitorODItem> items = new List<MonitorODItem>();

        // 参数监控表的最大行数
        public int MaxMonitorCount = 20;
        
        /// <summary>
        /// 检查待添加项是否已存在
        /// </summary>
        /// <param name="item">新建项</param>
        /// <returns>若Index与SubIndex均与items中某项相同返回true，否则返回false</returns>
        public bool Contain(ObjectDictionaryItem item)
        {
            if (item == null)
            {
                return false;
            }

            bool bRet = false;
            
            foreach (MonitorODItem odItem in items)
            {
                // Only index and subindex are compared, so two entries that differ only in name or
                // type count as duplicates.
                if (odItem.ParamSubIndex == item.ParamSubIndex && 
                    odItem.ParamIndex == item.ParamIndex)
                {
                    bRet = true;
                    return bRet;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 检查待添加项是否已存在
        /// </summary>
        /// <param name="idx">Index</param>
        /// <param name="subIdx">SubIndex</param>
        /// <returns>若Index与SubIndex均与items中某项相同返回true，否则返回false</returns>
        public bool Contain(int idx, int subIdx)
        {
            bool bRet = false;

            foreach (MonitorODItem odItem in items)
            {
                if (odItem.ParamSubIndex == subIdx &&
                    odItem.ParamIndex == idx)
                {
                    bRet = true;
                    return bRet;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 向参数监控表格中添加新行
        /// </summary>
        public bool Add(ObjectDictionaryItem item)
        {
            if (Contain(item))
            {
                return false;
            }

            // 若新行即将被加入到参数监控表格之前，最大行数已满
            if (items.Count == this.MaxMonitorCount)
            {
                // With the default limit of 20, a call made while Count is 20 ends here without
                // adding anything.
                return false;
            }

            // The parameter's static type is ObjectDictionaryItem, so the base CopyForm overload
            // is chosen and the new row starts with a null current buffer even if a MonitorODItem
            // is passed in.
            MonitorODItem odItem = new MonitorODItem();

            // 赋值应用参数字典默认值
            odItem.CopyForm( item );
            // 添加参数监控项
            items.Add(odItem);

            return true;
        }

        /// <summary>
        /// 从参数监控表格中删除指定行的数据项
        /// </summary>
        public void Delete(MonitorODItem odItem)
        {
            // An item that is not in the list is ignored, and when it is present only its first
            // occurrence is removed.
            if (items.Contains(odItem))
            {
                items.Remove(odItem);
            }
        }

        /// <summary>
        /// 用于交换参数监控中的两个数据项
        /// </summary>
        public bool Swap(MonitorODItem item1, MonitorODItem item2)
        {
            if (item1 == null || item2 == null)
            {
                return false;
            }

            // 交换list列表项
            MonitorODItem odItem1 = new MonitorODItem();
            // The temporary copy is needed because item1 is overwritten first. The MonitorODItem
            // overload also moves the buffers, but RowIdx is not copied, so each object keeps its
            // row index.
            odItem1.CopyForm(item1);

            item1.CopyForm(item2);
            item2.CopyForm(odItem1);

            return true;
        }
    }
}
