/*
 * Looks up a string resource by key for the current thread's UI culture, then fills its {0}, {1}…
 * placeholders with any replacement values.
 */
using System.Threading;

using CalvaVik.SetupSystem.SS00000.Properties;

namespace CalvaVik.SetupSystem.SS00000
{
	/// <summary>
	/// アプリケーションのリソース取得処理
	/// </summary>
	public static class ApplicationResourceManager
	{
		#region -- Public Methods --
	
		/// <summary>
		/// リソースの文字列を取得する
		/// </summary>
		/// <param name="key">取得するリソースのキー</param>
		/// <param name="replaces">文字列中の置換キーワードを置き換える情報</param>
		/// <returns>取得したリソースの文字列</returns>
		public static string GetString(string key, params string[] replaces)
		{
			// 対象キーの文字列を取得
			string ret = ResourceApplicationString.ResourceManager.GetString(key, Thread.CurrentThread.CurrentUICulture);
			// With no replacements the text is returned as stored, so literal braces survive; with
			// "A", "{0} done" becomes "A done".
			if (replaces.Length > 0)
			{
				ret = string.Format(ret, replaces);
			}
			
			return ret;
		}
		
		#endregion
	}
}
