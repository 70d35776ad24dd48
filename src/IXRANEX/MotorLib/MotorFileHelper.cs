// 用于电机库设计工具

using IXRANEX.MotorLib.Language;

namespace IXRANEX.MotorLib
{
    public static class MotorFileHelper
    {
        /// <summary>
        /// 获取电机库根目录名
        /// </summary>
        public static string GetRootDirectoryName()
        {
            return "MotorLib";
        }

        /// <summary>
        /// 获取电机库存储目录
        /// </summary>
        public static string GetMotorLibDirectoryName(string driveModel)
        {
            // With driveModel "GSD700" this gives "ML_GSD700_V0001"; a null model concatenates as
            // an empty string.
            string v = "ML_" + driveModel + "_V0001";
            return v;
        }

        /// <summary>
        /// 获取电机文件名
        /// </summary>
        public static string GetMotorFileName(string driveModel, string motorModel)
        {
            // The drive and motor models sit between fixed parts: "A" and "B" give
            // "M_A_B_V0001.vmm".
            string v = ("M_" + driveModel + "_" + motorModel + "_V0001.vmm");
            return v;
        }
    }
}
