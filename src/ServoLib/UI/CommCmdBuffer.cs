namespace ServoLib.UI
{
    /// <summary>
    /// Command list of the parameter editor's comm buffer: cmdLength uints per command (device
    /// serial, address, byte count), room for maxCmdCount commands.
    /// </summary>
    public class CommCmdBuffer
    {
        public CommCmdBuffer(uint cmdLength, uint maxCmdCount)
        {
            items = new uint[cmdLength * maxCmdCount];
        }

        public uint[] Items
        {
            get { return items; }
        }

        public uint CmdCount
        {
            get { return cmdCount; }
            set { cmdCount = value; }
        }

        public uint CmdIndex
        {
            get { return cmdIndex; }
            set { cmdIndex = value; }
        }

        private uint[] items;
        private uint cmdCount = 0;
        private uint cmdIndex = 0;
    }
}
