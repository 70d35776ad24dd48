namespace ServoLib.UI.ECam
{
    /// <summary>
    /// 电子凸轮参数面板单行Buffer
    /// </summary>
    public class ECamParamViewBuffer
    {
        private uint address;
        private bool isGroupTitle = false;
        private bool isReadonly = false;
        private string[] buffer = new string[] { "", "" };

        /// <summary>
        /// 参数地址，组标题行不用
        /// </summary>
        public uint Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// 组标题行
        /// </summary>
        public bool IsGroupTitle
        {
            get { return isGroupTitle; }
            set { isGroupTitle = value; }
        }

        public bool IsReadonly
        {
            get { return isReadonly; }
            set { isReadonly = value; }
        }

        /// <summary>
        /// The live cells of the row: [0] name, [1] value.
        /// </summary>
        public string[] Buffer
        {
            get { return buffer; }
        }
    }
}
