using System.Collections;
using System.Configuration;
using System.Xml;

namespace Welverix.Framework.Common
{
	/// <summary>
	/// アプリケーションパラメータクラス
	/// </summary>
	public static class AppParam
	{
		#region [定数宣言]

		/// <summary>
		/// Config ファイルのキー。
		/// コードマスタ系のパラメータファイルが格納されたフォルダ名
		/// </summary>
		public const string KEY_APPCONFIG_SYSCONFIG = "SystemPropertyConfigFile";
		public const string KEY_APPCONFIG_DBCONFIG = "DataBaseConfigFile";
		public const string KEY_APPCONFIG_APLICATIONCONFIG = "AplicationConfigFile";

		// フォーマットキー
		/// <summary>
		/// パラメータキー。言語部ディレクトリ
		/// </summary>
		private const string KBN_SYSPARAM_LANGUAGE = "language";
		private const string KBN_SYSPARAM_LOAD = "load";
		private const string KBN_SYSPARAM_SYSTEMMASTER = "system-master";
		private const string KBN_SYSPARAM_ERROR_LOG = "error-log";

		// エラーログ書き込み
		private const string KBN_SYSPARAM_ERROR_LOG_FILE = "error-log/file";

		/// <summary>
		/// キー。DBサーバ名
		/// </summary>
		private const string KBN_SYSPARAM_SYSTEMMASTER_DATABASE = "system-master/database";

		/// <summary>
		/// キー。データベースリストを格納しているカテゴリへのパス。
		/// </summary>
		private const string KBN_DATABASE_LIST = "database-list";

		/// <summary>
		/// 接続文字列のキーの末尾
		/// </summary>
		private const string KBN_CONNECTION_STRING = "connection-string";

		/// <summary>
		/// DB接続文字列の取得
		/// </summary>
		private const string KBN_DATABASE_LIST_CONNECTION_STRING = "database-list/{0}/connection-string";

		/// <summary>
		/// Keys are slash paths into the system parameter file, e.g. "language/code".
		/// </summary>
		public const string KEY_SYSPARAM_LANGUAGE_CODE = KBN_SYSPARAM_LANGUAGE + "/code";
		public const string KEY_SYSPARAM_LANGUAGE_ONLY = KBN_SYSPARAM_LANGUAGE + "/only-language";

		public const string KEY_SYSPARAM_LOAD_MENUMENU_DIVISION = KBN_SYSPARAM_LOAD + "/mainmenu-division";
		public const string KEY_SYSPARAM_LOAD_LOGIN_MENUID = KBN_SYSPARAM_LOAD + "/login-menuid";

		public const string KEY_SYSPARAM_SYSTEMMASTER_DATABASE_NAME = KBN_SYSPARAM_SYSTEMMASTER_DATABASE + "/database-name";
		public const string KBN_SYSPARAM_ERROR_LOG_FILE_ISWRITE = KBN_SYSPARAM_ERROR_LOG_FILE + "/iswrite";
		public const string KBN_SYSPARAM_ERROR_LOG_FILE_PATH = KBN_SYSPARAM_ERROR_LOG_FILE + "/pathname";

		#endregion

		#region [メンバ変数宣言]


		// システムの言語区分
		private static byte bLanguageCode;

		// アプリケーションパラメータテーブル
		private static Hashtable hashSysParams;

		// DB接続情報テーブル
		private static Hashtable hashDBConfigs;

		// アプリケーションパラメータテーブル
		private static Hashtable hashAppParams;

		#endregion

		#region [プロパティ定義]

		/// <summary>
		/// システムの言語区分。
		/// </summary>
		public static byte LanguageCode
		{
			get { return bLanguageCode; }
		}


		/// <summary>
		/// システムパラメータテーブル。
		/// </summary>
		/// <remarks>
		/// コードマスタ系のパラメータが格納される。
		/// </remarks>
		public static Hashtable SystemParameters
		{
			get { return hashSysParams; }
		}

		/// <summary>
		/// DB依存性排除のため、DB接続情報テーブル。
		/// </summary>
		public static Hashtable DBConfigs
		{
			get { return hashDBConfigs; }
		}


		/// <summary>
		/// アプリケーションパラメータテーブル。
		/// </summary>
		public static Hashtable AppParameters
		{
			get { return hashAppParams; }
		}


		#endregion

		#region [Public 静的 メソッド]

