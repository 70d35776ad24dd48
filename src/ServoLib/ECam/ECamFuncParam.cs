/*
 * Holds the inputs and output shared by every curve generator: curve type, setting x and y values
 * with their aligned interpolation indices, the interpolation count, a success flag, and the
 * CamData arrays that generators write into. CamData is created with the object and cannot be
 * replaced, but its arrays can; generators read X and overwrite SY, VY and AY in place, so the
 * caller must allocate all four first.
 */
namespace ServoLib.ECam
{
    /// <summary>
    /// ECam函数参数
    /// </summary>
    public class ECamFuncParam
    {
        // 计算是否成功
        protected bool result;

        /// <summary>
        /// 计算是否成功
        /// </summary>
        public bool Result
        {
            get { return result; }
            set { result = value; }
        }

        // 曲线类型
        protected int curveType = ECamType.Invalid;

        /// <summary>
        /// 曲线类型
        /// </summary>
        public int CurveType
        {
            // ECamGenerator registers no generator for the Invalid default, so a parameter whose
            // type is never set makes Generate return false.
            get { return curveType; }
            set { curveType = value; }
        }

        // 设定点数
        protected int settingPointsCount = 2;

        /// <summary>
        /// 设定点数
        /// </summary>
        public int SettingPointsCount
        {
            // Defaults to 2, one segment; the monolithic spline treats this count minus one as its
            // segment count.
            get { return settingPointsCount; }
            set { settingPointsCount = value; }
        }

        // X坐标设定值
        protected double[] xSettingValues;

        /// <summary>
        /// X坐标设定值
        /// </summary>
        public double[] XSettingValues
        {
            get { return xSettingValues; }
            set { xSettingValues = value; }
        }

        // Y坐标设定值
        protected double[] ySettingValues;

        /// <summary>
        /// Y坐标设定值
        /// </summary>
        public double[] YSettingValues
        {
            get { return ySettingValues; }
            set { ySettingValues = value; }
        }

        // 设定点与插值点对齐
        protected int[] settingPointInterpIndice;

        /// <summary>
        /// 设定点与插值点X向量索引关系
        /// </summary>
        public int[] SettingPointInterpIndice
        {
            get { return settingPointInterpIndice; }
            set { settingPointInterpIndice = value; }
        }

        // 插值点数
        protected int interpCount = 0;

        /// <summary>
        /// 插值点数
        /// </summary>
        public int InterpCount
        {
            get { return interpCount; }
            set { interpCount = value; }
        }

        /// <summary>
        /// 插值结果数据
        /// </summary>
        protected ECamDataShip camData = new ECamDataShip();
        public ECamDataShip CamData
        {
            get { return camData; }
        }

    }
}
