/*
 * Gives static access to one MotorLibManager shared across the process, and every method forwards
 * to it. Load get-or-creates a library named "Motors", so repeated calls leave the library count
 * at one and add no motors.
 */
namespace IXRANEX.MotorLib
{
    public static class MotorLibService
    {
        public static void Load()
        {
            MotorLib mLib = theMotorLibMgr.CreateMotorLib("Motors");
        }

        public static int GetMotorLibCount()
        {
            return theMotorLibMgr.MotorLibCount;
        }

        public static MotorLib[] GetMotorLibItems()
        {
            return theMotorLibMgr.GetMotorLibItems();
        }

        public static MotorLib GetMotorLib(int index)
        {
            return theMotorLibMgr.GetMotorLib(index);
        }

        public static MotorLib GetMotorLib(string motorLibName)
        {
            return theMotorLibMgr.GetMotorLib(motorLibName);
        }

        /// <summary>
        /// Returns null both when the library name is unknown and when that library has no motor of
        /// the given model.
        /// </summary>
        public static Motor GetMotor(string motorLibName, string motorModel)
        {
            MotorLib mlib = theMotorLibMgr.GetMotorLib(motorLibName);
            if (mlib != null)
            {
                return mlib.GetMotor(motorModel);
            }
            return null;
        }


        private static MotorLibManager theMotorLibMgr = new MotorLibManager();
    }

}
