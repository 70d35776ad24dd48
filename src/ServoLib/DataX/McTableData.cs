/*
 * Keeps a table of 16 motion instructions together with fields for an active position, speed and
 * instruction index. The constructor creates all 16 slots with Index 0 to 15, and no method here
 * adds or removes one, so InsCount equals MaxInsCount. Moving an instruction swaps the contents of
 * neighbouring slots through McTableIns.CopyFrom, which leaves each slot's Index in place.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.DataX
{
    /// <summary>
    /// Named codes for McTableIns.ContinuousOption.
    /// </summary>
    internal class McTableContinuousOption
    {
        public const ushort No = 0;
        public const ushort Yes = 1;
    }

    public class McTableData
    {
        public ushort Pn1046 { get=> pn1046; set=> pn1046 = value; }
        public int ActivePosition { get=> activePosition; set=> activePosition = value; }
        public int ActiveSpeed { get=> activeSpeed; set=> activeSpeed = value; }
        public ushort ActiveInsIdx { get=> activeInsIdx; set=> activeInsIdx = value; }

        private ushort pn1046 = 0;
        private int activePosition = 0;
        private int activeSpeed = 0;
        private ushort activeInsIdx = 0;
        private int maxInsCount = 16;
        private List<McTableIns> theInsList = new List<McTableIns>();
        private bool mc_MonitorSotp = false;

        public McTableData()
        {
            Load();
        }

        public int MaxInsCount
        {
            get { return maxInsCount; }
        }

        public int InsCount
        {
            get { return theInsList.Count; }
        }

        /// <summary>
        /// Returns the stored instance, not a copy, so edits through it change the table.
        /// Out-of-range indexes give null.
        /// </summary>
        public McTableIns GetIns(int index)
        {
            if (index >= 0 && index < theInsList.Count)
            {
                return theInsList[index];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Swaps contents with the slot before it, using a temporary copy, and returns false at
        /// index 0. index must be below InsCount, because only the lower bound is checked. For
        /// example, moving slot 3 up gives slot 2 the old contents of slot 3, while the two slots
        /// keep Index 2 and 3.
        /// </summary>
        public bool MoveInsToPrevious(int index)
        {
            if ((index - 1) >= 0)
            {
                McTableIns ins = new McTableIns();
                ins.CopyFrom(theInsList[index - 1]);
                theInsList[index - 1].CopyFrom(theInsList[index]);
                theInsList[index].CopyFrom(ins);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of MoveInsToPrevious: it returns false for the last slot, and index must not be
        /// negative.
        /// </summary>
        public bool MoveInsToNext(int index)
        {
            if ((index + 1) < theInsList.Count)
            {
                McTableIns ins = new McTableIns();
                ins.CopyFrom(theInsList[index + 1]);
                theInsList[index + 1].CopyFrom(theInsList[index]);
                theInsList[index].CopyFrom(ins);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Out-of-range indexes are ignored.
        /// </summary>
        public void ClearIns(int index)
        {
            if (index >= 0 && index < theInsList.Count)
            {
                theInsList[index].Clear();
            }
        }

        private void Load()
        {
            McTableIns ins = null;
            for (int i = 0; i < maxInsCount; i++)
            {
                ins = CreateMcTableIns(i);
                theInsList.Add(ins);
            }
        }

        private McTableIns CreateMcTableIns(int index)
        {
            McTableIns piece = new McTableIns() { Index = index };
            return piece;
        }

        public bool Mc_MonitorStop
        {
            get { return mc_MonitorSotp;}
            set { mc_MonitorSotp = value;}
        }
    }
}
