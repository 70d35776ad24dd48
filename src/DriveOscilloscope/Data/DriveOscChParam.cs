/*
 * Describes one selectable oscilloscope signal: its 16-bit drive ID, a 32-bit catalogue key, a
 * data-type code, and a bit mask and offset that the catalogue fills in for the digital-input and
 * digital-output entries.
 */
namespace DriveOscilloscope.Data
{
    public class DriveOscChParam
    {
        // How the run worker decodes a 4-byte sample of this parameter (the catalogue's
        // DriveOscPreDef.TYPE_DATA_* codes in the same order).
        public const int DATATYPE_F32 = 0;
        public const int DATATYPE_S32 = 1;
        public const int DATATYPE_U16INBIT = 2;
        public const int DATATYPE_BOOLINBIT = 3;

        private int index = (-1);
        public int Index 
        {
            get { return index; }
            set { index = value; }
        }

        private ushort u16ID;
        public ushort U16ID 
        {
            get { return u16ID; }
            set { u16ID = value; }
        }

        /// <summary>
        /// Key into the catalogue dictionary. It equals U16ID for whole-value entries. For
        /// single-bit entries it combines the ID with the bit offset, so several entries can share
        /// one U16ID and still have distinct keys.
        /// </summary>
        private uint u32ID;
        public uint U32ID
        {
            get { return u32ID; }
            set { u32ID = value; }
        }

        private int dataType = DriveOscPreDef.TYPE_DATA_INT32;
        public int DataType 
        {
            get { return dataType; }
            set { dataType = value; }
        }

        private uint bitMask;
        public uint BitMask 
        {
            get { return bitMask; }
            set { bitMask = value; }
        }

        /// <summary>
        /// Stays 0 for every catalogue entry that is not a single bit, including the DI and DO word
        /// entries.
        /// </summary>
        private int bitOffset;
        public int BitOffset 
        {
            get { return bitOffset; }
            set { bitOffset = value; }
        }

        private string text = "";
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }
}
