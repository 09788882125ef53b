/*
 * Builds an empty in-memory DataSet that holds the schemas of two master tables, SYS_MST_Code and
 * SYS_MST_Message. Every constructor leads to CreateDataSet, which adds both tables between
 * BeginInit and EndInit. The deserializing constructors do this only when the stream brought no
 * tables. In each table the column order matches the SYS_MST_Code or SYS_MST_Message enum, and
 * both tables are keyed on Division plus Code.
 */
using System;
using System.Data;

namespace Welverix.Framework.Common
{
	public class DataSetDBMS_SYS : DataSet 
	{
        #region [コンストラクタ]
		public DataSetDBMS_SYS()
		{
			CreateDataSet();
		}

		/// <summary>
		/// The name goes to the base DataSet as its DataSetName; the table names built afterwards
		/// stay fixed.
		/// </summary>
		public DataSetDBMS_SYS(string dataSetName) : base(dataSetName)
		{
			CreateDataSet();
		}

		/// <summary>
		/// The serialization constructors call CreateDataSet after base only when the serialized
		/// data did not already restore the tables, so Tables.Add never meets a duplicate name.
		/// </summary>
		public DataSetDBMS_SYS(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			if (Tables.Count == 0)
			{
				CreateDataSet();
			}
		}

		public DataSetDBMS_SYS(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context, bool ConstructShema) : base(info, context, ConstructShema)
		{
			if (Tables.Count == 0)
			{
				CreateDataSet();
			}
		}

        #endregion

        #region [データセットを生成]

		private void CreateDataSet() 
		{
			BeginInit();
			CreateDataTables();
			EndInit();
		}

		private void CreateDataTables() 
		{
			// When built here, the code table is added first, so it sits at Tables[0] and the
			// message table at Tables[1], in line with the SystemTables values 0 and 1.
			CreateSYS_MST_CodeTable();
			CreateSYS_MST_MessageTable();
		}

        #endregion

        #region [テーブルスキーマ定義]
		//
		// コードマスタテーブルスキーマ
		//
		private void CreateSYS_MST_CodeTable() 
		{
			DataTable table = new DataTable("SYS_MST_Code");
			DataColumn column = null;
			
			table.BeginInit();
			
			//区分
			column = new DataColumn("Division", typeof(System.Int16));
			column.Caption = "Division";
			column.AllowDBNull = false;
			table.Columns.Add(column);

			//コード
			column = new DataColumn("Code", typeof(string));
			column.Caption = "Code";
			column.AllowDBNull = false;
			// A Code value longer than 5 characters makes the DataColumn throw ArgumentException
			// on assignment.
			column.MaxLength = 5;
			table.Columns.Add(column);

			//名称
			column = new DataColumn("NameString", typeof(string));
			column.Caption = "NameString";
			column.AllowDBNull = false;
			column.MaxLength = 50;
			table.Columns.Add(column);

			//状態
			column = new DataColumn("Status", typeof(System.Byte));
			column.Caption = "Status";
			column.AllowDBNull = false;
			// Status defaults to 1, the StatusType.Valid value, so a new row counts as valid
			// unless set otherwise.
			column.DefaultValue = 1;
			table.Columns.Add(column);

			//登録日時
			column = new DataColumn("EntryDateTime", typeof(System.DateTime));
			column.Caption = "EntryDateTime";
			column.AllowDBNull = false;
			// EntryDateTime is non-null and has no default, so each new row must set it before
			// Rows.Add, or the add throws NoNullAllowedException.
			table.Columns.Add(column);

			//登録ユーザーID
			column = new DataColumn("EntryUserID", typeof(string));
			column.Caption = "EntryUserID";
			column.AllowDBNull = false;
			column.MaxLength = 20;
			table.Columns.Add(column);

			//更新日時
			column = new DataColumn("UpdateDateTime", typeof(System.DateTime));
			column.Caption = "UpdateDateTime";
			// Only the update columns allow DBNull, which lets a row that has never been updated
			// leave them empty.
			column.AllowDBNull = true;
			table.Columns.Add(column);

			//更新ユーザーID
			column = new DataColumn("UpdateUserID", typeof(string));
			column.Caption = "UpdateUserID";
			column.AllowDBNull = true;
			column.MaxLength = 20;
			table.Columns.Add(column);
			

			//ユニークキー
			table.Constraints.AddRange( 
				new UniqueConstraint[] { new UniqueConstraint("SYS_MST_Code_pk", 
				new string[] { "Division", "Code"}, true )});

			// The unique constraint just above passes true for isPrimaryKey, so Division plus Code
			// also become PrimaryKey; adding Division 1 with Code "A01" twice throws
			// ConstraintException.
			table.EndInit();

			Tables.Add(table);
		}

