/*
 * Keeps one motor's parameter data. Each MotorParamBuffer is held both in an insertion-ordered
 * list and in a dictionary keyed by a uint id, beside fixed 200-byte read and write buffers, their
 * check words, and axis, data source and brake settings. Add fills both collections and Clear
 * empties both, so id lookups and list walks stay in step. CopyToDefine copies each parameter's
 * read bytes into its defined bytes.
 */
using System;
using System.Collections.Generic;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class MotorInfoBuffer
    {


        private ushort brakeEnableSWitch = 0;
        private AxisInfo axisInfoObject = null;

        /// <summary>
        /// Fixed at 200 bytes; the getter hands out this same array, so callers fill or read it in
        /// place.
        /// </summary>
        private byte[] readBuffer = new byte[200];
        private ushort checkWordRead = 0;


        private byte[] writeBuffer = new byte[200];
        private ushort checkWordWrite = 0;

        private ushort motorDataSource = 0;





        private List<MotorParamBuffer> theParamList = new List<MotorParamBuffer>();
        private Dictionary<uint, MotorParamBuffer> theParamDict = new Dictionary<uint, MotorParamBuffer>();

        public MotorInfoBuffer()
        {
        }

        public AxisInfo AxisInfoObject
        {
            get => axisInfoObject;
            set => axisInfoObject = value;
        }




        public ushort MotorDataSource
        {
            get { return motorDataSource; }
            set { motorDataSource = value; }
        }

        public ushort BrakeEnableSWitch { get => brakeEnableSWitch; set => brakeEnableSWitch = value; }

        public int ParamCount
        {
            get { return theParamList.Count; }
        }

        public MotorParamBuffer GetParamByID(uint id)
        {
            if (theParamDict.ContainsKey(id))
            {
                return theParamDict[id];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The list takes every param but the dictionary keeps only the first per id: after Add(5,
        /// a) and Add(5, b), ParamCount is 2 and GetParamByID(5) returns a.
        /// </summary>
        public void Add(uint id, MotorParamBuffer param)
        {
            theParamList.Add(param);
            if (!theParamDict.ContainsKey(id))
            {
                theParamDict.Add(id, param);
            }
        }

        public void Clear()
        {
            theParamList.Clear();
            theParamDict.Clear();
        }

        public byte[] ReadBuffer
        {
            get
            {
                return readBuffer;
            }
        }

        public ushort CheckWordRead
        {
            get { return checkWordRead; }
            set { checkWordRead = value; }
        }

        public byte[] WriteBuffer
        {
            get
            {
                return writeBuffer;
            }
        }

        public ushort CheckWordWrite
        {
            get { return checkWordWrite; }
            set { checkWordWrite = value; }
        }

        /// <summary>
        /// Copies ByteSize bytes per param; Array.Copy throws if that count exceeds either array's
        /// length.
        /// </summary>
        public void CopyToDefine()
        {
            foreach (MotorParamBuffer param in theParamList)
            {
                Array.Copy(param.ReadBuffer, param.DefinedBuffer, param.ByteSize);
            }


        }
    };
}
