/*
 * Base for curve generators; the default Generate does nothing and reports failure.
 */
namespace ServoLib.ECam
{
    /// <summary>
    /// ECam函数
    /// </summary>
    public class ECamFunc
    {
        public virtual bool Generate(ECamFuncParam param)
        {
            return false;
        }
    }
}
