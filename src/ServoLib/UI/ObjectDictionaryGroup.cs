/*
 * Groups dictionary entries under a name and keeps a name-to-position map into the Items list.
 * Both collections have public setters and nothing here links them, so callers must keep ODDict's
 * indexes matching Items.
 */
using System.Collections.Generic;

namespace ServoLib.UI
{
    /// <summary>
    /// 参数组类
    /// </summary>
    public class ObjectDictionaryGroup
    {
        /// <summary>
        /// 参数组名
        /// </summary>
        private string groupName;
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
        
        /// <summary>
        /// 保存属于该参数组的全部参数
        /// </summary>
        private List<ObjectDictionaryItem> items = new List<ObjectDictionaryItem>();
        public int Count
        {
            // Returns 0 instead of throwing when Items has been set to null.
            get { if (items != null) return items.Count; else return 0; }
        }
        public List<ObjectDictionaryItem> Items
        {
            get { return items; }
            set { items = value; }
        }

        // 以名称为索引，存储该参数项在item中的索引号。
        private Dictionary<string, int> oDDict = new Dictionary<string, int>();
        public Dictionary<string, int> ODDict
        {
            get { return oDDict; }
            set { oDDict = value; }
        }
    }
}
