namespace Welverix.Framework.Common
{
	/// <summary>
	/// メッセージ レベル
	/// </summary>
	public enum MessageLevel : byte
	{
		/// <summary>
		/// 確認
		/// </summary>
		Confirm = 0,

		/// <summary>
		/// 情報
		/// </summary>
		Information = 1,

		/// <summary>
		/// 警告
		/// </summary>
		Warning = 2,

		/// <summary>
		/// エラー
		/// </summary>
		Error = 3,
	}
}
