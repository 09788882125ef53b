using System.Collections;
using System.Xml;

namespace Welverix.Framework.Common
{
	/// <summary>
	/// XMLにて記述されたパラメータファイルを取り扱います。
	/// </summary>
	public static class AppParamsManager
	{
		/// <summary>ノード区切りパス値</summary>
		public const string NODEPATH_SEPARATOR = "/";
		/// <summary>ドキュメントのトップ値</summary>
		private const string TOP_NODE_NAME = "configuration";

		/// <summary>
		/// パラメータファイルのXMLドキュメントを行い、
		/// ハッシュテーブルをもとに格納したデータを返却します
		/// </summary>
		/// <param name="strFileName">パラメータファイル名</param>
		/// <returns>格納したデータ</returns>
		public static Hashtable ReadAllParameters(string strFileName)
		{
			Hashtable hashParams = new Hashtable();
			XmlDocument theXml = new XmlDocument();
			// With no resolver set, external DTDs and entities are not fetched while loading.
			theXml.XmlResolver = null;
			theXml.Load(strFileName);
			XmlNode theNode = theXml.SelectSingleNode(TOP_NODE_NAME);
			if(theNode != null)
			{
				SaveNodeToHash(hashParams, theNode.ChildNodes, "");
			}
			return hashParams;
		}

		/// <summary>
		/// パラメータファイルのXMLドキュメントを行い、
		/// 任意の値を返却します。
		/// </summary>
		/// <param name="strFileName">パラメータファイル</param>
		/// <param name="nodePath">取得したいノードの XPath 式</param>
		/// <returns>ノードの検査値</returns>
		public static string ReadNodeText(string strFileName, string nodePath)
		{
			XmlDocument theXml = new XmlDocument();
			theXml.XmlResolver = null;
			theXml.Load(strFileName);
			XmlNode theNode = theXml.SelectSingleNode(nodePath);
			// A path that matches no node makes theNode null and this line throws.
			return theNode.InnerText;
		}

		/// <summary>
		/// パラメータファイルのXMLドキュメントを行い、
		/// 任意の値を返却します。
		/// </summary>
		/// <param name="strFileName">パラメータファイル</param>
		/// <param name="nodePath">取得したいノードの XPath 式</param>
		/// <param name="attributeName">属性検索内容</param>
		/// <returns>ノードの検査値</returns>
		public static string ReadNodeAttribute(string strFileName, string nodePath, string attributeName)
		{
			XmlDocument theXml = new XmlDocument();
			theXml.XmlResolver = null;
			theXml.Load(strFileName);
			XmlNode theNode = theXml.SelectSingleNode(nodePath);
			// A missing node or a missing attribute throws.
			return theNode.Attributes[attributeName].Value;
		}

		/// <summary>
		/// パラメータファイルのXMLドキュメントを保存を行います。
		/// 指定した値すべて保存をしようとします。
		/// </summary>
		/// <param name="strFileName">パラメータファイル</param>
		/// <param name="hashParameters">保存するべき内容を含んだ値</param>
		public static void SaveParameter(string strFileName, Hashtable hashParameters)
		{
			XmlDocument theXml = new XmlDocument();
			theXml.XmlResolver = null;
			theXml.Load(strFileName);
			foreach(string strKey in hashParameters.Keys)
			{
				WriteNode(theXml, strKey, (string)hashParameters[strKey]);
			}
			theXml.Save(strFileName);
		}

		/// <summary>
		/// パラメータファイルのXMLドキュメントを保存を行います。
		/// 指定した値のみ保存をしようとします。
		/// </summary>
		/// <param name="strFileName">パラメータファイル</param>
		/// <param name="nodePath">保存したいノードの XPath 式</param>
		/// <param name="strvalue">保存するべき内容を含んだ値</param>
		public static void SaveParameter(string strFileName, string nodePath, string strvalue)
		{
			XmlDocument theXml = new XmlDocument();
			theXml.XmlResolver = null;
			theXml.Load(strFileName);
			WriteNode(theXml, nodePath, strvalue);
			theXml.Save(strFileName);
		}

		/// <summary>
		/// ノードリスト情報をハッシュ情報に格納します。
		/// </summary>
		/// <param name="hashParams">格納するハッシュ</param>
		/// <param name="nodeList">ノードリスト</param>
		/// <param name="nodePath">ノードのパス値</param>
		private static void SaveNodeToHash(Hashtable hashParams, XmlNodeList nodeList, string nodePath)
		{
			string strSep = "";
			if(nodePath.Length > 0)
			{
				strSep = AppParamsManager.NODEPATH_SEPARATOR;
			}
			foreach (XmlNode node in nodeList)
			{
				if(node is XmlComment)
				{
					continue;
				}
				// A text node counts as a child, so an element holding only text is entered, and
				// its text child is stored under that element's path.
				if(node.ChildNodes.Count > 0)
				{
					SaveNodeToHash(hashParams, node.ChildNodes, nodePath + strSep + node.Name);
				}
				else
				{
					// A text leaf is keyed by its parent's path, so <a><b>x</b></a> becomes "a/b" =
					// "x"; an empty element is stored under its own path.
					hashParams[node is XmlElement ? nodePath + strSep + node.Name : nodePath] = node.InnerText;
				}
			}
		}

		/// <summary>
		/// ノードの変更を行います。
		/// </summary>
		/// <param name="doc">XMLドキュメント</param>
		/// <param name="nodePath">ノードのパス値</param>
		/// <param name="strvalue">変更する値</param>
		private static void WriteNode(XmlDocument doc, string nodePath, string strvalue)
		{
			// The key is taken relative to the configuration root, matching the keys produced by
			// ReadAllParameters.
			string strPath = AppParamsManager.NODEPATH_SEPARATOR + TOP_NODE_NAME + AppParamsManager.NODEPATH_SEPARATOR + nodePath;
			XmlNode theNode = doc.SelectSingleNode(strPath);

			if(theNode == null)
			{
				// Missing elements along the path are created under the configuration root.
				theNode = doc.SelectSingleNode(AppParamsManager.NODEPATH_SEPARATOR + TOP_NODE_NAME);
				foreach(string strName in nodePath.Split(AppParamsManager.NODEPATH_SEPARATOR.ToCharArray()))
				{
					if(strName.Length == 0)
					{
						continue;
					}
					XmlNode childNode = theNode.SelectSingleNode(strName);
					if(childNode == null)
					{
						childNode = theNode.AppendChild(doc.CreateElement(strName));
					}
					theNode = childNode;
				}
			}
			theNode.InnerText = strvalue;
		}
	}
}
