/*
 * Carries the values for one model check between callers as a plain mutable holder: an id, a
 * cancel flag, two unsigned numbers for the device, a result code, a communication server and two
 * DriveInfo objects. Every property reads or writes its backing field directly, with no
 * validation, events or locking.
 */
namespace ServoLib.UI.Device {
    public class ModelCheckerParam {
        /// <summary>
        /// Starts at -1, so reading Id before any assignment gives -1 rather than 0.
        /// </summary>
        private int id = -1;
        /// <summary>
        /// Defaults to false; nothing in this class acts on it, so a cancel only matters where
        /// callers check it.
        /// </summary>
        private bool cancelled;
        private uint deviceSn;
        private uint servoTypePn;
        private uint commResult;
        private PortComm.Server.CommServer commServer;
        private IXRANEX.ProductInfo.Drive.DriveInfo drvInfo;
        private IXRANEX.ProductInfo.Drive.DriveInfo refDrvInfo;

        public int Id {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }

        public bool Cancelled {
            get {
                return this.cancelled;
            }
            set {
                this.cancelled = value;
            }
        }

        public uint DeviceSn {
            get {
                return this.deviceSn;
            }
            set {
                this.deviceSn = value;
            }
        }

        public uint ServoTypePn {
            get {
                return this.servoTypePn;
            }
            set {
                this.servoTypePn = value;
            }
        }

        public uint CommResult {
            get {
                return this.commResult;
            }
            set {
                this.commResult = value;
            }
        }

        /// <summary>
        /// The setter stores the reference as given, null included; this class neither opens nor
        /// disposes the server.
        /// </summary>
        public PortComm.Server.CommServer CommSvr {
            get {
                return this.commServer;
            }
            set {
                this.commServer = value;
            }
        }

        public IXRANEX.ProductInfo.Drive.DriveInfo DrvInfo {
            get {
                return this.drvInfo;
            }
            set {
                this.drvInfo = value;
            }
        }

        /// <summary>
        /// Held apart from DrvInfo, and like it stays null until assigned.
        /// </summary>
        public IXRANEX.ProductInfo.Drive.DriveInfo RefDrvInfo {
            get {
                return this.refDrvInfo;
            }
            set {
                this.refDrvInfo = value;
            }
        }
    }
}
