/*
 * Carries the inputs of the read-all, write-all and restore workers: the parameter editor data
 * they read from and write to, a group index that defaults to -1, and a flag for the extended
 * group. Drive information is read through DrvInfo from the base class.
 */
using ServoLib.DataX;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// 参数读取、写入及恢复工作者的参数
    /// </summary>
    public class ParamsWorkerParameter : DrvCommWorkerParam
    {
        /// <summary>
        /// 参数数据管理对象
        /// </summary>
        public ParamEditorDataX Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        /// <summary>
        /// 参数组索引
        /// </summary>
        public int GroupIndex
        {
            get { return this.groupIndex; }
            set { this.groupIndex = value; }
        }

        /// <summary>
        /// 是否为扩展参数组
        /// </summary>
        public bool CustomGroup
        {
            get { return this.customGroup; }
            set { this.customGroup = value; }
        }

        #region 变量

        /// <summary>
        /// 参数数据管理对象
        /// </summary>
        private ParamEditorDataX data = null;

        /// <summary>
        /// 参数组索引
        /// </summary>
        private int groupIndex = -1;

        /// <summary>
        /// 是否为扩展参数组
        /// </summary>
        private bool customGroup = false;

        #endregion
    }
}
