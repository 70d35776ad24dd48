/*
 * Holds the state of a motor configuration screen. It keeps three flags for writing to, reading
 * from and comparing with the drive, all true at start, and the selected motor library and model
 * as strings that start empty. It also owns one MotorInfoView, which keeps MotorParamView items in
 * insertion order behind count, indexed get, add and clear methods. Neither class checks or
 * persists anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServoLib.UI
{
    public class MotorConfigView
    {
        private bool writeDriveEnabled = true;
        private bool readDriveEnabled = true;
        private bool compareToDriveEnabled = true;
        private string selectedMotorLibText = "";
        private string selectedMotorModelText = "";

        /// <summary>
        /// Created with the view and exposed without a setter, so callers change its items rather
        /// than replace it.
        /// </summary>
        private MotorInfoView theMotorInfoView = new MotorInfoView();

        public MotorConfigView()
        {

        }

        public bool CompareToDriveEnabled
        {
            get { return compareToDriveEnabled; }
            set { compareToDriveEnabled = value; }
        }

        public bool ReadDriveEnabled
        {
            get { return readDriveEnabled; }
            set { readDriveEnabled = value; }
        }

        public bool WriteDriveEnabled
        {
            get { return writeDriveEnabled; }
            set { writeDriveEnabled = value; }
        }

        public string SelectedMotorLibName
        {
            get { return selectedMotorLibText; }
            set { selectedMotorLibText = value; }
        }
        public string SelectedMotorModel
        {
            get { return selectedMotorModelText; }
            set { selectedMotorModelText = value; }
        }

        public MotorInfoView MotorInfoView
        {
            get { return theMotorInfoView; }
        }

    };

    public class MotorInfoView
    {

        private List<MotorParamView> theParamViewList = new List<MotorParamView>();

        public MotorInfoView()
        {

        }

        public int GetParamViewItemCount()
        {
            return theParamViewList.Count;
        }

        /// <summary>
        /// An index outside 0 to Count-1 gives null instead of an exception; with three items,
        /// index 3 or -1 returns null.
        /// </summary>
        public MotorParamView GetParamViewItem(int index)
        {
            if (index >= 0 && index < theParamViewList.Count)
            {
                return theParamViewList[index];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// No null or duplicate check is made, so the same item can appear more than once.
        /// </summary>
        public void AddParamViewItem(MotorParamView item)
        {
            theParamViewList.Add(item);
        }

        public void Clear()
        {
            theParamViewList.Clear();
        }
    };
}
