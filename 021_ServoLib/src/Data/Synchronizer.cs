using ServoLib.Device;
using ServoLib.Data.ECamModel;

namespace ServoLib.Data
{
    /// <summary>
    /// Every method returns at once without touching its arguments, so calling them copies no data
    /// either way.
    /// </summary>
    public static class Synchronizer
    {
        public static void ToPortsData(ParamEditorData data, PortConfigData ioData)
        {
            return;
        }

        public static void FromPortsData(ParamEditorData data, PortConfigData ioData)
        {
            return;
        }

        public static void ToMCData(ParamEditorData data, MotionControlData mcData)
        {
            return;
        }

        public static void FromMCData(ParamEditorData data, MotionControlData mcData)
        {
            return;
        }

        public static void FromMCParam(ParamEditorData data, MotionControlData mcData, uint address)
        {
            return;
        }

        public static void ToPSTLoop(ParamEditorData data, PSTLoopData pstData)
        {
            return;
        }
        public static void FromPSTLoop(ParamEditorData data, PSTLoopData pstData, uint[] addrList)
        {
            return;
        }
        public static void FromPSTLoop(ParamEditorData data, PSTLoopData pstData)
        {
            return;
        }
        public static void FromECamParam(
            ParamEditorData data,
           ECamModel.ECamModel eCamData,
           uint address)
        {
            return;
        }

        public static void FromECamParams(ParamEditorData data, ECamModel.ECamModel eCamData)
        {
            return;
        }
    }
}
