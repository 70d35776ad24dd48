
/*
 * Holds the settings of one MC sheet row as typed fields behind get/set properties. The
 * constructor and Clear both run the same private Initialize, so a new row and a cleared row start
 * from identical defaults. Most fields reset to zero, some to fixed non-zero values, and Valid is
 * set to false. No setter checks ranges, so any value the field's type can hold is stored as
 * given.
 */
namespace ServoLib.Data
{
    public class MCSheetRowData
    {
        /// <summary>
        /// The row starts as not valid. Initialize sets this to false again, so a row only becomes
        /// valid when a caller sets Valid explicitly.
        /// </summary>
        private bool valid = false;
        private ushort runMode;
        private ushort stopMode;
        private ushort accTime;
        private ushort decTime;
        private ushort runSpeed1;
        private int target1;
        /// <summary>
        /// Unlike runSpeed1, which is a ushort, this speed is a signed short. It can hold negative
        /// values, but its top limit is 32767 rather than 65535.
        /// </summary>
        private short runSpeed2;
        private int target2;
        private int target3;
        private ushort repeatCtrl;
        private ushort nextIns;
        private ushort diTriger;
        private ushort stopWaitSp;
        private ushort stopWaitTime;
        private ushort stopFlag;
        private ushort stopCtrl;
        private ushort sdo0Ctrl;
        private ushort sdo1Ctrl;
        private ushort scaraMode;
        private int scaraEndAngle;
        private int deltaH1;
        private ushort dso0Ctrl;
        private ushort dso1Ctrl;
        private int deltaEndAngle;
        private ushort deltaExecutorStartStopMode;

        public bool Valid
        {
            get => this.valid;
            set => this.valid = value;
        }

        public ushort RunMode
        {
            get => this.runMode;
            set => this.runMode = value;
        }

        public ushort StopMode
        {
            get => this.stopMode;
            set => this.stopMode = value;
        }

        public ushort AccTime
        {
            get => this.accTime;
            set => this.accTime = value;
        }

        public ushort DecTime
        {
            get => this.decTime;
            set => this.decTime = value;
        }

        public ushort RunSpeed1
        {
            get => this.runSpeed1;
            set => this.runSpeed1 = value;
        }

        public int Target1
        {
            get => this.target1;
            set => this.target1 = value;
        }

        public short RunSpeed2
        {
            get => this.runSpeed2;
            set => this.runSpeed2 = value;
        }

        public int Target2
        {
            get => this.target2;
            set => this.target2 = value;
        }

        public int Target3
        {
            get => this.target3;
            set => this.target3 = value;
        }

        public ushort RepeatCtrl
        {
            get => this.repeatCtrl;
            set => this.repeatCtrl = value;
        }

        public ushort NextIns
        {
            get => this.nextIns;
            set => this.nextIns = value;
        }

        public ushort DiTriger
        {
            get => this.diTriger;
            set => this.diTriger = value;
        }

        public ushort StopWaitSp
        {
            get => this.stopWaitSp;
            set => this.stopWaitSp = value;
        }

        public ushort StopWaitTime
        {
            get => this.stopWaitTime;
            set => this.stopWaitTime = value;
        }

        public ushort StopFlag
        {
            get => this.stopFlag;
            set => this.stopFlag = value;
        }

        public ushort StopCtrl
        {
            get => this.stopCtrl;
            set => this.stopCtrl = value;
        }

        public ushort SDO0Ctrl
        {
            get => this.sdo0Ctrl;
            set => this.sdo0Ctrl = value;
        }

        public ushort SDO1Ctrl
        {
            get => this.sdo1Ctrl;
            set => this.sdo1Ctrl = value;
        }

        public ushort ScaraMode
        {
            get => this.scaraMode;
            set => this.scaraMode = value;
        }

        public int ScaraEndAngle
        {
            get => this.scaraEndAngle;
            set => this.scaraEndAngle = value;
        }

        public int DeltaH1
        {
            get => this.deltaH1;
            set => this.deltaH1 = value;
        }

        public ushort DSO0Ctrl
        {
            get => this.dso0Ctrl;
            set => this.dso0Ctrl = value;
        }

        public ushort DSO1Ctrl
        {
            get => this.dso1Ctrl;
            set => this.dso1Ctrl = value;
        }

        public int DeltaEndAngle
        {
            get => this.deltaEndAngle;
            set => this.deltaEndAngle = value;
        }

        public ushort DeltaExecutorStartStopMode
        {
            get => this.deltaExecutorStartStopMode;
            set => this.deltaExecutorStartStopMode = value;
        }

        /// <summary>
        /// Resets every field to the values a newly constructed row has, because it shares
        /// Initialize with the constructor.
        /// </summary>
        public void Clear()
        {
            Initialize();
        }

        /// <summary>
        /// Calls the same reset routine as Clear, so any change to the defaults in Initialize
        /// applies to both.
        /// </summary>
        public MCSheetRowData()
        {
            Initialize();
        }

        /// <summary>
        /// This method must assign every field. A field added to the class but left out here keeps
        /// its old value after Clear, and a cleared row would then differ from a new one.
        /// </summary>
        private void Initialize()
        {
            this.valid = false;

            runMode = (ushort)0;
            // StopMode starts at 1, while runMode and the remaining mode fields start at 0.
            stopMode = (ushort)1;
            // Acceleration and deceleration times both start at 200, and both speeds start at 100.
            // The row has usable non-zero motion defaults before any caller edits it.
            accTime = (ushort)200;
            decTime = (ushort)200;
            runSpeed1 = (ushort)100;
            runSpeed2 = (short)100;
            target1 = (int)0;
            target2 = (int)0;
            target3 = (int)0;

            repeatCtrl = (ushort)0;
            // NextIns starts at 0xFFFF, which is all bits set (65535), rather than at 0. Code
            // reading the row sees this value until it is changed.
            nextIns = (ushort)0xFFFF;
            diTriger = (ushort)0;
            stopWaitSp = (ushort)0;
            stopWaitTime = (ushort)0;
            // StopFlag and StopCtrl also start at 0xFFFF (65535). The other control fields around
            // them start at 0.
            stopFlag = (ushort)0xFFFF;
            stopCtrl = (ushort)0xFFFF;
            sdo0Ctrl = (ushort)0;
            sdo1Ctrl = (ushort)0;
            scaraMode = (ushort)0;
            scaraEndAngle = (int)0;
            deltaH1 = (int)0;
            dso0Ctrl = (ushort)0;
            dso1Ctrl = (ushort)0;
            deltaEndAngle = (int)0;
            // This is the only assignment without an explicit cast. The constant 0 converts
            // implicitly to ushort.
            deltaExecutorStartStopMode = 0;
        }
    }
}
