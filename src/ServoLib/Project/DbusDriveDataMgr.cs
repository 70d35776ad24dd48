/*
 * Keeps the station-wide data together: the Dbus configuration, position sheets linked at
 * construction to the Scara instruction data, and a fixed array of drive projects addressed by
 * slot, with a name-to-slot map beside it. The slot array is sized once from the default
 * configuration's MaxSlaveCount and is not resized by this class. AddDriveProject subscribes to
 * each project's DirtyFlagChanged, so a project turning dirty marks the manager dirty, while
 * ClearDirtyFlag clears every loaded project in turn.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.Project
{
    /// <summary>
    /// 数据管理器	----	整站数据
    /// </summary>
    public class DbusDriveDataMgr
    {
        #region public field

        #region properties

        /// <summary>
        /// Dbus配置, i.e. ConfigFile content
        /// </summary>
        public ServoLib.Data.DbusConfigData DbusCfgData
        {
            get
            {
                return dbusCfgData;
            }
        }

        /// <summary>
        /// 所有位置表
        /// </summary>
        public ServoLib.Data.MCSheetsData PosShtsData
        {
            get
            {
                return theMCSheetsData;
            }
        }

        /// <summary>
        /// Scara数据，与"点位表"绑定
        /// </summary>
        public IXRANEX.RobotData.Scara.ScaraData ScaraData
        {
            get
            {
                return theScaraData;
            }
        }


        public int DriveProjectNodesCount
        {
            get
            {
                return theDbusDrvPrjItems.Length;
            }
        }
        /// <summary>
        /// Returns null both for an index outside 0..Length-1 and for an empty slot, so the result
        /// alone does not tell the two apart.
        /// </summary>
        public DriveProject this[int index]
        {
            get
            {
                if (index >= 0 && index < theDbusDrvPrjItems.Length)
                {
                    return theDbusDrvPrjItems[index];
                }
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Out-of-range indexes are ignored without error. drvPrj must be non-null and its name new
        /// to Name2Index; on a duplicate, Dictionary.Add throws ArgumentException after the slot is
        /// assigned and before the handler is attached.
        /// </summary>
        public void AddDriveProject(int index, DriveProject drvPrj)
        {
            if (index >= 0 && index < theDbusDrvPrjItems.Length)
            {
                theDbusDrvPrjItems[index] = drvPrj;
                Name2Index.Add(drvPrj.Property.Name, index);
                drvPrj.DirtyFlagChanged += new EventHandler(project_DirtyFlagChanged);
            }
        }
        public void DeleteDriveProject(int index)
        {
            if (index >= 0 && index < theDbusDrvPrjItems.Length)
            {
                DriveProject drvPrj = theDbusDrvPrjItems[index];
                if (drvPrj != null)
                {
                    Name2Index.Remove(drvPrj.Property.Name);
                    theDbusDrvPrjItems[index] = null;
                }
            }
        }

        /// <summary>
        /// Unknown names give null; a null name makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public DriveProject GetDriveProject(string projectName)
        {
            if (!Name2Index.ContainsKey(projectName))
            {
                return null;
            }

            return theDbusDrvPrjItems[Name2Index[projectName]];
        }

        public void ClearDriveProjectItems()
        {
            Name2Index.Clear();
            Array.Clear(theDbusDrvPrjItems, 0, theDbusDrvPrjItems.Length);
        }

        bool dirty = false;

        public void SetDirtyFlag()
        {
            if (!dirty)
            {
                dirty = true;
            }
        }
        /// <summary>
        /// Project flags are cleared only when the manager itself is dirty; if it is already clean,
        /// loaded projects keep whatever flags they have.
        /// </summary>
        public void ClearDirtyFlag()
        {
            if (dirty)
            {
                dirty = false;
                this.ClearAllDirtyFlag();
            }
        }
        public bool IsDirty()
        {
            return dirty;
        }
        #endregion

        #region constructor

        public DbusDriveDataMgr()
        {
            this.Initialize();
        }

        void Initialize()
        {
            dbusCfgData = new ServoLib.Data.DbusConfigData();
            theMCSheetsData = new ServoLib.Data.MCSheetsData();
            theScaraData = new IXRANEX.RobotData.Scara.ScaraData();

            IXRANEX.RobotData.Scara.ScaraInsData ins = theScaraData.GetInsData();

            theMCSheetsData.Attach(ins);

            // One slot more than MaxSlaveCount, so valid indexes run 0 through MaxSlaveCount
            // inclusive.
            theDbusDrvPrjItems = new DriveProject[dbusCfgData.MaxSlaveCount + 1];

            Name2Index = new Dictionary<string, int>();
        }

        #endregion

        #region events

        /// <summary>
        /// Only a change to dirty is passed on; a project becoming clean leaves the manager flag
        /// alone, and senders that are not DriveProject are ignored.
        /// </summary>
        void project_DirtyFlagChanged(object sender, EventArgs e)
        {
            DriveProject project = sender as DriveProject;
            if (project == null)
            {
                return;
            }

            if (!project.IsDirty())
            {
                return;
            }

            this.SetDirtyFlag();
        }
        #endregion

        #region dirty helper

        void ClearAllDirtyFlag()
        {
            foreach (DriveProject item in theDbusDrvPrjItems)
            {
                if (item == null)
                    continue;
                
                item.ClearDirtyFlag();
            }
        }

        #endregion

        #region data segment

        ServoLib.Data.DbusConfigData dbusCfgData;

        ServoLib.Data.MCSheetsData theMCSheetsData;

        IXRANEX.RobotData.Scara.ScaraData theScaraData;

        Dictionary<string, int> Name2Index;

        DriveProject[] theDbusDrvPrjItems;

        #endregion
    }
}
