/*
 * Nested helper types for the parameter editor form. ParamsView keys one ParamGroupView per group
 * index, and each group view eagerly holds a fixed list of ParamView rows with per-row visibility,
 * address, cell texts and error flag. CommBuffer keeps command and data buffers keyed by
 * caller-chosen IDs, along with the addresses whose writes failed. Each group and each buffer must
 * be added before it is fetched, because the getters index their dictionaries directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace ServoLib.UI
{
	public partial class ParamEditorForm : Form
	{
		/// <summary>
		/// GetGroup throws KeyNotFoundException for an index that was never passed to AddGroup, and
		/// AddGroup throws ArgumentException if the same index is added twice.
		/// </summary>
		private class ParamsView
		{
			#region 参数组索引定义
			public const int	SystemGroup			= 0;
			public const int	GainGroup			= 1;
			public const int	ModeGroup			= 2;
			public const int	PortGroup			= 3;
			public const int	PlcGroup			= 4;
			public const int	EcatGroup			= 5;
			public const int	CustomGroup			= 6;
			#endregion

			private int currentGroup;
			private int[] groupsIndex;
			private Dictionary<int,ParamGroupView> items = new Dictionary<int,ParamGroupView>();

			public ParamsView()
			{
				// The seven group constants are listed in order 0 through 6. GroupsIndex hands out
				// this same array instance, so a caller's edits change it here too.
				groupsIndex = new int[] { SystemGroup,	GainGroup,	ModeGroup,	PortGroup,	PlcGroup,	EcatGroup,	CustomGroup,};
			}

			public int CurrentGroup
			{
				get { return currentGroup; }
				set { currentGroup = value; }
			}

			public int[] GroupsIndex
			{
				get { return groupsIndex; }
			}

			public ParamGroupView AddGroup(int groupIndex, int rowsCnt, int columnsCnt)
			{
				var grpView = new ParamGroupView(rowsCnt, columnsCnt);
				items.Add(groupIndex, grpView);
				return grpView;
			}

			public ParamGroupView GetGroup(int groupIndex)
			{
				return items[groupIndex];
			}
		}

		/// <summary>
		/// Rows are created once, in the constructor, and row indexes are zero-based.
		/// </summary>
		private class ParamGroupView
		{
			private int rowsCount;
			private int columnsCount;
			private List<ParamView> items;

			public ParamGroupView(int rowsCnt, int columnsCnt)
			{
				Initialize(rowsCnt, columnsCnt);
			}

			/// <summary>
			/// Setting RowsCount does not resize the row list. For example, after constructing with
			/// 3 rows and then setting RowsCount to 5, GetParamView(4) still throws
			/// ArgumentOutOfRangeException.
			/// </summary>
			public int RowsCount
			{
				get { return rowsCount; }
				set { rowsCount = value; }
			}

			public int ColumnsCount
			{
				get { return columnsCount; }
				set { columnsCount = value; }
			}

			public ParamView GetParamView(int rowIndex)
			{
				return items[rowIndex];
			}

			private void Initialize(int rowsCnt, int columnsCnt)
			{
				rowsCount    = rowsCnt;
				columnsCount = columnsCnt;
				items = new List<ParamView>();

				for (int i = 0; i < rowsCnt; i++)
				{
					items.Add(new ParamView());
				}
			}
		}

		/// <summary>
		/// Items stays null until assigned, so readers must handle a row that has no cell texts.
		/// </summary>
		private class ParamView
		{
			private bool visible;
			private uint address;
			private string[] items;
			private bool hasError;

			public bool Visible
			{
				get { return visible; }
				set { visible = value; }
			}

			public uint Address
			{
				get { return address; }
				set { address = value; }
			}

			public string[] Items
			{
				get { return items; }
				set { items = value; }
			}

			public bool HasError
			{
				get { return hasError; }
				set { hasError = value; }
			}
		}

		private class CommBuffer
		{
			private uint result = 0;
			private Dictionary<int, CommCmdBuffer> CmdItems = new Dictionary<int, CommCmdBuffer>();
			private Dictionary<int, CommDataBuffer> DataItems = new Dictionary<int, CommDataBuffer>();
			private List<uint> writeErrorAddressList = new List<uint>();
			private object tag;

			public uint Result
			{
				get	{ return result; }
				set { result = value; }
			}

			public object Tag
			{
				get { return tag; }
				set { tag = value; }
			}

			/// <summary>
			/// Returns false for an empty dictionary. Otherwise it returns true as soon as any
			/// command list has a nonzero CmdCount.
			/// </summary>
			public bool HasValidCommands()
			{
				if (CmdItems.Count == 0)
				{
					return false;
				}

				bool b = false;
				foreach (var e in CmdItems)
				{
					if (e.Value.CmdCount != 0)
					{
						b = true;
						break;
					}
				}
				return b;
			}

			/// <summary>
			/// An unknown ID yields false here, whereas GetCommandList would throw for the same ID.
			/// </summary>
			public bool HasValidCommands(int groupIndex)
			{
				if (!CmdItems.ContainsKey(groupIndex))
				{
					return false;
				}

				return CmdItems[groupIndex].CmdCount > 0 ? true : false;
			}

			/// <summary>
			/// The ID must be unique, because Dictionary.Add throws on a duplicate key.
			/// </summary>
			public CommCmdBuffer AddCommandList(int bufferID, uint cmdLength, uint maxCmdCount)
			{
				var buffer = new CommCmdBuffer(cmdLength, maxCmdCount);
				CmdItems.Add(bufferID, buffer);
				return buffer;
			}

			public CommCmdBuffer GetCommandList(int bufferID)
			{
				return CmdItems[bufferID];
			}

			public CommDataBuffer AddDataBuffer(int bufferID, uint maxLength)
			{
				var buffer = new CommDataBuffer(maxLength);
				DataItems.Add(bufferID, buffer);
				return buffer;
			}

			public CommDataBuffer GetDataBuffer(int bufferID)
			{
				return DataItems[bufferID];
			}

			public bool HasWriteError()
			{
				return writeErrorAddressList.Count > 0;
			}

			/// <summary>
			/// The live list is returned, so later records and clears are visible to the caller.
			/// </summary>
			public List<uint> GetWriteErrorAddressList()
			{
				return writeErrorAddressList;
			}

			public void RecordWriteErrorAddress(uint address)
			{
				writeErrorAddressList.Add(address);
			}

			public void ClearWriteErrorAddress()
			{
				writeErrorAddressList.Clear();
			}
		}

		private class ProgressEventArgs : EventArgs
		{
			/// <summary>
			/// The group index is exposed both as this writable public field and through the
			/// read-only GroupIndex property.
			/// </summary>
			public int groupIndex;
			private int prgsvalue;
			private int minimum;
			private int maximum;

			public ProgressEventArgs(int grpIndex, int val, int min, int max)
			{
				this.groupIndex = grpIndex;
				this.prgsvalue = val;
				this.minimum = min;
				this.maximum = max;
			}

			public int GroupIndex
			{
				get { return groupIndex; }
			}

			public int PrgsValue
			{
				get { return prgsvalue; }
				set { prgsvalue = value; }
			}

			public int Minimum
			{
				get { return minimum; }
			}

			public int Maximum
			{
				get { return maximum; }
			}
		}

		// 扩展/覆盖DevComponents.DotNetBar.Controls.DataGridViewX类，以改变默认行为
		private class DataGridViewEx : DevComponents.DotNetBar.Controls.DataGridViewX
		{
			/// <summary>
			/// Masking with Keys.KeyCode strips the modifier bits, so Shift+Enter and Ctrl+Enter
			/// are caught here as well. The edit is committed and true is returned to consume the
			/// key, which stops the grid's default move to the next row.
			/// </summary>
			protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
			{
				if ((keyData & System.Windows.Forms.Keys.KeyCode) == System.Windows.Forms.Keys.Return)
				{
					this.EndEdit();
					return true;
				}

				return base.ProcessDialogKey(keyData);
			}
		}

		/// <summary>
		/// Both delegates take a single EventArgs, so a ProgressEventArgs can be passed through
		/// them.
		/// </summary>
		private delegate void AsyncMethod(EventArgs args);
		private delegate void AsyncEventHandler(EventArgs e);
	}
}
