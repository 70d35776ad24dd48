/*
 * One register's editable value: a 4-byte buffer, zeros at first, paired with the BFM that
 * describes it.
 */
using System;

namespace IXRANEX.PCMData
{
    public class PCMParameter
    {
        private BFM bfm = null;
        private byte[] buffer = new byte[4];
        public BFM Bfm
        {
            get { return bfm; }
            set { bfm = value; }
        }
        public byte[] Buffer
        {
            get { return buffer; }
            set { buffer = value; }
        }
    }
}
