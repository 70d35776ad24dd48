using System;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.MotorLib;
using ServoLib.Data;

namespace ServoLib.UI.Motor
{
    /// <summary>
    /// Text of a wizard motor parameter (Pn + sub-index of an axis): shown from its read buffer,
    /// parsed by its motor data type into its write buffer. The basic pane does the same in place.
    /// </summary>
    public static class MotorWizardParamText
    {
        public static string Get(DriveInfo drvInfo, MotorWizardData data, AxisInfo axisInfo, uint pn, uint subidx)
        {
            MotorParam param;
            MotorParamBuffer buffer;
            if (!Find(drvInfo, data, axisInfo, pn, subidx, out param, out buffer))
                return "";
            return MotorLibHelper.MotorParamValueText(param.DataType, buffer.ReadBuffer, param.DataByteSize);
        }

        /// <summary>
        /// The motor's description of the parameter (its Text, Unit and Note), null when unknown.
        /// </summary>
        public static MotorParam GetParam(DriveInfo drvInfo, MotorWizardData data, AxisInfo axisInfo, uint pn, uint subidx)
        {
            MotorParam param;
            MotorParamBuffer buffer;
            return Find(drvInfo, data, axisInfo, pn, subidx, out param, out buffer) ? param : null;
        }

        /// <summary>
        /// False when the parameter is unknown or the text does not fit its type; the write buffer
        /// then keeps its bytes.
        /// </summary>
        public static bool Set(DriveInfo drvInfo, MotorWizardData data, AxisInfo axisInfo, uint pn, uint subidx, string text)
        {
            MotorParam param;
            MotorParamBuffer buffer;
            if (text == null || !Find(drvInfo, data, axisInfo, pn, subidx, out param, out buffer))
                return false;
            text = text.Trim();

            byte[] bytes = null;
            if (param.DataType == MotorLibHelper.cUNS16)
            {
                ushort v;
                if (UInt16.TryParse(text, out v)) bytes = BitConverter.GetBytes(v);
            }
            else if (param.DataType == MotorLibHelper.cUNS32)
            {
                uint v;
                if (UInt32.TryParse(text, out v)) bytes = BitConverter.GetBytes(v);
            }
            else if (param.DataType == MotorLibHelper.cINTEGER16)
            {
                short v;
                if (Int16.TryParse(text, out v)) bytes = BitConverter.GetBytes(v);
            }
            else if (param.DataType == MotorLibHelper.cINTEGER32)
            {
                int v;
                if (Int32.TryParse(text, out v)) bytes = BitConverter.GetBytes(v);
            }
            else if (param.DataType == MotorLibHelper.cFLOAT)
            {
                float v;
                if (float.TryParse(text, out v)) bytes = BitConverter.GetBytes(v);
            }
            if (bytes == null)
                return false;

            Array.Copy(bytes, buffer.WriteBuffer, Math.Min(bytes.Length, buffer.WriteBuffer.Length));
            return true;
        }

        private static bool Find(DriveInfo drvInfo, MotorWizardData data, AxisInfo axisInfo, uint pn, uint subidx,
            out MotorParam param, out MotorParamBuffer buffer)
        {
            param = null;
            buffer = null;
            if (drvInfo == null || data == null || axisInfo == null)
                return false;
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature feature = drvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (feature == null || feature.MotorCfg == null || feature.MotorCfg.TheMotor == null)
                return false;

            uint paramID = (pn + axisInfo.PnAddrBase) * 100 + subidx;
            param = feature.MotorCfg.TheMotor.GetParamByID(paramID);
            buffer = data.GetMotorParamByID(paramID);
            return param != null && buffer != null;
        }
    }
}
