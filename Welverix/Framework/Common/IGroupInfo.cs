namespace Welverix.Framework.Common
{
	// 'ユーザー情報を返すHttpHandlerモジュールを作成する
	// http://support.microsoft.com/kb/306590/ja

	/// <summary>
	/// グループ情報のインターフェース。
	/// </summary>
	public interface IGroupInfo
	{

		#region [プロパティ定義]

		/// <summary>
		/// グループ番号。
		/// </summary>
		string GroupID{get;set;}

		/// <summary>
		/// グループ名。
		/// </summary>
		string GroupName{get;set;}

		/// <summary>
		/// グループ のメールアドレス。
		/// </summary>
		string EMailAddress{get;set;}

		/// <summary>
		/// 状態区分。
		/// </summary>
		StatusType Status{get;set;}

		#endregion

	}
}
