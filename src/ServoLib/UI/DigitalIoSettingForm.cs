using System;
using System.Windows.Forms;
using ServoLib.Project;
using ServoLib.Data;
using ServoLib.Device;

namespace ServoLib.UI
{
    /// <summary>
    /// Engineering-mode DI/DO function setting for drives without the I/O-config feature, on the
    /// project's parameter data (DataMgr.PEditorData) at the classic port addresses: the pane
    /// shows each port's P, S and T functions (the pending setting value where there is one, else
    /// the current value, shown again whenever the window comes forward); a click on one offers
    /// the functions of that mode, and a choice becomes the parameter's setting value, as an edit
    /// in the parameter editor does, reported by IoPortFuncSettingUpdated.
    /// </summary>
    public partial class DigitalIoSettingForm : Form
    {
        private DriveProject srvProject = null;

        // The pane draws this many ports of each kind.
        private const int DiPortsCount = 12;
        private const int DoPortsCount = 8;

        // Addresses of the P, S and T function parameters per port; 0 where the drive has no port.
        private uint[] diPAddrs = new uint[DiPortsCount];
        private uint[] diSAddrs = new uint[DiPortsCount];
        private uint[] diTAddrs = new uint[DiPortsCount];
        private uint[] doPAddrs = new uint[DoPortsCount];
        private uint[] doSAddrs = new uint[DoPortsCount];
        private uint[] doTAddrs = new uint[DoPortsCount];

        /// <summary>
        /// Raised after a port function was changed in the project data.
        /// </summary>
        public event EventHandler IoPortFuncSettingUpdated;

        public DigitalIoSettingForm()
        {
            InitializeComponent();

            theSettingPane.ActivatePortSetting += new EventHandler(theSettingPane_ActivatePortSetting);
            VisibleChanged += new EventHandler(DigitalIoSettingForm_VisibleChanged);
        }

