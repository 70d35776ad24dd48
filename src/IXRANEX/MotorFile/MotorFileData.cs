/*
 * Holds the values of one motor-data block: its type, its version, five UInt16 header fields and a
 * set of parameters keyed by MotorFileParam.ID. Save writes every registered parameter. Load
 * overwrites Version and the five fields, but updates only parameters added beforehand with
 * AddParam.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.MotorFile
{
	////MotorFileData
	public class MotorFileData
	{
        #region 属性

        //块类型
	    private uint blockType = 0x00000010;

        /// <summary>
        /// Defaults to 0x10. Load parses a block only when its index entry and its block header
        /// both carry this value.
        /// </summary>
        public uint BlockType
        {
            get { return blockType; }
            set { blockType = value; }
        }

        //版本
	    private uint version = 1;

        public uint Version
        {
            get { return version; }
            set { version = value; }
        }

	    private UInt16 pn1327;

	    private UInt16 pn1335;

        public UInt16 Pn1335
        {
            get { return pn1335; }
            set { pn1335 = value; }
        }

	    private UInt16 pn1334;

	    public UInt16 Pn1334
	    {
	        get { return pn1334; }
	        set { pn1334 = value; }
	    }

	    private UInt16 pn1333;

	    public UInt16 Pn1333
	    {
	        get { return pn1333; }
	        set { pn1333 = value; }
	    }

	    private UInt16 pn1330;

	    public UInt16 Pn1330
	    {
	        get { return pn1330; }
	        set { pn1330 = value; }
	    }

        public UInt16 Pn1327
        {
            get { return pn1327; }
            set { pn1327 = value; }
        }

	    //Version.1.参数集合
	    private Dictionary<uint, MotorFileParam> theParamDict = new Dictionary<uint, MotorFileParam>();

        /// <summary>
        /// 参数数量
        /// </summary>
        public int ParamCount
        {
            // Save uses this value as the record count it writes.
            get { return theParamDict.Count; }
        }
        #endregion
        #region Func.Param
        /// <summary>
        /// The dictionary's enumeration order decides the order of records in the saved file.
        /// </summary>
        public uint[] GetParamIDs()
	    {
	        return theParamDict.Keys.ToArray();
	    }

	    public MotorFileParam GetParam(uint id)
        {
            if (theParamDict.ContainsKey(id))
            {
                return theParamDict[id];
            }

	        return null;
        }

	    /// <summary>
	    /// An ID that is already present is ignored, so the first parameter added with that ID is
	    /// kept.
	    /// </summary>
	    public void AddParam(MotorFileParam param)
	    {
	        if (!theParamDict.ContainsKey(param.ID))
	        {
	            theParamDict.Add(param.ID, param);
	        }
	    }
	    #endregion
	} // end of "MotorFileData".
}
