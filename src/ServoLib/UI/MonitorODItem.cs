
/*
 * Holds one row of the parameter monitor table by adding two things to a dictionary entry: the raw
 * bytes last held for the parameter and a row index string. The two CopyForm overloads fill an
 * item from either a plain dictionary entry or another monitor item, and only the second also
 * carries the buffer.
 */
namespace ServoLib.UI
{
    /// <summary>
    /// 参数监控表格的数据项类
    /// </summary>
    public class MonitorODItem : ObjectDictionaryItem
    {
        /// <summary>
        /// 参数当前值对应的缓存数据
        /// </summary>
        private byte[] paramCurrentBuffer = null;
        public byte[] ParamCurrentBuffer
        {
            get { return paramCurrentBuffer; }
            set { paramCurrentBuffer = value; }
        }

        /// <summary>
        /// Neither CopyForm overload copies this field, so a row index stays with its object when
        /// the object's contents are overwritten.
        /// </summary>
        private string rowIdx;
        /// <summary>
        /// 在Datagridview中所处的行索引
        /// </summary>
        public string RowIdx
        {
            get { return rowIdx; }
            set { rowIdx = value; }
        }

        /// <summary>
        /// 利用参数字典中的值对其赋值
        /// </summary>
        public void CopyForm(ObjectDictionaryItem odItem)
        {
            // The current buffer and RowIdx are left as they were, so an item refilled from the
            // dictionary keeps its old value bytes.
            this.ParamName = odItem.ParamName;
            this.ParamSubIndex = odItem.ParamSubIndex;
            this.ParamIndex = odItem.ParamIndex;
            this.ParamDataType = odItem.ParamDataType;
            this.ParamDefaultValue = odItem.ParamDefaultValue;

            this.ParamPnAddress = odItem.ParamPnAddress;
        }

        /// <summary>
        /// 利用参数监控表格中的值对其赋值
        /// </summary>
        public void CopyForm(MonitorODItem odItem)
        {
            this.ParamName = odItem.ParamName;
            this.ParamSubIndex = odItem.ParamSubIndex;
            this.ParamIndex = odItem.ParamIndex;
            this.ParamDataType = odItem.ParamDataType;
            this.ParamDefaultValue = odItem.ParamDefaultValue;

            this.ParamPnAddress = odItem.ParamPnAddress;
            // Only the array reference is assigned, so both items share one array and a change to
            // its bytes shows in each.
            this.ParamCurrentBuffer = odItem.ParamCurrentBuffer;
        }
    }
}
