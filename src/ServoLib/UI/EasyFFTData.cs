using System;

using ServoLib.Data;

namespace ServoLib.UI
{
    /// <summary>
    /// Shared state of the EasyFFT workers: the notch filter parameters (Pn263 to Pn270), the drive
    /// state read before a run, the run settings, the measured data and the filter values to write.
    /// </summary>
    public class EasyFFTData
    {
        /// <summary>
        /// The drive answers 1024 four-byte floats (128 blocks of 32 bytes).
        /// </summary>
        public const int ReadBufferSize = 4096;
        public const int ParamValueCount = 1024;

        public AxisInfo AxisInfoObject { get => axisInfoObject; set => axisInfoObject = value; }

        // Notch filter 1 (Pn263 switch, 264 frequency, 265 width, 266 depth) and filter 2 (267 to 270).
        public UInt16 Pn263 { get => pn263; set => pn263 = value; }
        public UInt16 Pn264 { get => pn264; set => pn264 = value; }
        public UInt16 Pn265 { get => pn265; set => pn265 = value; }
        public UInt16 Pn266 { get => pn266; set => pn266 = value; }
        public UInt16 Pn267 { get => pn267; set => pn267 = value; }
        public UInt16 Pn268 { get => pn268; set => pn268 = value; }
        public UInt16 Pn269 { get => pn269; set => pn269 = value; }
        public UInt16 Pn270 { get => pn270; set => pn270 = value; }

        public UInt16 Pn1200 { get => pn1200; set => pn1200 = value; }
        public UInt16 Pn1046 { get => pn1046; set => pn1046 = value; }
        public UInt16 Pn1500 { get => pn1500; set => pn1500 = value; }

        /// <summary>
        /// Run settings: torque command amplitude (Pn1537) and motor rotation direction (Pn1538).
        /// </summary>
        public UInt16 Pn1537 { get => pn1537; set => pn1537 = value; }
        public UInt16 Pn1538 { get => pn1538; set => pn1538 = value; }

        /// <summary>
        /// Run state (2 done, 3 error) and the value reported with it.
        /// </summary>
        public UInt16 Pn1539 { get => pn1539; set => pn1539 = value; }
        public UInt16 Pn1540 { get => pn1540; set => pn1540 = value; }

        public byte[] ReadBuffer { get { return readBuffer; } }
        public int ReadByteSize { get => readByteSize; set => readByteSize = value; }
        public float[] ParamValueBuffer { get { return paramValueBuffer; } }

        /// <summary>
        /// Filter to write: 3 is notch filter 1 (Pn263 to Pn266), 4 is notch filter 2 (Pn267 to Pn270).
        /// </summary>
        public UInt16 TargetFilter { get => targetFilter; set => targetFilter = value; }
        public UInt16 ResultFrequency { get => resultFrequency; set => resultFrequency = value; }
        public UInt16 ResultWidth { get => resultWidth; set => resultWidth = value; }
        public UInt16 ResultHeight { get => resultHeight; set => resultHeight = value; }
        public UInt16 EnableFilter { get => enableFilter; set => enableFilter = value; }

        private AxisInfo axisInfoObject = null;
        private UInt16 pn263, pn264, pn265, pn266, pn267, pn268, pn269, pn270;
        private UInt16 pn1200, pn1046, pn1500;
        private UInt16 pn1537 = 0, pn1538 = 0, pn1539 = 0, pn1540 = 0;
        private readonly byte[] readBuffer = new byte[ReadBufferSize];
        private int readByteSize = 0;
        private readonly float[] paramValueBuffer = new float[ParamValueCount];
        private UInt16 targetFilter = 3;
        private UInt16 resultFrequency = 0;
        private UInt16 resultWidth = 0;
        private UInt16 resultHeight = 0;
        private UInt16 enableFilter = 0;
    }
}
