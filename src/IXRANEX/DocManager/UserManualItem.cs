/*
 * Models one node of a document tree as a name, a full path, a type code and an ordered list of
 * child nodes; children are only appended, read back by position, or removed all at once by Clear.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.DocManager
{
	public static class UserManualItemType
	{
		public const int NA = -1;
		public const int File = 0;
		public const int Directory = 1;
	}
	
	
	public class UserManualItem
	{
		private String name = "";
		private String fullName = "";
		private int itemType = UserManualItemType.NA;
		private List<UserManualItem> theSubItems = new List<UserManualItem>();
		
		public String Name
		{
			get{return name;}
			set{name = value;}
		}
		
		public String FullName
		{
			get{return fullName;}
			set{fullName = value;}
		}
		
		public int ItemType
		{
			get{return itemType;}
			set{itemType = value;}
		}
		
		public Boolean HasSubItem()
		{
			return theSubItems.Count > 0;
		}
		
		public int GetSubItemCount()
		{
			return theSubItems.Count;
		}
		
		public UserManualItem GetSubItem(int index)
		{
			// An index at or past the count returns null instead of throwing; with three children,
			// index 3 returns null.
			if(index >= theSubItems.Count)
			{
				return null;
			}
			
			return theSubItems[index];
		}
		
		public void AddSubItem(UserManualItem item)
		{
			theSubItems.Add(item);
		}
		
		public void Clear()
		{
			name = "";
			fullName = "";
			itemType = UserManualItemType.NA;
			
			theSubItems.Clear();
		}
	}
}
