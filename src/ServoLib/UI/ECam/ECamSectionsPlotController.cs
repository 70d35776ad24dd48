/*
 * Holds the interpolation indices of user-set section points, the point arrays for the current
 * curve and section bounds, and works out which set points and interpolation indices fall in a
 * visible index window. Callers load the set indices with SettingPointsInterpIndice_Update, then
 * call VisibleSectionPoints_Update with the window bounds, then read both visible lists through
 * the getters; those lists change only on that call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace ServoLib.UI.ECam
{
    public class ECamSectionsPlotController
    {
        private int currentInterpIndex = -1;

        /// <summary>
        /// 设置的段落插值索引序号，用绘制设置点
        /// </summary>
        private List<int> settingInterpIndice = new List<int>();

        private Point[] currentInterpPoints = null;
        private Point[] sectionsTopPoints = null;
        private Point[] sectionsBtmPoints = null;

        /// <summary>
        /// 当前绘制的轨迹，有的绘制的插值点过多
        /// </summary>
        private List<int> visibleSettingIndice = new List<int>();
        private List<int> visibleInterpIndice = new List<int>();

        #region >>>各个set&get
        public int CurrentInterpIndex
        {
            get { return currentInterpIndex; }
            set { currentInterpIndex = value; }
        }

        public Point[] CurrentInterpPoints
        {
            get { return currentInterpPoints; }
            set { currentInterpPoints = value; }
        }

        public Point[] SectionsTopPoints
        {
            get { return sectionsTopPoints; }
            set { sectionsTopPoints = value; }
        }
        public Point[] SectionsBtmPoints
        {
            get { return sectionsBtmPoints; }
            set { sectionsBtmPoints = value; }
        }
        #endregion

        #region >>>SettingPoints

        public int SettingPointsCount()
        {
            return settingInterpIndice.Count;
        }

        public int[] GetSettingPointsInterpIndice()
        {
            // Returns a copy, so callers cannot alter the stored list through it.
            return settingInterpIndice.ToArray();
        }
        public void SettingPointsInterpIndice_Update(int[] indice)
        {
            // Replaces the whole list; the edge tests in VisibleSectionPoints_Update compare
            // neighbours, so they find the bracketing points only when these indices ascend.
            settingInterpIndice.Clear();
            settingInterpIndice.AddRange(indice);
        }


        public int[] GetVisibleSettingPointsIndice()
        {
            return visibleSettingIndice.ToArray();
        }
        public int[] GetVisibleSettingPointsInterpIndice()
        {
            return visibleInterpIndice.ToArray();
        }

        /// <summary>
        /// 更新可见点设置点的索引序号,和要绘制的插值点
        /// </summary>
        /// <param name="vMinInterpIndex">x通道插值后的最小视图索引序号</param>
        /// <param name="vMaxInterpIndex">x通道插值后的最大视图索引序号</param>
        public void VisibleSectionPoints_Update(int vMinInterpIndex, int vMaxInterpIndex)
        {
            // Collects list positions, not interpolation indices: set points inside [vMin, vMax],
            // plus the one just before vMin and the one just after vMax, so drawn segments reach
            // the window edges. When vMin ≤ vMax the three tests exclude each other, so no
            // position is added twice.
            visibleSettingIndice.Clear();
            int i = settingInterpIndice.Count;

            for (int j = 0; j < i; j++)
            {
                if (j < i - 1)
                {
                    if (settingInterpIndice[j] < vMinInterpIndex
                        && settingInterpIndice[j + 1] > vMinInterpIndex)
                    {
                        visibleSettingIndice.Add(j);
                    }
                }
                if (settingInterpIndice[j] >= vMinInterpIndex
                    && settingInterpIndice[j] <= vMaxInterpIndex)
                {
                    visibleSettingIndice.Add(j);
                }
                if (j > 0)
                {
                    if (settingInterpIndice[j - 1] < vMaxInterpIndex
                        && settingInterpIndice[j] > vMaxInterpIndex)
                    {
                        visibleSettingIndice.Add(j);
                    }
                }
            }
            // Example: set indices [0,50,120,200] with window 60..150 give positions [1,2,3] and
            // interpolation indices [60,120,150]; an empty set list gives just [vMin, vMax].
            visibleInterpIndice.Clear();
            int interpIndex = 0;
            int visibleSettingCount = visibleSettingIndice.Count;
            visibleInterpIndice.Add(vMinInterpIndex);
            for (int j = 0; j < visibleSettingCount; j++)
            {
                interpIndex = settingInterpIndice[visibleSettingIndice[j]];
                // Strict bounds keep a set point lying exactly on an edge from repeating the edge
                // entries added before and after this loop.
                if (interpIndex> vMinInterpIndex && interpIndex< vMaxInterpIndex)
                {
                    visibleInterpIndice.Add(interpIndex);
                }
            }
            visibleInterpIndice.Add(vMaxInterpIndex);
        }
        #endregion
    }

}
