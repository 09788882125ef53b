namespace Welverix.Framework.Common
{
	/// <summary>
	/// システムパラメータクラス。
	/// </summary>
	public static class SystemParam
	{
		/// <summary>
		/// A single shared field, so one current user holds for the whole process.
		/// </summary>
		public static IUserInfo UserInfo;
	}
}
