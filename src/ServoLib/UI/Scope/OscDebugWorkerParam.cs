/*
 * Extends DrvCommWorkerParam with a single read-write OscDebugData property, backed by one private
 * field.
 */
using DeviceComm.Drive;
using ServoLib.DataX;

namespace ServoLib.UI.Scope
{
    public class OscDebugWorkerParam : DrvCommWorkerParam
    {
        public OscDebugWorkerParam() {}

        /// <summary>
        /// Servo -> PC Communication에 사용할 데이터
        /// </summary>
        public OscDebugData Data
        {
            get { return data; }
            set { data = value; }
        }
        /// <summary>
        /// Starts null, so Data returns null until a caller assigns it.
        /// </summary>
        OscDebugData data = null;
    }
}
