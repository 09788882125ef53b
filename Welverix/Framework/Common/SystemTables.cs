namespace Welverix.Framework.Common
{
	/// <summary>
	/// システムにおけるテーブルを示す。
	/// </summary>
	public enum SystemTables
	{
		/// <summary>
		/// Values equal the table indexes in DataSetDBMS_SYS as added by CreateDataTables.
		/// </summary>
		SYS_MST_Code = 0,
		SYS_MST_Message,
	}
}
