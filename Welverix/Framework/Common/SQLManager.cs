/*
 * Builds the SELECT statements used by the code and message lookups by joining values straight
 * into the SQL text. Numeric divisions go in unquoted, while string values are quoted with any
 * single quote doubled. The code queries also leave out rows whose status equals the Invalid
 * value.
 */
using System;
using System.Text;

namespace Welverix.Framework.Common
{
	/// <summary>
	/// CodeManagerを介して取り扱うSQLを作成します。
	/// </summary>
	internal class CodeManagerSQL
	{
		/// <summary>
		/// コード情報を取得します。
		/// </summary>
		/// <returns></returns>
		public static string GetCodeSQL()
		{
			System.Text.StringBuilder theSQL = new System.Text.StringBuilder();
			theSQL.Append("Select * ");
			theSQL.Append("From  " + SystemTables.SYS_MST_Code + " ");
			// The enum is cast to int, so the statement compares the status column with a number
			// and not with the enum's name.
			theSQL.Append("Where   " + SYS_MST_Code.Status + " <> " + (int)StatusType.Invalid);

			return theSQL.ToString();
		}

		/// <summary>
		/// コード情報を取得します。
		/// </summary>
		/// <param name="division">区分</param>
		/// <returns></returns>
		public static string GetCodeSQL(short division)
		{
			System.Text.StringBuilder theSQL = new System.Text.StringBuilder();
			theSQL.Append("Select * ");
			theSQL.Append("From  " + SystemTables.SYS_MST_Code + " ");
			// A short division goes in unquoted; division 5 gives "= 5 ".
			theSQL.Append("Where " + SYS_MST_Code.Division + " = " + division + " ");
			theSQL.Append("And   " + SYS_MST_Code.Status + " <> " + (int)StatusType.Invalid);

			return theSQL.ToString();
		}

		/// <summary>
		/// コード情報を取得します。
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="code">コード</param>
		/// <returns></returns>
		public static string GetCodeSQL(short division, string code)
		{
			System.Text.StringBuilder theSQL = new System.Text.StringBuilder();
			theSQL.Append("Select * ");
			theSQL.Append("From  " + SystemTables.SYS_MST_Code + " ");
			theSQL.Append("Where " + SYS_MST_Code.Division + " = " + division + " ");
			// A code of O'K becomes 'O''K', and a null code becomes '', because concatenating a
			// null string adds nothing.
			theSQL.Append("And   " + SYS_MST_Code.Code + " = '" + (code == null ? null : code.Replace("'", "''")) + "' ");
			theSQL.Append("And   " + SYS_MST_Code.Status + " <> " + (int)StatusType.Invalid);

			return theSQL.ToString();
		}
	}

	/// <summary>
	/// MessageManagerを介して取り扱うSQLを作成します。
	/// </summary>
	internal class MessageManagerSQL
	{
		/// <summary>
		/// メッセージ情報を取得します。
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="code">メッセージコード</param>
		/// <returns></returns>
		public static string GetMessageSQL(string division, string code)
		{
			System.Text.StringBuilder theSQL = new System.Text.StringBuilder();
			theSQL.Append("Select * ");
			theSQL.Append("From  " + SystemTables.SYS_MST_Message + " ");
			// Division and code are both quoted here, because message divisions are strings such
			// as 0000000.
			theSQL.Append("Where " + SYS_MST_Message.Division + " = '" + (division == null ? null : division.Replace("'", "''")) + "' ");
			theSQL.Append("And   " + SYS_MST_Message.Code + " = '" + (code == null ? null : code.Replace("'", "''")) + "' ");
			return theSQL.ToString();
		}
	}
}
