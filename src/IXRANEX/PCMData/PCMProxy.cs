/*
 * Ties a bus address, model string, view title and view object to one PCMData and forwards save
 * and load to it. When no data object is set, save and load do nothing. Neither constructor
 * creates the data, so callers must assign ThePCMData.
 */
using System;

namespace IXRANEX.PCMData
{
    public class PCMProxy
    {
        private int ibusAddress = -1;
        private string model = "";
        private string viewTitle = "";
        private PCMData thePCMData = null;
        private Object thePCMView = null;
        public int IbusAddress
        {
            get { return ibusAddress; }
            set { ibusAddress = value; }
        }

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        public string ViewTitle
        {
            get { return viewTitle; }
            set { viewTitle = value; }
        }

        public PCMData ThePCMData
        {
            get { return thePCMData; }
            set { thePCMData = value; }
        }

        public object ThePCMView
        {
            get { return thePCMView; }
            set { thePCMView = value; }
        }

        public PCMProxy()
        { 
        }

        public PCMProxy(int _ibusAddress, string _model)
        {
            ibusAddress = _ibusAddress;
            model = _model;
        }

        /// <summary>
        /// Returns 0 without touching buffer when no data object is set.
        /// </summary>
        public uint GetSaveData(ushort[] buffer)
        {
            if (thePCMData==null)
            { 
                return 0; 
            }
            return thePCMData.GetSaveData(buffer);
        }
        
        /// <summary>
        /// PCM8LCData applies the buffer only when its own DeviceAddress matches the buffer's first
        /// word, and nothing here copies IbusAddress into it.
        /// </summary>
        public void SetSaveData(ushort[] buffer, uint length)
        {
            if (thePCMData == null) 
            { 
                return; 
            }
            thePCMData.SetSaveData(buffer, length);
        }
    }
}
