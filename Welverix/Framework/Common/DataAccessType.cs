namespace Welverix.Framework.Common
{
	/// <summary>
	/// データの構築方法。
	/// </summary>
	public enum DataAccessType : byte
	{
		/// <summary>
		/// Stored as a byte; the numeric values may be persisted, so keep them fixed.
		/// </summary>
		OnLineData = 0,
		LoadData = 1
	};
}