        private void DigitalIoSettingForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && srvProject != null)
            {
                ShowPortFuncs();
            }
        }

        public DriveProject SrvProject
        {
            set
            {
                srvProject = value;
                LoadPorts();
            }
        }

        private ParamEditorData ParamsData
        {
            get { return srvProject.DataMgr.PEditorData; }
        }

        /// <summary>
        /// Takes the classic port addresses (IoPortsAddress) the drive's parameters hold and shows
        /// the functions the project holds for them.
        /// </summary>
        private void LoadPorts()
        {
            HeldAddresses(IoPortsAddress.P_DI, diPAddrs);
            HeldAddresses(IoPortsAddress.S_DI, diSAddrs);
            HeldAddresses(IoPortsAddress.T_DI, diTAddrs);
            HeldAddresses(IoPortsAddress.P_DO, doPAddrs);
            HeldAddresses(IoPortsAddress.S_DO, doSAddrs);
            HeldAddresses(IoPortsAddress.T_DO, doTAddrs);

            theSettingPane.DI_SetPortAddresses(diPAddrs, diSAddrs, diTAddrs);
            theSettingPane.DO_SetPortAddresses(doPAddrs, doSAddrs, doTAddrs);
            theSettingPane.DI_SetPortNames(PortNames("DI", DiPortsCount));
            theSettingPane.DO_SetPortNames(PortNames("DO", DoPortsCount));

            ShowPortFuncs();
        }

        private void HeldAddresses(uint[] portAddrs, uint[] addrs)
        {
            for (int i = 0; i < addrs.Length; i++)
            {
                addrs[i] = (ParamsData.GetParamData(portAddrs[i]) != null) ? portAddrs[i] : 0;
            }
        }

        private ushort FuncCode(uint addr)
        {
            return BitConverter.ToUInt16(Synchronizer.EditorValue(ParamsData, addr), 0);
        }

        private string[] PortNames(string prefix, int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = prefix + (i + 1).ToString();
            }
            return names;
        }

        private void ShowPortFuncs()
        {
            theSettingPane.P_DI_SetPortFuncs(FuncNames(diPAddrs, PortFuncHelper.DI_PFuncName));
            theSettingPane.S_DI_SetPortFuncs(FuncNames(diSAddrs, PortFuncHelper.DI_SFuncName));
            theSettingPane.T_DI_SetPortFuncs(FuncNames(diTAddrs, PortFuncHelper.DI_TFuncName));
            theSettingPane.P_DO_SetPortFuncs(FuncNames(doPAddrs, PortFuncHelper.DO_PFuncName));
            theSettingPane.S_DO_SetPortFuncs(FuncNames(doSAddrs, PortFuncHelper.DO_SFuncName));
            theSettingPane.T_DO_SetPortFuncs(FuncNames(doTAddrs, PortFuncHelper.DO_TFuncName));
            theSettingPane.RefreshPorts();
        }

        private string[] FuncNames(uint[] addrs, Func<ushort, string> nameOf)
        {
            string[] names = new string[addrs.Length];
            for (int i = 0; i < addrs.Length; i++)
            {
                names[i] = (addrs[i] == 0) ? "" : nameOf(FuncCode(addrs[i]));
            }
            return names;
        }

        /// <summary>
        /// The pane passes the port clicked, marked with the mode column chosen.
        /// </summary>
        private void theSettingPane_ActivatePortSetting(object sender, EventArgs e)
        {
            DigitalIoSettingPane.PortInfo port = sender as DigitalIoSettingPane.PortInfo;
            if (port == null || srvProject == null)
            {
                return;
            }

            bool isInput = (port.Type == DigitalIoSettingPane.PortInfo.IPort);
            bool isOutput = (port.Type == DigitalIoSettingPane.PortInfo.OPort);
            if (!isInput && !isOutput)
            {
                return;
            }

            uint pnAddr;
            ushort[] codes;
            Func<ushort, string> nameOf;
            if (port.PSelected)
            {
                pnAddr = port.PAddress;
                codes = isInput ? PortFuncHelper.Get_DI_PFuncCodeItems() : PortFuncHelper.Get_DO_PFuncCodeItems();
                nameOf = isInput ? (Func<ushort, string>)PortFuncHelper.DI_PFuncName : PortFuncHelper.DO_PFuncName;
            }
            else if (port.SSelected)
            {
                pnAddr = port.SAddress;
                codes = isInput ? PortFuncHelper.Get_DI_SFuncCodeItems() : PortFuncHelper.Get_DO_SFuncCodeItems();
                nameOf = isInput ? (Func<ushort, string>)PortFuncHelper.DI_SFuncName : PortFuncHelper.DO_SFuncName;
            }
            else if (port.TSelected)
            {
                pnAddr = port.TAddress;
                codes = isInput ? PortFuncHelper.Get_DI_TFuncCodeItems() : PortFuncHelper.Get_DO_TFuncCodeItems();
                nameOf = isInput ? (Func<ushort, string>)PortFuncHelper.DI_TFuncName : PortFuncHelper.DO_TFuncName;
            }
            else
            {
                return;
            }
            if (pnAddr == 0)
            {
                return;
            }

            theContextMenu_SelectPortFunction.Items.Clear();
            foreach (ushort code in codes)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(nameOf(code));
                item.Tag = new uint[] { pnAddr, code };
                item.Click += new EventHandler(menuItem_PortFunc_Click);
                theContextMenu_SelectPortFunction.Items.Add(item);
            }
            theContextMenu_SelectPortFunction.Show(Cursor.Position);
        }

        private void menuItem_PortFunc_Click(object sender, EventArgs e)
        {
            uint[] choice = (uint[])((ToolStripMenuItem)sender).Tag;
            Synchronizer.SetSettingValue(ParamsData, choice[0], BitConverter.GetBytes((ushort)choice[1]));

            ShowPortFuncs();

            if (IoPortFuncSettingUpdated != null)
            {
                IoPortFuncSettingUpdated(this, new EventArgs());
            }
        }
    }
}
