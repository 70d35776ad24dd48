/*
 * Writes an AppConfig to an XML file and reads it back, with a ".bak" copy as a fallback. The path
 * is the given directory joined with the config's own file name. The saved shape is
 * AppConfiguration, holding FileVersion and Language, with LanguageCategory inside Language. Save
 * and Load catch every exception and keep only its message in a static field, so callers get no
 * error signal. On load, a missing file, root, version node or language leaves the passed object's
 * current values untouched.
 */
using System;
using System.IO;
using System.Xml;


namespace IXRANEX.AppConfig
{
	/// <summary>
	/// 应用程序配置文件相关类的帮助类
	/// </summary>
	static public class AppConfigFileHelper
	{
		/// <summary>
		/// 文件版本
		/// </summary>
		const string fileVersion = "1.0";

		/// <summary>
		///	应用程序配置节点名称
		/// </summary>
		const string XmlNodeName_AppConfiguration = "AppConfiguration";

		/// <summary>
		/// 文件版本节点名称
		/// </summary>
		const string XmlNodeName_FileVersion = "FileVersion";

		/// <summary>
		/// 语言
		/// </summary>
		const string XmlNodeName_Language = "Language";

		/// <summary>
		/// 语言
		/// </summary>
		const string XmlNodeName_LanguageCategory = "LanguageCategory";


		#region ======将应用程序配置信息保存到硬盘======
		/// <summary>
		/// 将应用程序配置信息保存到硬盘
		/// </summary>
		/// <param name="filePath">应用程序配置文件所在目录</param>
		/// <param name="appConfig">应用程序配置类</param>
		static public void Save(string filePath, AppConfig appConfig)
		{
			try
			{
				// 名时候文件全名
				string fileFullName = Path.Combine(filePath, appConfig.AppConfigFileName);

				// 如果配置文件已存在则先备份再删除
				if (System.IO.File.Exists(fileFullName) == true)
				{
					// The copy replaces any older backup; if writing then fails, Load can still
					// fall back to this copy because the main file is gone.
					System.IO.File.Copy(fileFullName, fileFullName + ".bak", true);
					System.IO.File.Delete(fileFullName);
				}

				// 创建XML文档
				XmlDocument xmlDoc =new XmlDocument();

                // 创建文档声明
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration(fileVersion, "UTF-8" , "");
                // The fileVersion constant also serves as the XML version in the declaration, so
                // it must stay a legal XML version such as "1.0".
                xmlDoc.AppendChild(xmldecl);

				// 创建跟节点
				XmlElement appConfiguration = xmlDoc.CreateElement(XmlNodeName_AppConfiguration);
				// The declaration must be appended first; the root element follows it as the
				// document's single element.
				xmlDoc.AppendChild(appConfiguration);

				// 创建应用程序配置节点
				SaveAppConfig(xmlDoc, appConfiguration, appConfig);

				// 保存
				xmlDoc.Save(fileFullName);
			}
			catch (System.Exception e)
			{
				theExceptionMessage = e.Message;
				return;
			}
		}

		/// <summary>
		/// 创建应用程序配置节点
		/// </summary>
		/// <param name="xmlDoc">XML文档对象</param>
		/// <param name="xmlRootNode">跟节点</param>
		/// <param name="appConfig">应用程序配置类</param>
		static void SaveAppConfig(XmlDocument xmlDoc, XmlNode xmlRootNode, AppConfig appConfig)
		{
			// 文件版本号节点
			XmlElement fileVersionNode = xmlDoc.CreateElement(XmlNodeName_FileVersion);
			fileVersionNode.InnerText = fileVersion;
			// Load rejects any file whose FileVersion text differs from this constant, so changing
			// it makes existing files unreadable.
			xmlRootNode.AppendChild(fileVersionNode);

			// 语言相关的节点
			XmlElement languageElement = xmlDoc.CreateElement(XmlNodeName_Language);
			xmlRootNode.AppendChild(languageElement);

			// Language
			XmlElement languageCategory = xmlDoc.CreateElement(XmlNodeName_LanguageCategory);
			languageCategory.InnerText = appConfig.Language;
			languageElement.AppendChild(languageCategory);
		}
		#endregion


		#region ======将应用程序配置信息从硬盘读出======
		/// <summary>
		/// 将应用程序配置信息从硬盘读出
		/// </summary>
		/// <param name="filePath">应用程序配置文件所在目录</param>
		/// <param name="appConfig">应用程序配置类</param>
		static public void Load(string filePath, AppConfig appConfig)
		{
			try
			{
				// 名时候文件全名
				string fileFullName = Path.Combine(filePath, appConfig.AppConfigFileName);

				// 如果配置文件不存在则使用备份文件
				if (!System.IO.File.Exists(fileFullName))
				{
					// The fallback is the backup Save made, e.g. "app.elccfg" becomes
					// "app.elccfg.bak".
					fileFullName += ".bak";
					if (!System.IO.File.Exists(fileFullName))
						return;
				}

				// 创建XML文档
				XmlDocument xmlDoc =new XmlDocument();
				// With no resolver, external DTDs or entities named in the file are not fetched
				// while loading.
				xmlDoc.XmlResolver = null;
				xmlDoc.Load(fileFullName);

				// 读取应用程序配置信息
				LoadAppConfig(xmlDoc, appConfig);
			}
			catch (System.Exception e)
			{
				theExceptionMessage = e.Message;
				return;
			}
		}

		/// <summary>
		/// 读取应用程序配置信息
		/// </summary>
		/// <param name="xmlDoc">XML文档</param>
		/// <param name="appConfig">应用程序配置类</param>
		static void LoadAppConfig(XmlDocument xmlDoc, AppConfig appConfig)
		{
			// 查找根
			XmlNode appConfiguration = xmlDoc.SelectSingleNode(XmlNodeName_AppConfiguration);
			// The relative XPath from the document node matches only a root element named
			// AppConfiguration.
			if (appConfiguration == null)
				return;

			// 查找文件版本号节点
			XmlNode fileVersionNode = appConfiguration.SelectSingleNode(XmlNodeName_FileVersion);
			if (fileVersionNode == null)
				return;
			// The comparison is exact and case-sensitive, so "1.0 " or "1.00" stops the whole
			// read.
			if (fileVersion.Equals(fileVersionNode.InnerText) == false)
				return;


			// 查找语言节点
			XmlNode languageNode = appConfiguration.SelectSingleNode(XmlNodeName_Language);
			if (languageNode != null)
			{
				// Language
				XmlNode languageCategoryNode = languageNode.SelectSingleNode(XmlNodeName_LanguageCategory);
				// An empty value, or one that IsLegalLanguageCategory rejects, keeps the existing
				// language, e.g. the "zh-cn" default.
				if ((languageCategoryNode != null)
					&& (string.IsNullOrEmpty(languageCategoryNode.InnerText) == false)
					&& (IXRANEX.Language.LanguaeCategory.IsLegalLanguageCategory(languageCategoryNode.InnerText)))
					appConfig.Language = languageCategoryNode.InnerText;
			}
		}
		#endregion


		#region ======异常信息======
		/// <summary>
		/// 异常信息
		/// </summary>
		static string theExceptionMessage = "";
		#endregion
	}
}
