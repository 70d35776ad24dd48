/*
 * Buffer of sample points for one channel. Load allocates a fixed-size array of sample-point
 * objects, and Clear resets them in place while keeping that array. SamplePtCount tracks how many
 * slots are in use, and the min/max fields record the extreme Y values and the slot indices where
 * they were found.
 */
using System;

namespace DriveOscilloscope.Data
{
    public class DriveOscChData
    {
        private int index = (-1);
        //index(ch index)
        public int Index 
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Starts at -1, which is outside any array, so a reader can tell that no minimum has been
        /// recorded yet; the maximum index below follows the same convention.
        /// </summary>
        private int theSamplePtIdx_MinYValue = (-1);
        public int SamplePtIdx_MinYValue 
        {
            get { return theSamplePtIdx_MinYValue; }
            set { theSamplePtIdx_MinYValue = value; }
        }

        private int theSamplePtIdx_MaxYValue = (-1);
        public int SamplePtIdx_MaxYValue 
        {
            get { return theSamplePtIdx_MaxYValue; }
            set { theSamplePtIdx_MaxYValue = value; }
        }

        private float minYValue;
        public float MinYValue 
        {
            get { return minYValue; }
            set { minYValue = value; }
        }

        private float maxYValue;
        public float MaxYValue
        {
            get { return maxYValue; }
            set { maxYValue = value; }
        }

        //sample point data
        private int theSampleDataType;
        public int SampleDataType 
        {
            get { return theSampleDataType; }
        }

        /// <summary>
        /// Capacity set by Load. Clear loops up to this value, so calling Clear before Load walks
        /// zero slots and never touches the still-null array.
        /// </summary>
        private int theMaxSamplePtCount;

        private int theSamplePtCount;
        //sample point count
        public int SamplePtCount 
        {
            get { return theSamplePtCount; }
            // The setter is not checked against the capacity that was passed to Load.
            set { theSamplePtCount = value; }
        }

        private DriveOscSamplePoint[] theSamplePoints;
        public DriveOscSamplePoint[] SamplePoints 
        {
            get { return theSamplePoints; }
        }

        /// <summary>
        /// Replaces any earlier array and fills every slot with a new point, so later code can
        /// index any slot below maxSamplePtCount without a null check. A negative count makes the
        /// array allocation throw.
        /// </summary>
        public void Load(int maxSamplePtCount) 
        {
            theSamplePtCount = 0;

            theMaxSamplePtCount = maxSamplePtCount;
            theSamplePoints = new DriveOscSamplePoint[theMaxSamplePtCount];
            for (int i = 0; i < theMaxSamplePtCount; i++ )
            {
                theSamplePoints[i] = new DriveOscSamplePoint();
            }
        }

        public void Clear()
        {
            theSamplePtCount = 0;
            for (int i = 0; i < theMaxSamplePtCount; i++)
            {
                theSamplePoints[i].Clear();
            }
        }
    }
}
