/*
 * Holds all the per-axis data objects the servo tool uses and connects them to one drive axis.
 * Most sub-objects are created along with the instance. Initialize, given the drive description,
 * axis index and parameter manager, fills in the axis identity and passes the parameter manager to
 * the editor, loop, port, motion and cam data so each can build its own defaults. The oscilloscope
 * objects and the position debug data are created only by Initialize, so they stay null until it
 * has run for an axis that has a drive feature. The other members just return the fields as
 * stored, so callers work on the axis's own objects.
 */
using IXRANEX.ProductInfo.Drive;
using Feature = IXRANEX.ProductInfo.Drive.Feature;
namespace ServoLib.Data
{
    public class AxisData
    {
        /// <summary>
        /// Created only in Initialize. It stays null if Initialize has not run, or if it returned
        /// early because the axis has no drive feature.
        /// </summary>
        DriveOscilloscope.Data.DriveOscData theOscDataX = null;
        /// <summary>
        /// Has the same lifetime as theOscDataX, but is built by the DataX data manager.
        /// </summary>
        DriveOscilloscope.DataX.DriveOscData theOscDataXX = null;

        /// <summary>
        /// Must run before the oscilloscope and position-debug accessors are used. If drvInfo has
        /// no feature for axisIdx, it returns before touching any field and the axis keeps its
        /// constructed defaults. Calling it again re-creates the oscilloscope and position-debug
        /// objects but reuses all the other sub-objects.
        /// </summary>
        public void Initialize(DriveInfo drvInfo, int axisIdx, Device.ParameterInfoManager piMgr)
        {
            Feature.DriveFeature drvFeature = drvInfo.GetDriveFeature(axisIdx);
            if (drvFeature == null)
            {
                return;
            }

            theAxisInfo.AxisIndex = axisIdx;
            // For example, axisIdx 2 gives the name "Axis2". AxisText is not set here.
            theAxisInfo.AxisName = "Axis" + axisIdx.ToString();
            theAxisInfo.PnAddrBase = drvFeature.PnAddrBase;

            // Stored before the sub-initializers below, which read it. paramEditorData receives
            // only its PnInfoMgr part.
            theParamInfoMgr = piMgr;
            paramEditorData.Initialize(theParamInfoMgr.PnInfoMgr);
            pstLoopData.Initialize(theParamInfoMgr);
            // Port data also needs the drive feature, because the feature decides which IO
            // parameter addresses are collected.
            thePortConfigData.Initialize(drvFeature, theParamInfoMgr);
            mcData.Initialize(theParamInfoMgr);
            eCamModelData.Initialize(theParamInfoMgr);

            // Without this flag, theParamsDataX stays the uninitialized instance created with the
            // field.
            if (drvFeature.ParamEditorEnabled)
            {
                theParamsDataX.Initialize(drvInfo, axisIdx);
            }

            theOscDataX = DriveOscilloscope.Data.DataManager.CreateDriveOscData();
            theOscDataXX = DriveOscilloscope.DataX.DataManager.CreateDriveOscData();

            thePositionDebugX = new ServoLib.UI.PositionDebugX.PositionDebugData();
        }

        /// <summary>
        /// AxisInfo信息
        /// </summary>
        /// <returns></returns>
        public AxisInfo GetAxisInfo()
        {
            // Returns the stored AxisInfo itself, so a caller's edits change this axis's identity.
            return theAxisInfo;
        }

        /// <summary>
        /// 通讯设置信息
        /// </summary>
        public DataX.CommSettings CommSetInfo
        {
            get { return commSettingInfo; }
        }

        
        /// <summary>
        /// 调试数据
        /// </summary>
        public DebugData DebugData
        {
            get { return debugData; }
        }

        /// <summary>
        /// 参数编辑数据
        /// </summary>
        public ParamEditorData PEditorData
        {
            get { return paramEditorData; }
        }
        /// <summary>
        /// 速度环数据
        /// </summary>
        public PSTLoopData PstLoopData
        {
            get { return pstLoopData; }
        }
        /// <summary>
        /// 端口配置数据
        /// </summary>
        public PortConfigData DIoData
        {
            get { return thePortConfigData; }
        }

        /// <summary>
        /// 示波器数据
        /// </summary>
        public OscilloscopeData OscData
        {
            get { return oscilloscopeData; }
        }

        /// <summary>
        /// 运动控制数据
        /// </summary>
        public MotionControlData McData
        {
            get { return mcData; }
        }

        /// <summary>
        /// 电子凸轮模型数据
        /// </summary>
        public Data.ECamModel.ECamModel ECamModelData
        {
            get { return eCamModelData; }
            // The only settable accessor. Assigning a new model here does not run its Initialize
            // with the parameter manager.
            set { eCamModelData = value; }
        }

        /// <summary>
        /// 新参数编辑器数据
        /// </summary>
        public DataX.ParamEditorDataX ParamsData
        {
            get { return theParamsDataX; }
        }

        /// <summary>
        /// 新示波器数据对象
        /// </summary>
        public DriveOscilloscope.Data.DriveOscData OscDataX
        {
            get { return theOscDataX; }
        }

        public DriveOscilloscope.DataX.DriveOscData OscDataXX
        {
            get { return theOscDataXX; }
        }

        /// <summary>
        /// 运动控制表格数据对象
        /// </summary>
        public DataX.McTableData McTable
        {
            get { return theMcTableData; }
        }

        public DataX.OscDebugData OscDebugDataObject
        {
            get {
                return theOscDebugData;
            }
        }

        public ServoLib.UI.PositionDebugX.PositionDebugData ThePositionDebugX
        {
            get { return thePositionDebugX; }
        }

        #region private fields

        /// <summary>
        /// Filled by Initialize. Until then it holds index 0, empty names and address base 0.
        /// </summary>
        private AxisInfo theAxisInfo = new AxisInfo();
        private Device.ParameterInfoManager theParamInfoMgr = null;
        /// <summary>
        /// This object, like debugData, oscilloscopeData, theMcTableData and theOscDebugData, is
        /// only constructed here. Initialize does not pass them the drive or parameter data.
        /// </summary>
        private DataX.CommSettings commSettingInfo = new DataX.CommSettings();
        private ParamEditorData paramEditorData = new ParamEditorData();
        private DebugData debugData = new DebugData();
        private PSTLoopData pstLoopData = new PSTLoopData();
        private PortConfigData thePortConfigData = new PortConfigData();
        private OscilloscopeData oscilloscopeData = new OscilloscopeData();
        private MotionControlData mcData = new MotionControlData();
        private Data.ECamModel.ECamModel eCamModelData = new Data.ECamModel.ECamModel();
        private DataX.ParamEditorDataX theParamsDataX = new DataX.ParamEditorDataX();
        private DataX.ParamEditorDataX theParamsDataX_Buffer = new DataX.ParamEditorDataX();

        private DataX.McTableData theMcTableData = new DataX.McTableData();
        private DataX.OscDebugData theOscDebugData = new DataX.OscDebugData();
        /// <summary>
        /// Null until Initialize reaches its last step.
        /// </summary>
        private UI.PositionDebugX.PositionDebugData thePositionDebugX = null;

        #endregion private fields
    }
}
