/*
 * Builds the choice list of a table-type parameter for one amp. GetContextTableItems loads the
 * table's item values through DSAmpInfo. When a ParamReader is given, it narrows them with
 * TBL_122_ParentTableItemValue rules, using the parent values the reader returns. The remaining
 * items are copied into a ContextTableItems table of name, value and symbol, in the language given
 * to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00080
{
    /// <summary>
    /// テーブル型パラメータの選択肢（値・名称・記号）を作る
    /// </summary>
    public partial class DSTableItemManager : DataSet
    {
        /// <summary>
        /// 親パラメータの現在値を読む（アドレス → 16進文字列）
        /// </summary>
        public delegate string ParamReader(int address);

        /// <summary>
        /// Split into main and sub IDs on each call to GetContextTableItems.
        /// </summary>
        private readonly string ampId;
        private readonly byte languageCode;

        /// <param name="ampId">アンプID（メインID4桁＋サブID4桁）</param>
        public DSTableItemManager(string patternCode, string ampId, byte languageCode)
        {
            DataSetName = "DSTableItemManager";
            this.ampId = ampId;
            this.languageCode = languageCode;
        }

        /// <summary>
        /// テーブルの選択肢を返す。reader があれば、親パラメータの値で子の選択肢を絞る
        /// （TBL_122_ParentTableItemValue：親の値が一致すれば ChildValue の値だけを残す）。
        /// </summary>
        public ContextTableItemsDataTable GetContextTableItems(short tableId, ParamReader reader = null)
        {
            // ampId needs at least eight characters, or Substring throws
            // ArgumentOutOfRangeException. For "12345678" the main ID is "1234" and the sub ID is
            // "5678".
            string mainId = ampId.Substring(0, 4);
            string subId = ampId.Substring(4, 4);
            var amp = new DSAmpInfo();
            amp.LoadTableItemValue(mainId, subId, new[] { tableId }, null, languageCode);

            // null means no restriction; a list, even an empty one, keeps only the codes it holds.
            List<string> allowed = null;
            if (reader != null)
            {
                var limits = new DataSet();
                limits.Tables.Add("TBL_122_ParentTableItemValue");
                TypedDataSetQuery.Fill(limits, "TBL_122_ParentTableItemValue",
                    "SELECT * FROM TBL_122_ParentTableItemValue WHERE AmpMainID = @main AND AmpSubID = @sub" +
                    " AND ChildKanriID = @kanri",
                    "@main", mainId, "@sub", subId, "@kanri", tableId);
                foreach (DataRow limit in limits.Tables[0].Rows)
                {
                    // A null result from the reader skips this rule. Otherwise the value is
                    // compared with ParentValue as an exact, case-sensitive string, so the
                    // reader's hex format must match the stored one.
                    string parentValue = reader(Convert.ToInt32(limit["ParentAddress"]));
                    if (parentValue != null && Convert.ToString(limit["ParentValue"]) == parentValue)
                    {
                        string codes = Convert.ToString(limit["ChildValue"]);
                        // ChildValue is a run of two-character codes: "0105" gives ["01", "05"],
                        // and an odd trailing character is dropped.
                        allowed = Enumerable.Range(0, codes.Length / 2).Select(i => codes.Substring(i * 2, 2)).ToList();
                        // The first matching rule wins, and later rules are not checked.
                        break;
                    }
                }
            }

            var items = new ContextTableItemsDataTable();
            foreach (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow row in amp.EXT_TBL_121_AmpTableItemValue)
            {
                // Values are compared as exact strings against the two-character codes.
                if (allowed != null && !allowed.Contains(row.TableValue)) continue;
                var item = items.NewContextTableItemsRow();
                item.Value = row.TableValue;
                // Copied through the indexer, so a DBNull symbol passes through without a
                // StrongTypingException.
                item["Symbol"] = row["TableSymbol"];
                // Name falls back from the name string to the symbol, and then to the raw value.
                item.Name = !row.IsNull("TableValueNameString") ? row.TableValueNameString
                          : !row.IsNull("TableSymbol") ? row.TableSymbol : row.TableValue;
                items.AddContextTableItemsRow(item);
            }
            // Leaves the returned rows unchanged.
            items.AcceptChanges();
            return items;
        }

        public class ContextTableItemsDataTable : TypedTable<ContextTableItemsRow>
        {
            public ContextTableItemsDataTable() : base("ContextTableItems",
                "Name", typeof(string), "Value", typeof(string), "Symbol", typeof(string)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContextTableItemsRow(builder); }
            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public DataColumn ValueColumn { get { return Columns["Value"]; } }
            public ContextTableItemsRow NewContextTableItemsRow() { return (ContextTableItemsRow)NewRow(); }
            public void AddContextTableItemsRow(ContextTableItemsRow row) { Rows.Add(row); }
        }

        public class ContextTableItemsRow : TypedRow
        {
            internal ContextTableItemsRow(DataRowBuilder rb) : base(rb) { }
            public string Name { get { return Get<string>("Name"); } set { Set("Name", value); } }
            public string Value { get { return Get<string>("Value"); } set { Set("Value", value); } }
            public string Symbol { get { return Get<string>("Symbol"); } set { Set("Symbol", value); } }
        }
    }
}
