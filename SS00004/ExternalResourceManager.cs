/*
 * Loads an XML file of externalized strings from the process's working directory into an
 * ID-to-text dictionary owned by one shared instance. Callers may first test for the file with
 * checkExtResourceFileExists, must call Create before Instance returns anything but null, then
 * read text through GetString. Create builds the instance under a lock, while Instance reads the
 * volatile field without locking.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using System.IO;
using CalvaVik.SetupSystem.SS00004.Properties;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS00004
{
    public class ExternalResourceManager
    {
        #region Sillton
        private static object syncRoot = new Object();

        /// <summary>
        /// Volatile, so a thread reading Instance without the lock sees the reference that Create
        /// assigned.
        /// </summary>
        private static volatile ExternalResourceManager singleton = null;
        #endregion

        //外部化文字列管理情報
        private Dictionary<String, String> extResDictionary;

        /// <summary>
        /// Read once when the type is initialized, so later changes to the working directory do not
        /// move the file lookup.
        /// </summary>
        private static String DirectoryPath = Environment.CurrentDirectory;

        private static String convertDirectoryPath(String value)
        {
            // Ensures a separator so the file name appends as a path, e.g. "C:\app" becomes
            // "C:\app\" ("/app" becomes "/app/" where the separator is '/').
            if (!value.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                value += Path.DirectorySeparatorChar;
            }
            return value;
        }

        public static bool checkExtResourceFileExists()
        {
            //設定ファイル取得
            String path = convertDirectoryPath(DirectoryPath) + Resources.ExternalStringFile;

            //設定ファイルの有無判定
            if (!File.Exists(path))
            {
                return false;
            }
            return true;
        }

        private ExternalResourceManager()
        {
            ApplicationSettingsManager applicationSettings = ApplicationSettingsManager.Instance;
            String appLang = applicationSettings.LanguageCodeSetting.ToString();
            String path = convertDirectoryPath(DirectoryPath) + Resources.ExternalStringFile;
            // A missing or malformed file throws here, so Create fails and singleton stays null.
            XDocument xDoc = XDocument.Load(path);

            //外部化リソース取得
            var col = from e in xDoc.Root.Elements("Function").Elements("Item")
                      select new { id = (String)e.Attribute("ID"), text = e.Value.Replace("\n","\r\n")} into o
                      where !String.IsNullOrEmpty(o.id)
                      select o;
            extResDictionary = new Dictionary<string, string>();

            //外部化リソースをディクショナリにセットする
            foreach (var item in col)
            {
                // Only Item elements under the root's Function elements with a non-empty ID reach
                // this point, and for a repeated ID the first occurrence is kept.
                if (!extResDictionary.ContainsKey(item.id))
                {
                    extResDictionary.Add(item.id, item.text);
                }
            }
        }

        public static void Create()
        {
            lock (syncRoot)
            {
                // Checked inside the lock, so repeat or concurrent calls build only one instance.
                if (singleton == null)
                {
                    singleton = new ExternalResourceManager();
                }
            }
        }

        public static ExternalResourceManager Instance
        {
            get
            {
                return singleton;
            }
        }

        public String GetString(String id)
        {
            String retStr;
            if (extResDictionary.TryGetValue(id, out retStr))
            {
                return retStr;
            }
            // An unknown ID yields null rather than throwing, but a null ID throws from the
            // dictionary lookup.
            return null;
        }
    }
}
