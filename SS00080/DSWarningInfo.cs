/*
 * Builds a list of the amp's warning bits. For each of up to four warning bytes, it makes one row
 * per bit that has a name, holding the byte's address and length, the bit mask, the name, the
 * explanation and the help code. Load reads the WarningInfo division codes from the address table
 * and loads the name and explanation tables through DSAmpInfo. It then matches each bit to those
 * tables by its hex mask. HasWarningInfo only checks that the first warning address exists.
 */
using System;
using System.Data;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// 警告情報（区分 145）：警告バイト1～4のビットごとの名称・説明・対処ヘルプ
    /// </summary>
    public partial class DSWarningInfo : DataSet
    {
        private const string Division = DatabaseConstants.AppDivision.WarningInfo;
        /// <summary>
        /// Number of warning bytes; the codes 000-003, 100-103 and 200-203 are indexed by it.
        /// </summary>
        private const int WarningCount = 4;

        public DSWarningInfo()
        {
            DataSetName = "DSWarningInfo";
            Tables.Add(new WarningInfoTableDataTable());
        }

        public WarningInfoTableDataTable WarningInfoTable { get { return (WarningInfoTableDataTable)Tables["WarningInfoTable"]; } }

        /// <summary>
        /// 警告アドレス（コード 000～003）、名称テーブル（100～103）、説明テーブル（200～203）、
        /// 対処説明（300 + 警告番号×8 + ビット位置）から、名称のあるビットごとに1行を作る
        /// </summary>
        public void Load(DSAmpInfo.TBL_010_AmpRow ampRow, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            var table = WarningInfoTable;
            table.Clear();
            for (int n = 0; n < WarningCount; n++)
            {
                // For n = 2 the codes are "002", "102" and "202".
                var addrRow = appAddrTable.SelectRow(Division, (0 + n).ToString("D3"));
                var nameRow = appAddrTable.SelectRow(Division, (100 + n).ToString("D3"));
                // A byte without an address or a name table is skipped entirely, while the
                // explanation table is optional.
                if (addrRow == null || addrRow.IsAddressNull() || nameRow == null || nameRow.IsMasterCodeNull()) continue;
                var explainRow = appAddrTable.SelectRow(Division, (200 + n).ToString("D3"));

                var names = new DSAmpInfo();
                // MasterCode holds the table ID as a decimal string, and short.Parse throws if it
                // is not one.
                names.LoadTBL_121_AmpTableItemValue(ampRow.AmpMainID, ampRow.AmpSubID, short.Parse(nameRow.MasterCode));
                var explains = new DSAmpInfo();
                // When there is no explanation table, explains stays unloaded, so its lookups
                // below find no rows and Explain is empty.
                if (explainRow != null && !explainRow.IsMasterCodeNull())
                {
                    explains.LoadTBL_121_AmpTableItemValue(ampRow.AmpMainID, ampRow.AmpSubID, short.Parse(explainRow.MasterCode));
                }

                for (int bit = 0; bit < 8; bit++)
                {
                    // The mask is written as two uppercase hex digits: bit 0 gives "01", bit 3
                    // gives "08" and bit 7 gives "80". It must match the TableValue text exactly.
                    string mask = (1 << bit).ToString("X2");
                    var name = names.EXT_TBL_121_AmpTableItemValue.Select(names.EXT_TBL_121_AmpTableItemValue.TableValueColumn.ColumnName + " = '" + mask + "'");
                    // Bits with no named table entry get no row.
                    if (name.Length == 0 || name[0].IsNull("TableValueNameString")) continue;
                    var explain = explains.EXT_TBL_121_AmpTableItemValue.Select(explains.EXT_TBL_121_AmpTableItemValue.TableValueColumn.ColumnName + " = '" + mask + "'");
                    // For n = 1 and bit 5 the code is 300 + 8 + 5 = 313, written as "313".
                    var helpRow = appAddrTable.SelectRow(Division, (300 + n * 8 + bit).ToString("D3"));

                    var row = table.NewWarningInfoTableRow();
                    // No runs from 1 to 4, one higher than n.
                    row.No = (byte)(n + 1);
                    row.Address = addrRow.Address;
                    // DataLen is stored as text in the address row, and byte.Parse throws unless
                    // it is a number from 0 to 255.
                    row.DataLen = byte.Parse(addrRow.DataLen);
                    row.BitMask = (byte)(1 << bit);
                    row.Name = (string)name[0]["TableValueNameString"];
                    row.Explain = (explain.Length > 0 && !explain[0].IsNull("TableValueNameString")) ? (string)explain[0]["TableValueNameString"] : string.Empty;
                    row.HelpCode = (helpRow != null && !helpRow.IsHelpCodeNull()) ? helpRow.HelpCode.ToString() : string.Empty;
                    table.Rows.Add(row);
                }
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// 警告情報（警告アドレス1）を持つアンプか
        /// </summary>
        public static bool HasWarningInfo(DSAmpInfo.TBL_010_AmpRow ampRow, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            // Only the first warning address is checked; the other bytes are looked up by Load
            // itself.
            return appAddrTable.SelectAddress(Division, DatabaseConstants.AppCode.WarningInfo.WarningAddress1) >= 0;
        }

        public class WarningInfoTableDataTable : TypedTable<WarningInfoTableRow>
        {
            public WarningInfoTableDataTable() : base("WarningInfoTable",
                "No", typeof(byte), "Address", typeof(int), "DataLen", typeof(byte), "BitMask", typeof(byte),
                "Name", typeof(string), "Explain", typeof(string), "HelpCode", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new WarningInfoTableRow(builder); }
            public DataColumn NoColumn { get { return Columns["No"]; } }
            public DataColumn BitMaskColumn { get { return Columns["BitMask"]; } }
            public WarningInfoTableRow NewWarningInfoTableRow() { return (WarningInfoTableRow)NewRow(); }
        }

        public class WarningInfoTableRow : TypedRow
        {
            internal WarningInfoTableRow(DataRowBuilder rb) : base(rb) { }
            public byte No { get { return Get<byte>("No"); } set { Set("No", value); } }
            public int Address { get { return Get<int>("Address"); } set { Set("Address", value); } }
            public byte DataLen { get { return Get<byte>("DataLen"); } set { Set("DataLen", value); } }
            public byte BitMask { get { return Get<byte>("BitMask"); } set { Set("BitMask", value); } }
            public string Name { get { return Get<string>("Name"); } set { Set("Name", value); } }
            public string Explain { get { return Get<string>("Explain"); } set { Set("Explain", value); } }
            public string HelpCode { get { return Get<string>("HelpCode"); } set { Set("HelpCode", value); } }
        }
    }
}
