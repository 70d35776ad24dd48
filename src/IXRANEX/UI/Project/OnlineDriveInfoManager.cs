/*
 * Keeps an ordered list of OnlineDriveInfo entries and an index marking one as selected, with -1
 * meaning none. Reads by index return null instead of throwing when the index is out of range, and
 * an out-of-range selection is ignored.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.UI.Project
{
    public class OnlineDriveInfoManager
    {
        private int selectedDrvInfoIndex = -1;

        private List<OnlineDriveInfo> theDrvInfoList = new List<OnlineDriveInfo>(); 
        public OnlineDriveInfoManager()
        {
             
        }

        public OnlineDriveInfo GetSelectedDriveInfo()
        {
            // With no selection, -1 fails the range check in GetDriveInfo, so this returns null.
            return GetDriveInfo(selectedDrvInfoIndex);
        }

        public void SelectDriveInfo(int index)
        {
            // With three entries, SelectDriveInfo(3) or SelectDriveInfo(-1) is ignored and the
            // earlier selection is kept.
            if (index >= 0 && index < theDrvInfoList.Count)
            {
                selectedDrvInfoIndex = index;
            }
        }

        public int GetDriveInfoCount()
        {
            return theDrvInfoList.Count;
        }

        public OnlineDriveInfo GetDriveInfo(int index)
        {
            if (index >= 0 && index < theDrvInfoList.Count)
            {
                return theDrvInfoList[index];
            }
            return null;
        }

        public void AddDriveInfo(OnlineDriveInfo drvInfo)
        {
            // Null and duplicate entries are accepted, and the selected index does not move.
            theDrvInfoList.Add(drvInfo);

        }

        /// <summary>
        /// The selected index is reset, so the selection reads as null until SelectDriveInfo
        /// is called again.
        /// </summary>
        public void Clear()
        {
            theDrvInfoList.Clear();
            selectedDrvInfoIndex = -1;

        }
    }
}
