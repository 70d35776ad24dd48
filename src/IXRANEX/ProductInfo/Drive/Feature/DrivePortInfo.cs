namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Where one digital port keeps its function code: a real port has one function parameter per
    /// control mode (P, S, T); a virtual port shares a parameter word with others and owns the
    /// bits under FuncBitMask, shifted by FuncBitOffset.
    /// </summary>
    public class DrivePortInfo
    {
        /// <summary>
        /// A real port. The default function codes of each mode are given by the loaders but read
        /// by nothing, so they are not kept.
        /// </summary>
        public DrivePortInfo(ushort pFuncPnAddr, ushort pFunc, ushort sFuncPnAddr, ushort sFunc, ushort tFuncPnAddr, ushort tFunc)
        {
            PFuncPnAddr = pFuncPnAddr;
            SFuncPnAddr = sFuncPnAddr;
            TFuncPnAddr = tFuncPnAddr;
        }

        /// <summary>
        /// A virtual port: its bit field in one function parameter (the search code is not kept).
        /// </summary>
        public DrivePortInfo(ushort funcPnAddr, ushort funcBitMask, ushort funcBitOffset, ushort search)
        {
            FuncPnAddr = funcPnAddr;
            FuncBitMask = funcBitMask;
            FuncBitOffset = funcBitOffset;
        }

        public ushort PFuncPnAddr { get; set; }
        public ushort SFuncPnAddr { get; set; }
        public ushort TFuncPnAddr { get; set; }

        public ushort FuncPnAddr { get; set; }
        public ushort FuncBitMask { get; set; }
        public ushort FuncBitOffset { get; set; }
    }
}
