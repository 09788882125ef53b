/*
 * Holds the parameter conversion map (TBL_050), the five condition tables (TBL_051–055) and an
 * in-memory result table. The map and condition tables are filled from the database through
 * TypedDataSetQuery.Fill. On load, the database Address column lands as text in AddressText, and
 * the integer Address column stays empty. Callers must load the map with
 * LoadTBL_050_ConversionMap, load the conditions with LoadTBL_ConversionConditions, and then call
 * DecomposeString for the destination. Only then do the typed Address getters have values. Map
 * rows refer to condition rows through ConditionID and DefaultConditionID, and TBL_054 rows can
 * chain to further conditions through ChainingConditionID.
 */
using System;
using System.Data;
using System.Globalization;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS00200
{
    /// <summary>
    /// パラメータ変換の変換マップと変換条件（TBL_050～055）、および変換結果の表示用テーブル
    /// </summary>
    public partial class DSConversion : DataSet
    {
        /// <summary>
        /// 変換結果の特性（TBL_050.CharacteristicType）。FrmConversionResult は 2 を機種間の差異、0 を追加として絞り込む
        /// </summary>
        public enum CharacteristicTypes : byte
        {
            /// <summary>追加されたパラメータ</summary>
            Added = 0,
            /// <summary>通常の変換対象</summary>
            Enable = 1,
            /// <summary>機種間の差異</summary>
            DiffBetweenSeries = 2,
        }

        /// <summary>変換条件テーブル（Address 列をテキストから分解するもの）</summary>
        private static readonly string[] ConditionTables =
        {
            "TBL_051_ConversionConditionType1", "TBL_052_ConversionConditionType2", "TBL_053_ConversionConditionType3",
            "TBL_054_ConversionConditionType4", "TBL_055_ConversionConditionType5",
        };

        /// <summary>
        /// Each table's name comes from its own constructor. The typed properties below look the
        /// tables up by those names, so a name change must be made in both places.
        /// </summary>
        public DSConversion()
        {
            DataSetName = "DSConversion";
            // Seven tables are added. TBL_ConversionResult has no AddressText column, so
            // DecomposeString leaves it alone, and its Address column is a string.
            Tables.Add(new TBL_050_ConversionMapDataTable());
            Tables.Add(new TBL_051_ConversionConditionType1DataTable());
            Tables.Add(new TBL_052_ConversionConditionType2DataTable());
            Tables.Add(new TBL_053_ConversionConditionType3DataTable());
            Tables.Add(new TBL_054_ConversionConditionType4DataTable());
            Tables.Add(new TBL_055_ConversionConditionType5DataTable());
            Tables.Add(new TBL_ConversionResultDataTable());
        }

        /// <summary>
        /// Each call looks the table up by name and casts it. No table reference is cached.
        /// </summary>
        public TBL_050_ConversionMapDataTable TBL_050_ConversionMap { get { return (TBL_050_ConversionMapDataTable)Tables["TBL_050_ConversionMap"]; } }
        public TBL_051_ConversionConditionType1DataTable TBL_051_ConversionConditionType1 { get { return (TBL_051_ConversionConditionType1DataTable)Tables["TBL_051_ConversionConditionType1"]; } }
        public TBL_052_ConversionConditionType2DataTable TBL_052_ConversionConditionType2 { get { return (TBL_052_ConversionConditionType2DataTable)Tables["TBL_052_ConversionConditionType2"]; } }
        public TBL_053_ConversionConditionType3DataTable TBL_053_ConversionConditionType3 { get { return (TBL_053_ConversionConditionType3DataTable)Tables["TBL_053_ConversionConditionType3"]; } }
        public TBL_054_ConversionConditionType4DataTable TBL_054_ConversionConditionType4 { get { return (TBL_054_ConversionConditionType4DataTable)Tables["TBL_054_ConversionConditionType4"]; } }
        public TBL_055_ConversionConditionType5DataTable TBL_055_ConversionConditionType5 { get { return (TBL_055_ConversionConditionType5DataTable)Tables["TBL_055_ConversionConditionType5"]; } }
        public TBL_ConversionResultDataTable TBL_ConversionResult { get { return (TBL_ConversionResultDataTable)Tables["TBL_ConversionResult"]; } }

        /// <summary>
        /// 変換元アンプから変換先アンプへの変換マップを読む。Address はテキストのまま AddressText に入り、DecomposeString で数値になる
        /// </summary>
        public void LoadTBL_050_ConversionMap(string destMainId, string destSubId, string srcMainId, string srcSubId)
        {
            // "Address AS AddressText" sends the database text into the string column. The integer
            // Address column stays unset until DecomposeString runs. The map is filtered by both
            // destination IDs and both source IDs.
            TypedDataSetQuery.Fill(this, "TBL_050_ConversionMap",
                "SELECT DestAmpMainID, DestAmpSubID, SrcAmpMainID, SrcAmpSubID, Address AS AddressText, ConversionType, ConditionID, " +
                "CharacteristicType, DefaultConversionType, DefaultConditionID, DefaultValue FROM TBL_050_ConversionMap " +
                "WHERE DestAmpMainID = @dmain AND DestAmpSubID = @dsub AND SrcAmpMainID = @smain AND SrcAmpSubID = @ssub",
                "@dmain", destMainId, "@dsub", destSubId, "@smain", srcMainId, "@ssub", srcSubId);
        }

        /// <summary>
        /// 変換条件（TBL_051～055）を読む。条件は ConditionID で変換マップから引かれ、複数の機種の組で共有される
        /// </summary>
        public void LoadTBL_ConversionConditions()
        {
            // The condition tables are read without a WHERE clause, so every condition row is
            // loaded, whatever amplifier pair the map belongs to.
            foreach (string table in ConditionTables)
            {
                // The column list is built from the DataTable's own columns, with Address renamed.
                // For TBL_051 the columns ConditionID, Address and AddressText give "ConditionID,
                // Address AS AddressText".
                string columns = string.Join(", ", Array.ConvertAll(ColumnNames(table),
                    c => c == "Address" ? "Address AS AddressText" : c));
                TypedDataSetQuery.Fill(this, table, "SELECT " + columns + " FROM " + table);
            }
        }

        /// <summary>
        /// 読んだ変換マップ・変換条件の Address テキストを分解し、変換先アンプのアドレス（数値）を Address 列に入れる。
        /// テキストは "," 区切りの項目で、各項目は「16進アドレス」か「キー:16進アドレス」。キーは変換先のアンプID
        /// （メイン4桁+サブ4桁）かパターンコードで、同じ条件を機種ごとに違うアドレスで使うためのもの。
        /// アンプIDの項目、パターンコードの項目、キーなしの項目の順に採り、当てはまる項目が無い行の Address は DBNull のまま
        /// （その行はどのアドレスの選択にも掛からない）。例: "0096 0001" 向けに "0C" や "00960001:0C,01:10" は 12 になる。
        /// </summary>
        public void DecomposeString(string patternCode, string destMainId, string destSubId)
        {
            // The destination amplifier key is the two IDs joined with no separator: "0096" and
            // "0001" give "00960001". This is the form a keyed entry must use to match.
            string ampId = destMainId + destSubId;
            foreach (DataTable table in Tables)
            {
                // Only the map and condition tables have AddressText. The result table is skipped.
                if (!table.Columns.Contains("AddressText"))
                {
                    continue;
                }
                foreach (DataRow row in table.Rows)
                {
                    // A DBNull AddressText gives null through "as string", and the row's Address
                    // is then set to DBNull.
                    string text = row["AddressText"] as string;
                    string hex = text == null ? null : PickEntry(text, ampId, patternCode);
                    // The chosen entry is parsed as plain hex, with no "0x" prefix: "10" becomes
                    // 16. Text that is not hex, an empty entry included, makes int.Parse throw.
                    // The loop then stops, and the rows already converted keep their new values.
                    row["Address"] = hex == null ? (object)DBNull.Value : int.Parse(hex, NumberStyles.HexNumber);
                }
            }
        }

        /// <summary>
        /// 項目の並びから変換先に当てはまる値を採る（アンプID > パターンコード > キーなし）
        /// </summary>
        private static string PickEntry(string text, string ampId, string patternCode)
        {
            // One slot per kind of entry. "??" keeps the first entry of each kind and ignores
            // later repeats, so in "0C,10" the keyless value is "0C".
            string byAmp = null, byPattern = null, plain = null;
            foreach (string entry in text.Split(','))
            {
                // Only the whole entry is trimmed, not the parts around the colon. In " 01 : 10 "
                // the key is "01 ", which matches no pattern code "01".
                string[] parts = entry.Trim().Split(':');
                // An entry with no colon is the keyless default.
                if (parts.Length == 1)
                {
                    plain = plain ?? parts[0];
                }
                else if (parts[0] == ampId)
                {
                    // A keyed entry counts only when its key equals the joined amplifier ID or the
                    // pattern code. Entries for other amplifiers or patterns are ignored.
                    byAmp = byAmp ?? parts[1];
                }
                else if (parts[0] == patternCode)
                {
                    byPattern = byPattern ?? parts[1];
                }
            }
            // For amp ID "00960001" and pattern "01", the text "01:10,0C" gives "10" (16), because
            // the pattern entry beats the keyless one. "02:10" gives null, so Address stays
            // DBNull.
            return byAmp ?? byPattern ?? plain;
        }

        /// <summary>テーブルの DB 列名（AddressText は DB の Address を読むための列なので除く）</summary>
        private string[] ColumnNames(string table)
        {
            // The names follow the DataTable column order set in each table constructor. That
            // order becomes the SELECT column order.
            var names = new System.Collections.Generic.List<string>();
            foreach (DataColumn column in Tables[table].Columns)
            {
                if (column.ColumnName != "AddressText")
                {
                    names.Add(column.ColumnName);
                }
            }
            return names.ToArray();
        }

        /// <summary>変換マップ（変換先・変換元アンプの組ごと、アドレスごとの変換方法）</summary>
        public class TBL_050_ConversionMapDataTable : TypedTable<TBL_050_ConversionMapRow>
        {
            /// <summary>
            /// Column name and type pairs. Address is an int that only DecomposeString fills, and
            /// AddressText holds the raw text read from the database.
            /// </summary>
            public TBL_050_ConversionMapDataTable() : base("TBL_050_ConversionMap",
                "Address", typeof(int),
                "ConversionType", typeof(byte),
                "ConditionID", typeof(int),
                "CharacteristicType", typeof(byte),
                "DefaultConversionType", typeof(byte),
                "DefaultConditionID", typeof(int),
                "DefaultValue", typeof(string),
                "AddressText", typeof(string),
                "DestAmpMainID", typeof(string),
                "DestAmpSubID", typeof(string),
                "SrcAmpMainID", typeof(string),
                "SrcAmpSubID", typeof(string))
            {
            }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            public DataColumn ConditionIDColumn { get { return Columns["ConditionID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_050_ConversionMapRow(builder); }
        }

        public class TBL_050_ConversionMapRow : TypedRow
        {
            internal TBL_050_ConversionMapRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Address holds a value only after DecomposeString found a matching entry for this
            /// row. This row type has no IsAddressNull check.
            /// </summary>
            public int Address { get { return Get<int>("Address"); } }
            /// <summary>
            /// Holds a ConversionMethod value (0–8). This field and ConditionID are the only
            /// settable map fields here.
            /// </summary>
            public byte ConversionType { get { return Get<byte>("ConversionType"); } set { Set("ConversionType", value); } }
            public int ConditionID { get { return Get<int>("ConditionID"); } set { Set("ConditionID", value); } }
            public bool IsConditionIDNull() { return IsNull("ConditionID"); }
            /// <summary>
            /// Holds a CharacteristicTypes value. IsCharacteristicTypeNull tells whether the
            /// database left it empty.
            /// </summary>
            public byte CharacteristicType { get { return Get<byte>("CharacteristicType"); } }
            public bool IsCharacteristicTypeNull() { return IsNull("CharacteristicType"); }
            /// <summary>
            /// The default method is read with no null check. DefaultConditionID can be tested with
            /// IsDefaultConditionIDNull.
            /// </summary>
            public byte DefaultConversionType { get { return Get<byte>("DefaultConversionType"); } }
            public int DefaultConditionID { get { return Get<int>("DefaultConditionID"); } }
            public bool IsDefaultConditionIDNull() { return IsNull("DefaultConditionID"); }
            public string DefaultValue { get { return Get<string>("DefaultValue"); } }
        }

        /// <summary>変換条件1: 変換元ファイルの値（取得元アドレス）</summary>
        public class TBL_051_ConversionConditionType1DataTable : TypedTable<TBL_051_ConversionConditionType1Row>
        {
            /// <summary>
            /// One source address per ConditionID. After DecomposeString, Address is the address
            /// chosen for the destination amplifier.
            /// </summary>
            public TBL_051_ConversionConditionType1DataTable() : base("TBL_051_ConversionConditionType1",
                "ConditionID", typeof(int),
                "Address", typeof(int),
                "AddressText", typeof(string))
            {
            }
            public DataColumn ConditionIDColumn { get { return Columns["ConditionID"]; } }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_051_ConversionConditionType1Row(builder); }
        }

        public class TBL_051_ConversionConditionType1Row : TypedRow
        {
            internal TBL_051_ConversionConditionType1Row(DataRowBuilder rb) : base(rb) { }
            public int ConditionID { get { return Get<int>("ConditionID"); } }
            public int Address { get { return Get<int>("Address"); } }
        }

        /// <summary>変換条件2: 演算（取得元アドレス、マスク、演算子、オペランド）</summary>
        public class TBL_052_ConversionConditionType2DataTable : TypedTable<TBL_052_ConversionConditionType2Row>
        {
            /// <summary>
            /// The source address plus Mask and Operand, both kept as strings, and Operator, which
            /// holds a Calculation value (0–7).
            /// </summary>
            public TBL_052_ConversionConditionType2DataTable() : base("TBL_052_ConversionConditionType2",
                "ConditionID", typeof(int),
                "Address", typeof(int),
                "Mask", typeof(string),
                "Operator", typeof(byte),
                "Operand", typeof(string),
                "AddressText", typeof(string))
            {
            }
            public DataColumn ConditionIDColumn { get { return Columns["ConditionID"]; } }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_052_ConversionConditionType2Row(builder); }
        }

        public class TBL_052_ConversionConditionType2Row : TypedRow
        {
            internal TBL_052_ConversionConditionType2Row(DataRowBuilder rb) : base(rb) { }
            public int ConditionID { get { return Get<int>("ConditionID"); } }
            public int Address { get { return Get<int>("Address"); } }
            public string Mask { get { return Get<string>("Mask"); } }
            public byte Operator { get { return Get<byte>("Operator"); } }
            public string Operand { get { return Get<string>("Operand"); } }
        }

        /// <summary>変換条件3: 比較アドレスの値の条件で決める値（優先順）</summary>
        public class TBL_053_ConversionConditionType3DataTable : TypedTable<TBL_053_ConversionConditionType3Row>
        {
            /// <summary>
            /// Several rows can share a ConditionID. Priority orders them, and each row holds two
            /// operator and operand pairs, an EndPointID and the resulting Value.
            /// </summary>
            public TBL_053_ConversionConditionType3DataTable() : base("TBL_053_ConversionConditionType3",
                "ConditionID", typeof(int),
                "Priority", typeof(byte),
                "Address", typeof(int),
                "Operator1", typeof(byte),
                "Operand1", typeof(string),
                "Operator2", typeof(byte),
                "Operand2", typeof(string),
                "EndPointID", typeof(byte),
                "Value", typeof(string),
                "AddressText", typeof(string))
            {
            }
            public DataColumn ConditionIDColumn { get { return Columns["ConditionID"]; } }
            public DataColumn PriorityColumn { get { return Columns["Priority"]; } }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_053_ConversionConditionType3Row(builder); }
        }

        public class TBL_053_ConversionConditionType3Row : TypedRow
        {
            internal TBL_053_ConversionConditionType3Row(DataRowBuilder rb) : base(rb) { }
            public int ConditionID { get { return Get<int>("ConditionID"); } }
            public byte Priority { get { return Get<byte>("Priority"); } }
            public int Address { get { return Get<int>("Address"); } }
            public byte Operator1 { get { return Get<byte>("Operator1"); } }
            /// <summary>
            /// Operand1 and Operand2 return null when the field is DBNull, instead of passing the
            /// DBNull to Get.
            /// </summary>
            public string Operand1 { get { return IsOperand1Null() ? null : Get<string>("Operand1"); } }
            public bool IsOperand1Null() { return IsNull("Operand1"); }
            public byte Operator2 { get { return Get<byte>("Operator2"); } }
            public string Operand2 { get { return IsOperand2Null() ? null : Get<string>("Operand2"); } }
            public bool IsOperand2Null() { return IsNull("Operand2"); }
            public byte EndPointID { get { return Get<byte>("EndPointID"); } }
            public string Value { get { return Get<string>("Value"); } }
            public bool IsValueNull() { return IsNull("Value"); }
        }

        /// <summary>変換条件4: 比較アドレスの値の条件で決める変換方法（優先順）</summary>
        public class TBL_054_ConversionConditionType4DataTable : TypedTable<TBL_054_ConversionConditionType4Row>
        {
            /// <summary>
            /// Like TBL_053, but a row yields a ConversionType. ChainingConditionID can point to a
            /// further condition, and IsChainingConditionIDNull tells whether it does.
            /// </summary>
            public TBL_054_ConversionConditionType4DataTable() : base("TBL_054_ConversionConditionType4",
                "ConditionID", typeof(int),
                "Priority", typeof(byte),
                "Address", typeof(int),
                "Operator1", typeof(byte),
                "Operand1", typeof(string),
                "Operator2", typeof(byte),
                "Operand2", typeof(string),
                "ConversionType", typeof(byte),
                "ChainingConditionID", typeof(int),
                "AddressText", typeof(string))
            {
            }
            public DataColumn ConditionIDColumn { get { return Columns["ConditionID"]; } }
            public DataColumn PriorityColumn { get { return Columns["Priority"]; } }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_054_ConversionConditionType4Row(builder); }
        }

        public class TBL_054_ConversionConditionType4Row : TypedRow
        {
            internal TBL_054_ConversionConditionType4Row(DataRowBuilder rb) : base(rb) { }
            public int ConditionID { get { return Get<int>("ConditionID"); } }
            public byte Priority { get { return Get<byte>("Priority"); } }
            public int Address { get { return Get<int>("Address"); } }
            public byte Operator1 { get { return Get<byte>("Operator1"); } }
            public string Operand1 { get { return IsOperand1Null() ? null : Get<string>("Operand1"); } }
            public bool IsOperand1Null() { return IsNull("Operand1"); }
            public byte Operator2 { get { return Get<byte>("Operator2"); } }
            public string Operand2 { get { return IsOperand2Null() ? null : Get<string>("Operand2"); } }
            public bool IsOperand2Null() { return IsNull("Operand2"); }
            public byte ConversionType { get { return Get<byte>("ConversionType"); } }
            public int ChainingConditionID { get { return Get<int>("ChainingConditionID"); } }
            public bool IsChainingConditionIDNull() { return IsNull("ChainingConditionID"); }
        }

        /// <summary>変換条件5: 取得元アドレスのビット位置</summary>
        public class TBL_055_ConversionConditionType5DataTable : TypedTable<TBL_055_ConversionConditionType5Row>
        {
            /// <summary>
            /// Source address and a Position byte, for the bit-position conversion method.
            /// </summary>
            public TBL_055_ConversionConditionType5DataTable() : base("TBL_055_ConversionConditionType5",
                "ConditionID", typeof(int),
                "Address", typeof(int),
                "Position", typeof(byte),
                "AddressText", typeof(string))
            {
            }
            public DataColumn ConditionIDColumn { get { return Columns["ConditionID"]; } }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_055_ConversionConditionType5Row(builder); }
        }

        public class TBL_055_ConversionConditionType5Row : TypedRow
        {
            internal TBL_055_ConversionConditionType5Row(DataRowBuilder rb) : base(rb) { }
            public int ConditionID { get { return Get<int>("ConditionID"); } }
            public int Address { get { return Get<int>("Address"); } }
            public byte Position { get { return Get<byte>("Position"); } }
        }

        /// <summary>変換結果（画面・ログ表示用、メモリ上のみ）</summary>
        public class TBL_ConversionResultDataTable : TypedTable<TBL_ConversionResultRow>
        {
            /// <summary>
            /// Only filled in memory, never loaded by this class. Address here is a display string,
            /// and the Is* flags and CharacteristicType describe each result row.
            /// </summary>
            public TBL_ConversionResultDataTable() : base("TBL_ConversionResult",
                "GroupID", typeof(byte),
                "GroupName", typeof(string),
                "ID", typeof(int),
                "IDDisplayString", typeof(string),
                "Address", typeof(string),
                "Symbol", typeof(string),
                "ParameterName", typeof(string),
                "SrcValue", typeof(string),
                "Value", typeof(string),
                "StandardValue", typeof(string),
                "Supplement", typeof(string),
                "IsChanged", typeof(bool),
                "IsOutOfRange", typeof(bool),
                "IsNotDefault", typeof(bool),
                "IsOther", typeof(bool),
                "CharacteristicType", typeof(byte))
            {
            }
            public DataColumn AddressColumn { get { return Columns["Address"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TBL_ConversionResultRow(builder); }
        }

        public class TBL_ConversionResultRow : TypedRow
        {
            internal TBL_ConversionResultRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Every result field has a getter and a setter, so the code that builds results can
            /// fill a row field by field.
            /// </summary>
            public byte GroupID { get { return Get<byte>("GroupID"); } set { Set("GroupID", value); } }
            public string GroupName { get { return Get<string>("GroupName"); } set { Set("GroupName", value); } }
            public int ID { get { return Get<int>("ID"); } set { Set("ID", value); } }
            public string IDDisplayString { get { return Get<string>("IDDisplayString"); } set { Set("IDDisplayString", value); } }
            public string Address { get { return Get<string>("Address"); } set { Set("Address", value); } }
            public string Symbol { get { return Get<string>("Symbol"); } set { Set("Symbol", value); } }
            public string ParameterName { get { return Get<string>("ParameterName"); } set { Set("ParameterName", value); } }
            public string SrcValue { get { return Get<string>("SrcValue"); } set { Set("SrcValue", value); } }
            public string Value { get { return Get<string>("Value"); } set { Set("Value", value); } }
            public string StandardValue { get { return Get<string>("StandardValue"); } set { Set("StandardValue", value); } }
            public string Supplement { get { return Get<string>("Supplement"); } set { Set("Supplement", value); } }
            public bool IsChanged { get { return Get<bool>("IsChanged"); } set { Set("IsChanged", value); } }
            public bool IsOutOfRange { get { return Get<bool>("IsOutOfRange"); } set { Set("IsOutOfRange", value); } }
            public bool IsNotDefault { get { return Get<bool>("IsNotDefault"); } set { Set("IsNotDefault", value); } }
            public bool IsOther { get { return Get<bool>("IsOther"); } set { Set("IsOther", value); } }
            public byte CharacteristicType { get { return Get<byte>("CharacteristicType"); } set { Set("CharacteristicType", value); } }
        }
    }
}
