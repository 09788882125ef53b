namespace Welverix.Framework.Common
{
	// 'ユーザー情報を返すHttpHandlerモジュールを作成する
	// http://support.microsoft.com/kb/306590/ja

	/// <summary>
	/// 状態区分。
	/// </summary>
	public enum StatusType : byte
	{
		/// <summary>
		/// Valid = 1 matches the Status column default in SYS_MST_Code.
		/// </summary>
		Invalid = 0,
		Valid = 1,
	}
}
