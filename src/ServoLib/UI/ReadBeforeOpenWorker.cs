/*
 * Reads one parameter block from a drive before a parameter window opens, and stores the decoded
 * values in the ReadBeforeOpenData object passed in through the worker parameter. DoWork raises
 * the work-start event, logs in, does the read, logs out and then raises the work-end event, in
 * that order. The read builds a task holding a single Pn-read instruction, runs it, copies the
 * returned bytes into a local buffer and takes words from fixed offsets. The caller reads Pn1325
 * and DrvInfoRead from the same data object once the worker ends.
 */
using System;
using System.Windows.Forms;
using IXRANEX.MotorFile;
using DevComponents.DotNetBar;

using DCD = DeviceComm.Drive;

namespace ServoLib.UI
{
	#region 建立檔案所需的讀取資料
	/// <summary>
	/// The worker fills only Pn1325 and DrvInfoRead; the other fields are not written by the code
	/// here.
	/// </summary>
	public class ReadBeforeOpenData
	{
		private string formName = "";
		public string FormName
		{
			get { return formName; }
			set { formName = value; }
		}

		#region 驅動器端讀取的參數
		private IXRANEX.ProductInfo.Drive.DriveInfo drvInfoRead = null;
		public IXRANEX.ProductInfo.Drive.DriveInfo DrvInfoRead
		{
			get { return drvInfoRead; }
			set { drvInfoRead = value; }
		}

		private ushort pn1325 = 0;
		public ushort Pn1325
		{
			get { return pn1325; }
			set { pn1325 = value; }
		}
		#endregion

		private string nodeName = "";
		public string NodeName
		{
			get { return nodeName; }
			set { nodeName = value; }
		}

		private string nodeText = "";
		public string NodeText
		{
			get { return nodeText; }
			set { nodeText = value; }
		}

		private ServoLib.Data.AxisInfo axisInfo = null;
		public ServoLib.Data.AxisInfo AxisInfo
		{
			get { return axisInfo; }
			set { axisInfo = value; }
		}

		private ActivateFormEventArgs activateFormParam = null;
		public ActivateFormEventArgs ActivateFormParam
		{
			get { return activateFormParam; }
			set { activateFormParam = value; }
		}
	}
	#endregion

	#region ReadBeforeOpenWorker
	/// <summary>
	/// 開啟參數功能視窗前，讀取相關參數
	/// </summary>
	public class ReadBeforeOpenWorker : DCD.DrvCommWorker
	{
		protected override void DoWork()
		{
			WorkStart_RaiseEvent();

			#region 登入
			this.LogIn();
			#endregion

			#region 讀取驅動器上的資訊
			this.ReadDeviceInfoFromDrive();
			#endregion

			#region 登出
			this.LogOut();
			#endregion

			WorkEnd_RaiseEvent();
		}

		/// <summary>
		/// 讀取驅動器上的資訊
		/// </summary>
		private void ReadDeviceInfoFromDrive()
		{
			// If the parameter is of another type or has no data object, the method returns before
			// any task event is raised and writes nothing.
			ReadBeforeOpenWorkerParameter worker_param = this.theWorkerParam as ReadBeforeOpenWorkerParameter;
			if (worker_param == null)
				return;

			ReadBeforeOpenData rb_data =worker_param.Data;
			if (rb_data == null)
				return;

			DCD.DrvCommTask task = ReadDriveInfo_CreateCommTask(1);
			TaskStart_RaiseEvent(task);

			int drv_exec_result = this.ExecuteDrvCommTask(task);
			// Only a result of 1 counts as success. Any other value resets Pn1325 to 0 and
			// DrvInfoRead to null, so values from an earlier read are not kept.
			if (drv_exec_result == 1)
			{
				byte[] result_buf = new byte[32];
				ReadDriveInfo_ParseCommTask(task, result_buf);
				// Every offset read lies inside the 22 copied bytes, since the last word at offset
				// 20 ends at byte 21. BitConverter decodes in the machine's byte order.
				rb_data.Pn1325 = BitConverter.ToUInt16(result_buf, 0);
				ushort big_type1 = BitConverter.ToUInt16(result_buf, 4);
				ushort big_type2 = BitConverter.ToUInt16(result_buf, 10);
				ushort sw_code1 = BitConverter.ToUInt16(result_buf, 16);
				ushort sw_code2 = BitConverter.ToUInt16(result_buf, 18);
				ushort sw_code3 = BitConverter.ToUInt16(result_buf, 20);
				rb_data.DrvInfoRead = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(big_type1, big_type2,
						sw_code1, sw_code2, sw_code3);
			}
			else // fail
			{
				rb_data.Pn1325 = 0;
				rb_data.DrvInfoRead = null;
			}

			TaskEnd_RaiseEvent(task);
		}

		private DCD.DrvCommTask ReadDriveInfo_CreateCommTask(int id)
		{
			DCD.DrvCommTask task = new DCD.DrvCommTask();
			task.ID = id;

			DCD.DrvCommIns dc_ins_pn = CreateDrvCommIns_ReadPn(1325, 11);
			dc_ins_pn.TryCount = 0;
			task.AddCommIns(dc_ins_pn);

			return task;
		}

		private void ReadDriveInfo_ParseCommTask(DCD.DrvCommTask task, byte[] data)
		{
			int dst_offset = 0;

			int index = 0;
			DCD.DrvCommIns cmd0 = task.GetCommIns(index++);

			if (cmd0 != null)
			{
				// Copies 22 bytes from the instruction buffer into the 32-byte destination, so
				// bytes 22 to 31 stay zero.
				Array.Copy(cmd0.Buffer, 0, data, dst_offset, 22);
			}
		}
	}

	public class ReadBeforeOpenWorkerParameter : DCD.DrvCommWorkerParam
	{
		private ReadBeforeOpenData data = null;
		public ReadBeforeOpenData Data
		{
			get { return data; }
			set { data = value; }
		}
	}

	public class ReadBeforeOpenWorkerEventArgs : DCD.DrvCommWorkerEventArgs
	{
	}
	#endregion
}
