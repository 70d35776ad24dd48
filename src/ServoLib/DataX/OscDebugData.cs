/*
 * Groups per-mode debug settings (torque, speed, position, jog and multi-speed), a drive control
 * value and one DriveOscData instance. Every member is a plain field with a default and no
 * validation, and no method here acts on the values. Fields typed ushort cannot be negative and
 * stop at 65535. The position fields are typed int and so can hold negative values.
 */
using DriveOscilloscope.DataX;
using ServoLib;
using ServoLib.Data;
using System;

namespace ServoLib.DataX
{
    public class OscDebugData
    {
        #region<<  Torque Debug Attribute  >>
        /// <summary>
        /// Null until a caller assigns it. Nothing in this class reads it.
        /// </summary>
        ServoLib.Data.AxisInfo axisInfoObject = null;
        public ServoLib.Data.AxisInfo AxisInfoObject { get => axisInfoObject; set => axisInfoObject = value;}

        private ushort torqueKp = 300;
        public ushort TorqueKp { get => torqueKp; set => torqueKp = value; }

        private ushort torqueKi = 70;
        public ushort TorqueKi { get => torqueKi; set => torqueKi = value;}
        
        /// <summary>
        /// The torque, speed, position and jog groups each have their own AutoControlOsc flag. All
        /// four start true, and changing one leaves the others as they are.
        /// </summary>
        private bool torqueAutoControlOsc = true;
        public bool TorqueAutoControlOsc { get=> torqueAutoControlOsc; set=> torqueAutoControlOsc = value; }

        private ushort torqueIns = 3;
        public ushort TorqueIns { get=> torqueIns; set=> torqueIns = value;}
        
        private ushort torqueReverseTime = 8000;
        public ushort TorqueReverseTime { get=> torqueReverseTime; set=> torqueReverseTime = value; }
        
        private ushort torqueInitDirection = 0;
        public ushort TorqueInitDirection { get=> torqueInitDirection; set=> torqueInitDirection = value;}

        #endregion

        #region<<  Speed Debug Attribute  >>
        private ushort speedGain1 = 600;
        public ushort SpeedGain1 { get=> speedGain1; set=> speedGain1 = value;}
        
        private ushort speedIntegralTimeConst1 = 1000;
        public ushort SpeedIntegralTimeConst1 { get=> speedIntegralTimeConst1; set=> speedIntegralTimeConst1 = value;}
        
        private bool speedAutoControlOsc = true;
        public bool SpeedAutoControlOsc { get=> speedAutoControlOsc; set=> speedAutoControlOsc = value; }
        
        private ushort speedIns = 200;
        public ushort SpeedIns { get => speedIns; set => speedIns = value; }
        
        private ushort speedReverseTime = 0;
        public ushort SpeedReverseTime { get=> speedReverseTime; set=> speedReverseTime = value; }
        
        /// <summary>
        /// AccDecTime defaults differ by mode: speed starts at 200, while position and jog start at
        /// 100.
        /// </summary>
        private ushort speedAccDecTime = 200;
        public ushort SpeedAccDecTime { get=> speedAccDecTime; set=> speedAccDecTime = value;}
        
        private ushort speedInitialDirection = 0;
        public ushort SpeedInitDirection { get=> speedInitialDirection; set=> speedInitialDirection = value;}

        #endregion

        #region<<  Position Debug Attribute  >>
        private ushort positionGain1 = 400;
        public ushort PositionGain1 { get=> positionGain1; set=> positionGain1 = value;}
        
        private bool positionAutoControlOsc = true;
        public bool PositionAutoControlOsc { get=> positionAutoControlOsc; set=> positionAutoControlOsc = value; }

        private ushort positionRunMode = 0;
        public ushort PositionRunMode { get => positionRunMode; set => positionRunMode = value; }

        private ushort positionRunSpeed = 100;
        public ushort PositionRunSpeed { get=> positionRunSpeed; set=> positionRunSpeed = value;}
        
        private ushort positionAccDecTime = 100;
        public ushort PositionAccDecTime { get => positionAccDecTime; set => positionAccDecTime = value; }
        
        private ushort positionToggleTime = 100;
        public ushort PositionToggleTime { get=> positionToggleTime; set=> positionToggleTime = value;}
        
        private ushort positionRunNumber = 0;
        public ushort PositionRunNumber { get=> positionRunNumber; set=> positionRunNumber = value; }
        
        /// <summary>
        /// Unlike the ushort settings around them, these position fields are int, so they accept
        /// negative values.
        /// </summary>
        private int positionAbsolute1 = 0;
        public int PositionAbsolute1 { get=> positionAbsolute1; set=> positionAbsolute1 = value;}
        
        private int positionAbsolute2 = 0;
        public int PositionAbsolute2 { get=> positionAbsolute2; set=> positionAbsolute2 = value;}
        
        private int positionTargetPositon = 0;
        public int PositionTargetPositon { get=> positionTargetPositon; set=> positionTargetPositon = value; }
        
        private int positionActivePosition = 0;
        public int PositionActivePosition { get=> positionActivePosition; set=> positionActivePosition = value;}
        
        private ushort positionAbsIndex = 0;
        public ushort PositionAbsIndex { get=> positionAbsIndex; set=> positionAbsIndex = value; }

        #endregion

        #region<<  Jog Debug Attribute  >>
        private bool jogAutoControlOsc = true;
        public bool JogAutoControlOsc { get=> jogAutoControlOsc; set=> jogAutoControlOsc = value; }
        
        private ushort jogSpeed = 100;
        public ushort JogSpeed { get=> jogSpeed; set=> jogSpeed = value; }
        
        private ushort jogAccDecTime = 100;
        public ushort JogAccDecTime { get=> jogAccDecTime; set=> jogAccDecTime = value; }

        
        private ushort jogDirection = 0;
        public ushort JogDirection { get => jogDirection; set=> jogDirection = value; }

        #endregion

        #region<<  Multi-Speed Debug Attribute  >>
        private ushort pn1200 = 0;
        public ushort Pn1200 { get=> pn1200; set=> pn1200 = value;}

        private ushort pn1500 = 0;
        public ushort Pn1500 { get => pn1500; set => pn1500 = value; }
        #endregion

        #region<<  Drive Control Model  >>

        /// <summary>
        /// Separate from McTableData.Pn1046. The two objects share no storage, so a value set on
        /// one is not seen by the other.
        /// </summary>
        private ushort pn1046 = 0;
        public ushort Pn1046 { get=> pn1046; set=> pn1046 = value;}

        #endregion

        /// <summary>
        /// Created with the object and exposed without a setter. Callers always get the same
        /// DriveOscData and change its contents rather than replace it.
        /// </summary>
        private DriveOscData theOscDataX = new DriveOscData();
        public DriveOscData OscDataX { get { return theOscDataX; } }

        private int debugType = 0;
        public int DebugType { get { return debugType; } set { debugType = value; } }

        /// <summary>
        /// Separate from the four AutoControlOsc flags, and unlike them it starts false.
        /// </summary>
        private bool autoWriteGain = false;
        public bool AutoWriteGain { get=> autoWriteGain; set=> autoWriteGain = value;}
    }
}
