/*
 * Wraps one SqlConnection and at most one SqlTransaction. It fills DataSets from SELECT statements
 * and writes DataTable and DataSet changes back through adapters whose INSERT, UPDATE and DELETE
 * commands come from SqlCommandBuilder. Each public operation opens the connection only if it is
 * closed and starts a transaction only if none is pending, and it closes or commits only what it
 * opened itself; so after Open or BeginTran, later calls share that connection and transaction
 * until Commit or Close. Closing always rolls back a pending transaction first. Failures are
 * wrapped by ErrorSection into DataManagerException, with a code chosen from the exception type
 * and the kind of task.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Welverix.Framework.DAO.AdapterAccess
{
    /// <summary>
    ///		データベース制御処理込みのDataSet処理
    ///		約束事 　
    ///				Open               : DB接続を行う
    ///				BeginTran + Commit : Tranの開始を行う Tran中にOpenを行った時は同時に
    ///									 トランザクションを開始する（Selectの際はトランザクション無し）
    ///									 最初に行ってくれればAdapterのトランザクション開始は必要なし
    ///				Close              : Tran状態の時は同時にRollbackを行う
    /// </summary>
    public class DataManager
    {
        #region ステータス用定数
        /// <summary>正常に終了しました。</summary>
        public const int    MSGCD_SUCCESS                         = 0                              ;
        /// <summary>正常に終了しました。</summary>
        private const string MSG_SUCCESS                          = "正常に終了しました。"          ;

        /// <summary>接続エラー</summary>
        public const string TITLE_OPEN_FAILED                     = "接続エラー"                   ;
        /// <summary>データベース接続に失敗しました。</summary>
        public const int    MSGCD_OPEN_FAILED                    = 10000							 ;
        /// <summary>データベース接続に失敗しました。</summary>
        private const string MSG_OPEN_FAILED                      = "データベースへの接続に失敗しました。" ;

        /// <summary>検索エラー</summary>
        public const int    MSGCD_SELECT_FAILED                  = 30000                          ;
        /// <summary>データベースへの検索処理でエラーが発生しました。</summary>
        private const string MSG_SELECT_FAILED                    = "データベースへの検索処理でエラーがしました。";

        /// <summary>データベースへの書き込みが失敗しました。</summary>
        public const int    MSGCD_INSERTUPDATEDELETE_FAILED      = 50000                          ;
        /// <summary>データベースへの書き込みが失敗しました。</summary>
        private const string MSG_INSERTUPDATEDELETE_FAILED        = "データベースへの書き込み時にエラーが発生しました。";

        /// <summary>データベースへの書き込みが失敗しました。</summary>
        public const int    MSGCD_EXCLUSIVE_ERROR                = 50100                          ;
        /// <summary>データベースへの書き込みが失敗しました。</summary>
        private const string MSG_EXCLUSIVE_ERROR                  = "データ内容が他のユーザなどにより変更されたため更新できません。";

        /// <summary>データベース接続のクローズに失敗しました。</summary>
        public const int    MSGCD_CLOSE_FAILED                   = 90000                          ;
        /// <summary>データベース接続のクローズに失敗しました。</summary>
        private const string MSG_CLOSE_FAILED                     = "データベースへの接続のクローズが失敗しました。";

        /// <summary>表示するシステムのエラーメッセージ</summary>
        public const int    MSGCD_SQL_EXCEPTION1                 = 900100                         ;
        /// <summary>データベースアクセス時に予期しないエラーが発生しました。</summary>
        private const string MSG_SQL_EXCEPTION1                   = "データベースアクセス時に予期しないエラーが発生しました。";

        /// <summary>表示するシステムのエラーメッセージ</summary>        
        public const int    MSGCD_APPLICATION_EXCEPTION1          = 900200                         ;
        /// <summary>システムの処理でエラーが発生しました。</summary>        
        private const string MSG_APPLICATION_EXCEPTION1           = "アプリケーションで予期しないエラーが発生しました。";
        #endregion

        #region メンバー変数
        //-- データベース接続
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// The one pending transaction shared by all commands; null means none. TransactionStart
        /// sets it, TransactionCommit and TransactionRollback clear it, and CreateCommand attaches
        /// it to each new command.
        /// </summary>
        private SqlTransaction tran = null;
        //-- SQL実行のタイムアウト時間
        private int iTimeout = 90;

        /// <summary>
        /// Sum of rows filled or updated by the latest public select or update call; each such call
        /// resets it to 0 first. ExecuteReaderSQL and ExecuteGetObjectSQL leave it unchanged.
        /// </summary>
        private int iResultCount = 0;
        #endregion;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ   
        /// </summary>
        public DataManager(string cnstring)
        {
            // Only stores the string; no connection is made until a call opens it.
            con.ConnectionString = cnstring;

        }
        #endregion

        #region Public メソッド

        /// <summary>
        /// SQL実行のタイムアウト時間（秒単位）
        /// （デフォルト設定90秒）
        /// </summary>
        public int Timeout
        {
            get { return iTimeout;}
            // Read by CreateCommand, so a new value only applies to commands created afterwards; 0
            // means no limit, and a negative value makes CreateCommand throw when it sets
            // CommandTimeout.
            set { iTimeout=value;}
        }

        /// <summary>
        /// 最新の処理件数を返します
        /// </summary>
        public int ResultCount
        {
            get { return iResultCount; }
        }

        /// <summary>接続</summary>
		public void Open()
		{
			// Goes through ConnectionOpen, which first closes the connection and so rolls back any
			// pending transaction before reopening; later calls then reuse the open connection
			// until Close.
			ConnectionOpen();
		}

		/// <summary>
		/// With isTransaction true, the reopened connection also gets a transaction that stays
		/// pending until Commit, Rollback or Close; Close without Commit rolls it back.
		/// </summary>
		public void Open(bool isTransaction)
		{
			ConnectionOpen();
			if( isTransaction )
			{
				TransactionStart();
			}
		}

		/// <summary>クローズ</summary>
		public void Close()
		{
			// An uncommitted transaction is rolled back before closing, so work done after
			// BeginTran is lost unless Commit came first.
			ConnectionClose();
		}

		/// <summary>トランザクション開始</summary>
		public void BeginTran()
		{
			// Reopening first drops any earlier pending transaction, so TransactionStart always
			// finds tran null here and creates a new one.
			ConnectionOpen();
			TransactionStart();
		}
		/// <summary> コミット </summary>
		public void Commit()
		{
			// Does nothing when no transaction is pending; the connection stays open after the
			// commit.
			TransactionCommit();
		}
		/// <summary>戻し</summary>
		public void Rollback()
		{
			TransactionRollback();
		}

		/// <summary>SelectでDSを作成し、そのDSをリターン</summary>
		public DataSet ExecuteSelectTable(string strTableName)
		{
			return ExecuteSelectTable(strTableName, true);
		}
		/// <summary>SelectでDSを作成し、そのDSをリターン</summary>
		public DataSet ExecuteSelectTable(string strTableName, bool isAcceptChanges)
		{
			iResultCount = 0;
			DataSet ds = new DataSet();
			ExecuteSelectTable(strTableName, ds, isAcceptChanges);
			
			return ds;
		}
		/// <summary>SelectでDSを作成し、そのDSをリターン</summary>
		public void ExecuteSelectTable(string strTableName, DataSet ds)
		{
			ExecuteSelectTable(strTableName, ds, true);
		}
		/// <summary>SelectでDSを作成し、そのDSをリターン</summary>
		public void ExecuteSelectTable(string strTableName, DataSet ds, bool isAcceptChanges)
		{
			// The single-table forms do not open the connection themselves; ExecuteSelect opens
			// and closes it around this one query if it was closed.
			iResultCount = 0;
			string strSQL = CreateSelectSQL(strTableName, "");

			iResultCount = iResultCount + ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);
		}

		/// <summary>配列で与えられたテーブル名の配列でSelectを行い、DSを作成してリターン</summary>
		public DataSet ExecuteSelectTable(string[] strTableNames)
		{
			return ExecuteSelectTable( strTableNames, true);
		}
		/// <summary>配列で与えられたテーブル名の配列でSelectを行い、DSを作成してリターン</summary>
		public DataSet ExecuteSelectTable(string[] strTableNames, bool isAcceptChanges)
		{
			DataSet ds = new DataSet();
			this.ExecuteSelectTable(strTableNames, ds, isAcceptChanges);

			return ds;
		}
		/// <summary>配列で与えられたテーブル名の配列でSelectを行い、DSを作成してリターン</summary>
		public void ExecuteSelectTable(string[] strTableNames, DataSet ds)
		{
			this.ExecuteSelectTable(strTableNames, ds, true);
		}
		/// <summary>配列で与えられたテーブル名の配列でSelectを行い、DSを作成してリターン</summary>
		public void ExecuteSelectTable(string[] strTableNames, DataSet ds, bool isAcceptChanges)
		{
			bool blOpen = false;
			try{
				iResultCount = 0;
				// Opening once here keeps the connection open across all tables, so ExecuteSelect
				// finds it open and does not close it between queries; finally closes it only if
				// this call opened it.
				blOpen = ContinueOpen();

				foreach(string strTableName in strTableNames)
				{
					string strSQL = CreateSelectSQL(strTableName, "");
					// Counts add up across tables; for example tables with 3 and 5 rows leave
					// ResultCount at 8. Each table name is also the name of the table filled in
					// ds.
					iResultCount = iResultCount + ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);
				}
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
		}

		/// <summary>Dataset内のすべてのテーブルを使用して、SQLのSelect文を実行し、結果をDSにリターンする</summary>
		public void ExecuteSelectTable(DataSet ds)
		{
			this.ExecuteSelectTable(ds, true);
		}
		/// <summary>Dataset内のすべてのテーブルを使用して、SQLのSelect文を実行し、結果をDSにリターンする</summary>
		public void ExecuteSelectTable(DataSet ds, bool isAcceptChanges)
		{
			bool blOpen = false;
			try{
				iResultCount = 0;
				blOpen = ContinueOpen();

				// Each table already in ds is refilled from the database table of the same name;
				// where the DataTable has a primary key, Fill refreshes matching rows instead of
				// appending duplicates.
				foreach(DataTable tbl in ds.Tables)
				{
					string strSQL = CreateSelectSQL(tbl.TableName, "");
					iResultCount = iResultCount + ExecuteSelect(strSQL, ds, tbl.TableName, isAcceptChanges);
				}
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
		}


		/// <summary>SelectでDSを作成し、そのDSをリターン</summary>
		public DataSet ExecuteSelectSQL(string strSQL, string strTableName)
		{
			return ExecuteSelectSQL(strSQL , strTableName , true);
		}
		/// <summary>SelectでDSを作成し、そのDSをリターン</summary>
		public DataSet ExecuteSelectSQL(string strSQL, string strTableName, bool isAcceptChanges)
		{
			DataSet ds = new DataSet();

			iResultCount = 0;
			iResultCount = iResultCount + ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);

			return ds;
		}
		/// <summary>SelectでDSを作成し、そのDSをリターン</summary>
		public void ExecuteSelectSQL(string strSQL, DataSet ds, string strTableName)
		{
			this.ExecuteSelectSQL(strSQL, ds, strTableName, true);
		}
		/// <summary>SelectでDSを作成し、そのDSをリターン</summary>
		public void ExecuteSelectSQL(string strSQL, DataSet ds, string strTableName, bool isAcceptChanges)
		{
			iResultCount = 0;
			iResultCount = iResultCount + ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);
		}


		/// <summary>配列で与えられたSQLでSelectを行い、DSを作成してリターン</summary>
		public DataSet ExecuteSelectSQL(string[] strSQLs, string[] strTableNames)
		{
			return ExecuteSelectSQL(strSQLs, strTableNames, true);
		}
		/// <summary>配列で与えられたSQLでSelectを行い、DSを作成してリターン</summary>
		public DataSet ExecuteSelectSQL(string[] strSQLs, string[] strTableNames, bool isAcceptChanges)
		{
			DataSet ds = new DataSet();

			ExecuteSelectSQL(strSQLs, strTableNames, ds, isAcceptChanges);

			return ds;
		}
		/// <summary>配列で与えられたSQLでSelectを行い、DSを作成してリターン</summary>
		public void ExecuteSelectSQL(string[] strSQLs, string[] strTableNames, DataSet ds)
		{
			this.ExecuteSelectSQL(strSQLs, strTableNames, ds, true);
		}
		/// <summary>配列で与えられたSQLでSelectを行い、DSを作成してリターン</summary>
		public void ExecuteSelectSQL(string[] strSQLs, string[] strTableNames, DataSet ds, bool isAcceptChanges)
		{
			bool blOpen = false;
			try{
				iResultCount = 0;
				blOpen = ContinueOpen();

				// strTableNames is indexed by the SQL array position, so it needs at least as many
				// entries as strSQLs; query i fills table strTableNames[i].
				for(int i=0 ; i < strSQLs.Length ; i++ )
				{
					string strSQL = strSQLs[i];
					string strTableName = strTableNames[i];

					iResultCount = iResultCount + ExecuteSelect(strSQL, ds, strTableName, isAcceptChanges);
				}
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
		}

		/// SelectでReaderを作成し、そのオブジェクトをリターン
		public SqlDataReader ExecuteReaderSQL(string strSQL)
		{
			try{
				// The connection is not opened here, so Open or BeginTran must come first; the
				// returned reader keeps using the connection and the caller is responsible for
				// closing it. Any failure is wrapped as a select error naming the SQL.
				SqlCommand cmd = CreateCommand(strSQL);
				return cmd.ExecuteReader();
			}
			catch(Exception e)
			{
				throw ErrorSection(Tasks.Select, e, strSQL);
			}
		}

		/// Selectで値を取得し、そのオブジェクトをリターン
		public object ExecuteGetObjectSQL(string strSQL)
		{
			bool blOpen = false;
			try{
				blOpen = ContinueOpen();

				SqlCommand cmd = CreateCommand(strSQL);
				// Returns the first column of the first row, or null when the query returns no
				// rows; the connection is closed afterwards only if this call opened it.
				return cmd.ExecuteScalar();
			}
			catch(Exception e)
			{
				throw ErrorSection(Tasks.Select, e, strSQL);
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
		}


		/// <summary>ExecuteUpdateTable</summary>
		public void ExecuteUpdate(DataTable tblUpdate, bool isAcceptChange)
		{
			iResultCount = 0;
			//-- データベースへの更新対象となるデータを保持する。
			DataTable tblCommit = this.GetChanges(tblUpdate);
			// GetChanges returns null when the table has no added, modified or deleted rows; the
			// method then returns with ResultCount 0 and touches nothing.
			if(tblCommit == null)
			{
				return;
			}

			// Writes the copy of changed rows, not tblUpdate itself, so tblUpdate keeps its row
			// states until AcceptChanges; passing false leaves them pending, and a second call
			// would send the same changes again.
			iResultCount = iResultCount + ExecuteUpdateData(tblCommit, "" , DataRowState.Unchanged);
			if(isAcceptChange)	tblUpdate.AcceptChanges();
		}
		/// <summary>ExecuteUpdateTable</summary>
		public void ExecuteUpdate(DataTable tblUpdate, string strFields, bool isAcceptChange)
		{
			iResultCount = 0;
			//-- データベースへの更新対象となるデータを保持する。
			DataTable tblCommit = this.GetChanges(tblUpdate);
			if(tblCommit == null)
			{
				return;
			}

			// strFields narrows the SELECT from which the command builder generates its commands,
			// e.g. "ID, NAME" gives "Select ID, NAME From T", so only those columns are written;
			// the list needs the key columns for UPDATE and DELETE commands to be built.
			iResultCount = iResultCount + ExecuteUpdateData(tblCommit, strFields, DataRowState.Unchanged);
			if(isAcceptChange)	tblUpdate.AcceptChanges();
		}
		/// <summary>ExecuteUpdateTable</summary>
		public void ExecuteUpdate(DataSet dsUpdate, bool isAcceptChange)
		{
			iResultCount = 0;

			//-- データベースへの更新対象となるデータを保持する。
			DataSet dsCommit = dsUpdate.GetChanges();
			if(dsCommit == null)
			{
				return;
			}

			// All tables of the change copy are written in the DataSet's table order, each in a
			// single adapter Update.
			iResultCount = iResultCount + ExecuteUpdateData(dsCommit, DataRowState.Unchanged);
			if(isAcceptChange) dsUpdate.AcceptChanges();
		}

		/// <summary>ExecuteUpdateTable</summary>
		public void ExecuteUpdate(DataSet dsUpdate, bool isAcceptChange, params string[] strTableNames)
		{
			iResultCount = 0;
			bool blOpen = false;
			bool blBegin = false;

			try{
				blOpen = ContinueOpen();
				// blBegin is true only if this call created the transaction; when the caller
				// already holds one, these updates join it and the commit or rollback stays with
				// the caller.
				blBegin = TransactionStart();

				foreach(string strTableName in strTableNames)
				{
					// Tables are written in the order the names are given, so parents named first
					// get their inserts before the children; each table's added, modified and
					// deleted rows go out in one Update, in row order.
					iResultCount = iResultCount + ExecuteUpdateData(dsUpdate.Tables[strTableName], "" , DataRowState.Unchanged);
				}

				if(blBegin)
				{
					TransactionCommit();
					blBegin = false;
				}

				// Row states are accepted only after the commit succeeded, so a failure leaves the
				// DataSet's changes pending for another attempt.
				if(isAcceptChange)
				{
					foreach(string strTableName in strTableNames)
					{
						dsUpdate.Tables[strTableName].AcceptChanges();
					}
				}
			}
			catch(Exception e)
			{
				// The exception is rethrown as caught; errors raised inside ExecuteUpdateData are
				// already DataManagerException.
				if(blBegin) TransactionRollback();
				throw e;
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
		}

		public int ExecuteUpdate(string sql)
		{
			iResultCount = 0;
			bool blOpen  = false;
			bool blBegin = false;

			try
			{
				blOpen = ContinueOpen();
				blBegin = TransactionStart();
				// Adds the count from ExecuteNonQuery, which is -1 for statements that report no
				// affected rows.
				iResultCount += ExecuteUpdateData(sql);
				if (blBegin)
				{
					TransactionCommit();
					blBegin = false;
				}
			}
			catch (Exception e)
			{
				if (blBegin) TransactionRollback();
				throw e;
			}
			finally
			{
				if (blOpen)
				{
					ConnectionClose();
				}
			}

			return iResultCount;
		}

		/// <summary>
		/// 主に刷新部分用のデータ一括登録処理
		/// </summary>
		public void ExecuteRegistRelationDB(DataTable tblUpdate)
		{
			iResultCount = 0;
			bool blOpen = false;
			bool blBegin = false;
			try
			{
				blOpen = ContinueOpen();
				blBegin = TransactionStart();
				#region 削除分に対するUpdate削除分の得失処理
				//-- 削除したデータを保持する。
				DataRow[] rows = tblUpdate.Select("" , "" , DataViewRowState.Deleted);
				// Merges a delete and a re-add of the same key into one update. Example: with key
				// 5 deleted and a new Added row with key 5 and NAME "B", the Added row's values
				// are copied and that row is removed by RejectChanges. The deleted row is then
				// restored and given NAME "B", ending as one Modified row, so the database sees an
				// UPDATE instead of a DELETE and an INSERT.
				if(rows != null && rows.Length > 0)
				{
					// Needs tblUpdate.PrimaryKey to be set; Rows.Find throws
					// MissingPrimaryKeyException on a table without one.
					object[] objPrimaryKeys = new object[tblUpdate.PrimaryKey.Length];
					foreach(DataRow row in rows)
					{
						for(int i=0 ; i < objPrimaryKeys.Length ; i++)
						{
							objPrimaryKeys[i] = row[tblUpdate.PrimaryKey[i].ColumnName, DataRowVersion.Original];
						}
						// Find searches current row versions, so it skips the deleted row and can
						// only return a row added with that key.
						DataRow r = tblUpdate.Rows.Find(objPrimaryKeys);
						if(r != null && r.RowState == DataRowState.Added)
						{
							object[] objItemArray = r.ItemArray;
							r.RejectChanges();
								
							row.RejectChanges();
							row.BeginEdit();
							foreach(DataColumn dc in tblUpdate.Columns)
							{
								// Read-only columns, such as expression columns, keep the restored
								// original values.
								if(!dc.ReadOnly) 
								{
									row[dc] = objItemArray[dc.Ordinal];
								}
							}
							row.EndEdit();
						}
					}
				}
				#endregion 
	
				// Inserts continue on error, so a failed insert marks its row with a RowError
				// instead of stopping; updates and deletes stop at the first failure, and the
				// whole transaction rolls back.
				iResultCount = iResultCount + ExecuteUpdateData(tblUpdate, "" , DataRowState.Added, true);
				iResultCount = iResultCount + ExecuteUpdateData(tblUpdate, "" , DataRowState.Modified);
				iResultCount = iResultCount + ExecuteUpdateData(tblUpdate, "" , DataRowState.Deleted);
				#region ダメだったら直す
				//-- エラーだったら直す
				rows = tblUpdate.GetErrors();
				// GetErrors also returns rows whose errors were set before this call. Each errored
				// row is sent again by its current state, through an adapter built on the whole
				// table and not continuing on error, so a second failure throws and rolls back.
				if(rows != null && rows.Length > 0)
				{
					SqlDataAdapter adp = this.CreateAdapter(this.CreateSelectSQL(tblUpdate.TableName, ""), true);

					adp.Update(rows);
				}
				#endregion

				if(blBegin)
				{
					TransactionCommit();
					blBegin = false;
				}
				// This form has no flag: after a successful commit the table's changes are always
				// accepted.
				tblUpdate.AcceptChanges();
			}
			catch(Exception e)
			{
				if(blBegin) TransactionRollback();
				throw e;
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}

		}


		/// <summary>
		/// 主に刷新部分用のデータ一括登録処理
		/// </summary>
		public void ExecuteRegistRelationDB(DataSet dsUpdate, bool isAcceptChange)
		{
			iResultCount = 0;
			bool blOpen = false;
			bool blBegin = false;
			try
			{
				blOpen = ContinueOpen();
				blBegin = TransactionStart();

				#region 追加処理,修正処理
				//-------  Added , Modifiedのみ処理実行。
				//-------  　３つに別けているのは追加対象におけるアイテムの依存関係を解消するため
				//-------  　（親テーブルの処理をいれてから、その後子テーブルを処理したい）
				//-------  　Deletedの処理もなければ、deletedの1メソッドにまとめることが可能
				//-------  Addedの際の削除分に対する処理
				foreach(DataTable tbl in dsUpdate.Tables)
				{
					#region 削除分に対するUpdate削除分の得失処理
					//-- 削除したデータを保持する。
					DataRow[] dRows = tbl.Select("" , "" , DataViewRowState.Deleted);
					if(dRows != null && dRows.Length > 0)
					{
						object[] objPrimaryKeys = new object[tbl.PrimaryKey.Length];
						foreach(DataRow row in dRows)
						{
							for(int i=0 ; i < objPrimaryKeys.Length ; i++)
							{
								objPrimaryKeys[i] = row[tbl.PrimaryKey[i].ColumnName, DataRowVersion.Original];
							}
							DataRow r = tbl.Rows.Find(objPrimaryKeys);
							if(r != null && r.RowState == DataRowState.Added)
							{
								object[] objItemArray = r.ItemArray;
								r.RejectChanges();
									
								row.RejectChanges();
								row.BeginEdit();
								foreach(DataColumn dc in tbl.Columns)
								{
									if(!dc.ReadOnly) 
									{
										row[dc] = objItemArray[dc.Ordinal];
									}
								}
								row.EndEdit();
							}
						}
					}
					#endregion 
	
					// Each table's inserts and updates finish before the next table starts, so
					// parents placed before their children in dsUpdate.Tables are inserted first.
					iResultCount = iResultCount + ExecuteUpdateData(tbl, "" , DataRowState.Added, true);
					iResultCount = iResultCount + ExecuteUpdateData(tbl, "" , DataRowState.Modified);
				}
				#endregion

				#region 削除処理
				//-------  Deletedのみ処理実行。
				//------- ※　おそらくMicrofoftのバグ。親テーブルをDeleteし、親テーブルのAcceptChangesしたあと、子テーブルがでる。
				//-------    親テーブルのDeleteがAcceptされてない状態で、子テーブルのDeleteを行うと
				//-------    順序関係が無茶苦茶になる。なので、子テーブル。新部テーブルの順番になるようDeleteの処理だけ
				//-------    ここで、テーブルの後ろから処理していく。
				for(int i=dsUpdate.Tables.Count-1 ; i >= 0 ; i--)
				{
					// Deletes run in reverse table order, so children placed after their parents
					// are deleted before them.
					iResultCount = iResultCount + ExecuteUpdateData(dsUpdate.Tables[i], "" , DataRowState.Deleted);
				}
				#endregion

				#region ダメだったら直す
				//-- エラーだったら直す
				foreach(DataTable tbl in dsUpdate.Tables)
				{
					// Same retry as the single-table form, run table by table in DataSet order.
					DataRow[] rows = tbl.GetErrors();
					if(rows != null && rows.Length > 0)
					{
						SqlDataAdapter adp = this.CreateAdapter(this.CreateSelectSQL(tbl.TableName, ""), true);

						adp.Update(rows);
					}
				}
				#endregion

				if(blBegin)
				{
					TransactionCommit();
					blBegin = false;
				}

				if(isAcceptChange)
				{
					dsUpdate.AcceptChanges();
				}
			}
			catch(Exception e)
			{
				if(blBegin) TransactionRollback();
				throw e;
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
		}

		/// <summary>
		/// 主に刷新部分用のデータ一括登録処理
		/// </summary>
		public void ExecuteRegistRelationDB(DataSet dsUpdate, bool isAcceptChange, params string[] strTableNames)
		{
			iResultCount = 0;
			bool blOpen = false;
			bool blBegin = false;
			try
			{
				blOpen = ContinueOpen();
				blBegin = TransactionStart();
		
				#region 追加処理
				//-------  Addedの処理
				//-------  　テーブルの依存関係を解消するために順番に処理
				foreach(string strTableName in strTableNames)
				{
					DataTable tbl = dsUpdate.Tables[strTableName];
					#region 削除分に対するUpdate削除分の得失処理
					//-- 削除したデータを保持する。
					DataRow[] rows = tbl.Select("" , "" , DataViewRowState.Deleted);
					if(rows != null && rows.Length > 0)
					{
						object[] objPrimaryKeys = new object[tbl.PrimaryKey.Length];
						foreach(DataRow row in rows)
						{
							for(int i=0 ; i < objPrimaryKeys.Length ; i++)
							{
								objPrimaryKeys[i] = row[tbl.PrimaryKey[i].ColumnName, DataRowVersion.Original];
							}
							DataRow r = tbl.Rows.Find(objPrimaryKeys);
							if(r != null && r.RowState == DataRowState.Added)
							{
								object[] objItemArray = r.ItemArray;
								r.RejectChanges();
									
								row.RejectChanges();
								row.BeginEdit();
								foreach(DataColumn dc in tbl.Columns)
								{
									if(!dc.ReadOnly) 
									{
										row[dc] = objItemArray[dc.Ordinal];
									}
								}
								row.EndEdit();
							}
						}
					}
					#endregion 
	
					// Inserts and updates follow the order of strTableNames; tables that are not
					// named are not written in these passes.
					iResultCount = iResultCount + ExecuteUpdateData(tbl, "" , DataRowState.Added, true);
					iResultCount = iResultCount + ExecuteUpdateData(tbl, "" , DataRowState.Modified);
				}


				#endregion

				#region 削除処理
				//-------  Deletedのみ処理実行。
				//------- ※　おそらくMicrofoftのバグ。親テーブルをDeleteし、親テーブルのAcceptChangesしたあと、子テーブルがでる。
				//-------    親テーブルのDeleteがAcceptされてない状態で、子テーブルのDeleteを行うと
				//-------    順序関係が無茶苦茶になる。なので、子テーブル。新部テーブルの順番になるようDeleteの処理だけ
				//-------    パラメータで与えられたテーブル配列の順番に削除を行う（親から削除する場合は、子、孫テがきてから、親削除を行う）
				foreach(string strTableName in strTableNames)
				{
					DataTable tbl = dsUpdate.Tables[strTableName];
					iResultCount = iResultCount + ExecuteUpdateData(tbl, "" , DataRowState.Deleted);
				}
				#endregion

				#region ダメだったら直す
				//-- エラーだったら直す
				foreach(DataTable tbl in dsUpdate.Tables)
				{
					// The retry scans every table in dsUpdate, including tables not named in
					// strTableNames.
					DataRow[] rows = tbl.GetErrors();
					if(rows != null && rows.Length > 0)
					{
						SqlDataAdapter adp = this.CreateAdapter(this.CreateSelectSQL(tbl.TableName, ""), true);

						adp.Update(rows);
					}
				}
				#endregion

				if(blBegin)
				{
					TransactionCommit();
					blBegin = false;
				}

				if(isAcceptChange)
				{
					foreach(string strTableName in strTableNames)
					{
						// Only the named tables are accepted; changes in other tables stay
						// pending.
						dsUpdate.Tables[strTableName].AcceptChanges();
					}
				}
			}
			catch(Exception e)
			{
				if(blBegin) TransactionRollback();
				throw e;
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
		}


		#endregion

		#region Private Methods
		/// <summary>
		/// DATABASE接続
		/// </summary>
		private void ConnectionOpen()
		{
			// Closing first rolls back any pending transaction, so each open starts with no
			// transaction.
			ConnectionClose();
			try{
				con.Open();
			}
			catch(Exception e)
			{
				// The wrapped error carries the connection string as its item text.
				throw ErrorSection(Tasks.Open, e, con.ConnectionString);
			}
		}

		/// <summary>
		/// DATABASE接続。（接続状態時は何もしない）
		/// </summary>
		private bool ContinueOpen()
		{
			// The return value tells the caller whether it owns the connection: true only when
			// this call opened it, and only the owner closes it in finally. Any state other than
			// Closed, such as Broken, is left alone and reported as false.
			if (con.State == ConnectionState.Closed)
			{
				try
				{
					con.Open();
					return true;
				}
				catch(Exception e)
				{
					throw ErrorSection(Tasks.Open, e, con.ConnectionString);
				}
			}
			return false;
		}

		/// <summary>
		/// DATABASEクローズ
		/// 戻りは特に無し。
		/// </summary>
		private void ConnectionClose()
		{
			//-- トランザクションの開放
			TransactionRollback();
	
			//-- 閉じている時はCloseしない
			if(con.State != ConnectionState.Closed)
			{
				// Close errors are ignored, so this method does not throw from closing.
				try{
					con.Close();
				}
				catch{}
			}
		}

		/// <summary>
		/// Start of TransactionもしTransactionの開始ができれば、
		/// 処理の終了時にTransactionのCommit（Rollback）が必要です。
		/// </summary>
		private bool TransactionStart()
		{
			// A pending transaction makes this return false, which tells nested callers not to
			// commit or roll back; only the call that got true finishes it.
			if(tran != null)
			{
				//-- 現在トランザクションを実行中なので新たなトランザクションは作成しない
				return false;
			}
			// Opens the connection if it is closed but does not record that, so in that case the
			// connection stays open after the transaction ends.
			ContinueOpen();
			try{
				tran = con.BeginTransaction();
			}
			catch(Exception e)
			{
				throw ErrorSection(Tasks.Open, e, "BeginTransaction");
			}
		
			return true;
		}
	
		/// <summary>
		/// Commit  of Transaction
		///  複数処理の途中で実行しない
		/// </summary>
		private void TransactionCommit()
		{
			if(tran != null)
			{
				try{
					tran.Commit();
				}
				catch(Exception e)
				{
					throw ErrorSection(Tasks.Regist, e, "Commit");
				}
				// Cleared only after a successful commit; when Commit throws, tran stays set and
				// the next ConnectionClose rolls it back.
				tran = null;
			}
		}
	
		/// <summary>
		/// Rollback  of Transaction
		/// </summary>
		private void TransactionRollback()
		{
			if(tran != null)
			{
				try{
					// Rollback errors are ignored and tran is cleared either way, so
					// ConnectionClose can call this with or without a pending transaction.
					tran.Rollback();
				}
				catch{}
				tran = null;
			}
		}

		private string CreateSelectSQL(string strTableName , string colName)
		{
			if(colName == null || colName.Length < 1)
			{
				colName = "*";
			}
			// The table name and column list are inserted as given. Example: ("T", null) gives
			// "Select * From T" and ("T", "A, B") gives "Select A, B From T".
			return "Select " + colName + " From " + strTableName;
		}

		private SqlDataAdapter CreateAdapter(string strSQL , bool isUpdateCommand)
		{
			SqlDataAdapter adp = new SqlDataAdapter(CreateCommand(strSQL));
			//-- 更新用SQLの自動作成
			if(isUpdateCommand)
			{
				// The builder registers with the adapter in its constructor and builds INSERT,
				// UPDATE and DELETE from this SELECT when Update runs, so the local needs no
				// further use.
				SqlCommandBuilder bld = new SqlCommandBuilder(adp);
			}
			return adp;
		}

		private SqlCommand CreateCommand(string strSQL)
		{
			SqlCommand cmd = new SqlCommand(strSQL, con);

			//-- トランザクションが開始されていればトランザクションをCommandに渡す
			if(tran != null)
			{
				// A command on a connection with a pending local transaction must carry that
				// transaction, or executing it throws InvalidOperationException.
				cmd.Transaction = tran;
			}
			cmd.CommandTimeout = iTimeout;

			return cmd;
		}

		private int ExecuteSelect(string strSQL, DataSet ds, string strTableName)
		{
			return this.ExecuteSelect(strSQL, ds, strTableName, true);
		}
		private int ExecuteSelect(string strSQL, DataSet ds, string strTableName, bool isAcceptChanges)
		{
			bool blOpen = false;
			try{
				blOpen = ContinueOpen();

				SqlDataAdapter adp = this.CreateAdapter(strSQL , false);
				// With false, filled rows stay in Added state, so a later update would insert
				// them.
				adp.AcceptChangesDuringFill = isAcceptChanges;
				// An empty name fills the adapter's default table, named "Table" for the first
				// result set; a null name throws here and is reported as a select error with the
				// SQL only.
				if(strTableName.Length < 1)
				{
					return adp.Fill(ds);
				}
				else
				{
					// Fill returns the number of rows added or refreshed.
					return adp.Fill(ds , strTableName);
				}
			}
			catch(Exception e)
			{
				if(strTableName != null && strTableName.Length > 0)
				{
					throw ErrorSection(Tasks.Select , e , strTableName , strSQL);
				}
				throw ErrorSection(Tasks.Select , e , strSQL);
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
		}

		private int ExecuteUpdateData(DataTable tblUpdate, string fields, DataRowState state)
		{
			return this.ExecuteUpdateData(tblUpdate, fields , state , false);
		}
		private int ExecuteUpdateData(DataTable tblUpdate, string fields, DataRowState state , bool isErrorContinue)
		{
			string strTableName = tblUpdate.TableName;
			string strAction = null;

			DataTable tblCommit = null;

			// Unchanged and Detached both mean all changes at once; no action name is set, so
			// errors report only the table name.
			if(state == DataRowState.Unchanged || state == DataRowState.Detached)
			{
				tblCommit = this.GetChanges(tblUpdate);
			}
			else
			{
				//-- データベースへの更新対象となるデータを保持する。
				tblCommit = this.GetChanges(tblUpdate , state);

				switch(state)
				{
					case DataRowState.Added		: strAction = "Insert";	break;
					case DataRowState.Modified	: strAction = "Update";	break;
					case DataRowState.Deleted	: strAction = "Delete";	break;
				}
			}

			//-- 変更がなかったら抜ける
			if(tblCommit == null)
			{
				// GetChanges gives null when no row has the requested state; nothing is opened in
				// that case.
				return 0;
			}

			bool blOpen = false;
			bool blBegin = false;
			int iCnt = 0;

			try
			{
				blOpen = ContinueOpen();
				blBegin = TransactionStart();
				if(tblCommit.Rows.Count > 0)
				{
					//-- Adapterの作成
					SqlDataAdapter adp = this.CreateAdapter(this.CreateSelectSQL(tblCommit.TableName, fields), true);
					// Only the Added pass of ExecuteRegistRelationDB sets this; failed rows then
					// get a RowError on the copy, and Update returns the number of rows that
					// succeeded.
					adp.ContinueUpdateOnError = isErrorContinue;
					iCnt = iCnt + adp.Update(tblCommit);
					// Row errors are recorded on the copy, so they are carried back to the
					// matching rows of the original table, in the same order as GetChanges.
					if(isErrorContinue && tblCommit.HasErrors)
					{
						int j = 0;
						foreach(DataRow row in tblUpdate.Rows)
						{
							// Example: if rows 0 and 2 of tblUpdate are Added, copy rows 0 and 1
							// map to them, and rows in other states do not advance j.
							if(row.RowState != state || j >= tblCommit.Rows.Count) continue;
							if(tblCommit.Rows[j].HasErrors) row.RowError = tblCommit.Rows[j].RowError;
							j++;
						}
					}
				}

				if(blBegin)
				{
					// Commits only a transaction this call began; under an outer transaction the
					// write waits for the caller's commit.
					TransactionCommit();
				}
			}
			catch(Exception e)
			{
				if(blBegin) TransactionRollback();
				// A DBConcurrencyException, raised when an update or delete affected no row, gets
				// the exclusive-error code; other failures map by type as in ErrorSection.
				throw ErrorSection(Tasks.Regist, e, strTableName, strAction);
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
			return iCnt;
		}

		private int ExecuteUpdateData(DataSet dsUpdate, DataRowState state)
		{
			string strAction = null;
			string strTableName = null;

			DataSet dsCommit = null;

			if(state == DataRowState.Unchanged || state == DataRowState.Detached)
			{
				dsCommit = dsUpdate.GetChanges();
			}
			else
			{
				//-- データベースへの更新対象となるデータを保持する。
				dsCommit = dsUpdate.GetChanges(state);

				switch(state)
				{
					case DataRowState.Added		: strAction = "Insert";	break;
					case DataRowState.Modified	: strAction = "Update";	break;
					case DataRowState.Deleted	: strAction = "Delete";	break;
				}
			}

			//-- 変更がなかったら抜ける
			if(dsCommit == null)
			{
				return 0;
			}

			bool blOpen = false;
			bool blBegin = false;
			int iCnt = 0;

			try{
				blOpen = ContinueOpen();
				blBegin = TransactionStart();
				foreach(DataTable dt in dsCommit.Tables)
				{
					// Tracked per table, so an error names the table that was being written when
					// it failed.
					strTableName = dt.TableName;
					if(dt.Rows.Count > 0)
					{
						//-- Adapterの作成
						SqlDataAdapter adp = this.CreateAdapter(this.CreateSelectSQL(dt.TableName, ""), true);
						iCnt = iCnt + adp.Update(dt);
					}
				}
				if(blBegin)
				{
					TransactionCommit();
				}
			}
			catch(Exception e)
			{
				if(blBegin) TransactionRollback();
				throw ErrorSection(Tasks.Regist, e, strTableName, strAction);
			}
			finally{
				if(blOpen)
				{
					ConnectionClose();
				}
			}
			return iCnt;
		}

		private int ExecuteUpdateData(string sql)
		{
			bool blOpen = false;
			bool blBegin = false;
			int iCnt = 0;

			try
			{
				blOpen = ContinueOpen();
				blBegin = TransactionStart();
				iCnt = CreateCommand(sql).ExecuteNonQuery();

				if (blBegin)
				{
					TransactionCommit();
				}
			}
			catch (Exception e)
			{
				if (blBegin) TransactionRollback();
				throw ErrorSection(Tasks.Regist, e, sql);
			}
			finally
			{
				if (blOpen)
				{
					ConnectionClose();
				}
			}
			return iCnt;
		}

		private DataTable GetChanges(DataTable tbl)
		{
			// Unchanged serves here as the marker for all changed rows, not as a row-state filter.
			return GetChanges(tbl, DataRowState.Unchanged);

		}

		/// <summary>
		/// 	DataTableにParent/Child参照のExpressionが張ってあると、変更が検出できないので、
		/// 	Expressionを一時的に削除して変更分を取得し、その後元に戻す。
		/// </summary>
		private DataTable GetChanges(DataTable tbl, DataRowState state)
		{
			// Only columns whose expression contains Parent( or Child( are changed. Their slot
			// keeps the expression text, while the other slots stay null and are skipped on
			// restore. Example: "Parent(FK).NAME" is saved, cleared, and put back after the copy
			// is taken.
			string[] savedExpressions = new string[tbl.Columns.Count];
			for(int i=0 ; i < tbl.Columns.Count ; i++)
			{
				if(tbl.Columns[i].Expression != null
					&& (tbl.Columns[i].Expression.IndexOf("Parent(") >= 0 || tbl.Columns[i].Expression.IndexOf("Child(") >= 0)
				  )
				{
					savedExpressions[i] = tbl.Columns[i].Expression;
					tbl.Columns[i].Expression = "";
				}
			}

			DataTable updDataTbl = null;
			if(state == DataRowState.Unchanged)
			{
				// Returns null when nothing has changed.
				updDataTbl = tbl.GetChanges();
			}
			else
			{
				updDataTbl = tbl.GetChanges(state);
			}
			for(int i=0 ; i < tbl.Columns.Count ; i++)
			{
				if(savedExpressions[i] != null && savedExpressions[i].Length > 0)
				{
					tbl.Columns[i].Expression = savedExpressions[i];
				}
			}
			return updDataTbl;
		}

		#region エラー出力関連
		/// 
		/// ExceptionHandlingにおけるMessageの差し替え
		/// 
		private enum Tasks
		{
			Open					,	//-- 接続
			Close					,	//-- 接続終了
			Select					,	//-- 検索
			Regist						//-- 登録系
		}

		private DataManagerException ErrorSection(Tasks tsk , Exception ex , string strItem)
		{
			// tblname is null for this form, so the exception names only the item text.
			return ErrorSection(tsk , ex , null , strItem);
		}

		private DataManagerException ErrorSection(Tasks tsk , Exception ex , string tblname , string strItem)
		{
			//-- SQL Exceptionの場合
			if(ex is SqlException)
			{
				// SqlException gives the code for the task: Open 10000, Select 30000, Regist
				// 50000, Close 90000. DBConcurrencyException gives 50100 whatever the task, and
				// any other exception gives 900200.
				switch(tsk)
				{
					case Tasks.Open		: return new DataManagerException(MSGCD_OPEN_FAILED					, MSG_OPEN_FAILED						, ex , tblname, strItem);
					case Tasks.Select	: return new DataManagerException(MSGCD_SELECT_FAILED					, MSG_SELECT_FAILED						, ex , tblname, strItem);
					case Tasks.Regist	: return new DataManagerException(MSGCD_INSERTUPDATEDELETE_FAILED		, MSG_INSERTUPDATEDELETE_FAILED			, ex , tblname, strItem);
					case Tasks.Close	: return new DataManagerException(MSGCD_CLOSE_FAILED					, MSG_CLOSE_FAILED						, ex , tblname, strItem);
				}
			}
			else if( ex is System.Data.DBConcurrencyException)
			{
				return new DataManagerException(MSGCD_EXCLUSIVE_ERROR				    , MSG_EXCLUSIVE_ERROR      				, ex , tblname,strItem);
			}
			//-- その他のアプリケーションエラー
			return new DataManagerException(MSGCD_APPLICATION_EXCEPTION1                , MSG_APPLICATION_EXCEPTION1               , ex , tblname, strItem);

		}

		private DataManagerException ErrorSection(int errcd , string msg , string exMsg)
		{
			return new DataManagerException(errcd , msg , null);
		}
		#endregion
		#endregion //-- end of region Private Methods
	}
}
