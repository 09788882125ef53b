/*
 * Wraps one SQLite connection to a database file that must already exist, and fills DataSets from
 * table names or SQL text. Each query path ends in ExecuteSelect or CreateCommand, where Jet-style
 * SQL is rewritten for SQLite and the Timeout is applied. A query opens the shared connection only
 * when it is closed and closes it again only if that same call opened it. So a caller can keep the
 * connection open across many queries by calling Open before them and Close after them.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;


namespace CalvaVik.SetupSystem.SS00010
{
	public class DataManager
	{
		#region Data Field
		/// <summary>
		/// Read only in the constructor, so it must be set before a DataManager is created;
		/// changing it later does not affect existing instances.
		/// </summary>
		public static string DatabasePath { get; set; }

		private SqliteConnection con = new SqliteConnection();
		/// <summary>
		/// Command timeout in seconds, copied into each command when CreateCommand builds it.
		/// </summary>
		private int iTimeout = 30;
		#endregion

		#region Constants for OpenMode
		private const int DBModeUnknown    = 0;
		private const int DBModeRead       = 1;
		private const int DBModeWrite      = 2;
		private const int DBModeReadWrite  = 3;   // = DBModeRead + DBModeWrite

		private const int DBModeShareDenyRead    = 4;
		private const int DBModeShareDenyWrite   = 8;
		private const int DBModeShareExclusive   = DBModeShareDenyRead + DBModeShareDenyWrite;
		private const int DBModeShareDenyNone    = 16;
		#endregion

		#region Constructor
		/// <summary>
		/// Fixes the connection string once; nothing here opens the file, so a bad path only fails
		/// at the first open.
		/// </summary>
		public DataManager()
		{
		    SqliteConnectionStringBuilder sb = new SqliteConnectionStringBuilder();
		    sb.DataSource = DatabasePath;
		    // Jet と同じく、ファイルが無ければ開けない（新しいファイルを作らない）
		    sb["FailIfMissing"] = true;
		    con.ConnectionString = sb.ToString();
		}
		#endregion

		#region Public Property
		public int Timeout
		{
			get { return iTimeout; }
			set { iTimeout = value; }
		}
		#endregion

		#region public Method
		/// <summary>
		/// Closes any open state first and then opens the connection. Later queries will see it
		/// open and leave it open until Close is called.
		/// </summary>
		public void Open()
		{
			ConnectionOpen();
		}

		public void Close()
		{
			ConnectionClose();
		}

		#region ExecuteSelect
		public DataSet ExecuteSelectTable(string strTableName)
		{
			return ExecuteSelectTable( strTableName, true);
		}

		public DataSet ExecuteSelectTable(string strTableName, bool isAcceptChanges)
		{
			DataSet ds = new DataSet();
			ExecuteSelectTable(strTableName, ds, isAcceptChanges);
			return ds;
		}

		public void ExecuteSelectTable(string strTableName, DataSet ds)
		{
			ExecuteSelectTable( strTableName, ds, true);
		}

		public void ExecuteSelectTable(string strTableName, DataSet ds, bool isAcceptChanges)
		{
			string strSQL = CreateSelectSQL(strTableName, "");
			ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);
		}

		public DataSet ExecuteSelectTable(string[] strTableNames)
		{
			return ExecuteSelectTable(strTableNames, true);
		}

		public DataSet ExecuteSelectTable(string[] strTableNames, bool isAcceptChanges)
		{
			DataSet ds = new DataSet();
			ExecuteSelectTable(strTableNames, ds, isAcceptChanges);
			return ds;
		}


		public void ExecuteSelectTable(string[] strTableNames, DataSet ds)
		{
			ExecuteSelectTable(strTableNames, ds, true);
		}

		/// <summary>
		/// All tables are read over one connection: the nested ExecuteSelect calls find it open and
		/// do not close it, and only this method closes it at the end, if it opened it.
		/// </summary>
		public void ExecuteSelectTable(string[] strTableNames, DataSet ds, bool isAcceptChanges)
		{
			bool isOpen = false;
			try
			{
				isOpen = ContinueOpen();
				foreach(string strTableName in strTableNames)
				{
					string strSQL = CreateSelectSQL(strTableName, "");
					ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);
				}
			}
			finally
			{
				if(isOpen)
				{
					ConnectionClose();
				}
			}
		}

		public void ExecuteSelectTable(DataSet ds)
		{
			ExecuteSelectTable(ds, true);
		}

		/// <summary>
		/// Refills each table already defined in ds by its own TableName, so ds must hold at least
		/// one table for anything to be read.
		/// </summary>
		public void ExecuteSelectTable(DataSet ds, bool isAcceptChanges)
		{
			bool isOpen = false;
			try
			{
				isOpen = ContinueOpen();
				foreach(DataTable dt in ds.Tables)
				{
					string strSQL = CreateSelectSQL(dt.TableName, "");
					ExecuteSelect(strSQL, ds, dt.TableName, isAcceptChanges);
				}

			}
			finally
			{
				if(isOpen)
				{
					ConnectionClose();
				}
			}
		}

		public DataSet ExecuteSelectSQL(string strSQL, string strTableName)
		{
			return ExecuteSelectSQL(strSQL, strTableName, true);
		}

		public DataSet ExecuteSelectSQL(string strSQL, string strTableName, bool isAcceptChanges)
		{
			DataSet ds = new DataSet();
			ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);
			return ds;
		}

		public void ExecuteSelectSQL(string strSQL, DataSet ds, string strTableName)
		{
			ExecuteSelectSQL(strSQL, ds, strTableName, true);
		}

		public void ExecuteSelectSQL(string strSQL, DataSet ds, string strTableName, bool isAcceptChanges)
		{
			ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);
		}

		/// <summary>
		/// パラメータ付きの選択 SQL を実行します。SQL 中の ? に values を順に割り当てます。
		/// </summary>
		public void ExecuteSelectSQL(string strSQL, DataSet ds, string strTableName, params object[] values)
		{
			ExecuteSelect(strSQL, ds, strTableName, true, values);
		}

		public DataSet ExecuteSelectSQL(string[] strSQLs, string[] strTableNames)
		{
			return ExecuteSelectSQL(strSQLs, strTableNames, true);
		}

		public DataSet ExecuteSelectSQL(string[] strSQLs, string[] strTableNames, bool isAcceptChanges)
		{
			DataSet ds = new DataSet();
			ExecuteSelectSQL(strSQLs, strTableNames, ds, isAcceptChanges);
			return ds;
		}

		public void ExecuteSelectSQL(string[] strSQLs, string[] strTableNames, DataSet ds)
		{
			ExecuteSelectSQL(strSQLs, strTableNames, ds, true);
		}

		/// <summary>
		/// Pairs strSQLs[i] with strTableNames[i]; the loop runs over the length of strSQLs, so
		/// strTableNames must be at least as long.
		/// </summary>
		public void ExecuteSelectSQL(string[] strSQLs, string[] strTableNames, DataSet ds, bool isAcceptChanges)
		{
			bool isOpen = false;
			try
			{
				isOpen = ContinueOpen();

				for(int i=0; i<strSQLs.Length; i++)
				{
					string strSQL = strSQLs[i];
					string strTableName = strTableNames[i];
					ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);
				}
			}
			finally
			{
				if(isOpen)
				{
					ConnectionClose();
				}
			}
		}

		public SqliteDataReader ExecuteReaderSQL(string strSQL)
		{
			SqliteCommand cmd = CreateCommand(strSQL);
			SqliteDataReader reader = cmd.ExecuteReader();
			return reader;
		}

		/// <summary>
		/// Returns the first column of the first row. The connection is closed again only if this
		/// call opened it.
		/// </summary>
		public Object ExecuteGetObjectSQL(string strSQL)
		{
			bool isOpen = false;
			try
			{
				isOpen = ContinueOpen();
				SqliteCommand cmd = CreateCommand(strSQL);
				Object obj = cmd.ExecuteScalar();
				return obj;
			}
			finally
			{
				if(isOpen)
				{
					ConnectionClose();
				}
			}
		}

		#endregion ExecuteSelect

		#endregion


		#region Private Method
		private class OpenException : Exception
		{
			public OpenException(SqliteConnection sqliteConn, Exception innerEx) : 
				base(string.Format("Can't open database. State={0}, ConnectionString='{1}",
				sqliteConn.State, sqliteConn.ConnectionString), innerEx)
			{            
			}
		}

		private void ConnectionOpen()
		{
			ConnectionClose();

			try
			{
				con.Open();
			}
			catch(Exception e)
			{
				throw new OpenException(con, e);
			}			
		}

		/// <summary>
		/// Returns true only when this call opened the connection. Callers use that flag in a
		/// finally block, so a connection that was already open stays open for the outer caller.
		/// </summary>
		private bool ContinueOpen()
		{
			if(con.State == ConnectionState.Closed)
			{
				try
				{
					con.Open();
				}
				catch(Exception e)
				{
					throw new OpenException(con, e);
				}

				return true;
			}
			else
			{
				return false;
			}
		}

		private void ConnectionClose()
		{
			if((con.State != ConnectionState.Closed) ||
				(con.State == System.Data.ConnectionState.Broken))
			{
				try
				{
					con.Close();
				}
				catch { }
			}
		}

		/// <summary>
		/// 선택 SQL 문장을 만들어 냅니다.
		/// </summary>
		/// <param name="strTableName">테이블명</param>
		/// <param name="colName">컬럼명</param>
		private string CreateSelectSQL(string strTableName, string colName)
		{
			if(colName == null || colName.Length < 1)
				colName = "*";
			string strSQL = "Select " + colName + " From " + strTableName;
			return strSQL;
		}

		/// <summary>
		/// Parameters are unnamed and added in order, to match the ? marks in the SQL. A null value
		/// is sent as DBNull. Both a null array and an empty array add no parameters.
		/// </summary>
		private SqliteDataAdapter CreateAdapter(string strSQL, object[] values)
		{
			SqliteCommand cmd = CreateCommand(strSQL);
			if(values != null)
			{
				foreach(object value in values)
				{
					cmd.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
				}
			}
			SqliteDataAdapter adapter = new SqliteDataAdapter(cmd);
			return adapter;
		}

		/// <summary>
		/// Jet の "select top n ..." を SQLite の "select ... limit n" に書き換えます。
		/// Jet の "JOIN ((SELECT ...) AS 別名)" は、括弧の外から別名が見えない SQLite 向けに "JOIN (SELECT ...) AS 別名" にします。
		/// </summary>
		private static string ToSqliteDialect(string strSQL)
		{
			// The balancing group d matches a fully nested parenthesized subquery, so "JOIN
			// ((SELECT a FROM (x)) as q)" becomes "JOIN (SELECT a FROM (x)) AS q".
			strSQL = Regex.Replace(strSQL, @"\(\s*(\((?>[^()]+|\((?<d>)|\)(?<-d>))*(?(d)(?!))\))\s+as\s+(\w+)\s*\)", "$1 AS $2",
				RegexOptions.IgnoreCase);
			// This applies only when the whole statement starts with select top: "select top 5 a
			// from t;" becomes "select a from t limit 5", with the trailing semicolon dropped.
			return Regex.Replace(strSQL, @"^\s*select\s+top\s+(\d+)\s+(.*?)\s*;?\s*$", "select $2 limit $1",
				RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}

		/// <summary>
		/// Every command passes through the dialect rewrite and takes the current Timeout value.
		/// </summary>
		private SqliteCommand CreateCommand(string strSQL)
		{
			SqliteCommand cmd = new SqliteCommand(ToSqliteDialect(strSQL), con);
			cmd.CommandTimeout = iTimeout;
			return cmd;
		}

		private int ExecuteSelect(string strSQL, DataSet ds, string strTableName)
		{
			return ExecuteSelect(strSQL, ds, strTableName, true);
		}

		/// <summary>
		/// When isAcceptChanges is false, filled rows stay in the Added state instead of Unchanged.
		/// An empty strTableName makes Fill use the adapter's default table name, and the method
		/// returns the number of rows filled.
		/// </summary>
		private int ExecuteSelect(string strSQL, DataSet ds, string strTableName, bool isAcceptChanges, params object[] values)
		{
			bool isOpen = false;
			try
			{
				isOpen = ContinueOpen();

				SqliteDataAdapter adapter = CreateAdapter(strSQL, values);
				adapter.AcceptChangesDuringFill = isAcceptChanges;

				if(strTableName.Length < 1)
				{
					return adapter.Fill(ds);
				}
				else
				{
					return adapter.Fill(ds, strTableName);
				}
			}
			finally
			{
				if(isOpen)
				{
					ConnectionClose();
				}
			}

		}
		#endregion
	}
}