		/// <summary>
		/// システムによって使用されるパラメータの読込。
		/// </summary>
		/// <remarks>
		/// Config ファイルにパスが記述されているので、
		/// そのファイル内を読み込むのみ。
		/// </remarks>
		public static void Load()
		{
			// The system and database files are read first; a missing config key here propagates
			// out of Load.
			hashSysParams = AppParamsManager.ReadAllParameters(
					(string)Utility.GetAppConfig(KEY_APPCONFIG_SYSCONFIG, typeof(string))
					);

			hashDBConfigs = AppParamsManager.ReadAllParameters(
						(string)Utility.GetAppConfig(KEY_APPCONFIG_DBCONFIG, typeof(string))
						);
			// アプリケーションごとに異なるパラメータファイルを読み込む
			string strFileName = "";
			// When no application config file is configured, Load returns early, leaving
			// AppParameters null and LanguageCode unchanged at its previous value (0 on first
			// load).
			try
			{
				strFileName = (string)Utility.GetAppConfig(KEY_APPCONFIG_APLICATIONCONFIG, typeof(string));
			}
			catch
			{
				return;
			}
			
			hashAppParams = AppParamsManager.ReadAllParameters(strFileName);

			// byte.Parse throws if language/code is absent or outside 0-255.
			bLanguageCode = byte.Parse(
					(string)hashSysParams[KEY_SYSPARAM_LANGUAGE_CODE]
					);
		}

		/// <summary>
		/// パラメータの書き込み。
		/// </summary>
		/// <param name="nodepath">実行するアプリケーションの XPath を指定します。</param>
		public static void SaveSystemParams(string nodepath)
		{
			string strfileName = "";

			// Writes the in-memory value at nodepath back to the system file; the value must be
			// changed in SystemParameters before calling.
			strfileName = (string)Utility.GetAppConfig(KEY_APPCONFIG_SYSCONFIG, typeof(string));

			SaveParams(strfileName, nodepath,
				(string)hashSysParams[nodepath]
				);
		}

		/// <summary>
		/// パラメータの書き込み。
		/// </summary>
		/// <param name="nodepath">実行するアプリケーションの XPath を指定します。</param>
		public static void SaveParams(string strfileName, string nodepath, string strValue)
		{
			AppParamsManager.SaveParameter(strfileName, nodepath, strValue);
		}

		/// <summary>
		/// データベースへの接続文字列を返す。
		/// </summary>
		/// <remarks>
		/// KEY_SYSPARAM_SYSTEMMASTER_DATABASE キーに記述された文字列を
		/// DB接続情報テーブルの該当キーに付加し、結果を返す。
		/// DB接続情報テーブルに格納されているキーは全小文字なので、
		/// KEY_SYSPARAM_SYSTEMMASTER_DATABASE キーの値も小文字で記述すること。
		/// </remarks>
		/// <returns>
		/// データベース接続文字列。
		/// </returns>
		/// <exception cref="System.IO.FileNotFoundException">
		/// 指定されたファイルが見つからなかった際に返されます。
		/// </exception>
		/// <exception cref="ConfigurationException">
		/// XML ファイルでエラーが発生した場合に返されます。
		/// </exception>
		/// <exception cref="XmlException">
		/// XML リーダでエラーが発生した場合に返されます。
		/// </exception>
		public static string GetConnectionString()
		{
			string database = (string)hashSysParams[KEY_SYSPARAM_SYSTEMMASTER_DATABASE_NAME];
			return GetConnectionString(database);
		}

		/// <summary>
		/// データベースへの接続文字列を返す。
		/// </summary>
		/// <remarks>
		/// KEY_SYSPARAM_SYSTEMMASTER_DATABASE キーに記述された文字列を
		/// DB接続情報テーブルの該当キーに付加し、結果を返す。
		/// DB接続情報テーブルに格納されているキーは全小文字なので、
		/// KEY_SYSPARAM_SYSTEMMASTER_DATABASE キーの値も小文字で記述すること。
		/// </remarks>
		/// <returns>
		/// データベース接続文字列。
		/// </returns>
		/// <exception cref="System.IO.FileNotFoundException">
		/// 指定されたファイルが見つからなかった際に返されます。
		/// </exception>
		/// <exception cref="ConfigurationException">
		/// XML ファイルでエラーが発生した場合に返されます。
		/// </exception>
		/// <exception cref="XmlException">
		/// XML リーダでエラーが発生した場合に返されます。
		/// </exception>
		public static string GetConnectionString(string database)
		{
			// E.g. database "main" gives key "database-list/main/connection-string"; the lookup is
			// case-sensitive, and an unknown name returns null rather than throwing.
			string keystr = string.Format(	KBN_DATABASE_LIST_CONNECTION_STRING,
											database
											);
			return (string)DBConfigs[keystr];
		}

		#endregion
	}
}
