/*
 * Wraps a byte array sized once at construction, plus a byte count that starts at zero and is set
 * separately.
 */
namespace ServoLib.FileX
{
    public class FileBuffer
    {
        private byte[] data = null;
        private int dataByteSize = 0;

        public byte[] Data
        {
            get { return this.data; }
        }

        public int DataByteSize
        {
            get { return this.dataByteSize; }
            // Nothing here compares the count with Data.Length, so callers keep it within the
            // array.
            set { this.dataByteSize = value; }
        }

        public FileBuffer(int byteSize)
        {
            data = new byte[byteSize];
        }
    }
}
