/*
 * Holds the values that a motor setup wizard shares between its pages and its drive-communication
 * workers, grouped by wizard step: test run, identification, no-load tuning, motor selection and
 * raw parameter read/write. Apart from Initialize and GetMotorParamByID, every member is a get or
 * get/set pair over a private field, so the object mainly carries state. Workers such as the
 * no-load tuning worker fill some fields from drive reads and read others to build drive writes.
 * Initialize rebuilds the per-parameter buffer from a motor's parameter list, and
 * GetMotorParamByID looks up the entries it built.
 */
namespace ServoLib.UI
{
    public class MotorWizardData
    {
        /// <summary>
        /// The axis the wizard acts on. It starts null, and while it stays null the no-load tuning
        /// worker returns before sending anything to the drive.
        /// </summary>
        ServoLib.Data.AxisInfo axisInfoObject = null;

        public ServoLib.Data.AxisInfo AxisInfoObject
        {
            get
            {
                return this.axisInfoObject;
            }
            set
            {
                this.axisInfoObject = value;
            }
        }

        #region Test Run

        /// <summary>
        /// The test-run copy is kept apart from the No Load and Motor Select fields with the same
        /// number, so setting one of TestRun_Pn1500, NoLoad_Pn1500 or Pn1500 leaves the other two
        /// unchanged.
        /// </summary>
        ushort testRun_Pn1500 = 0;

        public ushort TestRun_InitDirection
        {
            get
            {
                return this.testRun_InitDirection;
            }
            set
            {
                this.testRun_InitDirection = value;
            }
        }

        public ushort TestRun_ToggleTime
        {
            get
            {
                return this.testRun_ToggleTime;
            }
            set
            {
                this.testRun_ToggleTime = value;
            }
        }

        public ushort TestRun_TargetTorque
        {
            get
            {
                return this.testRun_TargetTorque;
            }
            set
            {
                this.testRun_TargetTorque = value;
            }
        }

        public ushort TestRun_Pn1500
        {
            get
            {
                return this.testRun_Pn1500;
            }
            set
            {
                this.testRun_Pn1500 = value;
            }
        }

        ushort testRun_TargetTorque = 0;
        ushort testRun_ToggleTime = 0;
        ushort testRun_InitDirection = 0;

        #endregion

        #region Identify Wizard

        ushort pn1047 = 0;

        public ushort Pn1047
        {
            get
            {
                return this.pn1047;
            }
            set
            {
                this.pn1047 = value;
            }
        }

        /// <summary>
        /// Held as uint, unlike the ushort fields around it, so it can carry a value wider than 16
        /// bits.
        /// </summary>
        uint encoderOffset = 0; //encoder offset

        public uint EncoderOffset
        {
            get
            {
                return this.encoderOffset;
            }
            set
            {
                this.encoderOffset = value;
            }
        }

        ushort targetTorque = 0;

        public ushort TargetTorque
        {
            get
            {
                return this.targetTorque;
            }
            set
            {
                this.targetTorque = value;
            }
        }

        ushort outputTime = 0;

        public ushort OutputTime
        {
            get
            {
                return this.outputTime;
            }
            set
            {
                this.outputTime = value;
            }
        }

        private ushort outputMode = 0;

        public ushort OutputMode
        {
            get
            {
                return this.outputMode;
            }
            set
            {
                this.outputMode = value;
            }
        }

        #endregion

        #region No Load Tuning

        /// <summary>
        /// The tuning worker fills this from a one-register read at 1500 plus the axis base. A
        /// nonzero value makes the worker raise DebugIsBusy and stop before it writes any
        /// parameter.
        /// </summary>
        ushort noLoad_Pn1500 = 0;

        /// <summary>
        /// Each successful poll in the worker's identify loop sets both fields from one
        /// two-register read, Pn1539 from bytes 0-1 and Pn1540 from bytes 2-3. The tuning result is
        /// read only when Pn1539 ends at 4.
        /// </summary>
        ushort pn1539 = 0;
        ushort pn1540 = 0;

        /// <summary>
        /// These go to the drive as one register each, at 1531, 1532 and 1533 plus the axis base,
        /// before identification starts, so they must be set before the worker runs.
        /// </summary>
        ushort noLoad_AccTime = 0;
        ushort noLoad_ConstTime = 0;
        ushort noLoad_RunSpeed = 0;

        float noLoad_MoveDistance = 10;
        float noLoad_MoveSpeed = 500;
        float noLoad_MoveAcceleration = 10000;

        /// <summary>
        /// Written to 1536 plus the axis base in the same task as the three timing and speed
        /// values.
        /// </summary>
        ushort noLoad_InitInertiaRatio = 0;

        /// <summary>
        /// Set from four bytes read at 1534 plus the axis base and decoded as a float, only when
        /// identification left Pn1539 at 4. Otherwise it keeps its previous value, which is zero on
        /// a new object.
        /// </summary>
        float noLoadTuneResult = 0;

        public ushort Pn1540
        {
            get
            {
                return this.pn1540;
            }
            set
            {
                this.pn1540 = value;
            }
        }

        public ushort Pn1539
        {
            get
            {
                return this.pn1539;
            }
            set
            {
                this.pn1539 = value;
            }
        }

        public ushort NoLoad_Pn1500
        {
            get
            {
                return this.noLoad_Pn1500;
            }
            set
            {
                this.noLoad_Pn1500 = value;
            }
        }

        public ushort NoLoad_RunSpeed
        {
            get
            {
                return this.noLoad_RunSpeed;
            }
            set
            {
                this.noLoad_RunSpeed = value;
            }
        }

