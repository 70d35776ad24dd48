/*
 * Reads a model-identification block from a servo device on a thread-pool thread and reports the
 * decoded drive info through events. Start resets the cancel flag, stores the parameter object in
 * the shared event args and queues ReadToCheckModel. That method logs in, requests parameter
 * 0x52f, polls status and reads an 18-byte buffer. It then logs out and decodes five 16-bit
 * fields. Results are written onto the same parameter object the event args carry, then
 * CheckCompleted or CheckCancelled is raised asynchronously.
 */
namespace ServoLib.UI.Device
{
    using PortComm.Server;
    using System;
    using System.Threading;
    using IXRANEX.ProductInfo;

    public class ModelChecker
    {
        private const int timeout = 0x7d0;
        private bool cancelled = false;
        private ModelCheckerEventArgs args = new ModelCheckerEventArgs();

        public event EventHandler CheckCancelled;

        public event EventHandler CheckCompleted;

        public void Cancel()
        {
            this.cancelled = true;
        }

        /// <summary>
        /// Polls ReadStatus up to timeout+1 times (2001), sleeping 1 ms between reads, and returns
        /// the last status read; this is 0 if cancelled before the first read.
        /// </summary>
        private uint CommunicationWait(CommServer commServer, uint commID)
        {
            uint num = 0;
            for (int i = 0; i <= timeout; i++)
            {
                if (this.cancelled)
                {
                    break;
                }
                num = commServer.ReadStatus(commID);
                if (20013 == num)
                {
                    break;
                }
                Thread.Sleep(1);
            }
            return num;
        }

        private void ReadToCheckModel(object state)
        {
            ModelCheckerParam param = state as ModelCheckerParam;
            if (param != null)
            {
                uint commID = param.CommSvr.LogIn();
                param.ServoTypePn = 0x52f;
                uint[] pnArray = new uint[] { param.DeviceSn, param.ServoTypePn, 0x12 };
                byte[] buffer = new byte[0x12];
                param.CommSvr.ReadPn(commID, pnArray);
                uint num2 = this.CommunicationWait(param.CommSvr, commID);
                // Only the status that ends the wait loop leads to reading the buffer; otherwise
                // num2 keeps the wait status and becomes CommResult.
                if (num2 == 0x4e2d)
                {
                    num2 = param.CommSvr.ReadBuffer(commID, (uint) buffer.Length, buffer);
                }
                // Logout happens on every path, before either event is raised.
                param.CommSvr.LogOut(commID);
                if (this.cancelled)
                {
                    this.CheckCancelled_RaiseEvent();
                }
                else
                {
                    // Fields are decoded only when ReadBuffer returned 0x2710; otherwise DrvInfo
                    // is left unchanged.
                    if (num2 == 0x2710)
                    {
                        // BitConverter reads in machine byte order; the last field at offset 16
                        // ends at byte 18, the buffer length.
                        ushort driveSeriesVal = BitConverter.ToUInt16(buffer, 0);
                        ushort motorSeriesVal = BitConverter.ToUInt16(buffer, 6);
                        ushort motorCapacityVal = BitConverter.ToUInt16(buffer, 12);
                        ushort driveCapacityVal = BitConverter.ToUInt16(buffer, 14);
                        ushort encoderResVal = BitConverter.ToUInt16(buffer, 0x10);
                        param.DrvInfo = DriveInfoService.GetDriveInfo(driveSeriesVal, motorSeriesVal, motorCapacityVal, driveCapacityVal, encoderResVal);
                    }
                    param.CommResult = num2;
                    this.CheckCompleted_RaiseEvent();
                }
            }
        }

        private void CheckCancelled_RaiseEvent()
        {
            if (this.CheckCancelled != null)
            {
                // BeginInvoke runs the handlers on another thread and returns without waiting for
                // them.
                this.CheckCancelled.BeginInvoke(this, this.args, null, null);
            }
        }

        private void CheckCompleted_RaiseEvent()
        {
            if (this.CheckCompleted != null)
            {
                this.CheckCompleted.BeginInvoke(this, this.args, null, null);
            }
        }

        public void Start(ModelCheckerParam param)
        {
            // Clearing the flag lets a checker that was cancelled earlier run a new check.
            this.cancelled = false;
            this.args.Param = param;
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ReadToCheckModel), param);
        }
    }
}
