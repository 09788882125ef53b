namespace  CalvaVik.SetupSystem.SS02000
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00070;
    using CalvaVik.SetupSystem.SS02000.Properties;
    using CalvaVik.SetupSystem.SS00081;
    /// <summary>
    /// パラメータ編集コントローラ(テーブル編集)の定義
    /// </summary>
    public partial class  CtrlParameterEditTable : CtrlParameterEditBase 
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public  CtrlParameterEditTable()
        {
            InitializeComponent();
        }

        #region 開始処理

        /// <summary>
        /// Loadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlParameterEditTable_Load(object sender, EventArgs e)
        {
            lblUnit.Text = rowEdit.Unit;

            // バインド
            this.dgvTableItem.DataSource = this.dsDataTypeTables.TBL_TableEditItemList;
       


            // カレントをクリア
            this.dgvTableItem.CurrentCell = null;
            // 現在入力値を取得
            string inputValue = this.DefaultInputValue;
            // 表示文字列にある入力値を取得
            string showValue = (this.rowEdit.StandardValueDisplayString.Split(':'))[0];

            // 現在入力値の行を探す
            DataGridViewCell fcellVal = null;
            foreach (DataGridViewRow row in this.dgvTableItem.Rows)
            {
                // If several rows hold the current input value, the last of them becomes the
                // current cell.
                if (row.Cells[0].Value.Equals(inputValue))
                {
                    this.dgvTableItem.CurrentCell = row.Cells[0];
                }
                // showValue is the text before the first ':', so "01:Name" gives "01"; the last
                // matching row is kept as the fallback.
                if (row.Cells[0].Value.Equals(showValue))
                {
                    fcellVal = row.Cells[0];
                }
            }
            // カレントがなければ標準値位置にする
            if (this.dgvTableItem.Rows.Count > 0 && this.dgvTableItem.CurrentCell == null)
            {
                // fcellVal stays null when no row matches the standard value either, so nothing is
                // selected and CheckEdit refuses to commit.
                this.dgvTableItem.CurrentCell = fcellVal;
            }

        }
        #endregion

        /// <summary>
        /// 入力値チェック
        /// </summary>
        public override bool  CheckEdit()
        {
            // SetValue reads CurrentRow without a null check, so it depends on this check passing
            // first.
            if (this.dgvTableItem.CurrentCell == null)
            {
                MessageManager.Show("MSG_W300", ParentForm.Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// パラメータ値の反映と下位パラメータのデフォルト値反映処理
        /// </summary>
        public override void SetValue()
        {
            // Column 0 is bound to ItemValue and column 1 to ItemSymbol in the designer.
            string addr = (string)this.dgvTableItem.CurrentRow.Cells[0].Value;
            string defValue = this.DefaultInputValue;

            // The value is committed even when unchanged; value "03" with symbol "X" is shown as
            // "03:X".
            CommitValue(addr, addr + ":" + this.dgvTableItem.CurrentRow.Cells[1].Value);

            // 値変更前と変更後が同じならデフォルト値設定はしない
            if (defValue.Equals( addr))
            {

                // With an unchanged value, dependent parameters keep their current values and
                // limits.
                return;
            }

            /*
             *  下位（子）テーブルのパラメータ値をセットする
             *  ・TBL_001_PARAMETER_INFO
             *  ・TBL_121_TABLE_LIMIT_VALUE
             */
            SetChildValue(addr, rowEdit.Address);
        }

        /// <summary>
        /// ⼦テーブルのデフォルト値と値域制限を設定する
        /// </summary>
        /// <param name="inputvalue">入力値</param>
        /// <param name="address">対象パラメータのアドレス</param>
        private void SetChildValue(string inputvalue, int address)
        {
            // このメソッド内で入力値を変更したアドレス(キー)と入力値(値)を格納する
            System.Collections.Hashtable changeTable = new System.Collections.Hashtable();

            // 下位（子）パラメータのアドレス取得
            DSTableChildLimitInfo dsChildTableLimit = new DSTableChildLimitInfo();
            dsChildTableLimit.LoadChildTableLimitInfo(
                                    address,
                                    strPtnCode,
                                    strAmpMainID,
                                    strAmpSubID,
                                    inputvalue,
                                    ApplicationSettingsManager.Instance.DbLanguageCode);


            // パラメータ設定ボードのTBL001とRawの型が一緒なのでキャスト
            DSParameter.TBL_ParameterInfoDataTable TBL_001 = (DSParameter.TBL_ParameterInfoDataTable)rowEdit.Table;

            // 各値をコミット
            foreach (DataRow childRow in dsChildTableLimit.ChildAddress.Rows)
            {
                // The address goes into the filter unquoted, so it must be numeric; only the first
                // matching row is used.
                DataRow[] tRow = TBL_001.Select(TBL_001.AddressColumn.ColumnName + "=" + (childRow[dsChildTableLimit.ChildAddress.addressColumn]));


                // Children missing from this table are skipped and not added to changeTable, so
                // the recursion never reaches them.
                if (tRow.Length <= 0)
                {
                    continue;
                }

                // 現在値を標準値に変更
                tRow[0][TBL_001.InputValueColumn] = tRow[0][TBL_001.StandardValueColumn];
                // 現在値表示用文字の変更
                tRow[0][TBL_001.InputValueDisplayStringColumn] =
                    tRow[0][TBL_001.StandardValueDisplayStringColumn];

                // このメソッド内で入力値を変更したアドレス(キー)と入力値(値)を格納する
                changeTable[childRow[dsChildTableLimit.ChildAddress.addressColumn]] = tRow[0][TBL_001.StandardValueColumn];

                // 下位パラメータを子で検索
                DataRow[] childTableLimitRows = dsChildTableLimit.TBL_122_ParentTableItemValue.Select(
                dsChildTableLimit.TBL_122_ParentTableItemValue.AddressColumn.ColumnName + "=" + (childRow[dsChildTableLimit.ChildAddress.addressColumn]));

                //注）下位(子)テーブル値は、既にNameString分離し、ItemValueのみとしている

                if (childTableLimitRows.Length <= 0)
                {
                    // 取得できなかったら制限なし（１バイト目上下限とも空白）
                    tRow[0][TBL_001.LimitLowerColumn] = string.Empty;
                    tRow[0][TBL_001.LimitLowerDisplayStringColumn] = string.Empty;
                    tRow[0][TBL_001.LimitUpperColumn] = string.Empty;
                    tRow[0][TBL_001.LimitUpperDisplayStringColumn] = string.Empty;
                }
                else
                {
                    // 値のリストを格納
                    DataRow childTableLimitRow = childTableLimitRows[0];
                    ArrayList validValues = new ArrayList();

                    // 親からもらったリスト
                    ArrayList parentTableItemValues = new ArrayList();
                    // リストをパーツに分ける
                    string childValue = (string)childTableLimitRow[dsChildTableLimit.TBL_122_ParentTableItemValue.ChildValueColumn];
                    for (int i = 0; i < childValue.Length; i += 2)
                    {
                        // Both code lists are runs of two-character codes, e.g. "010305" gives
                        // "01", "03", "05"; an odd length makes Substring throw.
                        parentTableItemValues.Add(childValue.Substring(i, 2));
                    }
                    childValue = (string)childTableLimitRows[0][dsChildTableLimit.TBL_122_ParentTableItemValue.ChildTableItemValueColumn];
                    for (int i = 0; i < childValue.Length; i += 2)
                    {
                        // もし親テーブルの値と⼦テーブルの値が同じ場合、ArrayListに入れる
                        if (parentTableItemValues.Contains(childValue.Substring(i, 2)))
                        {
                            // Only child codes also in the parent list count: parent "010203" and
                            // child "0304" keep "03". Duplicates in the child list are kept.
                            validValues.Add(childValue.Substring(i, 2));
                        }
                    }
                    // 並び替え
                    validValues.Sort();

                    // 値域制限取得
                    string lVal = string.Empty;
                    string uVal = string.Empty;
                    // With no common code both limits stay empty, which means no limit, as in the
                    // branch above.
                    if (validValues.Count > 0)
                    {
                        // After the string sort the first and last codes become the lower and
                        // upper limit, e.g. "02" and "05".
                        lVal = (string)validValues[0];
                        uVal = (string)validValues[validValues.Count - 1];

                        // 上限下限値を文字付で取得
                        short childKanri = (short)childTableLimitRow[dsChildTableLimit.TBL_122_ParentTableItemValue.ChildKanriIDColumn];
                        // The code gets its TBL_901 name for this KanriID appended, giving
                        // "02:Name"; without a match the bare code is kept.
                        DataRow[] rows = dsChildTableLimit.TBL_901_DataName.Select(
                            dsChildTableLimit.TBL_901_DataName.KanriIDColumn.ColumnName + "=" + childKanri + " and " +
                            dsChildTableLimit.TBL_901_DataName.SubIDColumn.ColumnName + "='" + lVal + "'");
                        if (rows.Length > 0)
                        {
                            lVal = lVal + ":" + rows[0][dsChildTableLimit.TBL_901_DataName.NameStringColumn];
                        }

                        rows = dsChildTableLimit.TBL_901_DataName.Select(
                            dsChildTableLimit.TBL_901_DataName.KanriIDColumn.ColumnName + "=" + childKanri + " and " +
                            dsChildTableLimit.TBL_901_DataName.SubIDColumn.ColumnName + "='" + uVal + "'");
                        if (rows.Length > 0)
                        {
                            uVal = uVal + ":" + rows[0][dsChildTableLimit.TBL_901_DataName.NameStringColumn];
                        }
                    }

                    // 取得できなかったらコレクションを拾わず、制限なしにしておく（１バイト目上下限とも空白）
                    tRow[0][TBL_001.LimitLowerColumn] = lVal;
                    // The limit and its display column receive the same string, name included when
                    // one was found.
                    tRow[0][TBL_001.LimitLowerDisplayStringColumn] = lVal;
                    tRow[0][TBL_001.LimitUpperColumn] = uVal;
                    tRow[0][TBL_001.LimitUpperDisplayStringColumn] = uVal;
                }
            }

            /*
             *  初期化
             *  ・TBL_123_時テーブルアイテム初期化
             *  ・TBL_120_相関関係不能値
             */
            DSParameterInfo dSParameter = new DSParameterInfo();
            // Loads the initial values and disable lists tied to this parent address and chosen
            // value. They are applied after the reset to standard values, so they override it.
            dSParameter.Load_TableValueChanded(
                                    strPtnCode,
                                    strAmpMainID,
                                    strAmpSubID,
                                    address,
                                    inputvalue,
                                    ApplicationSettingsManager.Instance.DbLanguageCode);

            foreach (DataRow initItemRow in dSParameter.TBL_123_AmpTableItemInit)
            {
                DataRow[] tRow = TBL_001.Select(TBL_001.AddressColumn.ColumnName + "=" + (initItemRow[dSParameter.TBL_123_AmpTableItemInit.ChildParameterAddressColumn]));
                if (tRow.Length > 0)
                {
                    // 現在値を初期化
                    tRow[0][TBL_001.InputValueColumn] = initItemRow[dSParameter.TBL_123_AmpTableItemInit.ChildParameterValueColumn];
                    // Both the current and the standard display string take the initial value,
                    // e.g. "04:Name"; the changeTable entry replaces any standard value stored
                    // above for this address.
                    tRow[0][TBL_001.InputValueDisplayStringColumn] = tRow[0][TBL_001.StandardValueDisplayStringColumn] =
                        initItemRow[dSParameter.TBL_123_AmpTableItemInit.ChildParameterValueColumn] + ":" + initItemRow[dSParameter.TBL_123_AmpTableItemInit.NameStringColumn];
                    // このメソッド内で入力値を変更したアドレス(キー)と入力値(値)を格納する
                    changeTable[initItemRow[dSParameter.TBL_123_AmpTableItemInit.ChildParameterAddressColumn]] = initItemRow[dSParameter.TBL_123_AmpTableItemInit.ChildParameterValueColumn];
                }
            }

            foreach (DataRow relationRow in dSParameter.TBL_120_RelationDisableValue)
            {
                DataRow[] tRow = TBL_001.Select(TBL_001.AddressColumn.ColumnName + "=" + (relationRow[dSParameter.TBL_120_RelationDisableValue.ChildParameterAddressColumn]));

                // Editability is reset to 1 for each relation row, so a child listed in several
                // rows keeps the result of the last one.
                if (tRow.Length > 0)
                {
                    // 編集可を保留
                    tRow[0][TBL_001.EditVisibleColumn] = 1;


                    string rparmValue = relationRow[dSParameter.TBL_120_RelationDisableValue.DisableParameterValueColumn].ToString();
                    // Codes are read in pairs: "0105" with input "05" makes the child read-only. A
                    // trailing odd character is ignored.
                    for (int i = 0; i < rparmValue.Length / 2; i++)
                    {
                        // 入力不可値と入力値が同じなら編集不可
                        if (rparmValue.Substring(i * 2, 2).Equals(inputvalue))
                        {
                            // 編集不可
                            tRow[0][TBL_001.EditVisibleColumn] = 0;
                            break;
                        }
                    }
                }
            }

            // このメソッドをさらに再帰的に呼び出す
            foreach (DictionaryEntry de in changeTable)
            {
                // Each changed child is processed again with its new value as input. Keys must be
                // boxed int and values strings, or the casts throw. The data must not form a
                // cycle, or this recursion never ends.
                SetChildValue((string)de.Value, (int)de.Key);
            }
        }
    }
}
