/*
 * Holds one parameter's read and write state: per-operation enable flags, a compare result, its
 * address and byte size, and three 8-byte buffers. The validity of each buffer is tracked as bits
 * 0, 1 and 2 of CtrlWord.
 */
namespace ServoLib.DataX
{    
    public class ParamDataX
    {
        private bool enableRead = false;

        public bool EnableRead { get =>enableRead; set => enableRead = value; }

        private bool enableWrite = false;
        public bool EnableWrite { get => enableWrite; set => enableWrite = value; }
        
        private bool enableBatchRead = false;
        public bool EnableBatchRead { get => enableBatchRead; set => enableBatchRead = value; }

        private bool enableBatchWrite = false;
        public bool EnableBatchWrite { get => enableBatchWrite; set => enableBatchWrite = value; }
        
        private uint compareResult = 0;
        public uint CompareResult { get => compareResult; set => compareResult = value; }
        
        private ushort pnAddr = 0;
        public ushort PnAddr { get => pnAddr; set => pnAddr = value; }
       
        private int byteSize = 0;
        public int ByteSize { get => byteSize; set => byteSize = value; }
        
        private uint ctrlWord = 0;

        public uint CtrlWord { get => ctrlWord; set => ctrlWord = value;}
        
        /// <summary>
        /// Each flag property reads and writes one CtrlWord bit. Clearing uses a 16-bit mask, so it
        /// also zeroes bits 16 to 31, while setting a flag keeps the upper bits. For example,
        /// CtrlWord 0x0001_0003 becomes 0x0000_0002 after NowValueIsValid = false.
        /// </summary>
        public bool NowValueIsValid 
        { 
            get => ( (ctrlWord & 0x0001 ) == 0x0001); 
            set
            {
                ctrlWord = value ? ((ctrlWord) | 0x0001) : ((ctrlWord) & 0xFFFE);
            }
        }

        public bool SetValueIsValid
        {
            get => ( (ctrlWord & 0x0002) == 0x0002); 
            set 
            {
                ctrlWord = value ? ((ctrlWord) | 0x0002) : ((ctrlWord) & 0xFFFD); 
            }
        }

        public bool BakValueIsValid
        {
            get => ((ctrlWord & 0x0004) == 0x0004);
            set 
            {
                ctrlWord = value ? ((ctrlWord) | 0x0004) : ((ctrlWord) & 0xFFFB);
            }
        }

        /// <summary>
        /// Each buffer is fixed at 8 bytes, and the getter hands out the array itself, so callers
        /// fill it in place. ByteSize is not checked against this length here.
        /// </summary>
        private byte[] nowBuffer = new byte[ 8 ];
        public byte[] NowBuffer { get => nowBuffer; }

        private byte[] setBuffer = new byte[ 8 ];
        public byte[] SetBuffer { get => setBuffer; }

        private byte[] bakBuffer = new byte[ 8 ];
        public byte[] BakBuffer { get => bakBuffer; } 
    }
}
