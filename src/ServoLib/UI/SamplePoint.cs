/*
 * Holds one sample: an X value plus independent Y fields for float, signed, unsigned and bit data,
 * of which a reader uses the one matching the signal type.
 */
namespace ServoLib.UI
{
    /// <summary>
    /// As a struct, setting a property on a copy leaves the original unchanged.
    /// </summary>
    public struct SamplePoint
    {
        private float x;
        public float X
        {
            get { return x; }
            set { x = value; }
        }

        private float ySingle;
        //Single / Int32 / UInt32 / UInt32
        public float YSingle
        {
            get { return ySingle; }
            set { ySingle = value; }
        }

        private int yInt32;
        public int YInt32
        {
            get { return yInt32; }
            set { yInt32 = value; }
        }

        private uint yUInt32;
        public uint YUInt32
        {
            get { return yUInt32; }
            set { yUInt32 = value; }
        }

        private uint yBit;
        //Only for bit signal.
        public uint YBit
        {
            get { return yBit; }
            set { yBit = value; }
        }
    }
}
