/*
 * Holds one port entry as a 16-bit parameter address and its 16-bit value, both zero by default.
 * The properties store and return them unchanged.
 */
namespace ServoLib.UI
{
    public class PortCtrlData
    {
        #region 端口类型
        /// <summary>
        /// 端口项 参数地址
        /// </summary>
        public ushort PnAddr
        {
            set { this.pnAddr = value; }
            get { return this.pnAddr; }
        }
        private ushort pnAddr = 0;
        /// <summary>
        /// 端口项 参数值 
        /// </summary>
        public ushort PnValue
        {
            set { this.pnValue = value; }
            get { return this.pnValue; }
        }
        private ushort pnValue = 0;
        #endregion
    }
}
