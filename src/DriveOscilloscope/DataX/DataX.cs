/*
 * Holds the oscilloscope's setup and sampled data as plain containers with little logic of their
 * own. DataManager keeps one shared DriveOscData in a static field, and GetDriveOscData returns
 * null until CreateDriveOscData has run. DriveOscChannelsSetup owns a list of channels and tracks
 * the active and focused channel indices, raising a change flag that callers read and reset
 * themselves. Sampled values live in DriveOscChData objects, which DriveOscChDataGroup collects by
 * position. DriveOscChParam carries a parameter's ids, type code, bit mask and offset, and an
 * index/subindex pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing; //for Color.White
using IXRANEX.ProductInfo.Drive;

namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// ChIdx is nullable but starts at 0, not null, so a handler sees channel 0 unless the sender
    /// sets it otherwise.
    /// </summary>
    public class ChDataSourceEventArgs : EventArgs
    {
        private bool load = false;
        private UInt32 index = 0;
        private UInt32 subIndex = 0;
        private int? chIdx = 0;

        public UInt32 Index { get { return index; } set { index = value; } }
        public UInt32 SubIndex { get { return subIndex; } set { subIndex = value; } }
        public int? ChIdx { get { return chIdx; } set { chIdx = value; } }
        public bool Load { get { return load; } set { load = value; } }
    }

    //Oscilloscope data container, including oscilloscope setup parameters and sampled data
    //should be a singleton but not enforced here
    public static class DataManager
    {
        /// <summary>
        /// Stays null until CreateDriveOscData is called, and nothing here guards against reading
        /// it earlier.
        /// </summary>
        private static DriveOscData theOscData = null;
        public static DriveOscData GetDriveOscData()
        {
            return theOscData;
        }
        public static DriveOscData CreateDriveOscData()
        {
            // Each call builds a fresh instance and replaces the stored one. References handed out
            // earlier keep pointing at the old instance, so callers should fetch again after a
            // re-create.
            theOscData = new DriveOscData();
            return theOscData;
        }
    }


    /// <summary>
    /// Holds values read back from the drive: a success flag, a control frequency and a control
    /// cycle in microseconds. The frequency and cycle are set independently, and this class does
    /// not derive one from the other.
    /// </summary>
    public class DriveInfoRead
    {
        private bool controlCycleReadOK = false;
        private float controlFrequencyRead = 0;
        private float controlCycleRead = 0; //in us 

        private DriveInfo driveInfo = null;


        public bool ControlCycleReadOK { get { return controlCycleReadOK; } set { controlCycleReadOK = value; } }
        public float ControlFrequecyRead { get { return controlFrequencyRead; } set { controlFrequencyRead = value; } }
        public float ControlCycleRead { get { return controlCycleRead; } set { controlCycleRead = value; } }

        public DriveInfo DrvInfo { get { return driveInfo; } set { driveInfo = value; } }
    }

    //Oscilloscope channel setup information
    public class DriveOscChannel
    {
        private UInt16 id = 0;
        private UInt16 index = 0;
        private string name = "";
        private string text = "";
        private string note = "";
        private bool enabled = false;
        private bool selected = false;
        private bool focused = false;

        private UInt32 dataSourceId = 0;
        private int vOffset = 0; //vOffset >=0, down; vOffset<0, up.
        private float vScale = 1.0f; //current scaling = 1/vScale
        private bool curveIsVisible = true;
        private Color chColor = Color.White;

        public UInt16 ID  { get { return id; } set { id = value; }  }
        public UInt16 Index { get { return index; } set { index = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string Text { get { return text; } set { text = value; } }
        public string Note { get { return note; } set { note = value; } }
        public bool Enabled { get { return enabled; } set { enabled = value; } }
        public bool Selected { get { return selected; } set { selected = value; } }
        public bool Focused { get { return focused; } set { focused = value; } }
        public UInt32 DataSourceId { get { return dataSourceId; } set { dataSourceId = value; } }
        public int YOffset { get { return vOffset; } set { vOffset = value; } }
        public float YScale { get { return vScale; } set { vScale = value; } }
        public bool CurveIsVisible { get { return curveIsVisible; } set { curveIsVisible = value; } }
        public Color ChColor { get { return chColor; } set { chColor = value; } }


        /// <summary>
        /// Copies only identity and source fields (index, id, name, text, note, enabled, data
        /// source id). Selected, focused, offset, scale, visibility and colour stay as they were on
        /// the target. A null src throws.
        /// </summary>
        public void Copy(DriveOscChannel src)
        {
            this.index = src.index;
            this.id = src.id;
            this.name = src.name;
            this.text = src.text;
            this.note = src.note;

            this.enabled = src.enabled;

            this.dataSourceId = src.dataSourceId;
        }
    }

    public class DriveOscChannelsSetup
    {
        /// <summary>
        /// The value -1 means no channel. GetChannel turns it into null, so GetActiveChannel
        /// returns null until an index is set.
        /// </summary>
        private int theFocusedChIdx = -1;
        private int theActiveChIdx = -1;
        private bool focusedChIdxChanged = false;
        private bool activeChIdxChanged = false;

        private List<DriveOscChannel> theOscChItems = new List<DriveOscChannel>();

        public int ActiveChIdx { get { return theActiveChIdx; } }
        public bool ActiveChIdxChanged { get { return activeChIdxChanged; } set { activeChIdxChanged = value; } }
        /// <summary>
        /// The flag is raised only on a real change. For example, with active index 2,
        /// SetActiveChannel(2) leaves the flag untouched, while SetActiveChannel(3) sets it true.
        /// It stays true until a caller clears it through ActiveChIdxChanged.
        /// </summary>
        public void SetActiveChannel(int chIdx)
        {
            if (theActiveChIdx != chIdx)
            {
                theActiveChIdx = chIdx;
                activeChIdxChanged = true;
            }
        }

        public int FocusedChIdx { get { return theFocusedChIdx; } }
        public bool FocusedChIdxChanged { get { return focusedChIdxChanged; } set { focusedChIdxChanged = value; } }
        /// <summary>
        /// Works the same way as SetActiveChannel, for the focused index and its own flag.
        /// </summary>
        public void SetFocusedChannel(int chIdx)
        {
            if (theFocusedChIdx != chIdx)
            {
                theFocusedChIdx = chIdx;
                focusedChIdxChanged = true;
            }
        }

        public DriveOscChannel GetActiveChannel()
        {
            return GetChannel(theActiveChIdx);
        }
        /// <summary>
        /// Returns the first channel whose Selected flag is set, or null if none is set. These
        /// per-channel flags are separate from the stored active and focused indices, and this
        /// class does not keep them in step.
        /// </summary>
        public DriveOscChannel GetSelectedChannel()
        {
            DriveOscChannel oscCh = null;
            int count = theOscChItems.Count;
            for (int i = 0; i < count; i++)
            {
                if (theOscChItems[i].Selected)
                {
                    oscCh = theOscChItems[i];
                    break;
                }
            }
            return oscCh;
        }
        /// <summary>
        /// Scans the per-channel Focused flags rather than using theFocusedChIdx, so the two can
        /// disagree.
        /// </summary>
        public DriveOscChannel GetFocusedChannel()
        {
            DriveOscChannel oscCh = null;
            int count = theOscChItems.Count;
            for (int i = 0; i < count; i++)
            {
                if (theOscChItems[i].Focused)
                {
                    oscCh = theOscChItems[i];
                    break;
                }
            }
            return oscCh;
        }
        public DriveOscChannel GetChannel(int chIdx)
        {
            // The range check makes -1 and any index past the end return null instead of throwing.
            if (chIdx >= 0 && chIdx < theOscChItems.Count)
            {
                return theOscChItems[chIdx];
            }
            else
            {
                return null;
            }
        }
        public void AddChannel(DriveOscChannel oscCh)
        {
            theOscChItems.Add(oscCh);
        }

        /// <summary>
        /// Iterates over this setup's own channel count, not src's, and never adds channels. For
        /// example, with 4 channels here and 2 in src, the first 2 are overwritten and the last 2
        /// keep their old values.
        /// </summary>
        public void Copy(DriveOscChannelsSetup src)
        {
            DriveOscChannel oscCh = null;
            int i = 0;
            int count = theOscChItems.Count;
            
            for (; i < count; i++)
            {
                oscCh = src.GetChannel(i);
                if (oscCh != null)
                {
                    theOscChItems[i].Copy(oscCh);
                }
            }
        }
        public void Clear()
        {
            // Removes the channels but leaves the active and focused indices as they were. Lookups
            // by those indices return null until enough channels are added again.
            theOscChItems.Clear();
        }
    }

    //Sampled data of a channel
    public class DriveOscChData
    {
        private int index = -1;
        private float minYValue = 0;
        private float maxYValue = 0;
        /// <summary>
        /// Both point indices start at -1, meaning no minimum or maximum has been recorded.
        /// </summary>
        private int theSamplePtIdx_MinYValue = -1;
        private int theSamplePtIdx_MaxYValue = -1;
        private int theSampleDataType = 0;
        private int theMaxSamplePtCount = 0;
        private int theSamplePtCount = 0;
        private DriveOscSamplePoint[] theSamplePoints = null;

        public int Index { get { return index; } set { index = value; } }
        public int SamplePtIdx_MinYValue { get { return theSamplePtIdx_MinYValue; } set { theSamplePtIdx_MinYValue = value; } }
        public int SamplePtIdx_MaxYValue { get { return theSamplePtIdx_MaxYValue; } set { theSamplePtIdx_MaxYValue = value; } }
        public float MinYValue { get { return minYValue; } set { minYValue = value; } }
        public float MaxYValue { get { return maxYValue; } set { maxYValue = value; } }
        public int SampleDataType { get { return theSampleDataType; } }
        /// <summary>
        /// Callers set this count directly. Nothing here keeps it within the length of the array
        /// allocated by Load.
        /// </summary>
        public int SamplePtCount { get { return theSamplePtCount; } set { theSamplePtCount = value; } }
        public DriveOscSamplePoint[] SamplePoints { get { return theSamplePoints; } }

        /// <summary>
        /// Allocates one point object per slot so that Clear can call Clear on each of them without
        /// null checks. Calling Load again discards the previous array and its points.
        /// </summary>
        public void Load(int maxSamplePtCount)
        {
            theSamplePtCount = 0;
            theMaxSamplePtCount = maxSamplePtCount;
            theSamplePoints = new DriveOscSamplePoint[theMaxSamplePtCount];
            for (int i = 0; i < theMaxSamplePtCount; i++)
            {
                theSamplePoints[i] = new DriveOscSamplePoint();
            }
        }
        /// <summary>
        /// Resets the count and clears each point but keeps the array for reuse. Before any Load,
        /// theMaxSamplePtCount is 0, so the loop does not run and the null array is never touched.
        /// The min/max values and their point indices are not reset here.
        /// </summary>
        public void Clear()
        {
            theSamplePtCount = 0;
            for (int i = 0; i < theMaxSamplePtCount; i++)
            {
                theSamplePoints[i].Clear();
            }
        }
    }

    //the data group, corresponding to a channel group setup
    public class DriveOscChDataGroup
    {
        private int index = -1;
        private List<DriveOscChData> theChDataItems = new List<DriveOscChData>();

        public int Index { get { return index; } set { index = value; } }
        public int ChDataCount { get { return theChDataItems.Count; } }
        /// <summary>
        /// Returns null for an out-of-range index instead of throwing.
        /// </summary>
        public DriveOscChData GetChData(int chIdx)
        {
            if (chIdx >=0 && chIdx < theChDataItems.Count)
            {
                return theChDataItems[chIdx];
            }
            return null;
        }
        public void AddChData(DriveOscChData chData)
        {
            theChDataItems.Add(chData);
        }

        /// <summary>
        /// Empties every channel's samples but keeps the DriveOscChData objects and their arrays,
        /// so the group's size stays the same.
        /// </summary>
        public void ClearAll()
        {
            int count = theChDataItems.Count;
            for (int i = 0; i < count; i++)
            {
                theChDataItems[i].Clear();
            }
        }
        /// <summary>
        /// Silently does nothing when chIdx is out of range.
        /// </summary>
        public void ClearChData(int chIdx)
        {
            DriveOscChData chData = GetChData(chIdx);
            if (chData != null)
            {
                chData.Clear();
            }
        }
    }


    /// <summary>
    /// Describes one parameter by a 16-bit and a 32-bit id, a type code, a bit mask with its
    /// offset, display text, and an index/subindex pair. This class stores these values without
    /// validating them.
    /// </summary>
    public class DriveOscChParam
    {
        private int index = -1;
        private UInt16 u16ID = 0;
        private UInt32 u32ID = 0;
        private int dataType = 1;
        private UInt32 bitMask = 0; // for bit0 only, mask = 0x01
        private int bitOffset = 0; // for bit0 only, bitOffset = 0
        private string text = "";
        private UInt32 odIdx = 0;
        private UInt32 odSubIdx = 0;


        public int Index { get { return index; } set { index = value; } }
        public UInt16 U16ID { get { return u16ID; } set { u16ID = value; } }
        public UInt32 U32ID { get { return u32ID; } set { u32ID = value; } }
        public int DataType { get { return dataType; } set { dataType = value; } }
        public UInt32 BitMask { get { return bitMask; } set { bitMask = value; } }
        public int BitOffset { get { return bitOffset; } set { bitOffset = value; } }
        public string Text { get { return text; } set { text = value; } }
        public UInt32 OdIdx { get { return odIdx; } set { odIdx = value; } }
        public UInt32 OdSubIdx { get { return odSubIdx; } set { odSubIdx = value; } }
    }
}
