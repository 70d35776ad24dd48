/*
 * Builds the configuration objects of individual drive tools onto a given DriveFeature: a
 * parameter editor split into address groups, a CANopen setup tool and a CANopen monitor, an
 * EtherCAT monitor in two variants, and two low-voltage motor custom tools. Every loader follows
 * the same sequence. It creates the config, sets the config's Enabled flag, sets the matching
 * enable flag and config property on the DriveFeature, and passes the config to RegisterConfig.
 * The editor and monitor loaders then add groups or items to it. The loaders share no state beyond
 * the DriveFeature argument, so two loaders that write the same property, such as the two EtherCAT
 * variants, leave whichever ran last in it.
 */
using System.Text;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;


using IXRANEX.ProductInfo.Language;


namespace IXRANEX.ProductInfo.Drive
{
	public partial class DriveInfoManager
	{
		/// <summary>
		/// Sets up the parameter editor with six groups that divide the Pn address space by
		/// StartPnAddress and MaxPnCount. On the DriveFeature, ParamEditorEnabled is set to false
		/// while the config's own Enabled is set to true. These are separate fields, and this
		/// loader sets them independently of each other.
		/// </summary>
		private void Legacy_ParamEditorConfig_Load(DriveFeature drvFeature)
		{
			//
			// Parameter editor
			//
			ParameterEditorConfig tmp;
			{
				// A new config is created on each call, so running this loader twice leaves the
				// second config in ParamEditorCfg.
				tmp = new ParameterEditorConfig();

				tmp.Enabled = true;

                drvFeature.ParamEditorEnabled = false;
                drvFeature.ParamEditorCfg = tmp;
				drvFeature.RegisterConfig(tmp);

				// One local is reused for all six groups. Each block assigns a new instance before
				// setting any fields, so a group already passed to AddParamGroup is not touched by
				// the assignments in the blocks that follow.
				ParameterGroup prmGrp;
				{
					prmGrp = new ParameterGroup();
					// Ids run from 1 to 6 in the same order in which the groups are added.
					prmGrp.Id = 1;
					prmGrp.Name = "SystemParameters";
                    // Name holds a fixed identifier, while Text is looked up once through
                    // LanguageManager when this loader runs and stored as a string, so it reflects
                    // the language that is current at that moment.
                    prmGrp.Text = LanguageManager.GetString("Name_SystemParameters");
					// Read as a start address plus a count, this group spans 0 to 199, and the
					// next group starts at exactly 200. The first five groups therefore tile 0 to
					// 999 in blocks of 200, with no overlap and no gap.
					prmGrp.StartPnAddress = 0;
					prmGrp.MaxPnCount = 200;
					tmp.AddParamGroup(prmGrp);
				}
				{
					prmGrp = new ParameterGroup();
					prmGrp.Id = 2;
					prmGrp.Name = "GainFilterParameters";
                    prmGrp.Text = LanguageManager.GetString("Name_GainFilterParameters");
					prmGrp.StartPnAddress = 200;
					prmGrp.MaxPnCount = 200;
					tmp.AddParamGroup(prmGrp);
				}
				{
					prmGrp = new ParameterGroup();
					prmGrp.Id = 3;
					prmGrp.Name = "ControlModeParameters";
                    prmGrp.Text = LanguageManager.GetString("Name_ControlModeParameters");
					prmGrp.StartPnAddress = 400;
					prmGrp.MaxPnCount = 200;
					tmp.AddParamGroup(prmGrp);
				}
				{
					prmGrp = new ParameterGroup();
					prmGrp.Id = 4;
					prmGrp.Name = "PortParameters";
                    prmGrp.Text = LanguageManager.GetString("Name_PortParameters");
					prmGrp.StartPnAddress = 600;
					prmGrp.MaxPnCount = 200;
					tmp.AddParamGroup(prmGrp);
				}
				{
					prmGrp = new ParameterGroup();
					prmGrp.Id = 5;
					prmGrp.Name = "PlcMotionParameters";
                    prmGrp.Text = LanguageManager.GetString("Name_PlcMotionParameters");
					prmGrp.StartPnAddress = 800;
					prmGrp.MaxPnCount = 200;
					tmp.AddParamGroup(prmGrp);
				}
				{
					prmGrp = new ParameterGroup();
					prmGrp.Id = 6;
					prmGrp.Name = "CustomParameters";
                    prmGrp.Text = LanguageManager.GetString("Name_CustomParameters");
					// The previous group ends at 999, but this one starts at 1100, so addresses
					// 1000 to 1099 fall in no group. With a count of 100, this group ends at 1199.
					prmGrp.StartPnAddress = 1100;
					prmGrp.MaxPnCount = 100;
					tmp.AddParamGroup(prmGrp);
				}
			}
		}

