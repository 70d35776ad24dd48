/*
 * Owns motor libraries by name, keeping a list for order and index access and a dictionary for
 * lookup by name. CreateMotorLib is the only way to add a library and works as get-or-create, so a
 * name never appears twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace IXRANEX.MotorLib
{
    public class MotorLibManager
    {
        public int MotorLibCount
        {
            get { return theMotorLibList.Count; }
        }

        public MotorLib[] GetMotorLibItems()
        {
            return theMotorLibList.ToArray();
        }

        public MotorLib GetMotorLib(int index)
        {
            // Indexes outside 0..MotorLibCount-1 give null.
            if (index >= 0 && index < theMotorLibList.Count)
            {
                return theMotorLibList[index];
            }
            return null;
        }

        public MotorLib GetMotorLib(string motorLibName)
        {
            if (theMotorLibDict.ContainsKey(motorLibName))
            {
                return theMotorLibDict[motorLibName];
            }
            return null;
        }

        /// <summary>
        /// An existing name returns the stored library untouched; otherwise a new empty library is
        /// named and added to both collections. A null name throws ArgumentNullException at the
        /// dictionary check.
        /// </summary>
        public MotorLib CreateMotorLib(string motorLibName)
        {
            if (theMotorLibDict.ContainsKey(motorLibName))
            {
                return theMotorLibDict[motorLibName];
            }
            MotorLib lib = new MotorLib();
            lib.Name = motorLibName;
            theMotorLibDict.Add(motorLibName, lib);
            theMotorLibList.Add(lib);
            return lib;
        }


        private List<MotorLib> theMotorLibList = new List<MotorLib>();
        private Dictionary<string, MotorLib> theMotorLibDict = new Dictionary<string, MotorLib>();
    }
}
