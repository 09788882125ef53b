namespace Welverix.Framework.Common
{
	/// <summary>
	/// メッセージ格納テーブル SYS_MST_Message のフィールドを定義します。
	/// </summary>
	public enum SYS_MST_Message
	{
		/// <summary>
		/// Member order equals column order in DataSetDBMS_SYS, so the values work as column
		/// indexes.
		/// </summary>
		Division,
		Code,
		Title,
		Message,
		ButtonDiv,
		EntryDateTime,
		EntryUserID,
		UpdateDateTime,
		UpdateUserID
	}
}
