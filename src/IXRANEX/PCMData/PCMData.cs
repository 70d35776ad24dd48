/*
 * Base for per-device parameter sets. It holds a dictionary from register address to PCMParameter
 * and a device address, and its save/load hooks do nothing here until a device class such as
 * PCM8LCData overrides them.
 */
using System;
using System.Collections.Generic;
using IXRANEX.PCMData;

namespace IXRANEX.PCMData
{
    public class PCMData
    {
        protected int deviceAddress = -1;
        protected Dictionary<ushort, PCMParameter> theParameters = new Dictionary<ushort, PCMParameter>();
        
        public int DeviceAddress
        {
            get 
            {
                return deviceAddress; 
            }
            set
            { 
                deviceAddress = value; 
            }
        }
        public ushort GetID()
        {            
            ushort value = 0;
            PCMParameter aPCMParameter = GetParameter(500);
            if (aPCMParameter != null)
            {
                // Reads the table default at address 500, not the editable Buffer, and returns 0
                // when no such parameter exists.
                value = BitConverter.ToUInt16(aPCMParameter.Bfm.DefaultValue, 0);
            }
            return value; 
        }
        public PCMParameter GetParameter(ushort address)
        {
            if (!theParameters.ContainsKey(address))
            {
                return null;
            }
            return theParameters[address];
        }
        public virtual uint GetSaveData(ushort[] buffer)
        {
            return 0;
        }
        public virtual void SetSaveData(ushort[] buffer, uint length)
        {
        }
    }
}
