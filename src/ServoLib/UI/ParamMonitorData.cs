/*
 * Holds parameter-monitoring state: an axis reference, a view-mode selector, a fixed 200-byte data
 * buffer with a separately stored used length, and a list of custom monitor items with a
 * read-enable flag.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.UI
{
	/// <summary>
	/// 参数监视数据
	/// </summary>
	public class ParamMonitorData
	{
		/// <summary>
		/// 查看方式
		/// 0-地址递增
		/// 1-地址递减
		/// 2-相邻参数
		/// 3-相邻实参
		/// </summary>
		private int pnAddrViewMode = 0;
		public int PnAddrViewMode
		{
			get { return pnAddrViewMode; }
			set { pnAddrViewMode = value; }
		}

		/// <summary>
		/// 轴信息
		/// </summary>
		private ServoLib.Data.AxisInfo axisInfoObject = null;
		public ServoLib.Data.AxisInfo AxisInfoObject
		{
			get { return axisInfoObject; }
			set { axisInfoObject = value; }
		}

		/// <summary>
		/// 参数监视数据
		/// </summary>
		private int bufferSize = 0;
		/// <summary>
		/// Returns the internal array itself, so callers fill it in place and record the filled
		/// length through BufferSize.
		/// </summary>
		public byte[] Buffer
		{
			get { return buffer; }
		}
		public int BufferSize
		{
			get { return bufferSize; }
			set { bufferSize = value; }
		}

		private byte[] buffer = new byte[200];

		//--------------------------------
		// 自定义项目
		//--------------------------------

		// 自定义项目-读取使能
		private bool customEnabled = false;
		public bool CustomEnabled
		{
			get { return customEnabled; }
			set { customEnabled = value; }
		}

		public int CustomItemCount
		{
			get { return theCustomItems.Count; }
		}
		public ParamMonitorItem GetCustomItem(int index)
		{
			// Out-of-range indices, negative ones included, return null rather than throwing.
			if (index >= 0 && index < theCustomItems.Count)
			{
				return theCustomItems[index];
			}

			return null;
		}
		public void AddCustomItem(ParamMonitorItem item)
		{
			// Items are appended in order with no null or duplicate check.
			theCustomItems.Add(item);
		}

		private List<ParamMonitorItem> theCustomItems = new List<ParamMonitorItem>();
	}
}
