/*
 * Turns entries from a PnInfoManager into ParameterInfo objects. Get looks the entry up by address
 * and turns its P, S, T and Enable flags into 1 or 0. It renumbers the entry's data-type code
 * through DataType and trims the default, minimum and maximum buffers to that type's width through
 * ParameterValue. Get returns null when the lookup finds nothing.
 */
using System;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.Device {
    public class ParameterInfoManager {
        public PnInfoManager PnInfoMgr {
            get {
                return thePnInfoMgr;
            }
        }
        private PnInfoManager thePnInfoMgr = null;
        public ParameterInfoManager(PnInfoManager pnInfoMgr) {
            thePnInfoMgr = pnInfoMgr;
        }

        public ParameterInfo Get(uint pnAddr) {
            // The address is cast to ushort, so values above 65535 wrap: 65546 looks up address
            // 10.
            PnInfo  pnInfo = thePnInfoMgr.GetPnInfo((ushort)pnAddr);
            if (pnInfo == null)
                return null;

            ParameterInfo retv = new ParameterInfo(pnInfo.Address,
                (ushort)pnInfo.EffectiveTime,
                (ushort)(pnInfo.P ? 1 : 0),
                (ushort)(pnInfo.S ? 1 : 0),
                (ushort)(pnInfo.T ? 1 : 0),
                DataType(pnInfo.DataType),
                ParameterValue(pnInfo.DataType, pnInfo.DefaultValue),
                ParameterValue(pnInfo.DataType, pnInfo.MinValue),
                ParameterValue(pnInfo.DataType, pnInfo.MaxValue),
                (ushort)(pnInfo.Enable ? 1 : 0)
            );
            return retv;
        }

        /// <summary>
        /// Maps source type codes to the codes ParameterInfo lists: 10→2, 11→0, 20→3, 21→1, 30→4
        /// and 22→5. Any other code falls through and returns 0xffff.
        /// </summary>
        private ushort DataType(uint dataType) {
            ushort t = 0xffff;
            switch (dataType) {
                case 10:
                    t = 2;
                    break;
                case 11:
                    t = 0;
                    break;
                case 20:
                    t = 3;
                    break;
                case 21:
                    t = 1;
                    break;
                case 30:
                    t = 4;
                    break;
                case 22:
                    t = 5;
                    break;
            }

            return t;
        }

        /// <summary>
        /// Width uses the same source codes: 2 bytes for 10 and 11, 4 for 20, 21 and 30, and 8 for
        /// 22. Any other code gives 0 and an empty array. Only the first width bytes are copied, so
        /// a 4-byte buffer under code 10 keeps bytes 0 and 1. A shorter buffer makes Array.Copy
        /// throw.
        /// </summary>
        private byte[] ParameterValue(uint dataType, byte[] buffer) {
            int len = 0;
            switch (dataType) {
                case 10:
                case 11:
                    len = 2;
                    break;
                case 20:
                case 21:
                case 30:
                    len = 4;
                    break;
                case 22:
                    len = 8;
                    break;
            }
            byte[] retv = new byte[len];
            Array.Copy(buffer, 0, retv, 0, retv.Length);
            return retv;
        }
    }
}
