using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace CalvaVik.SetupSystem.SS00001
{
    /// <summary>
    /// 설정파일 관리 클래스(Xml파일을 액세스하는 방식)
    /// </summary>
    public static class ConfigManager
    {
        /// <summary>
        /// Separator used both to join key paths when reading and to split them when creating
        /// nodes, so keys from ReadAllParameters can be passed back to SaveParameter.
        /// </summary>
        public const string NODEPATH_SEPARATOR = "/";

        /// <summary>
        /// Root element name. Every key is relative to this element, both when reading and when
        /// writing.
        /// </summary>
        private const string TOP_NODE_NAME = "configuration";

        #region Static Method

        /// <summary>
        /// 설정파일의 모든 설정상수 읽기
        /// </summary>
        /// <param name="strFileName">설정파일 경로 문자열</param>
        /// <returns>설정파일 안에 있는 설정상수 값을 읽어오는 메서드</returns>
        public static Dictionary<string, string> ReadAllParameters(string strFileName)
        {
            Dictionary<string, string> hashParams = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();

            doc.Load(strFileName);
            // Relative XPath from the document node, so it only matches when the document element
            // is named "configuration".
            XmlNode topNode = doc.SelectSingleNode(TOP_NODE_NAME);
            if (topNode != null)
            {
                LoadNodeToHash(hashParams, topNode.ChildNodes, "");
            }

            return hashParams;
        }

        /// <summary>
        /// 노드에 해당하는 텍스트 읽기
        /// </summary>
        /// <param name="strFileName">설정파일 경로 문자열</param>
        /// <param name="nodePath">노드 경로 문자열</param>
        /// <returns> 노드에 해당하는 텍스트를 읽어들이는 메서드</returns>
        public static string ReadNodeText(string strFileName, string nodePath)
        {
            XmlDocument doc = new XmlDocument();

            doc.Load(strFileName);
            XmlNode anchor = doc.SelectSingleNode(nodePath);

            return anchor.InnerText;
        }

        /// <summary>
        /// 노드에 해당하는 요소 읽기
        /// </summary>
        /// <param name="strFileName">설정파일 경로 문자열</param>
        /// <param name="nodePath">노드 경로 문자열</param>
        /// <param name="attributeName">어트리뷰트 이름</param>
        /// <returns> 노드에 해당하는 텍스트를 읽어들이는 메서드</returns>
        public static string ReadNodeAttribute(string strFileName, string nodePath, string attributeName)
        {
            XmlDocument doc = new XmlDocument();

            doc.Load(strFileName);
            XmlNode anchor = doc.SelectSingleNode(nodePath);

            return anchor.Attributes[attributeName].Value;
        }

        /// <summary>
        /// 모든 설정상수를 파일로 저장하는 메서드
        /// </summary>
        /// <param name="hashParameters">설정 파일 안에 있는 설정상수 값을 확인하는 해시테이블</param>
        public static void SaveParameter(string strFileName, Dictionary<string, string> hashParameters)
        {
            XmlDocument xmlDD = new XmlDocument();

            foreach (string strKey in hashParameters.Keys)
            {
                WriteNode(xmlDD, strKey, hashParameters[strKey]);
            }

            FileInfo finfo;
            finfo = new FileInfo(strFileName);
            try
            {
                // Clears Hidden and ReadOnly first so the save can overwrite the file. A failure
                // here is ignored, for example when the file does not exist yet.
                finfo.Attributes = FileAttributes.Archive;
            }
            catch
            {
            }

            try
            {
                // Save errors are passed on to the caller after the file is marked hidden again.
                xmlDD.Save(strFileName);
            }
            catch
            {
                try
                {
                    finfo.Attributes = FileAttributes.Hidden | FileAttributes.Archive;
                }
                catch
                {
                }
                throw;
            }

            try
            {
                // The saved file is marked hidden again.
                finfo.Attributes = FileAttributes.Hidden | FileAttributes.Archive;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recurses into each element that has children, adding its name to the path. A text node
        /// has no children, so its text is stored under its parent element's path. That is why the
        /// key is nodePath and not the node's own name. An empty element is stored under its own path.
        /// </summary>
        private static void LoadNodeToHash(Dictionary<string, string> hashParams, XmlNodeList nodeList, string nodePath)
        {
            string separator = "";
            if (nodePath.Length > 0)
            {
                separator = NODEPATH_SEPARATOR;
            }
            foreach (XmlNode node in nodeList)
            {
                if (node is XmlComment)
                {
                    continue;
                }
                if (node.ChildNodes.Count > 0)
                {
                    LoadNodeToHash(hashParams, node.ChildNodes, nodePath + separator + node.Name);
                }
                else
                {
                    // Duplicate sibling paths overwrite each other, so the last one in document
                    // order wins.
                    hashParams[node is XmlElement ? nodePath + separator + node.Name : nodePath] = node.InnerText;
                }
            }
        }

        private static void WriteNode(XmlDocument doc, string nodePath, string strvalue)
        {
            // Example: key "a/b" becomes "/configuration/a/b", and missing levels are created from
            // the document node down.
            string strFullPath = "/" + TOP_NODE_NAME + "/" + nodePath;
            XmlNode anchor = doc.SelectSingleNode(strFullPath);
            if (anchor == null)
            {
                anchor = CreateNode(doc, doc, strFullPath);
            }
            anchor.InnerText = strvalue;
        }

        /// <summary>
        /// nodePath에 주어진 XML 노드 경로가 존재하기 않을 경우
        /// 새로운 노드를 생성한다.
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <param name="nodeParent">노드경로상상위노드</param>
        /// <param name="nodePath">노드경로</param>
        /// <returns>생성된노드</returns>
        private static XmlNode CreateNode(XmlDocument doc, XmlNode nodeParent, string nodePath)
        {
            // Handles one segment per call: it skips leading separators and empty segments, takes
            // or creates the first named child, then recurses on the rest of the path. Example:
            // "/configuration/a" creates "configuration" under doc, then "a" under it.
            string[] paths = nodePath.Split(NODEPATH_SEPARATOR.First());
            string reminder = nodePath;
            XmlNode retNode = null;

            for (int i = 0; i < paths.Length; i++)
            {
                if (reminder.StartsWith(NODEPATH_SEPARATOR))
                {
                    reminder = reminder.Substring(1);
                }

                if (paths[i].Length > 0)
                {
                    // The XmlNode indexer returns the first child element with that name, so an
                    // existing branch is reused.
                    if (nodeParent[paths[i]] == null)
                    {
                        retNode = doc.CreateElement(paths[i]);
                        nodeParent.AppendChild(retNode);
                    }
                    else
                    {
                        retNode = nodeParent[paths[i]];
                    }

                    reminder = reminder.Substring(paths[i].Length);
                    // Only the first non-empty segment is handled here. The remainder is passed to
                    // the recursive call.
                    break;
                }
            }
            if (reminder.Length > 0)
            {
                retNode = CreateNode(doc, retNode, reminder);
            }

            return retNode;
        }

        #endregion Static Method
    }
}
