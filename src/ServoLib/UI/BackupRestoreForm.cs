/*
 * A form that holds a drive project reference passed in through Attach. The constructor builds the
 * designer layout and then calls Initialize; Initialize and the click handlers have empty bodies.
 */
using System;
using System.Windows.Forms;

namespace ServoLib.UI
{
    public partial class BackupRestoreForm : Form
    {


        #region 属性字段


        /// <summary>
        /// Stays null until Attach is called.
        /// </summary>
        private ServoLib.Project.DriveProject theDrvProj = null;

        #endregion


        #region 构造过程

        public BackupRestoreForm()
        {
            InitializeComponent();
            Initialize();
        }

        public void Attach(ServoLib.Project.DriveProject proj)
        {
            theDrvProj = proj;
        }

        private void Initialize()
        {
        }

        private void LoadParametersGrid()
        {
        }

        #endregion


        #region 事件处理

        private void button_Compare_Click(object sender, EventArgs e)
        {
        }

        private void button_Write_Click(object sender, EventArgs e)
        {

        }

        private void button_Read_Click(object sender, EventArgs e)
        {

        }

        #endregion


    }
}
