/*
 * Handles a parameter whose value is one of a set of two-character codes, each paired with a
 * symbol, taken from a lookup data set that LoadTable fills. Display text joins the code and its
 * symbol. Validity is decided by the codes allowed for the parent parameter's current value when a
 * parent rule exists, otherwise by a fixed allowed list. RowEdit shows or hides dependent
 * parameters, blanks the limits with "-" and picks the shipping value that matches the parent's
 * value. Parent values come from RequireParamValue when it has a handler; otherwise they are
 * looked up by address in the row's own table.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00081
{
    public class DataTypeTable : DataTypeBase
    {
        public DataTypeTable()
        {
            // Parent-based validation stays on unless a caller sets this to true.
            DisableParentValidation = false;
        }

        public void LoadTable(string ptncode, string mainid, string subid, byte langcode)
        {
            // Every lookup below reads dsTable, so LoadTable must run before any display,
            // validation or row edit. A second call replaces the whole data set.
            dsTable = new DsTableTypeData();
            dsTable.Load(ptncode, mainid, subid, langcode);

            bytLangcode = langcode;
        }

        /// <summary>
        /// Receives a parent parameter's address and returns its current code. A null return means
        /// the parent is unavailable: CheckEnableString then reports invalid, and RowEdit leaves
        /// the standard value as it is.
        /// </summary>
        public event Func<int,string> RequireParamValue;

        /// <summary>
        /// Table parameters have no numeric range, so this placeholder fills all four limit
        /// columns.
        /// </summary>
        private const string CONST_MAXMIN_STRING = "-";
        private DsTableTypeData dsTable;
        private byte bytLangcode;

        public override DataGridViewContentAlignment DataGridValueAlign
        {
            get
            {
                return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        // ﾃｰﾌﾞﾙ型の表示用DS
        public DsTableTypeData TableDataSet
        {
            get { return dsTable; }
        }

        // 親パラメータによる有効判定を行わない場合にtrue
        public bool DisableParentValidation { get; set; }

        public override string GetParameterDiplayString(string valHex, byte decimalPlace, string kanriid)
        {
            return valHex + ":" + GetTableItemSymbol(kanriid, valHex);
        }
        protected override string GetDisplayName(DSParameter.TBL_ParameterInfoRow row)
        {
            return row.NowValue + ":" + GetTableItemSymbol(row.MasterCode, row.NowValue);
        }

        /// <summary>
        /// The item row's Code column is a run of two-character codes, and its Symbol column holds
        /// tab-separated symbols in the same order. With codes "0001FF", symbols "Off\tOn\tAuto"
        /// and value "01", the match is found at i = 2, which gives symbol index 1, "On". When no
        /// item row exists or no code matches, the result is "(Unknown)".
        /// </summary>
        private string GetTableItemSymbol(string kanriid, string value)
        {
            DataRow[] rows = dsTable.TBL_022_TableItem.Select(dsTable.TBL_022_TableItem.KanriIDColumn + "=" + kanriid);
            if (rows.Length < 1) return "(Unknown)";
            string codes = (string)rows[0][dsTable.TBL_022_TableItem.CodeColumn];
            for (int i = 0; i < codes.Length; i += 2)
            {
                if (codes.Substring(i, 2).Equals(value)) return ((string)rows[0][dsTable.TBL_022_TableItem.SymbolColumn]).Split('\t')[i / 2];
            }
            return "(Unknown)";
        }

        // 有効かどうかの判定
        public override bool CheckEnableString(DSParameter.TBL_ParameterInfoRow row)
        {
            DSParameter.TBL_ParameterInfoDataTable table = (DSParameter.TBL_ParameterInfoDataTable)row.Table;
            string nowValue = GetNowValue(row);
            // A null current value means the parameter has no data entry, so this throws, naming
            // the address as six hex digits.
            if (nowValue == null)
            {
                throw new Exception("Missing Data entry : Address=0x" + row.Address.ToString("X6"));
            }
            if (!DisableParentValidation)
            {
                // These are the rows in which this parameter appears as a child. When any exist,
                // only they decide validity and the fixed list further down is never consulted.
                DsTableTypeData.TBL_122_ParentTableItemValueRow[] childRows
                    = (DsTableTypeData.TBL_122_ParentTableItemValueRow[])
                    dsTable.TBL_122_ParentTableItemValue.Select(dsTable.TBL_122_ParentTableItemValue.ChildKanriIDColumn + " = " + row.MasterCode);
                if (childRows.Length > 0)
                {
                    // 親パラメータがわかるので、そこから有効かどうか判断する。
                    string parentValue = null;
                    // The parent address is read from the first row only.
                    int parentAddr = childRows[0].ParentAddress;
                    if (RequireParamValue == null)
                    {
                        DSParameter.TBL_ParameterInfoRow[] parentRows
                            = (DSParameter.TBL_ParameterInfoRow[])
                            table.Select(table.AddressColumn + " = " + parentAddr);
                        // A parent that is missing, or that has no current value, makes the child
                        // invalid.
                        if (parentRows.Length < 1 || parentRows[0].IsNowValueNull() )
                        {
                            // 親パラメータがみつからなければ、無効
                            return false;
                        }
                        parentValue = parentRows[0].NowValue;
                    }
                    else
                    {
                        parentValue = RequireParamValue(parentAddr);
                        if (parentValue == null) return false;
                    }
                    string validChildValue = "";
                    // The first rule whose ParentValue exactly equals the parent's current code
                    // supplies the allowed child codes. No match, or an empty list, means invalid.
                    foreach (DsTableTypeData.TBL_122_ParentTableItemValueRow parentRow in childRows)
                    {
                        if (parentRow.ParentValue.Equals(parentValue))
                        {
                            validChildValue = parentRow.ChildValue;
                            break;
                        }
                    }
                    if (validChildValue.Length < 1)
                    {
                        return false;
                    }
                    // The allowed list is read in steps of two characters, so "0102" permits "01"
                    // and "02".
                    for (int i = 0; i < validChildValue.Length; i += 2)
                    {
                        if (nowValue.Equals(validChildValue.Substring(i, 2)))
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            // Without a parent rule, or with parent validation disabled, the fixed allowed-code
            // list for this item is used. An item that has no list at all is invalid.
            DataRow[] rows = dsTable.TBL_121_AmpTableItemValue.Select
                        (dsTable.TBL_121_AmpTableItemValue.TableKanriIDColumn + " = " + row.MasterCode);

            if (rows.Length > 0)
            {
                string validValues = (string)rows[0][dsTable.TBL_121_AmpTableItemValue.TableValueColumn];
                for (int i = 0; i < validValues.Length; i += 2)
                {
                    if (nowValue.Equals(validValues.Substring(i, 2)))
                    {
                        return true;
                    }
                }
                return false;

            }
            return false;
        }

        // 上下限値が有効かどうかの判定。有効の場合は現在値を、無効の場合はString.Emptyを返す
        public override string LimitUpperAndLower(DSParameter.TBL_ParameterInfoRow row)
        {
            // Unlike numeric types, an invalid code is not clamped to a limit; it yields an empty
            // string.
            if (!(CheckEnableString(row))) return String.Empty;

            return GetNowValue(row);
        }

        //row編集処理の本体
        protected override void RowEdit(DSParameter.TBL_ParameterInfoRow row)
        {
            DSParameter.TBL_ParameterInfoDataTable table = (DSParameter.TBL_ParameterInfoDataTable)row.Table;

            // The base edit runs first, so the limit columns set further down override whatever it
            // writes.
            base.RowEdit(row);

            DsTableTypeData.TBL_120_RelationDisableValueRow[] parentRows =
                (DsTableTypeData.TBL_120_RelationDisableValueRow[])
                dsTable.TBL_120_RelationDisableValue.Select
                (dsTable.TBL_120_RelationDisableValue.ParentParameterAddressColumn + " = " + row.Address);

            // Each child that this parameter controls is first made visible, then hidden when this
            // row's current code appears in that rule's two-character disable list. The finally
            // block ensures EndEdit runs even if reading the value throws.
            foreach (DsTableTypeData.TBL_120_RelationDisableValueRow parentRow in parentRows)
            {
                DSParameter.TBL_ParameterInfoRow[] childRows =
                    (DSParameter.TBL_ParameterInfoRow[])
                    table.Select(table.AddressColumn + " = " + parentRow.ChildParameterAddress);

                if (childRows.Length >= 1)
                {
                    childRows[0].BeginEdit();
                    childRows[0].Visible = 1;
                    try
                    {
                        string disable_value = parentRow.DisableParameterValue;
                        for (int i = 0; i < disable_value.Length; i += 2)
                        {
                            if (GetNowValue(row).Equals(disable_value.Substring(i, 2)))
                            {
                                childRows[0].Visible = 0;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        childRows[0].EndEdit();
                    }
                }
            }

            row[table.LimitLowerColumn] = CONST_MAXMIN_STRING;
            row[table.LimitLowerDisplayStringColumn] = CONST_MAXMIN_STRING;
            row[table.LimitUpperColumn] = CONST_MAXMIN_STRING;
            row[table.LimitUpperDisplayStringColumn] = CONST_MAXMIN_STRING;

            // The item key is captured before the standard value may be replaced, and it is used
            // again for the final display string.
            string kanriid =  row.MasterCode;

            // 出荷時の値を、親パラメータの値に合わせて変更する。
            {
                // This step finds shipping-value rules in which this parameter is the child, and
                // reads the parent address from the first of them.
                DsTableTypeData.TBL_123_AmpTableItemInitRow[] initRows =
                (DsTableTypeData.TBL_123_AmpTableItemInitRow[])
                dsTable.TBL_123_AmpTableItemInit.Select
                (dsTable.TBL_123_AmpTableItemInit.ChildParameterAddressColumn + "=" + row.Address);
                if (initRows.Length > 0)
                {

                    // 親パラメータがわかるので、そこから初期値を取得します。
                    string parentValue = null;
                    int parentAddr = initRows[0].ParentParameterAddress;
                    if (RequireParamValue == null)
                    {
                        DSParameter.TBL_ParameterInfoRow[] parentParamRows
                            = (DSParameter.TBL_ParameterInfoRow[])
                            table.Select(table.AddressColumn + " = " + parentAddr);
                        if (0 < parentParamRows.Length && ! parentParamRows[0].IsNowValueNull() )
                        {
                            parentValue = parentParamRows[0].NowValue;
                        }
                    }
                    else
                    {
                        parentValue = RequireParamValue(parentAddr);
                    }
                    if (parentValue != null)
                    {
                        // 親パラメータ値と子パラメータ値を検索条件で「出荷時の値」を取得
                        DsTableTypeData.TBL_123_AmpTableItemInitRow[] parentRow =
                        (DsTableTypeData.TBL_123_AmpTableItemInitRow[])
                        dsTable.TBL_123_AmpTableItemInit.Select
                            (dsTable.TBL_123_AmpTableItemInit.ChildParameterAddressColumn + "=" + row.Address
                            + " and " 
                            + dsTable.TBL_123_AmpTableItemInit.ParentParameterValueColumn + "='" + parentValue.Replace("'", "''") + "'");
                        if (parentRow.Length > 0)
                        {
                            // The shipping value changes only when a rule matches the parent's
                            // current value. Otherwise the existing StandardValue is kept.
                            row.StandardValue = parentRow[0].ChildParameterValue;
                        }
                    }
                }
            }

            // 出荷時の値の表示文字列を設定。
            {
                string val = row.StandardValue;
                // The display text is built from the standard value, which may have just been
                // replaced, so it always describes the value now on the row.
                row.StandardValueDisplayString = val + ":" + GetTableItemSymbol(kanriid, val);
            }
        }
    }
}
