/*
 * Shows message boxes whose title, text and buttons come from message master rows keyed by a
 * division string and a code, read either by a query per call or from a table held in memory, with
 * AccessType switching between the two. The first letter of the code chooses the level and
 * therefore the icon. When a message cannot be read, formatted or shown, the system entry E902 is
 * shown in its place, and if that fails too, built-in English text is used. The Exception overload
 * shows the system entry E901 and then writes the exception to the error log.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Welverix.Framework.DAO.AdapterAccess;

namespace Welverix.Framework.Common
{
	/// <summary>
	/// メッセージに関するクラスです。
	/// </summary>
	public static class MessageManager
	{
		/// <summary>初期化エラータイトル</summary>
		private const string INITIAL_ERROR_MSG_TITLE = "Fatal error";
		/// <summary>初期化エラーメッセージ</summary>
		private const string INITIAL_ERROR_MSG_MESSAGE = "The error occurred by the initialization of the application.\nPlease inquire of the development origin.";
		/// <summary>メッセージ情報が取得できませんタイトル</summary>
		private const string UNDEFINE_ERROR_MSG_TITLE = "The message cannot be acquired";
		/// <summary>メッセージ情報が取得できませんメッセージ</summary>
		private const string UNDEFINE_ERROR_MSG_MESSAGE = "It failed in the acquisition of a pertinent message.({0}-{1})";

		// 照会メッセージヘッド
		private const string MSGCD_HEAD_CONFIRM = "Q";
		// 通知メッセージヘッド
		private const string MSGCD_HEAD_INFORMATION = "I";
		// 警告メッセージヘッド
		private const string MSGCD_HEAD_WARNING = "W";
		// エラーメッセージヘッド
		private const string MSGCD_HEAD_ERROR = "E";
		// プログラムエラー
		private const string MSGCD_EXCEPTION = "E901";
		// メッセージ情報が取得できません
		private const string MSGCD_NONE_MSG = "E902";

		/// <summary>システム関連区分値</summary>
		public static string MSG_SYSTEM_DIVISION = "0000000";
		/// <summary>接続文字列</summary>
		private static string strConnectionString = string.Empty;
		/// <summary>SQLデータアクセス区分</summary>
		private static DataAccessType dataAccessType = DataAccessType.OnLineData;
		/// <summary>メッセージ情報</summary>
		private static DataTable tblLoadData = null;
		
		/// <summary>
		/// データベース接続文字列
		/// </summary>
		public static string ConnectionString
		{
			get
			{
				return MessageManager.strConnectionString;
			}
			set
			{
				MessageManager.strConnectionString = value;
			}
		}
		
		/// <summary>
		/// データアクセスタイプ
		/// </summary>
		public static DataAccessType AccessType
		{
			get
			{
				return MessageManager.dataAccessType;
			}
			set
			{
				// Assigning the current mode does nothing, so no second load takes place.
				if(value == MessageManager.dataAccessType)
				{
					return;
				}
				if(value == DataAccessType.OnLineData)
				{
					MessageManager.tblLoadData = null;
				}
				else
				{
					// The table is loaded before the mode field changes, so a load that throws
					// leaves the previous mode active.
					MessageManager.DataLoad();
				}
				MessageManager.dataAccessType = value;
			}
		}

		/// <summary>
		/// メッセージ情報
		/// </summary>
		public static DataTable LoadData
		{
			get
			{
				return MessageManager.tblLoadData;
			}
		}

		/// <summary>
		/// 起動時にデータを読み込みます。
		/// </summary>
		public static void DataLoad()
		{
			// データを取得する
			DataSetDBMS_SYS theDataSet = new DataSetDBMS_SYS();
			DataManager theDataManager = new DataManager(MessageManager.strConnectionString);
			// The table is read by name here instead of through MessageManagerSQL, so no division
			// or code condition is applied and the whole message master is requested.
			theDataManager.ExecuteSelectTable(SystemTables.SYS_MST_Message.ToString(), theDataSet);
			if(theDataSet.Tables[SystemTables.SYS_MST_Message.ToString()] == null)
			{
				return;
			}
			MessageManager.tblLoadData = theDataSet.Tables[SystemTables.SYS_MST_Message.ToString()];
		}

		/// <summary>
		/// 共通メッセージの情報を取得します。
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="code">メッセージコード</param>
		/// <returns></returns>
		public static DataRow GetMessageInfo(string division, string code)
		{
			DataTable theTable = null;
			if(MessageManager.dataAccessType == DataAccessType.OnLineData)
			{
				DataSetDBMS_SYS theDataSet = new DataSetDBMS_SYS();
				DataManager theDataManager = new DataManager(MessageManager.strConnectionString);
				theDataManager.ExecuteSelectSQL(MessageManagerSQL.GetMessageSQL(division, code), theDataSet, SystemTables.SYS_MST_Message.ToString());	// メッセージマスタ情報取得
				if(theDataSet.Tables[SystemTables.SYS_MST_Message.ToString()] == null)
				{
					return null;
				}
				theTable = theDataSet.Tables[SystemTables.SYS_MST_Message.ToString()];
			}
			else
			{
				theTable = MessageManager.tblLoadData.Clone();
				System.Text.StringBuilder theWhere = new System.Text.StringBuilder();
				// Division and code are both compared as quoted strings with single quotes
				// doubled; for example, division 0000000 and code E902 become '0000000' and
				// 'E902'.
				theWhere.Append(SYS_MST_Message.Division.ToString() + " = '" + (division == null ? null : division.Replace("'", "''")) + "' ");
				theWhere.Append(" And ");
				theWhere.Append(SYS_MST_Message.Code.ToString() + " = '" + (code == null ? null : code.Replace("'", "''")) + "' ");
				DataRow[] theDataRows = MessageManager.tblLoadData.Select(theWhere.ToString());
				foreach(DataRow theRow in theDataRows)
				{
					theTable.Rows.Add(theRow.ItemArray);
				}
			}

			if(theTable.Rows.Count < 1)
			{
				return null;
			}
			// Only the first matching row is used.
			return theTable.Rows[0];
		}

		/// <summary>
		/// 共通メッセージを表示します。
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="code">メッセージコード</param>
		/// <param name="messageParams">置換パラメータ</param>
		/// <returns></returns>
		public static DialogResult ShowMessageBox(string division, string code, params object[] messageParams)
		{
			// A missing row (a null DataRow), a message with more placeholders than parameters, or
			// a button value that is not stored as a byte all throw inside this try and lead to
			// the fallback message.
			try
			{
				// 共通メッセージ情報の取得
				DataRow theRow = MessageManager.GetMessageInfo(division, code);
				// タイトルの作成
				string strCaption = Utility.NullEmpty(theRow[SYS_MST_Message.Title.ToString()]);

				// メッセージの作成
				string strMessage = Utility.NullEmpty(theRow[SYS_MST_Message.Message.ToString()]);
				if(CheckUtil.HasSize(strMessage))
				{
					// Formatting is skipped for an empty text; "{0} not found" with the parameter
					// File gives "File not found".
					strMessage = string.Format(strMessage, messageParams);
				}

				// ボタンの組み合わせ
				MessageLevel enumLevel = GetEnumMessageLevel(code);
				// The stored value must unbox as a byte, and it is then cast to MessageBoxButtons:
				// 0 gives OK, 1 gives OKCancel, and 4 gives YesNo.
				MessageBoxButtons buttons = (MessageBoxButtons)(byte)theRow[SYS_MST_Message.ButtonDiv.ToString()];

				// 上記条件で画面表示
				return MessageManager.ShowMessageBox(strMessage, strCaption, buttons, enumLevel);
			}
			catch
			{
				MessageManager.ShowUndefineMessage(division, code);
			}
			// DialogResult.None is returned only after the fallback message has been shown.
			return DialogResult.None;
		}

		/// <summary>
		/// 共通メッセージを表示します。（主にSystemExceptionによる汎用エラー用）
		/// </summary>
		/// <param name="ex">System.Exception継承の例外クラス</param>
		public static void ShowMessageBox(Exception ex)
		{
			// MessageBox.Show waits until the user closes the box, so the log entry is written
			// after the dialog is dismissed.
			MessageManager.ShowMessageBox(MSG_SYSTEM_DIVISION, MSGCD_EXCEPTION);
			Utility.WriteErrorLog(ex);
		}

		/// <summary>
		/// メッセージを表示します。（引数は、組み立て済みのオブジェクトを渡す）
		/// </summary>
		/// <param name="message">メッセージ値</param>
		/// <param name="title">メッセージタイトル値</param>
		/// <param name="button">ボタンの組み合わせ値</param>
		/// <param name="level">メッセージレベル値</param>
		/// <returns></returns>
		public static DialogResult ShowMessageBox(string message, string title, MessageBoxButtons button, MessageLevel level)
		{
			// A level without a case below keeps no icon.
			MessageBoxIcon icon = MessageBoxIcon.None;
			switch(level)
			{
				case MessageLevel.Confirm:
					icon = MessageBoxIcon.Question;
					break;

				case MessageLevel.Information:
					icon = MessageBoxIcon.Information;
					break;

				case MessageLevel.Warning:
					icon = MessageBoxIcon.Exclamation;
					break;

				case MessageLevel.Error:
					icon = MessageBoxIcon.Error;
					break;

				default:
					break;
			}
			// 改行
			message = message.Replace("\\n", "\n");

			// The preceding Replace turns the two characters backslash and n, as stored in the
			// data, into real line breaks.
			return MessageBox.Show(message, title, button, icon);
		}

		/// <summary>
		/// 初期化エラー用の画面表示を行います。
		/// </summary>
		/// <param name="ex">System.Exception継承の例外クラス</param>
		public static void ShowInitialErrorMessage(Exception ex)
		{
			string msg = "";
			string title = "";
			MessageLevel enumLevel = MessageLevel.Error;

			// データベースエラーの場合
			if(ex.InnerException is DataManagerException)
			{
				DataManagerException dbEx = (DataManagerException)ex.InnerException;
				// Only a DataManagerException with ErrorCode 10000 gets its own text under a
				// connection-error title; every other case, including a null inner exception, gets
				// the generic English text. Both paths write the log.
				if(dbEx.ErrorCode == 10000)
				{
					MessageManager.ShowMessageBox(dbEx.Message, "接続エラー", MessageBoxButtons.OK, enumLevel);
					Utility.WriteErrorLog(ex);
					return;
				}
			}

			// それ以外
			msg = INITIAL_ERROR_MSG_MESSAGE;
			title = INITIAL_ERROR_MSG_TITLE;
			MessageManager.ShowMessageBox(msg, title, MessageBoxButtons.OK, enumLevel);
			Utility.WriteErrorLog(ex);
		}

		/// <summary>
		/// エラーメッセージを表示します。
		/// メッセージが取得できない場合の共通メッセージです。
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="msgCode">メッセージコード</param>
		private static void ShowUndefineMessage(string division, string msgCode)
		{
			string strMessage = "";
			string strTitle = "";
			MessageLevel enumLevel = MessageLevel.Error;
			// These defaults stay in force whenever the E902 lookup below fails before it assigns
			// them.
			MessageBoxButtons buttons = MessageBoxButtons.OK;

			// 共通メッセージ情報の取得
			try
			{
				// The replacement text comes from entry E902 of the system division, where {0}
				// receives the division and {1} the code that could not be shown.
				DataRow theRow = MessageManager.GetMessageInfo(MSG_SYSTEM_DIVISION, MSGCD_NONE_MSG);
				strTitle = Utility.NullEmpty(theRow[SYS_MST_Message.Title.ToString()]);

				// メッセージの作成
				strMessage = Utility.NullEmpty(theRow[SYS_MST_Message.Message.ToString()]);
				strMessage = string.Format(strMessage, division, msgCode);

				// ボタンの組み合わせ
				enumLevel = GetEnumMessageLevel(MSGCD_NONE_MSG);
				buttons = (MessageBoxButtons)(byte)theRow[SYS_MST_Message.ButtonDiv.ToString()];
			}
			catch
			{
				// This is the last fallback; division 0000001 and code I005 give "It failed in the
				// acquisition of a pertinent message.(0000001-I005)".
				strMessage = UNDEFINE_ERROR_MSG_MESSAGE;
				strMessage = string.Format(strMessage, division, msgCode);
				strTitle = UNDEFINE_ERROR_MSG_TITLE;
			}

			// 上記条件で画面表示
			MessageManager.ShowMessageBox(strMessage, strTitle, buttons, enumLevel);
		}

		/// <summary>
		/// 該当メッセージレベルを取得します。
		/// </summary>
		/// <param name="code">コード値</param>
		/// <returns></returns>
		private static MessageLevel GetEnumMessageLevel(string code)
		{
			if(code.StartsWith(MSGCD_HEAD_CONFIRM))
			{
				return MessageLevel.Confirm;
			}
			else if(code.StartsWith(MSGCD_HEAD_INFORMATION))
			{
				return MessageLevel.Information;
			}
			else if(code.StartsWith(MSGCD_HEAD_WARNING))
			{
				return MessageLevel.Warning;
			}
			return MessageLevel.Error;
		}

	}
}
