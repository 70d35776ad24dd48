/*
 * Ordered collection of channel buffers, addressed by the position at which each one was added.
 * Lookups and clears with an index outside 0..count-1 return null or do nothing instead of
 * throwing.
 */
using System.Collections.Generic;

namespace DriveOscilloscope.Data
{
    public class DriveOscChDataGroup
    {
        private int index = (-1);
        public int Index 
        {
            get { return index; }
            set { index = value; }
        }

        private List<DriveOscChData> theChDataItems = new List<DriveOscChData>();
        public int ChDataCount 
        {
            get { return theChDataItems.Count; }
        }

        public DriveOscChData GetChData(int chIdx)
        {
            if (chIdx >= 0 && chIdx < theChDataItems.Count)
            {
                return theChDataItems[chIdx];
            }
            return null;
        }
        
        public void AddChData(DriveOscChData chData)
        {
            theChDataItems.Add(chData);
        }
        
        /// <summary>
        /// Empties each buffer's samples but keeps every buffer in the list, so ChDataCount is
        /// unchanged afterwards.
        /// </summary>
        public void ClearAll()
        {
            int size = theChDataItems.Count;
            for (int i = 0; i < size; i++)
            {
                theChDataItems[i].Clear();
            }
        }

        /// <summary>
        /// An out-of-range index is ignored because GetChData returns null for it.
        /// </summary>
        public void ClearChData(int chIdx)
        {
            DriveOscChData chData = GetChData(chIdx);
            if (chData != null)
            {
                chData.Clear();
            }
        }
 
    }
}
