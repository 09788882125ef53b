namespace Welverix.Framework.Common
{
	/// <summary>
	/// コード名称格納テーブル SYS_MST_Code のフィールドを定義します。
	/// </summary>
	public enum SYS_MST_Code
	{
		/// <summary>
		/// Member order equals column order in DataSetDBMS_SYS, so the values work as column
		/// indexes.
		/// </summary>
		Division,
		Code,
		NameString,
		Status,
		EntryDateTime,
		EntryUserID,
		UpdateDateTime,
		UpdateUserID
	}
}
