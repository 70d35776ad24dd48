/*
 * Each To* method reads the editor's value for every address the tool data holds and pushes it in.
 * Each From* method writes tool values back as editor setting values. Reading goes through
 * EditorValue and writing through SetSettingValue, so addresses the editor lacks are skipped both
 * ways and every written setting value is marked valid. The port methods return at once.
 */
using System;
using ServoLib.Device;
using ServoLib.Data.ECamModel;

namespace ServoLib.Data
{
    /// <summary>
    /// Copies the data of the tool forms to and from the parameter editor data: the setting value
    /// of each address the tool data holds. The ports data is not copied: the DI/DO setting window
    /// works on the parameter editor data itself.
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

        /// <summary>
        /// An address the editor lacks leaves that motion-control value as it was.
        /// </summary>
        public static void ToMCData(ParamEditorData data, MotionControlData mcData)
        {
            foreach (uint address in mcData.GetPortsAddress())
            {
                byte[] value = EditorValue(data, address);
                if (value != null) mcData.SetParamData(address, value);
            }
        }

        public static void FromMCData(ParamEditorData data, MotionControlData mcData)
        {
            foreach (uint address in mcData.GetPortsAddress())
            {
                FromMCParam(data, mcData, address);
            }
        }

        /// <summary>
        /// A null value from GetParamData is dropped by SetSettingValue.
        /// </summary>
        public static void FromMCParam(ParamEditorData data, MotionControlData mcData, uint address)
        {
            SetSettingValue(data, address, mcData.GetParamData(address));
        }

        /// <summary>
        /// PSTLoopData.Set copies the stored buffer's length, so the editor value must be at least
        /// that long; its bool result is ignored.
        /// </summary>
        public static void ToPSTLoop(ParamEditorData data, PSTLoopData pstData)
        {
            foreach (uint address in pstData.GetAddresses())
            {
                byte[] value = EditorValue(data, address);
                if (value != null) pstData.Set(address, value);
            }
        }
        /// <summary>
        /// Only addresses both listed and held are copied back: addrList {a, b} with only a held
        /// copies a. Get returns a zeroed 4-byte array for an unknown address, which would
        /// otherwise be written as a valid setting value.
        /// </summary>
        public static void FromPSTLoop(ParamEditorData data, PSTLoopData pstData, uint[] addrList)
        {
            uint[] held = pstData.GetAddresses();
            foreach (uint address in addrList)
            {
                if (Array.IndexOf(held, address) >= 0) SetSettingValue(data, address, pstData.Get(address));
            }
        }
        public static void FromPSTLoop(ParamEditorData data, PSTLoopData pstData)
        {
            FromPSTLoop(data, pstData, pstData.GetAddresses());
        }
        public static void FromECamParam(
            ParamEditorData data,
           ECamModel.ECamModel eCamData,
           uint address)
        {
            SetSettingValue(data, address, eCamData.GetParams().GetParamValue(address));
        }

        public static void FromECamParams(ParamEditorData data, ECamModel.ECamModel eCamData)
        {
            foreach (uint address in eCamData.GetParams().GetParamsAddress())
            {
                FromECamParam(data, eCamData, address);
            }
        }

        /// <summary>
        /// The setting value where the editor has one, else the parameter value; null for an
        /// address the editor data lacks.
        /// </summary>
        internal static byte[] EditorValue(ParamEditorData data, uint address)
        {
            ParamData paramData = data.GetParamData(address);
            if (paramData == null) return null;
            return paramData.SettingValueValid == ParamData.IsValid ? paramData.SettingValue : paramData.ParamValue;
        }

        internal static void SetSettingValue(ParamEditorData data, uint address, byte[] value)
        {
            ParamData paramData = data.GetParamData(address);
            if (paramData == null || value == null) return;
            // Copies at most paramData.Length bytes: an 8-byte value into a 4-byte parameter
            // copies 4. A shorter value overwrites only its own length and leaves the rest of
            // SettingValue, yet the whole setting value is flagged valid.
            Array.Copy(value, paramData.SettingValue, Math.Min(value.Length, (int)paramData.Length));
            paramData.SettingValueValid = ParamData.IsValid;
        }
    }
}
