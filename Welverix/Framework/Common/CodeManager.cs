/*
 * Looks up rows of the code master either with a database query on every call or by filtering one
 * table held in memory, depending on AccessType. Switching away from OnLineData loads the whole
 * table through DataLoad; switching back drops it, so cached lookups only work after that switch
 * has succeeded. ConnectionString must be set before DataLoad or any online lookup, because each
 * of them builds a new DataManager from it. Every lookup returns null when nothing matches, and
 * the name-based lookups reuse the division lookup and then filter its result in memory.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Welverix.Framework.DAO.AdapterAccess;

namespace Welverix.Framework.Common
{
	/// <summary>
	/// コードマスタに登録するコード情報を取り扱う
	/// クラスです。
	/// </summary>
	public static class CodeManager
	{
		/// <summary>接続文字列</summary>
		private static string strConnectionString = String.Empty;

		/// <summary>SQLデータアクセス区分</summary>
		private static DataAccessType dataAccessType = DataAccessType.OnLineData;

		/// <summary>コードマスタ情報</summary>
		private static DataTable tblLoadData = null;

		/// <summary>
		/// データベース接続文字列
		/// </summary>
		public static string ConnectionString
		{
			get
			{
				return strConnectionString;
			}
			set
			{
				strConnectionString = value;
			}
		}

		/// <summary>
		/// データアクセスタイプ
		/// </summary>
		public static DataAccessType AccessType
		{
			get
			{
				return dataAccessType;
			}
			set
			{
				// Assigning the current mode does nothing, so setting the cached mode twice does
				// not reload the table.
				if(value == dataAccessType)
				{
					return;
				}
				if(value == DataAccessType.OnLineData)
				{
					// Returning to online mode discards the cached table; the next lookup queries
					// the database again.
					tblLoadData = null;
				}
				else
				{
					// DataLoad runs before the mode field changes, so if loading throws, the
					// exception leaves the setter and the previous mode stays in force.
					DataLoad();
				}
				dataAccessType = value;
			}
		}

		/// <summary>
		/// コードマスタ情報
		/// </summary>
		public static DataTable LoadData
		{
			get
			{
				return tblLoadData;
			}
		}

		/// <summary>
		/// 起動時にデータを読み込みます。
		/// </summary>
		public static void DataLoad()
		{
			// データを取得する
			DataSetDBMS_SYS theDataSet = new DataSetDBMS_SYS();
			DataManager theDataManager = new DataManager(strConnectionString);
			// The query built by CodeManagerSQL.GetCodeSQL() leaves out rows whose status is
			// Invalid, so those rows never enter the cache.
			theDataManager.ExecuteSelectSQL(CodeManagerSQL.GetCodeSQL(), theDataSet, SystemTables.SYS_MST_Code.ToString());						// コードマスタ 全情報取得
			// When the result table is absent, tblLoadData keeps whatever it held before, which
			// may still be null.
			if(theDataSet.Tables[SystemTables.SYS_MST_Code.ToString()] == null)
			{
				return;
			}
			tblLoadData = theDataSet.Tables[SystemTables.SYS_MST_Code.ToString()];
		}

		/// <summary>
		/// コード情報を取得します。
		/// </summary>
		/// <param name="division">区分</param>
		/// <returns></returns>
		public static DataTable GetCodeInfo(short division)
		{
			DataTable theTable = null;
			if(dataAccessType == DataAccessType.OnLineData)
			{
				DataSetDBMS_SYS theDataSet = new DataSetDBMS_SYS();
				DataManager theDataManager = new DataManager(strConnectionString);
				theDataManager.ExecuteSelectSQL(CodeManagerSQL.GetCodeSQL(division), theDataSet, SystemTables.SYS_MST_Code.ToString());						// コードマスタ 値取得
				if(theDataSet.Tables[SystemTables.SYS_MST_Code.ToString()] == null)
				{
					return null;
				}
				theTable = theDataSet.Tables[SystemTables.SYS_MST_Code.ToString()];
			}
			else
			{
				// Clone copies only the columns, and each matching row is re-added from its
				// ItemArray, so the returned table is separate from the cache.
				theTable = tblLoadData.Clone();
				// The division is a number and is not quoted; division 3 yields a filter ending in
				// "=3".
				DataRow[] theDataRows = tblLoadData.Select(SYS_MST_Code.Division + "=" + division);
				foreach(DataRow theRow in theDataRows)
				{
					theTable.Rows.Add(theRow.ItemArray);
				}
			}

			// Both modes end here, and an empty result becomes null instead of an empty table.
			if(theTable.Rows.Count < 1)
			{
				return null;
			}
			return theTable;
		}

		/// <summary>
		/// コード情報を取得します。
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="code">コード</param>
		public static DataRow GetCodeInfo(short division, string code)
		{
			DataTable theTable = null;
			if(dataAccessType == DataAccessType.OnLineData)
			{
				DataSetDBMS_SYS theDataSet = new DataSetDBMS_SYS();
				DataManager theDataManager = new DataManager(strConnectionString);
				theDataManager.ExecuteSelectSQL(CodeManagerSQL.GetCodeSQL(division, code), theDataSet, SystemTables.SYS_MST_Code.ToString());						// コードマスタ 値取得
				if(theDataSet.Tables[SystemTables.SYS_MST_Code.ToString()] == null)
				{
					return null;
				}
				theTable = theDataSet.Tables[SystemTables.SYS_MST_Code.ToString()];
			}
			else
			{
				theTable = tblLoadData.Clone();
				StringBuilder theWhere = new StringBuilder();
				theWhere.Append(SYS_MST_Code.Division + "=" + division);
				theWhere.Append(" And ");
				// Single quotes are doubled, so the code O'K becomes 'O''K' in the filter; a null
				// code concatenates as nothing and becomes ''.
				theWhere.Append(SYS_MST_Code.Code + "='" + (code == null ? null : code.Replace("'", "''")) + "'");
				DataRow[] theDataRows = tblLoadData.Select(theWhere.ToString());
				foreach(DataRow theRow in theDataRows)
				{
					theTable.Rows.Add(theRow.ItemArray);
				}
			}

			if(theTable.Rows.Count < 1)
			{
				return null;
			}
			// Only the first matching row is returned, even when several rows match.
			return theTable.Rows[0];
		}

		/// <summary>
		/// コード情報を取得します。
		/// 名称内容でのみ取得を行う場合は、こちらを使用してください。
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="nameString">名称文字列</param>
		/// <returns></returns>
		public static DataRow GetCodeInfoByNameString(short division, string nameString)
		{
			// In online mode this queries the whole division from the database, and the name match
			// below then runs in memory on that result.
			DataTable theTable = CodeManager.GetCodeInfo(division);
			// HasSize is false here only for null, because a DataTable is neither a string nor an
			// array.
			if(!CheckUtil.HasSize(theTable) || theTable.Rows.Count == 0)
			{
				return null;
			}

			DataRow[] theRowList = theTable.Select(SYS_MST_Code.NameString + " = '" + (nameString == null ? null : nameString.Replace("'", "''")) + "'");
			if(CheckUtil.HasSize(theRowList) == false)
			{
				return null;
			}

			return theRowList[0];
		}

		/// <summary>
		/// コードより該当する名称文字列を取得します。
		/// 見つからなかった場合はNull値が返却されます。
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="code">コード</param>
		public static string GetCodeNameString(short division, string code)
		{
			try
			{
				DataRow rowCurr = CodeManager.GetCodeInfo(division, code);
				// When no row matches, rowCurr is null and the indexer throws; the empty catch
				// turns that, and any database error, into a null return. A DBNull name comes back
				// as "".
				return Utility.NullEmpty(rowCurr[SYS_MST_Code.NameString.ToString()]);
			}
			catch
			{}
			return null;
		}

		/// <summary>
		/// 該当する共通コードの値の対応キー値が存在するかを
		/// 調べます。
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="key">キー値</param>
		/// <returns></returns>
		public static bool ContainsKey(short division, string key)
		{
			try
			{
				// The key is matched against the name-string column, not the code column.
				DataRow rowCurr = GetCodeInfoByNameString(division, key);
				if(rowCurr == null)
				{
					return false;
				}
				return true;
			}
			catch
			{}
			return false;
		}
	}
}
