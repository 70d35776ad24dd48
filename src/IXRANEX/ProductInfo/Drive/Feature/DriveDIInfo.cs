/*
 * Adds nothing to DrivePortInfo: one constructor forwards a real port's per-mode addresses, and
 * the other forwards a virtual port's bit field.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class DriveDIInfo : DrivePortInfo
    {
        public DriveDIInfo(ushort pFuncPnAddr, ushort pFunc, ushort sFuncPnAddr, ushort sFunc, ushort tFuncPnAddr, ushort tFunc)
            : base(pFuncPnAddr, pFunc, sFuncPnAddr, sFunc, tFuncPnAddr, tFunc)
        {
        }

        public DriveDIInfo(ushort funcPnAddr, ushort funcBitMask, ushort funcBitOffset, ushort search)
            : base(funcPnAddr, funcBitMask, funcBitOffset, search)
        {
        }
    }
}
