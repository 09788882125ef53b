namespace Welverix.Framework.Common
{
	// 'ユーザー情報を返すHttpHandlerモジュールを作成する
	// http://support.microsoft.com/kb/306590/ja

	/// <summary>
	/// ユーザー情報のインターフェース。
	/// </summary>
	public interface IUserInfo
	{

		#region [プロパティ定義]

		/// <summary>
		/// ユーザーのID。
		/// </summary>
		string UserID{get;set;}

		/// <summary>
		/// ユーザーの名前。
		/// </summary>
		string UserName{get;set;}

		/// <summary>
		/// ユーザーのメールアドレス。
		/// </summary>
		string EMailAddress{get;set;}

		/// <summary>
		/// ユーザーのパスワード。
		/// </summary>
		string Password{get;set;}

		/// <summary>
		/// 状態区分。
		/// </summary>
		StatusType Status{get;set;}

		/// <summary>
		/// ユーザーの参加しているグループ。
		/// </summary>
		IGroupInfo[] GroupInfo{get;set;}

		#endregion

	}

}
