namespace ServoLib.ECam
{
    /// <summary>
    /// 分段插值函数参数
    /// </summary>
    public class ECamSubsectionFuncParam : ECamFuncParam
    {
    }
}
