/*
 * A user control for editing one parameter by choosing a row from a table shown in a multi-column
 * drop-down list. OnLoad sizes each column from its measured text, caps the drop-down width, binds
 * TBL_TableEditItemList and preselects either the current value or the standard value. CheckEdit
 * rejects an empty selection. SetValue commits the chosen value as "value:symbol". When that value
 * has changed, SetChildValue updates the dependent child rows in the edited row's parameter table:
 * it resets them, recomputes their limits, applies init values and edit-disable flags, then
 * recurses into every child it recorded.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;

using CalvaVik.SetupSystem.SS04200;

#endregion Using

namespace CalvaVik.SetupSystem.SS02000
{
	/// <summary>
	/// テーブル選択用のパラメータ編集画面
	/// </summary>
	public class CtrlParameterEditTableSelect : CtrlParameterEditBase 
	{
        #region 変数定義

		#endregion

        #region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtrlParameterEditTableSelect()
		{
			this.InitializeComponent();
		}
        #endregion コンストラクタ

        /// <summary>
        /// The warning takes the parent form's caption as its argument; SelectedIndex is -1 only
        /// when the DropDownList has no row chosen.
        /// </summary>
        public override bool CheckEdit()
        {
            // 項目が選択されていない場合エラー
            if (this.dDataSelector.SelectedIndex < 0)
            {
                MessageManager.Show(this, "MSG_W300", this.ParentForm.Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The selected index is used directly as a row index, which holds because OnLoad binds the
        /// combo to TBL_TableEditItemList itself.
        /// </summary>
        public override void SetValue()
        {

            // With nothing selected the stored value and all child parameters stay as they are.
            if (this.dDataSelector.SelectedItem == null)
            {
                return;
            }

            // Both the value and its symbol come from the table row, not from the combo's display
            // text.
            var row = this.dsDataTypeTables.TBL_TableEditItemList[this.dDataSelector.SelectedIndex];
            var itemValue = row.ItemValue;
            var itemSymbol = row.ItemSymbol;

            // データセット
            var oldItemValue = DefaultInputValue;
            // Stores the raw value plus a display string, e.g. value "03" with symbol "ABC" gives
            // "03:ABC".
            this.CommitValue(itemValue, itemValue + ":" + itemSymbol);

            // An unchanged value skips the child update, so children keep whatever the user set on
            // them.
            if (oldItemValue.Equals(itemValue))
            {// 変更なし
                return;
            }

            // 子項目のデータ更新
            this.SetChildValue(itemValue, rowEdit.Address);
        }

        /// <summary>
        /// Runs the base load first, then builds columns, width and selection from
        /// dsDataTypeTables.TBL_TableEditItemList in that order; DataSource is set only after the
        /// columns exist.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The unit text comes from the parameter row being edited.
            this.lblUnit.Text = rowEdit.Unit;
            //フォーマットを「code:name」に変更(UNQ対応)
            this.dDataSelector.EditLabelFormat = ApplicationResourceManager.GetString("SS02000_100");

            Padding cellPadding;
            {
                // Horizontal padding is 1 + 2 = 3 pixels, added to every column width below.
                cellPadding = new Padding(1, 0, 2, 0);
            }

            // Maps column name to the widest measured cell text in pixels for that column.
            var tableCellWidths = new Dictionary<string, int>();
            // Text is measured with the combo's own font; the Graphics is disposed when the block
            // ends.
            using (var g = this.dDataSelector.CreateGraphics())
            {
                //TBL_TableEditItemListのカラム毎の最大幅をざっくり(セルパディングとか気にしないで)求める
                foreach (DataRow row in this.dsDataTypeTables.TBL_TableEditItemList)
                {
                    foreach (DataColumn col in this.dsDataTypeTables.TBL_TableEditItemList.Columns)
                    {
                        // Every column gets an entry of 0 first, so a column whose values are all
                        // DBNull still has a width to look up.
                        if ( !tableCellWidths.ContainsKey(col.ColumnName) ) tableCellWidths[ col.ColumnName ] = 0;
                        var colVal = row[col.ColumnName];
                        // Null cells add nothing to the width.
                        if ( colVal == DBNull.Value ) continue;
                        var cellLength = g.MeasureString(colVal.ToString(), this.dDataSelector.Font );
                        // The float width is rounded to an int, e.g. 57.6 becomes 58.
                        if ( tableCellWidths[ col.ColumnName ] < cellLength.Width ) tableCellWidths[ col.ColumnName ] = Convert.ToInt32( cellLength.Width );
                    }
                }
            }

            // Columns are rebuilt from scratch, so loading again does not duplicate them.
            this.dDataSelector.Columns.Clear();
            foreach (DataColumn col in this.dsDataTypeTables.TBL_TableEditItemList.Columns)
            {
                // Column width is the widest text plus the padding, e.g. 40 + 3 = 43 pixels.
                var comboBoxCol = new ComboBoxDataColumn(col.ColumnName,
                                                         tableCellWidths.GetValue(col.ColumnName) + cellPadding.Horizontal,
                                                         cellPadding
                    );
                this.dDataSelector.Columns.Add(comboBoxCol);
            }

            {
                //ドロップダウンが画面外にならないように調整
                var workArea = Screen.GetWorkingArea(this.dDataSelector);
                // For a 1920-pixel working area the drop-down is capped at 1440 pixels.
                var maxWidth = (int) Math.Ceiling((double) ( workArea.Width * 0.75f )); //今の画面の幅の3/4までに抑える

                // Matches the sum of the column widths created above.
                var desiredWidth = tableCellWidths.Values.Sum(colWidth => colWidth + cellPadding.Horizontal );
                // More rows than MaxDropDownItems means the list scrolls, so the scroll bar's
                // width is added to keep columns from being clipped.
                if ( this.dDataSelector.MaxDropDownItems < dsDataTypeTables.TBL_TableEditItemList.Count )
                {
                  //行数が多い場合はスクロールバーが出るのを考慮
                  desiredWidth = desiredWidth + SystemInformation.VerticalScrollBarWidth;
                }

                // Wide tables are clipped to the cap rather than overflowing the screen.
                if (maxWidth < desiredWidth) desiredWidth = maxWidth;
                // A zero total (no columns) leaves the combo's existing DropDownWidth in place.
                if ( 0 < desiredWidth )
                {
                  this.dDataSelector.DropDownWidth = desiredWidth;
                }
            }

            //コレクションをセットするには
            //ValueMemberにアイテムIDのあるカラムのフィールド名をセットして、
            //ドロップダウンを押してくださいみたいな表示( 00:00 とか) を防ぐために
            //SelectedIndexを 適切行に初期化しておく( -1だと最初が選択された状態になる)
            this.dDataSelector.ValueMember = this.dsDataTypeTables.TBL_TableEditItemList.ItemValueColumn.ColumnName;
            // Binding happens after ValueMember is set, as the comment above requires.
            this.dDataSelector.DataSource =  this.dsDataTypeTables.TBL_TableEditItemList;

            {
                //コンボボックスの要素が有効かチェックして、元の値が対象テーブルに含まれない場合は規定値を適切行に反映させる
                var itemValue = DefaultInputValue;
                // Takes the text before the first colon, e.g. "05:Normal" gives "05"; with no
                // colon the whole string is used.
                var standardItemValue = rowEdit.StandardValueDisplayString.Split( new char[]{':'} )[0];

                // 項目特定用のインデックス
                int itemValueIndex = -1;
                // -1 in either index means no matching row was found.
                int standardIndex = -1;
                int idx = 0;
              
                foreach (DSParameterInfo.TBL_TableEditItemListRow row in this.dsDataTypeTables.TBL_TableEditItemList)
                {
                    // The current value wins and stops the scan; a standard-value match is kept
                    // only from rows before that point, and a later standard match overwrites an
                    // earlier one.
                    if (row.ItemValue == itemValue)
                    {
                        itemValueIndex = idx;
                        break;
                    }
                    else if (row.ItemValue == standardItemValue)
                    {
                        standardIndex = idx;
                    }
            
                    ++idx;
                }
                
                // 元の値が見つからなかったら、規定値の項目を選択状態にする
                if (0 <= itemValueIndex) {
                    // If neither index was found, the selection is left as data binding set it.
                    this.dDataSelector.SelectedIndex = itemValueIndex;
                } else if ( 0 <= standardIndex ) {
                    this.dDataSelector.SelectedIndex = standardIndex;
                }
            }
        }

        /// <summary>
        /// 制限値が定義された子要素のパラメーターをすべて更新する
        /// </summary>
        /// <param name="updateValue">子要素が制限値AmpParameterInfoLimitを持つ パラメーターに設定された値</param>
        /// <param name="parentAddress">(updateValueが設定された)パラメーターの、アドレス</param>
        private void SetChildValue( string updateValue , int parentAddress )
        {
            // Records address to new value for every child touched, including ones only reset to
            // their standard value, so each is recursed into at the end.
            var childValues = new Dictionary<int, string>();
            var tbl_childLimit = new DSTableChildLimitInfo();
            // Limit data is looked up by parent address and the new value, together with the
            // pattern code, the two amp IDs and the database language.
            tbl_childLimit.LoadChildTableLimitInfo(
                parentAddress ,
                this.strPtnCode,
                this.strAmpMainID,
                this.strAmpSubID,
                updateValue,
                ApplicationSettingsManager.Instance.DbLanguageCode
                );

            // Children are found by address in the same table that holds the edited row.
            var tbl_para = (DSParameter.TBL_ParameterInfoDataTable)this.rowEdit.Table;

            foreach (DSTableChildLimitInfo.ChildAddressRow rowChildAddress in tbl_childLimit.ChildAddress.Rows)
            {
                // Each path through the loop ends with EndEdit on this row.
                rowChildAddress.BeginEdit();

                //子パラメータ行の更新値をセットする
                DSParameter.TBL_ParameterInfoRow[] rowsRangeChild
                    = (DSParameter.TBL_ParameterInfoRow[])tbl_para.Select(
                        string.Concat(tbl_para.AddressColumn.ColumnName, "=", rowChildAddress.address)
                        );
                // An address with no row in the parameter table is skipped.
                if ( rowsRangeChild.Length <= 0 )
                {
                    rowChildAddress.EndEdit();//変更する要素がなかったのでこのループは終了
                    continue;
                }
                
                { //とりあえず、未設定の場合の規定値を子パラメータの規定値にする
                    // This reset stands when no init row for this address follows. Its display
                    // text is the standard value's display string.
                    rowsRangeChild[0].InputValue = rowsRangeChild[0].StandardValue;
                    // The display string is copied too, so value and text stay consistent.
                    rowsRangeChild[0][tbl_para.InputValueDisplayStringColumn] = rowsRangeChild[0][tbl_para.StandardValueDisplayStringColumn];
                    // Recorded here so the child is recursed into even if no init row sets it
                    // later.
                    childValues[rowChildAddress.address] = rowsRangeChild[0].StandardValue;
                }

                //子パラメータの新しいLimitUpper/Lowerを求める
                var tbl_ptnChildValue 
                    = (DSTableChildLimitInfo.TBL_122_ParentTableItemValueRow[])tbl_childLimit.TBL_122_ParentTableItemValue.Select(
                        string.Concat(tbl_childLimit.TBL_122_ParentTableItemValue.AddressColumn.ColumnName, "=", rowChildAddress.address)
                    );
                // With no parent-value row for this address the child has no limits, but it stays
                // in childValues.
                if(tbl_ptnChildValue.Length <= 0)
                {
                    rowsRangeChild[0].LimitLower = string.Empty;
                    rowsRangeChild[0].LimitLowerDisplayString = string.Empty;
                    rowsRangeChild[0].LimitUpper = string.Empty;
                    rowsRangeChild[0].LimitUpperDisplayString = string.Empty;
                    rowChildAddress.EndEdit();
                    continue;
                }
                var check_Childvalue = new List<string>();
                var matchValue = new List<string>();
                var tblLimitChidValue = tbl_ptnChildValue[0];
                var values = tblLimitChidValue.ChildValue;
                // ChildValue is a run of two-character codes, e.g. "010203" gives 01, 02, 03.
                for ( int idx = 0 ; idx < values.Length ; idx += 2 )
                {
                    check_Childvalue.Add(values.Substring(idx, 2));
                }
                values = tblLimitChidValue.ChildTableItemValue;
                for ( int idx = 0 ; idx < values.Length ; idx += 2 )
                {
                    // Keeps only the item codes that are also allowed codes, in
                    // ChildTableItemValue order.
                    if ( check_Childvalue.Contains( values.Substring( idx , 2 ) ) )
                    {
                        matchValue.Add( values.Substring(idx, 2));
                    }
                }
                // After sorting, the first and last codes become the limits; e.g. allowed "0105"
                // and items "050301" match 05 and 01, giving lower 01 and upper 05.
                matchValue.Sort();
                var limitLower = string.Empty;
                var limitLowerDisplay = string.Empty;
                var limitUpper = string.Empty;
                var limitUpperDisplay = string.Empty;
                // No shared code leaves all four limit strings empty.
                if ( 0 < matchValue.Count )
                {
                    limitLowerDisplay = limitLower = matchValue[ 0 ];
                    limitUpperDisplay = limitUpper = matchValue[ matchValue.Count - 1 ];
                    var kanriId = tblLimitChidValue.ChildKanriID;
                    // 準備アイテムがすべて入っているわけではない
                    var rows = tbl_childLimit.TBL_901_DataName.Select(
                        string.Concat(tbl_childLimit.TBL_901_DataName.KanriIDColumn.ColumnName, "=", kanriId, " and ", 
                            tbl_childLimit.TBL_901_DataName.SubIDColumn.ColumnName, "='", limitLower, "'")
                        );
                    // If a name row exists the display becomes "code:name", otherwise it is just
                    // the code.
                    if (0 < rows.Length)
                    {
                        limitLowerDisplay = limitLower + ":" + rows[0][tbl_childLimit.TBL_901_DataName.NameStringColumn];
                    }
                    rows = tbl_childLimit.TBL_901_DataName.Select(
                        string.Concat(tbl_childLimit.TBL_901_DataName.KanriIDColumn.ColumnName, "=", kanriId, " and ", 
                            tbl_childLimit.TBL_901_DataName.SubIDColumn.ColumnName, "='", limitUpper, "'")
                        );
                    if (0 < rows.Length)
                    {
                        limitUpperDisplay = limitUpper + ":" + rows[0][tbl_childLimit.TBL_901_DataName.NameStringColumn];
                    }
                }

                // Limits are written through the column indexers on the child row.
                rowsRangeChild[0][tbl_para.LimitLowerColumn] = limitLower;
                rowsRangeChild[0][tbl_para.LimitLowerDisplayStringColumn] = limitLowerDisplay;
                rowsRangeChild[0][tbl_para.LimitUpperColumn] = limitUpper;
                rowsRangeChild[0][tbl_para.LimitUpperDisplayStringColumn] = limitUpperDisplay;
                rowChildAddress.EndEdit();
            }
            //AmpParameterInfoTableItemを持つ、子パラメータの値再設定
            { // 子のパラメータの言語DB値を再設定
                // A second load gives the init values and the disable relations for this parent
                // value.
                var tbl_newValue = new DSParameterInfo();
                tbl_newValue.Load_TableValueChanded(
                    this.strPtnCode,
                    this.strAmpMainID,
                    this.strAmpSubID,
                    parentAddress,
                    updateValue,
                    ApplicationSettingsManager.Instance.DbLanguageCode
                    );
                // Init rows override the standard-value reset above, and they set both the input
                // and standard display strings.
                foreach( DSParameterInfo.TBL_123_AmpTableItemInitRow row in tbl_newValue.TBL_123_AmpTableItemInit )
                {
                    var rowsRange 
                        = (DSParameter.TBL_ParameterInfoRow[])tbl_para.Select(
                            string.Concat(tbl_para.AddressColumn.ColumnName, "=", row.ChildParameterAddress)
                        );
                    if ( 0 < rowsRange.Length )
                    {
                        rowsRange[0].BeginEdit();
                        rowsRange[0].InputValue = row.ChildParameterValue;
                        var displayText = row.ChildParameterValue + ":" + row.NameString;
                        rowsRange[0].InputValueDisplayString = displayText;
                        rowsRange[0].StandardValueDisplayString = displayText;
                        rowsRange[0].EndEdit();
                        //子の子のパラメータに値を伝播するために 
                        //今回変更したパラメータのアドレスと登録する値は記録しておく
                        childValues[ row.ChildParameterAddress ] = row.ChildParameterValue;
                    }
                }
          
                //親パラメータの値により子パラメータの編集不可を設定する物を反映させる
                foreach( DSParameterInfo.TBL_120_RelationDisableValueRow rowParentDisable in tbl_newValue.TBL_120_RelationDisableValue)
                {
                    var childRows = (DSParameter.TBL_ParameterInfoRow[])tbl_para.Select(
                            string.Concat(tbl_para.AddressColumn.ColumnName, "=", rowParentDisable.ChildParameterAddress)
                        );
                    if ( 0 < childRows.Length )
                    {
                        // Starts editable and is cleared only on a match.
                        byte status = 1;//編集可
                        var values = rowParentDisable.DisableParameterValue;
                        var idx = 0;
                        // DisableParameterValue is read as two-character codes; e.g. "0103" with
                        // updateValue "03" matches at the second code and sets status 0.
                        while( idx < values.Length / 2 )
                        {
                            if ( values.Substring( idx * 2 , 2 ).Equals( updateValue ) )
                            {
                                status = 0;//編集不可
                                break;
                            }
                            ++idx;
                        }
                        // Several relation rows for one address each write here, so the last one
                        // processed decides.
                        childRows[0].EditVisible = status;
                    }
                }
                //子を通して、この子要素以降にぶら下がる物に親が値を持つデータがあるならば更新
                foreach( KeyValuePair<int,string> childvalue in childValues )
                {
                    // Each recorded child becomes a parent with its new value, so changes cascade
                    // down the parameter tree.
                    this.SetChildValue( childvalue.Value , childvalue.Key );
                }
            }
        }
        #region コンポーネントデザイナで生成されたコード

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// The multi-column drop-down whose rows are TBL_TableEditItemList rows.
		/// </summary>
		private DataColumnComboBox dDataSelector;
		
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, never from
			// finalization.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.dDataSelector = new DataColumnComboBox();
			this.pnlTitle.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// dDataSelector
			// 
			this.dDataSelector.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dDataSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dDataSelector.EditLabelFormat = null;
			this.dDataSelector.Location = new System.Drawing.Point(106, 20);
			this.dDataSelector.Name = "dDataSelector";
			this.dDataSelector.SeparatorColor = System.Drawing.Color.Gray;
			this.dDataSelector.SeparatorVisible = true;
			this.dDataSelector.Size = new System.Drawing.Size(385, 20);
			this.dDataSelector.TabIndex = 2;
			// 
			// CtrlParameterEditTableSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dDataSelector);
			this.Name = "CtrlParameterEditTableSelect";
			this.Controls.SetChildIndex(this.pnlTitle, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.panel2, 0);
			this.Controls.SetChildIndex(this.dDataSelector, 0);
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#endregion

	}
}
