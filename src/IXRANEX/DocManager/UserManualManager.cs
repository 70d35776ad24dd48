/*
 * Mirrors two directory trees on disk as in-memory trees of UserManualItem nodes, one for user
 * documents and one for help documents. Load and LoadHelpDoc each reset their own static root and
 * fill it through the recursive search. On failure they return false and store the reason in a
 * shared message, which GetExceptionMessage reads and a later success does not clear.
 */
using System;
using System.IO;

namespace IXRANEX.DocManager
{
	public static class UserManualManager
	{
		static private String theExceptionMessage = "";
		/// <summary>
		/// Each root object is created once and refilled in place, so a reference obtained from a
		/// getter sees every later load.
		/// </summary>
		static private UserManualItem theUserManualItem = new UserManualItem();
		static private UserManualItem theHelpManualItem = new UserManualItem();
		
		static public String GetExceptionMessage()
		{
			return theExceptionMessage;
		}
		
		static public UserManualItem GetUserManualItem()
		{
			return theUserManualItem;
		}
		
		static public UserManualItem GetHelpManualItem()
		{
			return theHelpManualItem;
		}
		
		static public Boolean Load(String fileFullPath)
		{
			
			try
			{
				// A missing directory returns before Clear, so the previous tree stays as it was.
				if(!Directory.Exists(fileFullPath))
				{
					theExceptionMessage = "未找到用户文档目录！";
					return false;
				}
				
				DirectoryInfo dirInfo = new DirectoryInfo(fileFullPath);
				theUserManualItem.Clear();
				theUserManualItem.Name = dirInfo.Name;
				theUserManualItem.FullName = dirInfo.FullName;
				theUserManualItem.ItemType = UserManualItemType.Directory;
				SearchUserManualItem(theUserManualItem,dirInfo);
				return true;
			}
			catch(System.Exception ex)
			{
				// An exception during the search leaves the root partly filled.
				theExceptionMessage = ex.Message;
				return false;
			}
		}
		
		static public Boolean LoadHelpDoc(String fileFullPath)
		{
			try
			{
				if(!Directory.Exists(fileFullPath))
				{
					theExceptionMessage = "未找到用户文档目录！";
					return false;
				}
				
				DirectoryInfo dirInfo = new DirectoryInfo(fileFullPath);
				theHelpManualItem.Clear();
				theHelpManualItem.Name = dirInfo.Name;
				theHelpManualItem.FullName = dirInfo.FullName;
				theHelpManualItem.ItemType = UserManualItemType.Directory;
				SearchUserManualItem(theHelpManualItem,dirInfo);
				return true;
			}
			catch(System.Exception ex)
			{
				theExceptionMessage = ex.Message;
				return false;
			}
		}
		
		/// <summary>
		/// Adds all files of a directory before its subdirectories, and searches each subdirectory
		/// fully before the next. A directory holding a.txt and sub, with sub holding b.txt, gets
		/// children a.txt then sub, with b.txt under sub.
		/// </summary>
		static private void SearchUserManualItem(UserManualItem userManualItem,DirectoryInfo dirInfo)
		{
			UserManualItem theNewItem = null;
			
			//增加子文件
			FileInfo[] childFileInfoArray = dirInfo.GetFiles();
			if(childFileInfoArray.Length > 0)
			{
				foreach(FileInfo childFile in childFileInfoArray)
				{
					theNewItem = new UserManualItem();
					theNewItem.Name = childFile.Name;
					theNewItem.FullName = childFile.FullName;
					theNewItem.ItemType = UserManualItemType.File;
					userManualItem.AddSubItem(theNewItem);
				}
			}
			
			//增加各子目录
			DirectoryInfo[] childDirInfoArray = dirInfo.GetDirectories();
			if(childDirInfoArray.Length > 0)
			{
				foreach(DirectoryInfo childDir in childDirInfoArray)
				{
					theNewItem = new UserManualItem();
					theNewItem.Name = childDir.Name;
					theNewItem.FullName = childDir.FullName;
					theNewItem.ItemType = UserManualItemType.Directory;
					userManualItem.AddSubItem(theNewItem);
					
					//递归寻找各子目录里的文件和子目录
					SearchUserManualItem(theNewItem,childDir);
				}
			}
		}
	}
}
