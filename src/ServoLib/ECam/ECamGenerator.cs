/*
 * Dispatches cam generation by curve type: the constructor registers one generator instance for
 * every ECamType constant except Invalid, and Generate looks up the instance for the parameter's
 * CurveType and forwards the parameter to it. A null parameter, an unregistered type or a null
 * entry returns false without calling any generator. Each type maps to a single instance created
 * once, so repeated calls for that type reuse the same object, including any state it keeps in
 * fields, as the monolithic spline does.
 */
using System.Collections.Generic;

namespace ServoLib.ECam
{
    /// <summary>
    /// ECam插值类
    /// </summary>
    public class ECamGenerator
    {

        #region Members

        private Dictionary<int, ECamFunc> functions = new Dictionary<int, ECamFunc>();
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public ECamGenerator()
        {
            Initialize();
        }

        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="param">ECam参数</param>
        /// <returns>生成结果</returns>
        public bool Generate(ECamFuncParam param)
        {
            if (param == null)
            {
                
                return false;
            }

            // Checked before indexing so an unknown type returns false instead of the dictionary
            // throwing KeyNotFoundException.
            if (!functions.ContainsKey(param.CurveType))
            {
                
                return false;
            }

            ECamFunc func = functions[param.CurveType];
            if (func == null)
            {
                
                return false;
            }

            // 计算

          
            return func.Generate(param);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // Dictionary.Add throws on a duplicate key, so each type can be registered only once
            // or the constructor fails.
            functions.Add(ECamType.Monolithic, new ECamMonolithicFunc());
            functions.Add(ECamType.ConstantVelocity, new ECamConstantVelocityFunc());
            functions.Add(ECamType.ConstantAcceleration, new ECamConstantAccelerationFunc());
            functions.Add(ECamType.SimpleHarmonic, new ECamSimpleHarmonicFunc());
            functions.Add(ECamType.Cycloid, new ECamCycloidFunc());
            functions.Add(ECamType.AsymmetricalCycloid, new ECamAsymmetricalCycloidFunc());
            functions.Add(ECamType.StrainedTrapezium, new ECamStrainedTrapeziumFunc());
            functions.Add(ECamType.StrainedSine, new ECamStrainedSineFunc());
            functions.Add(ECamType.NStrainedConstantVelocity, new ECamNStrainedConstantVelocityFunc());
            functions.Add(ECamType.SStrainedTrapezium, new ECamSStrainedTrapeziumFunc());
            functions.Add(ECamType.SStrainedSine, new ECamSStrainedSineFunc());
            functions.Add(ECamType.FlyingShear, new ECamFlyingShearFunc());
            functions.Add(ECamType.TraceShearLinear, new ECamTraceShearLinearFunc());
            functions.Add(ECamType.TraceShearSCurve, new ECamTraceShearSCurveFunc());
            functions.Add(ECamType.VelocityFitting, new ECamVelocityFittingFunc());
        }
    }
}
