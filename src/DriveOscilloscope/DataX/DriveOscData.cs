/*
 * Holds everything one scope window works on, wired up once in the constructor. The constructor
 * points each channel of both setups at the catalogue entry of the same position and recomputes
 * their sample counts. It then sizes the sample store for the largest record any setup can
 * describe. The run setup is the one edited for the next capture, and the data setup is a separate
 * object, so editing one leaves the other as it was. The preset methods change only the run setup.
 * The view-state properties store whatever they are given, with no range checks.
 */
namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// Everything one scope window works on: the parameter catalogue, the drive info read, the
    /// setup for the next run, the setup of the data shown, the samples and the view state of the
    /// graph (cursors, lines, selection).
    /// </summary>
    public class DriveOscData
    {
        public DriveOscData()
        {
            // Field initializers run before this body, so the catalogue, both setups and their
            // channel lists already exist here.
            DriveOscChannelsSetup runChannels = oscSetup_Run.ChannelsSetup;
            DriveOscChannelsSetup dataChannels = oscSetup_Data.ChannelsSetup;
            // Channel n starts on catalogue entry n.
            for (int i = 0; i < oscSetup_Run.SampleSetup.MaxChannelsCount; i++)
            {
                // Catalogue positions past its end give null; that channel then keeps the source
                // id its setup gave it by default.
                DriveOscChParam chParam = chParamManager.GetChParamByIdx(i);
                if (chParam != null)
                {
                    runChannels.GetChannel(i).DataSourceId = chParam.U32ID;
                    dataChannels.GetChannel(i).DataSourceId = chParam.U32ID;
                }
            }
            // The default channel count is 4, so each setup gets 8192 / 4 = 2048 points; the call
            // keeps SamplePtCount in step with ChannelsCount.
            oscSetup_Run.SampleSetup.UpdateSamplePtCount();
            oscSetup_Data.SampleSetup.UpdateSamplePtCount();
            // The store is sized for 8 channels of 8192 points each, the most any channel count
            // can produce. A later capture with fewer channels fills only part of it and needs no
            // reallocation.
            oscSampleData = new DriveOscSampleData(oscSetup_Run.SampleSetup.MaxChannelsCount,
                                                   oscSetup_Run.SampleSetup.MaxSamplePtCount);
        }

        /// <summary>
        /// Built once and never replaced, so callers may hold the returned reference.
        /// </summary>
        private DriveOscChParamManager chParamManager = new DriveOscChParamManager();
        public DriveOscChParamManager ChParamManager
        {
            get { return chParamManager; }
        }

        private DriveInfoRead drvInfoRead = new DriveInfoRead();
        public DriveInfoRead DrvInfoRead
        {
            get { return drvInfoRead; }
        }

        private DriveOscSetup oscSetup_Run = new DriveOscSetup();
        public DriveOscSetup OscSetup_Run
        {
            get { return oscSetup_Run; }
        }

        /// <summary>
        /// The setup of the samples on screen, kept apart from the run setup so a pending change
        /// doesn't reinterpret data already captured.
        /// </summary>
        private DriveOscSetup oscSetup_Data = new DriveOscSetup();
        public DriveOscSetup OscSetup_Data
        {
            get { return oscSetup_Data; }
        }

        /// <summary>
        /// Assigned only in the constructor, so it is never null once the object exists.
        /// </summary>
        private DriveOscSampleData oscSampleData;
        public DriveOscSampleData OscSampleData
        {
            get { return oscSampleData; }
        }

        /// <summary>
        /// Resets the counts and trigger index to 0 and clears every point, but keeps the allocated
        /// buffers.
        /// </summary>
        public void ClearSampleData()
        {
            oscSampleData.Clear();
        }

        // Channel presets of the debug panel's parameter groups (catalogue U32IDs).
        public void LoadOscSetup_Default_Torque()
        {
            // Each id goes to channel 0, 1, 2, 3 in array order. An id the catalogue doesn't know
            // leaves that channel's previous source in place.
            LoadOscSetup_Default(new uint[] { 1, 2, 15, 4 });
        }

        public void LoadOscSetup_Default_Speed()
        {
            LoadOscSetup_Default(new uint[] { 3, 4, 2, 1 });
        }

        public void LoadOscSetup_Default_Position()
        {
            LoadOscSetup_Default(new uint[] { 8, 6, 7, 4 });
        }

        public void LoadOscSetup_Default_Current()
        {
            LoadOscSetup_Default(new uint[] { 1, 20, 21, 22 });
        }

        /// <summary>
        /// Puts the run setup on the given sources, one channel each, and samples just those.
        /// </summary>
        private void LoadOscSetup_Default(uint[] sourceIds)
        {
            DriveOscSampleSetup sampleSetup = oscSetup_Run.SampleSetup;
            for (int i = 0; i < sourceIds.Length; i++)
            {
                DriveOscChannel ch = oscSetup_Run.ChannelsSetup.GetChannel(i);
                // GetChannel can return null past the channel list, which guards arrays longer
                // than the setup supports.
                if (ch != null && chParamManager.GetChParamByU32Id(sourceIds[i]) != null)
                {
                    ch.DataSourceId = sourceIds[i];
                }
            }
            // The count follows the array length even when some ids were skipped, so a skipped
            // channel is still sampled with its old source.
            sampleSetup.ChannelsCount = sourceIds.Length;
            // This must follow the count change. Four ids round to 4 interleaved channels, which
            // gives 8192 / 4 = 2048 points.
            sampleSetup.UpdateSamplePtCount();
        }

        #region graph view state

        private bool enableDataCursor;
        public bool EnableDataCursor
        {
            get { return enableDataCursor; }
            set { enableDataCursor = value; }
        }

        private bool enableDataTip;
        public bool EnableDataTip
        {
            get { return enableDataTip; }
            set { enableDataTip = value; }
        }

        private bool enableHistoryCompare;
        public bool EnableHistoryCompare
        {
            get { return enableHistoryCompare; }
            set { enableHistoryCompare = value; }
        }

        private bool enableXCursors;
        public bool EnableXCursors
        {
            get { return enableXCursors; }
            set { enableXCursors = value; }
        }

        private bool enableXCursorsLock;
        public bool EnableXCursorsLock
        {
            get { return enableXCursorsLock; }
            set { enableXCursorsLock = value; }
        }

        private bool enableYCursors;
        public bool EnableYCursors
        {
            get { return enableYCursors; }
            set { enableYCursors = value; }
        }

        private bool enableYCursorsLock;
        public bool EnableYCursorsLock
        {
            get { return enableYCursorsLock; }
            set { enableYCursorsLock = value; }
        }

        /// <summary>
        /// The only view flag that starts on; all the others start off.
        /// </summary>
        private bool enableXTrigerLine = true;
        public bool EnableXTrigerLine
        {
            get { return enableXTrigerLine; }
            set { enableXTrigerLine = value; }
        }

        private bool enableYTrigerLine;
        public bool EnableYTrigerLine
        {
            get { return enableYTrigerLine; }
            set { enableYTrigerLine = value; }
        }

        private bool curveLayerSelected;
        public bool CurveLayerSelected
        {
            get { return curveLayerSelected; }
            set { curveLayerSelected = value; }
        }

        // X cursors sit on sample indexes, Y cursors on values of channel YCursorsChIdx.
        private int x1CursorPtIdx;
        /// <summary>
        /// Stored as given; readers must keep it below the current SamplePtCount themselves.
        /// </summary>
        public int X1CursorPtIdx
        {
            get { return x1CursorPtIdx; }
            set { x1CursorPtIdx = value; }
        }

        private int x2CursorPtIdx;
        public int X2CursorPtIdx
        {
            get { return x2CursorPtIdx; }
            set { x2CursorPtIdx = value; }
        }

        private bool x1CursorSelected;
        public bool X1CursorSelected
        {
            get { return x1CursorSelected; }
            set { x1CursorSelected = value; }
        }

        private bool x2CursorSelected;
        public bool X2CursorSelected
        {
            get { return x2CursorSelected; }
            set { x2CursorSelected = value; }
        }

        /// <summary>
        /// Not checked against the channel count. An index past the channels in use points the Y
        /// cursors at a channel with no data.
        /// </summary>
        private int yCursorsChIdx;
        public int YCursorsChIdx
        {
            get { return yCursorsChIdx; }
            set { yCursorsChIdx = value; }
        }

        private float y1Value;
        public float Y1Value
        {
            get { return y1Value; }
            set { y1Value = value; }
        }

        private float y2Value;
        public float Y2Value
        {
            get { return y2Value; }
            set { y2Value = value; }
        }

        /// <summary>
        /// Selection flags only record which cursor is grabbed; nothing here keeps two of them from
        /// being set at once.
        /// </summary>
        private bool y1CursorSelected;
        public bool Y1CursorSelected
        {
            get { return y1CursorSelected; }
            set { y1CursorSelected = value; }
        }

        private bool y2CursorSelected;
        public bool Y2CursorSelected
        {
            get { return y2CursorSelected; }
            set { y2CursorSelected = value; }
        }

        #endregion
    }
}
