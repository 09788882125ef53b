/*
 * Provides helpers to create an object by reflection, read an appSettings value, turn null or
 * DBNull into "", and append exception details to an error log. Whether the log is written, and to
 * which file, depends on AppParam.SystemParameters, whose keys use the slash-separated path form
 * produced by AppParamsManager.ReadAllParameters.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Welverix.Framework.Common
{
	/// <summary>
	/// ユーティリティクラスです。
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// 指定したクラスのインスタンスを生成します。
		/// </summary>
		/// <param name="assemblyName">アセンブリ名</param>
		/// <param name="className">名前空間を含んだクラス名</param>
		/// <returns>クラスのインスタンス</returns>
		public static object GetClassForName(string assemblyName, string className)
		{
			Assembly theAssembly = Assembly.LoadFrom(assemblyName);
			Type theType = theAssembly.GetType(className);
			// CreateInstance with null arguments calls the type's constructor that takes no
			// parameters.
			return theType.InvokeMember(theType.Name, BindingFlags.CreateInstance, null, null, null);
		}

		/// <summary>
		/// システム設定情報から該当する値を取得します。
		/// </summary>
		/// <param name="key">検索キー値</param>
		/// <param name="valueType">値の形態</param>
		/// <returns></returns>
		public static object GetAppConfig(string key, Type valueType)
		{
			// AppSettingsReader.GetValue throws when the key is missing; CheckUtil catches this
			// and treats both lists of disabled characters as empty.
			return new AppSettingsReader().GetValue(key, valueType);
		}

		/// <summary>
		/// 指定した値がDBNullの場合に空文字の値を返却します。
		/// </summary>
		/// <param name="obj">データ値</param>
		/// <returns></returns>
		public static string NullEmpty(object obj)
		{
			if(obj == null)
			{
				return string.Empty;
			}
			// DBNull.Value is the single DBNull instance, so a reference comparison is enough
			// here.
			if(obj == DBNull.Value)
			{
				return string.Empty;
			}
			return obj.ToString();
		}

		/// <summary>
		/// エラー情報をログファイルに出力します。
		/// </summary>
		/// <param name="ex">例外エラーのインスタンス</param>
		/// <param name="strDatas">憶測される備考内容</param>
		public static void WriteErrorLog(Exception ex, params string[] strDatas)
		{
			// ログファイル名
			string strLogFileName = Path.Combine(Application.StartupPath, "error.log");
			// exe.configに記述あり
			if(AppParam.SystemParameters != null)
			{
				// With parameters loaded, logging goes ahead only when iswrite equals "True",
				// ignoring case; a missing, empty or any other value skips the log. With no
				// parameters, logging goes ahead to error.log.
				if(AppParam.SystemParameters["error-log/file/iswrite"] == null || ((string)AppParam.SystemParameters["error-log/file/iswrite"]).Length < 1
					|| !((string)AppParam.SystemParameters["error-log/file/iswrite"]).ToUpper().Equals(bool.TrueString.ToUpper()))
				{
					return;
				}
			}
			// もしexe.configでファイル名が指定されていればそれに置き換える
			if(AppParam.SystemParameters != null)
			{
				if(AppParam.SystemParameters["error-log/file/pathname"] != null && ((string)AppParam.SystemParameters["error-log/file/pathname"]).Length > 0)
				{
					strLogFileName = Path.Combine(Application.StartupPath, (string)AppParam.SystemParameters["error-log/file/pathname"]);
				}
			}

			StreamWriter writer = null;
			try
			{
				// The append flag is true, so each call adds to the file and earlier errors are
				// kept.
				writer = new StreamWriter(strLogFileName, true, Encoding.Default);
				// Each entry is a timestamp line, then the full text of the exception, then any
				// extra lines passed in.
				writer.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
				writer.WriteLine(ex.ToString());
				if(strDatas != null)
				{
					foreach(string data in strDatas)
					{
						writer.WriteLine(data);
					}
				}
			}
			catch{}
			finally
			{
				if(writer != null)
				{
					// Errors while opening, writing or closing the file are caught, so a failed
					// log write is never raised to the caller.
					try{writer.Close();}
					catch{}
				}
			}
		}
	}
}