		//
		// 予め用意されているメッセージ格納テーブルスキーマ
		//
		private void CreateSYS_MST_MessageTable() 
		{
			DataTable table = new DataTable("SYS_MST_Message");
			DataColumn column = null;
			
			table.BeginInit();
			
			//区分
			column = new DataColumn("Division", typeof(System.String));
			column.Caption = "Division";
			column.AllowDBNull = false;
			// Division here is a string of at most 7 characters, unlike the Int16 Division of the
			// code table, so the two tables' key values are not interchangeable.
			column.MaxLength = 7;
			table.Columns.Add(column);

			//メッセージコード
			column = new DataColumn("Code", typeof(System.String));
			column.Caption = "Code";
			column.AllowDBNull = false;
			column.MaxLength = 4;
			table.Columns.Add(column);

			//メッセージタイトル
			column = new DataColumn("Title", typeof(System.String));
			column.Caption = "Title";
			column.AllowDBNull = false;
			column.MaxLength = 40;
			table.Columns.Add(column);

			//メッセージ
			column = new DataColumn("Message", typeof(System.String));
			column.Caption = "Message";
			column.AllowDBNull = false;
			column.MaxLength = 255;
			table.Columns.Add(column);

			//ボタンアイコンの表示区分
			column = new DataColumn("ButtonDiv", typeof(System.Byte));
			column.Caption = "ButtonDiv";
			column.AllowDBNull = false;
			// ButtonDiv falls back to 0 when a row leaves it unset, so unlike EntryDateTime it
			// never blocks Rows.Add.
			column.DefaultValue = 0;
			table.Columns.Add(column);

			//登録日時
			column = new DataColumn("EntryDateTime", typeof(System.DateTime));
			column.Caption = "EntryDateTime";
			column.AllowDBNull = false;
			table.Columns.Add(column);

			//登録ユーザーID
			column = new DataColumn("EntryUserID", typeof(System.String));
			column.Caption = "EntryUserID";
			column.AllowDBNull = false;
			column.MaxLength = 20;
			table.Columns.Add(column);

			//更新日時
			column = new DataColumn("UpdateDateTime", typeof(System.DateTime));
			column.Caption = "UpdateDateTime";
			column.AllowDBNull = true;
			table.Columns.Add(column);

			//更新ユーザーID
			column = new DataColumn("UpdateUserID", typeof(System.String));
			column.Caption = "UpdateUserID";
			column.AllowDBNull = true;
			column.MaxLength = 20;
			table.Columns.Add(column);

			//ユニークキー
			table.Constraints.AddRange( 
				new UniqueConstraint[] { new UniqueConstraint("SYS_MST_Message_pk", 
					new string[] { "Division", "Code"}, true )});

			// As in the code table, the constraint makes Division plus Code the primary key, so a
			// repeated message pair is rejected.
			table.EndInit();

			Tables.Add(table);
		}

        #endregion

        #region [その他処理]

		private string[] GetColumnsName(DataColumn[] cols)
		{
			// The names come back in the order of the given columns. An empty array yields an
			// empty array, and a null array throws at cols.Length.
			string[] strCols = new string[cols.Length];
			for(int i = 0; i < strCols.Length; i++)
			{
				strCols[i] = cols[i].ColumnName;
			}
			return strCols;
		}

        #endregion

	}
}