        public ushort NoLoad_ConstTime
        {
            get
            {
                return this.noLoad_ConstTime;
            }
            set
            {
                this.noLoad_ConstTime = value;
            }
        }

        public ushort NoLoad_AccTime
        {
            get
            {
                return this.noLoad_AccTime;
            }
            set
            {
                this.noLoad_AccTime = value;
            }
        }

        public ushort NoLoad_InitInertiaRatio
        {
            get
            {
                return this.noLoad_InitInertiaRatio;
            }
            set
            {
                this.noLoad_InitInertiaRatio = value;
            }
        }

        public float NoLoad_MoveAcceleration
        {
            get
            {
                return this.noLoad_MoveAcceleration;
            }
            set
            {
                this.noLoad_MoveAcceleration = value;
            }
        }

        public float NoLoad_MoveSpeed
        {
            get
            {
                return this.noLoad_MoveSpeed;
            }
            set
            {
                this.noLoad_MoveSpeed = value;
            }
        }

        public float NoLoad_MoveDistance
        {
            get
            {
                return this.noLoad_MoveDistance;
            }
            set
            {
                this.noLoad_MoveDistance = value;
            }
        }

        public float NoLoad_TuneResult
        {
            get
            {
                return this.noLoadTuneResult;
            }
            set
            {
                this.noLoadTuneResult = value;
            }
        }

        #endregion

        #region Motor Select

        /// <summary>
        /// The tuning worker's state read fills Pn1200 and Pn1046. A nonzero Pn1200, or a clear bit
        /// 1 (mask 0x02) in Pn1046, stops it with an error message. The register-1500 value from
        /// that read goes into NoLoad_Pn1500, not into Pn1500 here.
        /// </summary>
        ushort pn1046 = 0;
        ushort pn1200 = 0;
        ushort pn1500 = 0;

        public ushort Pn1046
        {
            get
            {
                return this.pn1046;
            }
            set
            {
                this.pn1046 = value;
            }
        }

        public ushort Pn1200
        {
            get
            {
                return this.pn1200;
            }
            set
            {
                this.pn1200 = value;
            }
        }

        public ushort Pn1500
        {
            get
            {
                return this.pn1500;
            }
            set
            {
                this.pn1500 = value;
            }
        }

        ushort motorDataSource = 0;

        public ushort MotorDataSource
        {
            get
            {
                return this.motorDataSource;
            }
            set
            {
                this.motorDataSource = value;
            }
        }
        #endregion

        #region Motor Param Read/Write

        /// <summary>
        /// Created once with the object and only cleared and refilled by Initialize, so
        /// MotorInfoBuffer keeps returning the same instance while its contents change in place.
        /// </summary>
        MotorInfoBuffer theMotorParamBuffer = new MotorInfoBuffer();

        ushort checkWord = 0;

        ushort readByteSize = 0;

        /// <summary>
        /// ReadBuffer and WriteBuffer are fixed 200-byte arrays with getters only, so callers fill
        /// or read the same array in place. ReadByteSize and WriteByteSize are separate values that
        /// this class does not tie to the array length.
        /// </summary>
        byte[] readBuffer = new byte[200];

        ushort writeByteSize = 0;

        byte[] writeBuffer = new byte[200];

        public ushort CheckWord
        {
            get
            {
                return this.checkWord;
            }
            set
            {
                this.checkWord = value;
            }
        }

        public ushort ReadByteSize
        {
            get
            {
                return this.readByteSize;
            }
            set
            {
                this.readByteSize = value;
            }
        }

        public byte[] ReadBuffer
        {
            get
            {
                return this.readBuffer;
            }
        }

        public ushort WriteByteSize
        {
            get
            {
                return this.writeByteSize;
            }
            set
            {
                this.writeByteSize = value;
            }
        }

        public byte[] WriteBuffer
        {
            get
            {
                return this.writeBuffer;
            }
        }

        #endregion

        #region Motor Info

        /// <summary>
        /// Exposes the buffer that Initialize fills and that GetMotorParamByID searches.
        /// </summary>
        public MotorInfoBuffer MotorInfoBuffer
        {
            get
            {
                return this.theMotorParamBuffer;
            }
        }

        /// <summary>
        /// Looks up the entry that Initialize created for this ID in the shared buffer.
        /// </summary>
        public MotorParamBuffer GetMotorParamByID(uint id)
        {
            return this.theMotorParamBuffer.GetParamByID(id);
        }

        /// <summary>
        /// Empties the buffer first so no entry from a previous motor survives, then adds one entry
        /// for each ID the motor lists, copying only the ID and the data byte size. An ID for which
        /// the motor returns no parameter is skipped. Example: a list of three IDs where the middle
        /// lookup gives null yields two entries.
        /// </summary>
        public void Initialize(IXRANEX.MotorLib.Motor motor)
        {
            MotorParamBuffer theParam = null;
            IXRANEX.MotorLib.MotorParam vmParam = null;

            this.theMotorParamBuffer.Clear();

            uint[] vmParamIDs = motor.GetParamIDList();
            int count = vmParamIDs.Length;
            for (int i = 0; i < count; i++)
            {
                vmParam = motor.GetParamByID(vmParamIDs[i]);
                if (vmParam != null)
                {
                    theParam = new MotorParamBuffer();
                    theParam.ID = vmParam.ID;
                    theParam.ByteSize = vmParam.DataByteSize;

                    this.theMotorParamBuffer.Add(vmParam.ID, theParam);
                }
            }
        }

        #endregion
    }
}
