/*
 * Holds one motor parameter's defined, read and write byte images, each starting as 32 bytes, with
 * ByteSize giving how many leading bytes are used. ID starts at 0xFFFF until it is set.
 */
namespace ServoLib.UI
{
    using System;

    /*****************************************************************************************/

    public class MotorParamBuffer
    {
        public UInt32 ID
        {
            get { return id; }
            set { id = value; }
        }
        private UInt32 id = 0xFFFF;

        public int ByteSize
        { 
            get { return byteSize; }
            set { byteSize = value; }
        }

        public byte[] DefinedBuffer
        {
            get { return definedBuffer; }
            set { definedBuffer = value; }
        }
        private byte[] definedBuffer = new byte[32];

        /// <summary>
        /// ReadBuffer has no setter, so callers fill the fixed 32-byte array in place, as the read
        /// worker does with Array.Copy.
        /// </summary>
        public byte[] ReadBuffer
        {
            get { return readBuffer; }
        }
        private byte[] readBuffer = new byte[32];

        public byte[] WriteBuffer
        {
            get { return writeBuffer; }
            set { writeBuffer = value; }
        }
        private byte[] writeBuffer = new byte[32];

        private int byteSize = 0;
    }
}
