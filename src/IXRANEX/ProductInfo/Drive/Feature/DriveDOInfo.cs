/*
 * Output counterpart of DriveDIInfo with no members of its own; both constructors forward
 * unchanged to DrivePortInfo.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    public class DriveDOInfo : DrivePortInfo
    {
        public DriveDOInfo(ushort pFuncPnAddr, ushort pFunc, ushort sFuncPnAddr, ushort sFunc, ushort tFuncPnAddr, ushort tFunc)
            : base(pFuncPnAddr, pFunc, sFuncPnAddr, sFunc, tFuncPnAddr, tFunc)
        {
        }

        public DriveDOInfo(ushort funcPnAddr, ushort funcBitMask, ushort funcBitOffset, ushort search)
            : base(funcPnAddr, funcBitMask, funcBitOffset, search)
        {
        }
    }
}
