/*
 * Groups two parallel sets of raw device-information storage, each a fixed 200-byte buffer with a
 * caller-set used size and a parameter limit of 100. It also holds drive information read from the
 * device and two motor-information buffers. The byte arrays and motor buffers are created with the
 * object and exposed only through getters, so writers fill them in place. The drive information is
 * replaced by assignment instead.
 */
using System;

namespace ServoLib.UI
{
    public class DeviceInfoData
    {
        /// <summary>
        /// 最大的参数个数。
        /// </summary>
        private const int maxPnCount = 100;
        private const int maxPnCount2 = 100;

        public int MaxPnCnt
        {
            get { return DeviceInfoData.maxPnCount; }
        }

        public byte[] Buffer
        {
            get { return this.buffer; }
        }
        /// <summary>
        /// 实际用到的Buffer的Size。
        /// </summary>
        public Int32 BufferSize
        {
            get { return this.bufferSize; }
            set { this.bufferSize = value; }
        }
        private Int32 bufferSize = 0;
        /// <summary>
        /// Its length is 200, twice MaxPnCnt. Nothing here keeps BufferSize within that length.
        /// </summary>
        private byte[] buffer = new byte[200];


        public int MaxPnCnt2
        {
            get { return DeviceInfoData.maxPnCount2; }
        }

        public byte[] Buffer2
        {
            get { return this.buffer2; }
        }

        /// <summary>
        /// 实际用到的Buffer的Size。
        /// </summary>
        public Int32 BufferSize2
        {
            get { return this.bufferSize2; }
            set { this.bufferSize2 = value; }
        }
        private Int32 bufferSize2 = 0;
        /// <summary>
        /// It is the same size as buffer and is kept separately, so the two sets can be filled
        /// independently.
        /// </summary>
        private byte[] buffer2 = new byte[200];


        /// <summary>
        /// 从驱动器读取得到的驱动器信息。
        /// </summary>
        public IXRANEX.ProductInfo.Drive.DriveInfo DrvInfo_Read
        {
            get { return this.drvInfo_Read; }
            set { this.drvInfo_Read = value; }
        }
        /// <summary>
        /// Stays null until a reader assigns the drive information it got.
        /// </summary>
        private IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_Read = null;

        /// <summary>
        /// 从驱动器读取得到的电机信息。
        /// </summary>
        public MotorInfoBuffer MotorInfo
        {
            get { return this.theMotorInfo; }
        }
        /// <summary>
        /// Created eagerly, so MotorInfo and MotorInfo2 are never null.
        /// </summary>
        private MotorInfoBuffer theMotorInfo = new MotorInfoBuffer();

        public MotorInfoBuffer MotorInfo2
        {
            get { return this.theMotorInfo2; }
        }
        private MotorInfoBuffer theMotorInfo2 = new MotorInfoBuffer();

    }
}
