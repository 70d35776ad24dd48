/*
 * Holds the results of one communication test: a status code for the handshake step, a status code
 * for the drive-info read, the drive info read back, and an online drive info object.
 */
using System;

namespace ServoLib.UI
{
    public class CommTestData
    {
        public UInt32 HandshakeCommStatus
        {
            get { return this.handshakeCommStatus; }
            set { this.handshakeCommStatus = value; }
        }

        public UInt32 ReadDriveInfoCommStatus
        {
            get { return this.readDriveInfoCommStatus; }
            set { this.readDriveInfoCommStatus = value; }
        }

        public IXRANEX.ProductInfo.Drive.DriveInfo DriveInfoRead
        {
            get { return this.driveInfo_Read; }
            set { this.driveInfo_Read = value; }
        }

        /// <summary>
        /// There is no setter; the object is created with this instance, so callers fill it in
        /// place.
        /// </summary>
        public IXRANEX.UI.Project.OnlineDriveInfo OnlineDrvInfo
        {
            get { return this.onlineDrvInfo; }
        }

        /// <summary>
        /// Both status codes start at 0 until a test step stores its own value.
        /// </summary>
        private UInt32 handshakeCommStatus = 0;
        private UInt32 readDriveInfoCommStatus = 0;
        private IXRANEX.ProductInfo.Drive.DriveInfo driveInfo_Read = null;
        private IXRANEX.UI.Project.OnlineDriveInfo onlineDrvInfo = new IXRANEX.UI.Project.OnlineDriveInfo();
    }
}
