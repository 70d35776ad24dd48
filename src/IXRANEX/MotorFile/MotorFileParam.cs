/*
 * Describes one parameter record: an address (index and subindex), a bit mask and offset, and up
 * to 22 data bytes, which together with five UInt16 fields fit a 32-byte file record.
 */
using System;

namespace IXRANEX.MotorFile
{
	////MotorFileParam
	public class MotorFileParam
	{
        private UInt16 index;
        private UInt16 subIndex;

        private UInt16 bitMask;
        private UInt16 bitOffset;
        private UInt16 dataByteSize;
        /// <summary>
        /// Fixed at 22 bytes, so DataByteSize must stay at 22 or less for Save and Load to copy
        /// data without throwing.
        /// </summary>
        private byte[] dataBuffer = new byte[22];

        public uint ID
        {
            // The combined ID is index × 100 + subIndex, so a subindex of 100 or more collides
            // with the next index. Example: index 1, sub 100 and index 2, sub 0 both give 200.
            get { return ((UInt32)index)*100 + subIndex; }
        }

        public UInt16 Index
        {
            get { return index; }
            set { index = value; }
        }

        public UInt16 SubIndex
        {
            get { return subIndex; }
            set { subIndex = value; }
        }

        public UInt16 BitMask
        {
            get { return bitMask; }
            set { bitMask = value; }
        }

        public UInt16 BitOffset
        {
            get { return bitOffset; }
            set { bitOffset = value; }
        }

        public UInt16 DataByteSize
        {
            get { return dataByteSize; }
            set { dataByteSize = value; }
        }

        public byte[] DataBuffer
        {
            get { return dataBuffer; }
        }
	} // end of "MotorFileParam".
}
