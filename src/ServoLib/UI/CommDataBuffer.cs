namespace ServoLib.UI
{
    /// <summary>
    /// Value bytes of the parameter editor's comm buffer, packed back to back in command order.
    /// </summary>
    public class CommDataBuffer
    {
        public CommDataBuffer(uint maxLength)
        {
            items = new byte[maxLength];
        }

        public byte[] Items
        {
            get { return items; }
        }

        public uint DataIndex
        {
            get { return dataIndex; }
            set { dataIndex = value; }
        }

        private byte[] items;
        private uint dataIndex = 0;
    }
}
