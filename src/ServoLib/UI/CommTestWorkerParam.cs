/*
 * Extends CommWorkerParam with a device serial, the comm settings and a CommTestData to collect
 * results. Settings and Data start null, so a caller sets them before a worker reads them.
 */
using System;
using ServoLib.DataX;
using PortComm.Worker;

namespace ServoLib.UI
{
    public class CommTestWorkerParam : CommWorkerParam
    {
        public UInt32 DeviceSn
        {
            get { return this.deviceSn; }
            set { this.deviceSn = value; }
        }

        public CommSettings Settings
        {
            get { return this.settings; }
            set { this.settings = value; }
        }

        public CommTestData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        private UInt32 deviceSn = 0;
        private CommSettings settings = null;
        private CommTestData data = null;
    }
}
