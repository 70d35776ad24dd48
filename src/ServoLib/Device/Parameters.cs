/*
 * Merges nine ParameterInfo tables into one static dictionary keyed by address when the type is
 * first used, and Get answers lookups from that dictionary.
 */
namespace ServoLib.Device {
    public static class Parameters {
        private static System.Collections.Generic.Dictionary<uint, ParameterInfo> Items;
        static Parameters() {
            Items = new System.Collections.Generic.Dictionary<uint, ParameterInfo>();
            // Dictionary.Add throws on a repeated key. An address present in two of these tables,
            // or twice in one table, therefore fails the static constructor and every later use of
            // Parameters.
            LoadParametersInfo(SystemParameters.Items);
            LoadParametersInfo(GainFilterParameters.Items);
            LoadParametersInfo(ModeParameters.Items);
            LoadParametersInfo(PortParameters.Items);
            LoadParametersInfo(PLCParameters.Items);
            LoadParametersInfo(MonitorParameters.Items);
            LoadParametersInfo(AlarmParameters.Items);
            LoadParametersInfo(ScopeParameters.Items);
            LoadParametersInfo(DebugParameters.Items);
        }

        /// <summary>
        /// 根据参数地址在表中查找
        /// paramAddress 参数地址 或 寄存器地址
        /// </summary>
        /// <param name="paramAddress"></param>
        /// <returns></returns>
        public static ParameterInfo Get(uint paramAddress) {
            // An unknown address yields null rather than an exception, so callers must check the
            // result.
            if (!Items.ContainsKey(paramAddress))
                return null;
            return Items[paramAddress];
        }

        /// <summary>
        /// 多个参数同时读取
        /// </summary>
        /// <param name="paramsInfo"></param>
        private static void LoadParametersInfo(ParameterInfo[] paramsInfo) {
            foreach (ParameterInfo p in paramsInfo) {
                Items.Add(p.Address, p);
            }
        }
    }
}
