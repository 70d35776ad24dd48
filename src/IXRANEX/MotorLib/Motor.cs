/*
 * Holds one motor's parameters twice: in a list kept in registration order for index access, and
 * in a dictionary keyed by ID for lookup. Both are filled only through the protected AddParam. A
 * separate protected ID list, filled directly by subclasses, sets the order that GetParamIDList
 * reports and is never checked against the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace IXRANEX.MotorLib
{
    /// <summary>
    /// 电机定义
    /// </summary>
    public class Motor
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 显示名
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public string MotorClassName
        {
            get { return motorClassName; }
            set { motorClassName = value; }
        }

        /// <summary>
        /// 获取参数ID列表
        /// </summary>
        public UInt32[] GetParamIDList()
        {
            // Returns a fresh array, so callers can't change the stored list through it.
            return theParamIDList.ToArray();
        }

        /// <summary>
        /// 获取参数个数
        /// </summary>
        public int GetParamCount()
        {
            return theParamList.Count;
        }

        /// <summary>
        /// 通过索引获取参数对象
        /// </summary>
        /// <param name="index">0 to GetParamCount()-1</param>
        /// <returns>null: index out range</returns>
        public MotorParam GetParamByIndex(int index)
        {
            // Any index outside 0..count-1, negatives included, gives null instead of throwing.
            if (index >= 0 && index < theParamList.Count)
            {
                return theParamList[index];
            }
            return null;
        }

        /// <summary>
        /// 通过ID获取参数对象
        /// </summary>
        /// <param name="id">(Index*100+SubIndex)</param>
        /// <returns>null: 没有指定ID的参数对象</returns>
        public MotorParam GetParamByID(UInt32 id)
        {
            if (theParamDict.ContainsKey(id))
            {
                return theParamDict[id];
            }
            return null;
        }

        /// <summary>
        /// 添加参数对象
        /// </summary>
        /// <param name="param">参数对象</param>
        protected void AddParam(MotorParam param)
        {
            // The list always grows, but the dictionary keeps only the first parameter for each
            // ID. A duplicate still counts in GetParamCount and appears in GetParamByIndex, yet
            // GetParamByID returns the earlier one.
            theParamList.Add(param);
            if (!theParamDict.ContainsKey(param.ID))
            {
                theParamDict.Add(param.ID, param);
            }
            else
            {
                // 已有ID, 异常
                // 可能在设计电机定义的时候有重复定义
                // do nothing
            }
        }

        public void Clear()
        {
            // Only the list and the dictionary are emptied. theParamIDList keeps its IDs, and
            // GetParamByID returns null for each of them afterwards.
            theParamList.Clear();
            theParamDict.Clear();
        }

        private string name = "";
        private string text = "";
        private string note = "";
        private string motorClassName = "";
        protected List<UInt32> theParamIDList = new List<UInt32>();
        private List<MotorParam> theParamList = new List<MotorParam>();
        private Dictionary<UInt32, MotorParam> theParamDict = new Dictionary<UInt32, MotorParam>();
    }
}
