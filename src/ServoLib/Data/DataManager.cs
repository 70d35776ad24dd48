/*
 * Owns a list of AxisData objects and exposes the first one's data. The constructor puts a new
 * AxisData at index 0, so every forwarding property has a non-null target from the start. Attach
 * then initialises it as axis 0. Only when the drive reports the LTS600 or LES600 series does
 * Attach also append and initialise a second object as axis 1. The named properties always go to
 * index 0, so code that needs axis 1 goes through GetAxisData or GetAxisInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo;
using ServoLib.DataX;
using ServoLib.Device;
using ServoLib.UI.PositionDebugX;
using DriveOscilloscope.Data;
namespace ServoLib.Data
{
    public class DataManager
    {
        AxisData theAxisData = new AxisData();
        List<AxisData> theAxisDataList = new List<AxisData>();
        public DataManager()
        {
            theAxisDataList.Add(theAxisData);
        }
        public void Attach(DriveInfo drvInfo, ParameterInfoManager piMgr)
        {
            // The axis index passed to Initialize matches the list position: 0 for theAxisData, 1
            // for the added object.
            int axisIdx = 0;
            theAxisData.Initialize(drvInfo, axisIdx, piMgr);
            if (drvInfo.IsLTS600Series() || drvInfo.IsLES600Series())
            {
                axisIdx = 1;
                AxisData ax = new AxisData();
                theAxisDataList.Add(ax);
                ax.Initialize(drvInfo, axisIdx, piMgr);
            }
        }

        /// <summary>
        /// These properties forward to index 0 only; ECamModelData is the one that can also replace
        /// the object held there.
        /// </summary>
        public CommSettings CommSetInfo
        {
            get { return theAxisData.CommSetInfo; }
        }
        public DebugData DebugData
        {
            get { return theAxisData.DebugData; }
        }
        public ParamEditorData PEditorData
        {
            get { return theAxisData.PEditorData; }
        }
        public PSTLoopData PstLoopData
        {
            get { return theAxisData.PstLoopData; }
        }
        public PortConfigData DIoData
        {
            get { return theAxisData.DIoData; }
        }
        public OscilloscopeData OscData
        {
            get { return theAxisData.OscData; }
        }
        public MotionControlData McData
        {
            get { return theAxisData.McData; }
        }
        public ECamModel.ECamModel ECamModelData
        {
            get { return theAxisData.ECamModelData; }
            set { theAxisData.ECamModelData = value; }
        }
        public ParamEditorDataX ParamsData
        {
            get { return theAxisData.ParamsData; }
        }
        public DriveOscData OscDataX
        {
            get { return theAxisData.OscDataX; }
        }
        public PositionDebugData PosDebugDatax
        {
            get { return theAxisData.ThePositionDebugX; }
        }
        /// <summary>
        /// Out-of-range indices give null rather than an exception, e.g. index 1 on a drive outside
        /// those series, where the list holds one entry.
        /// </summary>
        public AxisData GetAxisData(int axisIdx)
        {
            if (axisIdx < 0 || axisIdx >= theAxisDataList.Count)
            {
                return null;
            }
            return this.theAxisDataList[axisIdx];
        }
        /// <summary>
        /// Same bounds as GetAxisData, then asks that AxisData for its AxisInfo.
        /// </summary>
        public AxisInfo GetAxisInfo(int axisIdx)
        {
            if (axisIdx < 0 || axisIdx >= theAxisDataList.Count)
            {
                return null;
            }
            return this.theAxisDataList[axisIdx].GetAxisInfo();
        }
    }

}