		/// <summary>
		/// Creates the CANopen setup tool config and enables it both on the config and on the
		/// DriveFeature. Unlike the monitor loader, it adds nothing to the config after registering
		/// it.
		/// </summary>
		private void CAN_CANopenSetupConfig_Load( DriveFeature drvFeature )
		{			
			//
			// CANopen setup tool
			//
			CANopenSetupConfig tmp;
			{
				tmp = new CANopenSetupConfig();

				tmp.Enabled = true;

				// The DriveFeature flag is true here, whereas the parameter editor loader sets its
				// DriveFeature flag to false.
				drvFeature.CANopenSetupEnabled = true;
				drvFeature.CANopenSetupCfg = tmp;
				drvFeature.RegisterConfig( tmp );
			}
		}

		/// <summary>
		/// Creates the CANopen monitor config, enables it on the config and on the DriveFeature,
		/// and fills it with 33 items. Each item reads a single register (PnCount 1) of DataType
		/// UInt16. Two items read addresses 30 and 31, one reads 1155, and the other 30 read the
		/// consecutive run from 1050 to 1079.
		/// </summary>
		private void CAN_CANopenMonitorConfig_Load(DriveFeature drvFeature)
		{
			//
			// CANopen monitor tool
			//
			CANopenMonitorConfig tmp;
			{
				tmp = new CANopenMonitorConfig();

				tmp.Enabled = true;

				drvFeature.CANopenMonitorEnabled = true;
				drvFeature.CANopenMonitorCfg = tmp;
				drvFeature.RegisterConfig( tmp );
			}
			{
				// Each block builds one item and adds it immediately. The sequence of
				// AddMonitorItem calls is the only ordering these items get in this method, and it
				// is not sorted by address: 1155 is added before 1050.
				CANopenMonitorItemInfo item;
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 30;
					item.PnCount = 1;
					// PnCount 1 together with UInt16 means one 16-bit register per item. A wider
					// type would need a matching PnCount.
					item.DataType = (uint)PnDataType.UInt16;
					// This method only assigns ViewFormat and does not check the value. The items
					// in this list use the values 10, 20, 21, 30, 31 and 60.
					item.ViewFormat = 20;
					item.Note = LanguageManager.GetString("Note_CanNodeID");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 31;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 60;
					item.Note = LanguageManager.GetString("Note_CanBaudrate");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					// 1155 is the only item outside the 30 to 31 and 1050 to 1079 ranges. It lies
					// inside the 1100 to 1199 span of the parameter editor's CustomParameters
					// group.
					item.PnAddr = 1155;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanControllerMonitorSwitch");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					// From here the addresses rise by one per item up to 1079. Nothing derives an
					// address from an item's position, so inserting an item into this run means
					// adding a block with its own explicit PnAddr.
					item.PnAddr = 1050;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 31;
					item.Note = LanguageManager.GetString("Note_CANopenStatus");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1051;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 20;
					item.Note = LanguageManager.GetString("Note_NMTState");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1052;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CANopenMainCycle");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1053;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CANopenCommCycle");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1054;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanControllerResetCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1055;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanREC");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1056;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanTEC");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1057;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					// Like the item after it, this item uses ViewFormat 30. It is the only pair in
					// the list that uses that value.
					item.ViewFormat = 30;
					item.Note = LanguageManager.GetString("Note_CanEFLG");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1058;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 30;
					item.Note = LanguageManager.GetString("Note_CanCANINTF");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1059;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_CanFpgaState");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1060;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 31;
					item.Note = LanguageManager.GetString("Note_CanFpgaRxStatus");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1061;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanFpgaRxCount");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1062;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 31;
					item.Note = LanguageManager.GetString("Note_CanFpgaTxCtrl");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1063;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanFpgaTxRequestCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1064;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanFpgaTxReqOkCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1065;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanFpgaTxReqFailCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1066;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanFpgaTxReqFailTimeoutCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1067;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanNMTRxCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1068;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanEmcyTxCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1069;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanSdoReqRxCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1070;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_CanSdoAckTxCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1071;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_SyncRxCycle");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1072;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_RPDO1RxCycle");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1073;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_TPDO1TxCycle");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1074;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_RPDO2RxCycle");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1075;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_TPDO2TxCycle");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1076;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_RPDO3RxCycle");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1077;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_TPDO3TxCycle");
					tmp.AddMonitorItem( item );
				}
				{
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1078;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_RPDO4RxCycle");
					tmp.AddMonitorItem( item );
				}
				{
					// 1079 closes the run of 30 consecutive addresses that began at 1050, which
					// brings the total to 33 items.
					item = new CANopenMonitorItemInfo();
					item.PnAddr = 1079;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_TPDO4TxCycle");
					tmp.AddMonitorItem( item );
				}			
			}
		}

		/// <summary>
		/// Builds the EtherCAT monitor config with 17 items: one at address 38, then 16 at
		/// addresses 1050 through 1065. It differs from EtherCAT_EcatMonitorConfig_Load_700 only in
		/// that first address (38 here, 35 there). The item count, order, data types, view formats
		/// and note keys are the same in both.
		/// </summary>
		private void EtherCAT_EcatMonitorConfig_Load_300( DriveFeature drvFeature )
		{
			//
			// EtherCAT monitor tool
			//
			EcatMonitorConfig tmp;
			{
				tmp = new EcatMonitorConfig();

				tmp.Enabled = true;

				// Both EtherCAT variants write these same two DriveFeature members, so only one
				// EtherCAT monitor config is held there at a time.
				drvFeature.EcatMonitorEnabled = true;
				drvFeature.EcatMonitorCfg = tmp;
				drvFeature.RegisterConfig( tmp );
			}
			{
				EcatMonitorItemInfo item;
				{
					item = new EcatMonitorItemInfo();
					// Address 38 is the only value that sets this loader apart from the _700
					// loader. A change to any of the shared 1050 to 1065 items has to be made in
					// both methods to keep them alike.
					item.PnAddr = 38;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatMonitorSwitch");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					// Addresses 1050 to 1065 are also read by the CANopen monitor. Each monitor
					// config builds its own item objects, so the same address appears under the
					// EtherCAT note keys here and under the CAN note keys there.
					item.PnAddr = 1050;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					// In this list, ViewFormat 21 is used for the slave address, the alias and the
					// three AL entries. The counters use 10, and the last item uses 31.
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatSlaveAddr");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1051;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatSlaveAlias");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1052;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatSyncErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1053;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatALCtrl");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1054;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatALStatus");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1055;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatALStatusCode");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1056;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort0NaCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1057;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort0RxErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1058;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort1NaCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1059;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort1RxErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1060;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort0RTErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1061;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort1RTErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1062;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatDPUErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1063;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort0LinkLostCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1064;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort1LinkLostCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1065;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					// This is the last item, and the only one in this list with ViewFormat 31.
					item.ViewFormat = 31;
					item.Note = LanguageManager.GetString("Note_EcatDLStatus");
					tmp.AddMonitorItem( item );
				}			
			}
		}

		/// <summary>
		/// Builds the same EtherCAT monitor config as the _300 loader, item for item. The one
		/// difference is that the first item reads address 35 instead of 38.
		/// </summary>
		private void EtherCAT_EcatMonitorConfig_Load_700( DriveFeature drvFeature )
		{
			//
			// EtherCAT monitor tool
			//
			EcatMonitorConfig tmp;
			{
				tmp = new EcatMonitorConfig();

				tmp.Enabled = true;

				drvFeature.EcatMonitorEnabled = true;
				drvFeature.EcatMonitorCfg = tmp;
				drvFeature.RegisterConfig( tmp );
			}
			{
				EcatMonitorItemInfo item;
				{
					item = new EcatMonitorItemInfo();
					// 35 is the one address that differs from the _300 variant. Every later item
					// matches that method in address, format and note key.
					item.PnAddr = 35;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatMonitorSwitch");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1050;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatSlaveAddr");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1051;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatSlaveAlias");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1052;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatSyncErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1053;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatALCtrl");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1054;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatALStatus");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1055;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 21;
					item.Note = LanguageManager.GetString("Note_EcatALStatusCode");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1056;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort0NaCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1057;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort0RxErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1058;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort1NaCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1059;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort1RxErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1060;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort0RTErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1061;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort1RTErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1062;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatDPUErrorCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1063;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort0LinkLostCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1064;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 10;
					item.Note = LanguageManager.GetString("Note_EcatPort1LinkLostCounter");
					tmp.AddMonitorItem( item );
				}
				{
					item = new EcatMonitorItemInfo();
					item.PnAddr = 1065;
					item.PnCount = 1;
					item.DataType = (uint)PnDataType.UInt16;
					item.ViewFormat = 31;
					item.Note = LanguageManager.GetString("Note_EcatDLStatus");
					tmp.AddMonitorItem( item );
				}			
			}
		}

		/// <summary>
		/// Creates the low-voltage motor custom config and enables it on the config and on the
		/// DriveFeature. It adds no items and reads nothing but the drvFeature argument.
		/// </summary>
		private void LowVoltage_MotorCustomConfig_Load(DriveFeature drvFeature)
		{
			//
			// Low voltage motor custom
			//
			LVMotorCustomConfig tmp;
			{
				tmp = new LVMotorCustomConfig();

				tmp.Enabled = true;

				drvFeature.LVMotorCustomEnabled = true;
				drvFeature.LVMotorCustomCfg = tmp;
				drvFeature.RegisterConfig( tmp );
			}
		}

		/// <summary>
		/// Follows the same sequence for the wizard config. That config is held in its own
		/// LVMotorCustomWizardEnabled and LVMotorCustomWizardCfg members, so this loader runs
		/// independently of LowVoltage_MotorCustomConfig_Load and changes none of that loader's
		/// members.
		/// </summary>
		private void LowVoltage_MotorCustomWizardConfig_Load(DriveFeature drvFeature)
		{
			//
			// Low voltage motor custom wizard
			//
			LVMotorCustomWizardConfig tmp;
			{
				tmp = new LVMotorCustomWizardConfig();

				tmp.Enabled = true;

				drvFeature.LVMotorCustomWizardEnabled = true;
				drvFeature.LVMotorCustomWizardCfg = tmp;
				drvFeature.RegisterConfig( tmp );
			}					
		}


	}
}
