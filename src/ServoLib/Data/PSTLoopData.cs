/*
 * Holds one byte buffer per address, copied from each parameter's DefValue when Initialize runs.
 * After that the address set is fixed: Set only overwrites buffers already present.
 */
using System;
using System.Collections.Generic;
using ServoLib.Device;

namespace ServoLib.Data
{
    /// <summary>
    /// 펄스 모션에서 사용하는 루프게인 정보를 보관 및 관리.
    /// </summary>
    public class PSTLoopData
    {
        Dictionary<uint/*address*/, byte[]> data = new Dictionary<uint, byte[]>();

        public uint[] GetAddresses()
        {
            uint[] addresses = new uint[data.Keys.Count];
            data.Keys.CopyTo(addresses, 0);
            return addresses;
        }
        /// <summary>
        /// Unknown addresses return false. For known ones exactly the stored length is copied, so a
        /// shorter buffer makes Array.Copy throw.
        /// </summary>
        public bool Set(uint address, byte[] buffer)
        {
            if (data.ContainsKey(address) == false)
                return false;
            Array.Copy(buffer, data[address], data[address].Length);
            return true;
        }
        /// <summary>
        /// Hands out the stored array itself; an unknown address yields a new zeroed 4-byte array
        /// that is not stored.
        /// </summary>
        public byte[] Get(uint address)
        {
            if (data.ContainsKey(address) == false)
                return new byte[4];
            return data[address];
        }

        public void Initialize(ParameterInfoManager piManager)
        {
            Initialize(piManager, PLoopAddress.items);
            Initialize(piManager, SLoopAddress.items);
            Initialize(piManager, TLoopAddress.items);
        }

        /// <summary>
        /// Addresses already present are skipped, so repeated calls keep current values; addresses
        /// piManager lacks are left out.
        /// </summary>
        private void Initialize(ParameterInfoManager piManager, uint[] addressList)
        {
            foreach (uint address in addressList)
            {
                if (data.ContainsKey(address))
                    continue;

                ParameterInfo info = piManager.Get(address);
                if (info == null)
                    continue;

                byte[] buffer = new byte[info.DefValue.Length];
                Array.Copy(info.DefValue, buffer, buffer.Length);

                data.Add(address, buffer);
            }
        }
    }
}
