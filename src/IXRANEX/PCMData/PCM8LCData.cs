/*
 * Keeps an eight-channel device's parameters, one PCMParameter per PCM8LCTC table entry, and
 * converts them to and from a flat ushort save buffer. The constructor fills each parameter with
 * its table default. GetSaveData writes a header and then a fixed list of address sections;
 * SetSaveData reads back whatever sections a matching buffer lists. Each value travels as one
 * ushort built from its parameter's first two bytes.
 */
using System;
using IXRANEX.PCMData;

namespace IXRANEX.PCMData
{
    public class PCM8LCData : PCMData
    {
        private const int channelsCount = 8;

        public int ChannelsCount { get { return channelsCount; } }

        /// <summary>
        /// Layout: [0] device address, [1] ID taken from parameter 500's Buffer, [2] section count,
        /// then for each section its start address, its length and that many values. Seventeen
        /// sections carrying 195 values give 3 + 17·2 + 195 = 232 words, which is the returned
        /// length, so buffer must hold at least 232. The section list ignores SaveToEEPROM.
        /// </summary>
        public override uint GetSaveData(ushort[] buffer)
        {
            ushort i = 0;
            ushort sectionCount = 0;
            PCMParameter aPCMParameter = null;

            // A DeviceAddress of −1 is written as 65535.
            buffer[i++] = (ushort)deviceAddress;
            aPCMParameter = GetParameter(500);
            buffer[i++] = (ushort)(aPCMParameter.Buffer[0] | (aPCMParameter.Buffer[1] << 8));
            // Slot 2 is reserved here and filled only after all sections are counted.
            i++; // Adjust for sectionCount

            i = GetSectionSaveData(buffer, i, 110, 8);
            sectionCount++;

            i = GetSectionSaveData(buffer, i, 140, 8);
            sectionCount++;

            for (ushort j = 0; j < channelsCount; j++)
            {
                i = GetSectionSaveData(buffer, i, (ushort)(210 + j * 7), 7);
                sectionCount++;
            }

            i = GetSectionSaveData(buffer, i, 300, 30);
            sectionCount++;

            i = GetSectionSaveData(buffer, i, 330, 18);
            sectionCount++;

            i = GetSectionSaveData(buffer, i, 360, 20);
            sectionCount++;

            i = GetSectionSaveData(buffer, i, 380, 20);
            sectionCount++;

            i = GetSectionSaveData(buffer, i, 430, 20);
            sectionCount++;

            i = GetSectionSaveData(buffer, i, 450, 12);
            sectionCount++;

            i = GetSectionSaveData(buffer, i, 496, 3);
            sectionCount++;

            buffer[2] = sectionCount; // Update the SectionCount field
            return i;
        }

        private ushort GetSectionSaveData(ushort[] buffer,
            ushort bufferIndex, ushort bfmAddress, ushort bfmCount)
        {
            buffer[bufferIndex++] = bfmAddress;
            buffer[bufferIndex++] = bfmCount;

            PCMParameter aPCMParameter = null;
            for (ushort j = 0; j < bfmCount; j++)
            {
                aPCMParameter = GetParameter(bfmAddress++);
                buffer[bufferIndex++] = (ushort)(aPCMParameter.Buffer[0] | (aPCMParameter.Buffer[1] << 8));
            }
            return bufferIndex;
        }

        public override void SetSaveData(ushort[] buffer, uint length)
        {
            PCMParameter aPCMParameter = GetParameter(500);
            ushort vmID = (ushort)(aPCMParameter.Buffer[0] | (aPCMParameter.Buffer[1] << 8));

            ushort i = 0;
            // A buffer whose first two words differ from this device's address and current ID is
            // ignored and changes nothing. Otherwise each listed section overwrites the named
            // parameters; an address missing from the table makes GetParameter return null, and
            // the write then throws NullReferenceException.
            if (buffer[i] != (ushort)deviceAddress || buffer[i + 1] != vmID) { return; }

            i += 2;

            ushort sectionCount = buffer[i++];

            ushort bfmAddress = 0;
            ushort bfmCount = 0;

            for (ushort j = 0; j < sectionCount; j++)
            {
                bfmAddress = buffer[i++];
                bfmCount = buffer[i++];

                i = SetSectionSaveData(buffer, i, bfmAddress, bfmCount);
            }
        }

        private ushort SetSectionSaveData(ushort[] buffer,
            ushort bufferIndex, ushort bfmAddress, ushort bfmCount)
        {
            for (ushort j = 0; j < bfmCount; j++)
            {
                PCMParameter aPCMParameter = GetParameter(bfmAddress++);
                // Only bytes 0 and 1 change; bytes 2–3 keep their values, and MinValue and
                // MaxValue are not consulted.
                aPCMParameter.Buffer[0] = (byte)(buffer[bufferIndex] & 0xff);
                aPCMParameter.Buffer[1] = (byte)((buffer[bufferIndex] >> 8) & 0xff);
                bufferIndex++;
            }

            return bufferIndex;
        }

        public PCM8LCData()
        {
            Initialize();
        }

        private void Initialize()
        {
            InitializeParameters();        
        }

        private void InitializeParameters()
        {
            foreach (BFM aBFM in Device.PCM8LCTC.BFMs)
            {
                PCMParameter aPCMParameter = new PCMParameter();
                aPCMParameter.Bfm = aBFM;
                // Copies the default, so later edits to the parameter never change the shared BFM.
                // Dictionary.Add throws if an address repeats.
                Array.Copy(aBFM.DefaultValue, aPCMParameter.Buffer, aBFM.DefaultValue.Length);
                theParameters.Add(aBFM.Address, aPCMParameter);
            }
        }
    }
}
