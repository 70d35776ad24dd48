/*
 * Holds the buffers filled while reading a drive's interface-line signals: a 400-byte data buffer,
 * a 4-byte analog-input voltage buffer, the active control mode and the related axis.
 */
using System;
using ServoLib.Data;

namespace ServoLib.UI
{
    // 读取伺服驱动器接口线信号时的临时保存数据结构
    public class PortMonitorData
    {
        public AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }

        /// <summary>
        /// Returns the array itself, so callers fill it in place; the array is never replaced.
        /// </summary>
        public byte[] Data
        {
            get { return data; }
        }

        public UInt16 ActiveControlMode
        {
            get { return activeControlMode; }
            set { activeControlMode = value; }
        }

        public byte[] AiVoltageBuffer
        {
            get { return aiVoltageBuffer; }
        }

        // 驱动器的当前控制模式
        private UInt16 activeControlMode = 0;
        private byte[] data = new byte[400];
        // 模拟量输入电压缓冲区, 4个字节
        private byte[] aiVoltageBuffer = new byte[4];
        // 关联的轴对象实例引用
        private AxisInfo axisInfoObject = null;
    }
}
