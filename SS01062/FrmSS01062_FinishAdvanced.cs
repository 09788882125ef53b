/*
 * Shows, after advanced tuning, a read-only grid that compares each tuned parameter's value before
 * tuning with the value now read from the axis, and lets the user leave the wizard. When the form
 * is shown, createChangeList clears the shared comparison table and adds frequency-response rows
 * and then recommended-value rows. It then sorts the rows by group and ID and applies the
 * show-only-changed filter, and OnShown binds the result to the grid. If building the rows fails,
 * an error is logged and shown and the form closes. Each exit path goes through closeFrame, and
 * the bClosed flag lets its body run only once per showing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Data;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;

using DSAmpInfo = CalvaVik.SetupSystem.SS00080.DSAmpInfo;

namespace CalvaVik.SetupSystem.SS01062
{
	/// <summary>
	/// フィルタチューニング 確認画面
	/// </summary>
	public class FrmSS01062_FinishAdvanced : FrmSS01062_Base
	{
		#region 定数定義

		/// <summary>背景色(異なる値の行に設定する)</summary>
		private static readonly Color diffParamBackColor = Color.Pink;

		/// <summary>カラムのNameプロパティ : グループ</summary>
		private const string nmCol_Group = "Group";

		/// <summary>カラムのNameプロパティ : ID</summary>
		private const string nmCol_Id = "ID";

		/// <summary>カラムのNameプロパティ : 項目名称</summary>
		private const string nmCol_Name = "Name";

		/// <summary>カラムのNameプロパティ : 変更前の値</summary>
		private const string nmCol_Before = "Before";

		/// <summary>カラムのNameプロパティ : 変更後の値</summary>
		private const string nmCol_After = "After";

		/// <summary>カラムのNameプロパティ : 単位</summary>
		private const string nmCol_Unit = "Unit";

		/// <summary>カラムのNameプロパティ : グループ順序(隠し項目, 数値表示)</summary>
		private const string nmCol_GroupId = "GroupID";

		/// <summary>カラムのNameプロパティ : アドレス(隠し項目, 不変)</summary>
		private const string nmCol_Address = "Address";

		#endregion

		#region メンバー変数

		/// <summary>Close済みかどうか</summary>
		private bool bClosed;

		/// <summary>軸番号</summary>
		private byte axisNo;

		/// <summary>変更情報テーブル</summary>
		private DataTable cmpDataTable;

		/// <summary>周波数応答チューニングで操作したパラメータ情報</summary>
		private DSParameter frqRsParams;

		#endregion

		#region コントロール

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label dTopCaption;
		private System.Windows.Forms.Panel dInformationPanel;
		private SS00020.CtrlAmpMotorTypeName dAmpMotorModel;
		private System.Windows.Forms.DataGridView dSettingChangeList;
		private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_GroupColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_IDColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_NameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_OldValueColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_NewValueColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_UnitColumn;
		private System.Windows.Forms.CheckBox dOptShowOnlyModify;
		private System.Windows.Forms.Panel dOptionPanel;
		private System.Windows.Forms.Panel dButtonPanel;
		private System.Windows.Forms.Button dBtnExit;

		#endregion

		#region 画面生成
		/// <summary>
		/// ウィンドウをインスタンス化する
		/// </summary>
		public FrmSS01062_FinishAdvanced()
		{
			InitializeComponent();
			// This must follow InitializeComponent because it sets properties on the grid columns
			// created there. Touching CompareDataTable here also creates the comparison table.
			initControlChangeList();

			dBtnExit.Click += new EventHandler(btnExit_Click);
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			this.Icon = SS00000.CommonImages.ApplicationIcon;

			// 軸No数値変換
			this.axisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);

			// タイトル
			string axisNo = SS00000.ApplicationResourceManager.GetString("SS00000_001", this.Axis.AxisNo);
			// The caption uses the raw AxisNo text, while this.axisNo holds its hex-parsed byte
			// (for example "1A" gives 26), which is later passed to AxisUtils.ReadParameter.
			this.Text = SS00000.SystemConstant.GetModuleName(SS00000.SystemConstant.Module_Type.ADVANCED_TUNING) + "(" + axisNo + ")";

			// データバインディング(アンプモーター名称)
			if (this.dAmpMotorModel.DataBindings["AmpTypeName"] != null) this.dAmpMotorModel.DataBindings.Remove(this.dAmpMotorModel.DataBindings["AmpTypeName"]);
			if (this.dAmpMotorModel.DataBindings["MotorTypeName"] != null) this.dAmpMotorModel.DataBindings.Remove(this.dAmpMotorModel.DataBindings["MotorTypeName"]);
			// Any earlier binding for these two properties was removed just above, since
			// DataBindings.Add throws when the property is already bound.
			this.dAmpMotorModel.DataBindings.Add("AmpTypeName", this.Axis, "AmpModel");
			this.dAmpMotorModel.DataBindings.Add("MotorTypeName", this.Axis, "MotorModel");

			// 表示する内容を更新する
			this.updateChangeListFilter(this.dOptShowOnlyModify.Checked);
		}

		/// <summary>
		/// 画面表示時の処理
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnShown(EventArgs e)
		{
			// The table is rebuilt on every showing because the after values are read live from
			// the axis.
			base.OnShown(e);

			// 次回のために初期化
			this.bClosed = false;

			// 比較情報テーブル作成
			if (!this.createChangeList())
			{
				// A failed build has already logged and shown its error. Closing here runs
				// OnClosed, which sets the exit navigation and the Cancel result.
				this.Close();
				// The grid is bound only after a successful build, because createChangeList
				// replaces cmpDataTable with a sorted copy and an earlier binding would show the
				// discarded table.
				return;
			}
			// 内容をバインディングする
			this.dSettingChangeList.DataSource = this.CompareDataTable;
		}

		/// <summary>
		/// 画面終了処理
		/// </summary>
		/// <param name="e">イベント引数 </param>
		protected override void OnClosed(EventArgs e)
		{
			// Passing false avoids calling Close again from inside OnClosed. It still records the
			// exit navigation and the Cancel result when the form was closed by some other route.
			closeFrame(false);		// クローズしているが, 念のため閉じる動作も行う

			base.OnClosed(e);
		}

		/// <summary>画面終了ボタンを押下した</summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void btnExit_Click(object sender, EventArgs e)
		{
			// Through closeFrame, the exit button ends the wizard with Cancel rather than OK.
			closeFrame(true);
		}

		/// <summary>
		/// 処理を始める前に行う処理
		/// </summary>
		/// <returns>true : 処理を続ける, false : 処理を止める</returns>
		public override bool PrepareLoad()
		{
			// No precondition is checked, so this screen always proceeds.
			return true;
		}

		/// <summary>
		/// <para>軸状態が<see cref="SS00080.DSAmpInfo.TBL_000_HeaderRow.AxisStateColumn"/>が<see cref="SS00020.HeaderAxisState.Work"/>になった</para>
		/// <para>処理終了</para>
		/// </summary>
		protected override void OnAxisStateChanged()
		{
			// An axis state change closes the screen through the same path as the exit button.
			this.closeFrame(true);
		}

		#endregion

		#region 内部メソッド

		/// <summary>
		/// <para>今の画面を閉じる</para>
		/// <para>次に実行する画面は終了</para>
		/// </summary>
		/// <param name="execClose">true : <see cref="Form.Close"/>を実行する</param>
		private void closeFrame(bool execClose)
		{
			// The exit button calls Close, which triggers OnClosed and a second closeFrame call;
			// this flag makes that second call do nothing. OnShown resets the flag.
			if (!this.bClosed)
			{
				this.bClosed = true;

				// wizardPageに終了を伝える
				this.PageNavigate = Data.TuningCommonInfo.Navigate.Exit;

				// キャンセルで閉じる(チューニング状態とする)
				this.DialogResult = DialogResult.Cancel;

				// 画面を閉じる
				if (execClose) this.Close();
			}
		}

		/// <summary>変更前と後の値ディスプレイ用テーブル</summary>
		private DataTable CompareDataTable
		{
			get
			{
				// The table is created lazily, first from the constructor through
				// initControlChangeList. Columns.Add(name) makes string columns, so every sort and
				// Before/After comparison below is a text comparison.
				if (this.cmpDataTable == null)
				{
					this.cmpDataTable = new DataTable();
					this.cmpDataTable.Columns.Add(nmCol_Group);
					this.cmpDataTable.Columns.Add(nmCol_Id);
					this.cmpDataTable.Columns.Add(nmCol_Name);
					this.cmpDataTable.Columns.Add(nmCol_Before);
					this.cmpDataTable.Columns.Add(nmCol_After);
					this.cmpDataTable.Columns.Add(nmCol_Unit);
					this.cmpDataTable.Columns.Add(nmCol_GroupId);		// ソート用
					// Address is also what createChangeList_PositionTuning searches to skip
					// addresses that are already listed.
					this.cmpDataTable.Columns.Add(nmCol_Address);		// 振動抑制 操作確認用
				}
				// After createChangeList runs, this returns the sorted copy, not the first
				// instance.
				return this.cmpDataTable;
			}
		}

		/// <summary>
		/// 比較用テーブルのカラム表示の初期化
		/// </summary>
		private void initControlChangeList()
		{
			// Grid columns bind by the table's column names. GroupID and Address have no grid
			// column.
			this.dSettingChangeList_GroupColumn.DataPropertyName = this.CompareDataTable.Columns[nmCol_Group].ColumnName;
			this.dSettingChangeList_IDColumn.DataPropertyName = this.CompareDataTable.Columns[nmCol_Id].ColumnName;
			this.dSettingChangeList_NameColumn.DataPropertyName = this.CompareDataTable.Columns[nmCol_Name].ColumnName;
			this.dSettingChangeList_OldValueColumn.DataPropertyName = this.CompareDataTable.Columns[nmCol_Before].ColumnName;
			this.dSettingChangeList_NewValueColumn.DataPropertyName = this.CompareDataTable.Columns[nmCol_After].ColumnName;
			this.dSettingChangeList_UnitColumn.DataPropertyName = this.CompareDataTable.Columns[nmCol_Unit].ColumnName;
			// With auto-generation off, the hidden GroupID and Address columns of the bound table
			// do not appear in the grid.
			this.dSettingChangeList.AutoGenerateColumns = false;

			this.dSettingChangeList.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dChangeList_CellFormatting);
			// The filter is reapplied on every toggle. The designer starts the box checked, so
			// only changed rows show at first.
			this.dOptShowOnlyModify.CheckedChanged += (s, e) => this.updateChangeListFilter(this.dOptShowOnlyModify.Checked);
		}

		/// <summary>
		/// セルスタイルの動的設定
		/// </summary>
		/// <param name="sender">イベント発行者</param>
		/// <param name="e">イベント引数</param>
		private void dChangeList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// セルの指定子が、有効な場合
			if (0 <= e.RowIndex && e.RowIndex < this.dSettingChangeList.RowCount)
			{
				// The row is taken from DataBoundItem, so the check follows the filtered and
				// sorted view rather than the table's row order.
				System.Data.DataRowView rowView = this.dSettingChangeList.Rows[e.RowIndex].DataBoundItem as DataRowView;
				System.Data.DataRow row = (rowView == null ? null : rowView.Row as DataRow);

				// 数値に差異がある場合は、背景色を変える
				if (row != null && row[nmCol_Before].ToString() != row[nmCol_After].ToString())
				{
					// Before and After are compared as display strings, so equal numbers formatted
					// differently still count as different. Because this runs for every cell, the
					// whole row is tinted.
					e.CellStyle.BackColor = diffParamBackColor;
				}

				// 選択色は変更しない
				e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
				// The selection colours copy the normal ones, so a selected changed row keeps its
				// pink tint.
				e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
			}
		}

		/// <summary>
		/// 比較用テーブルの表示レコードをフィルタリングする
		/// </summary>
		/// <param name="onlyModify">true : Beforeの値とAfterの値が異なる項目のみ表示する, false : 全部表示する</param>
		private void updateChangeListFilter(bool onlyModify)
		{
			// OnlyModifyがtrueなら、フィルタに文字列を代入し、falseなら、フィルタをnullにします。
			DataTable dt = this.CompareDataTable;
			if (onlyModify)
			{
				// DataColumn.ToString gives the column name, so the filter reads "Before <>
				// After". This text comparison matches the highlight rule in
				// dChangeList_CellFormatting.
				dt.DefaultView.RowFilter = dt.Columns[nmCol_Before] + " <> " + dt.Columns[nmCol_After];
			}
			else
			{
				// A null filter shows all rows.
				dt.DefaultView.RowFilter = null;
			}
		}

		/// <summary>
		/// 変更前後の値を示すテーブルを作成する
		/// </summary>
		/// <returns>true : 作成に成功, false : 作成に失敗</returns>
		private bool createChangeList()
		{
			// 前回表示した内容を消去する
			this.CompareDataTable.Clear();

			// 周波数応答チューニング
			if (!this.createChangeList_FreqResTuning()) return false;

			// 推奨値導出チューニング
			if (!this.createChangeList_PositionTuning()) return false;

			// ソートをかける
			DataView dv = new DataView(cmpDataTable);
			// Both sort keys are strings: GroupID holds two digits or "FF" when there is no group,
			// and ID holds two hex digits. As a result "0A" sorts before "10", and "FF" rows
			// follow the numbered groups.
			dv.Sort = string.Format("{0} asc, {1} asc", nmCol_GroupId, nmCol_Id);
			// ToTable returns a new table, so cmpDataTable is replaced, and the filter has to be
			// set again on the new table's DefaultView, which the next call does.
			this.cmpDataTable = dv.ToTable();

			// 表示を更新する
			this.updateChangeListFilter(this.dOptShowOnlyModify.Checked);

			// Order matters here: frequency-response rows go in first, so the position-tuning pass
			// skips any address they already cover.
			return true;
		}

		/// <summary>
		/// <para>比較テーブル作成 <seealso cref="AdvancedSettingTypeInfo.PositionTuning"/></para>
		/// </summary>
		private bool createChangeList_PositionTuning()
		{
			try
			{
				foreach (DSAmpInfo.TBL_500_SetupApplicationAddressRow r in this.TuningInfo.ValidAdjustParam)
				{
					// 既に追加済みのアドレスは除く
					DataRow[] rows = this.CompareDataTable.Select(CompareDataTable.Columns[nmCol_Address].ColumnName + "='" + r.Address + "'");
					// Address is a string column, so the filter quotes the address. A match means
					// the frequency-response pass already added that address.
					if (0 < rows.Length) continue;

					DataRow row = this.CompareDataTable.NewRow();		// 新規の行

					row[nmCol_Name] = (r.IsParameterNameNull() ? string.Empty : r.ParameterName);

					// 調整前比較用テーブル
					var p1Rows = this.TuningInfo.Ap1ParamsAdvanced.TBL_ParameterInfo.Select(this.TuningInfo.Ap1ParamsAdvanced.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + r.Address)
						as DSParameter.TBL_ParameterInfoRow[];
					// The before-tuning row is matched by numeric address. If none is found, a
					// message naming the address in six hex digits is thrown; for example, 4660
					// prints as 0x001234.
					if (p1Rows.Length <= 0)
					{
						string message = SS01061.Properties.Resources.Name_File_BeforeTuning + string.Format(" : 0x{0:X6}", r.Address);
						string fmtMsg = string.Format(SS00002.MessageManager.GetMessage("MSG_W038"), message);
						throw new Exception(fmtMsg);
					}

					// 小数型に変換
					decimal parsedValue = AxisUtils.ParseParameterHexValue(p1Rows[0].NowValue, r);

					// 調整前の値
					string beforeDispVal = WizardPages.BaseResultPage.FromDecimalToDisplayText(parsedValue, r, Axis);
					// NowValue is parsed as hex into a decimal according to r's definition, then
					// formatted for display with the axis settings.
					row[nmCol_Before] = beforeDispVal;

					// グループノードID
					row[nmCol_GroupId] = (p1Rows[0].IsGroupIDNull() ? "FF" : p1Rows[0].GroupID.ToString("00"));

					// グループ名称
					row[nmCol_Group] = (p1Rows[0].IsGroupNameNull() ? string.Empty : p1Rows[0].GroupName);

					// 項目ID(XX形式)
					row[nmCol_Id] = (p1Rows[0].IsIDNull() ? string.Empty : string.Format("{0:X2}", p1Rows[0].ID));

					// 調整後の値
					string strVal = AxisUtils.ReadParameter(this.axisNo, r.Address, byte.Parse(r.DataLen));
					// An empty read counts as a failure. The throw lands in the catch below and
					// aborts the whole build.
					if (string.IsNullOrEmpty(strVal)) throw new Exception(Properties.Resources.Msg_ErrParamInit);
					// The after value goes through the same parse and format as the before value,
					// so the two display strings are comparable.
					decimal intVal = AxisUtils.ParseParameterHexValue(strVal, r);
					string nowDispVal = WizardPages.BaseResultPage.FromDecimalToDisplayText(intVal, r, Axis);
					row[nmCol_After] = nowDispVal;

					// 単位
					row[nmCol_Unit] = (r.IsUnitNull() ? string.Empty : r.Unit);

					// アドレス
					row[nmCol_Address] = r.Address;

					// テーブルに行を追加する
					this.CompareDataTable.Rows.Add(row);
				}
			}
			catch (Exception e)
			{
				// Any failure above is logged here and reported with the generic parameter error,
				// and false is returned. Rows already added stay until the next Clear, but OnShown
				// then closes the form.
				LogManager.WriteErrorLog(e);
				MessageBox.Show(this, Properties.Resources.Msg_ErrParamInit, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// <para>比較テーブル作成</para>
		/// <para>周波数応答チューニング <seealso cref="AdvancedSettingTypeInfo.FreqResTuning"/></para>
		/// </summary>
		private bool createChangeList_FreqResTuning()
		{
			// index counts the processed rows for the progress bar.
			int index = 0;		// プロセスバー

			try
			{
				// FreqResParameters loads its list only on first use and keeps it for later
				// showings.
				DSParameter.TBL_ParameterInfoDataTable params_afterTuning = this.FreqResParameters;
				// Both objects are disposed when the block ends, whether it succeeds or throws.
				using (var fpb = new SS00030.FrmProcessBar())
				using (var silencer = new DataTableLoadingSilencer(params_afterTuning))
				{
					// プロセスバーの初期化
					fpb.Text = this.Text;
					// The bar's height grows by one caption height, and the bar is centred on this
					// form. For example, a form at X 100 and 800 wide with a bar 400 wide gives X
					// 300.
					fpb.Height += SystemInformation.CaptionHeight;
					fpb.Location = new Point(Location.X + (this.Width - fpb.Width) / 2, Location.Y + (this.Height - fpb.Height) / 2);
					// Manual start position is needed for the Location set above to take effect.
					fpb.StartPosition = FormStartPosition.Manual;

					fpb.MaxValue = params_afterTuning.Rows.Count;	
					fpb.Value = 0;
					fpb.Show(this);

					// 表示するパラメータの抜き出し
					foreach (DSParameter.TBL_ParameterInfoRow row in params_afterTuning.Cast<DSParameter.TBL_ParameterInfoRow>())
					{
						// Value is set before the increment, so with 10 rows the bar shows 0 to 9
						// during the loop and reaches 10 only after it.
						fpb.Value = index++;
						using (var rowSilencer = new DataRowEditSilencer(row))
						{
							DataRow r = CompareDataTable.NewRow();		// 新規の行(結果列に使用)

							// グループノードID
							r[nmCol_GroupId] = (row.IsGroupIDNull() ? "FF" : row.GroupID.ToString("00"));

							// グループ名称
							r[nmCol_Group] = (row.IsGroupNameNull() ? string.Empty : row.GroupName);

							// IDはグループ値を取得して使用する
							string colGrpID = CommonUtil.GetPropertyName<DSParameter.TBL_ParameterInfoRow>(o => o.ID);
							// The ID column (GroupParamID) is looked up by name and formatted as two
							// hex digits. The null test uses GroupID, so a row without a group
							// gets an empty ID.
							r[nmCol_Id] = (row.IsGroupIDNull() ? string.Empty : string.Format("{0:X2}", row[colGrpID]));

							// 項目名称
							r[nmCol_Name] = (row.IsNameNull() ? string.Empty : row.Name);

							// 調整前比較用テーブル
							var p1Rows = this.TuningInfo.Ap1ParamsAdvanced.TBL_ParameterInfo.Select(this.TuningInfo.Ap1ParamsAdvanced.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + row.Address)
								as DSParameter.TBL_ParameterInfoRow[];
							// This is the same before-tuning lookup as in the position pass, and a
							// missing address throws the same message.
							if (p1Rows.Length <= 0)
							{
								string message = SS01061.Properties.Resources.Name_File_BeforeTuning + string.Format(" : 0x{0:X6}", row.Address);
								string fmtMsg = string.Format(SS00002.MessageManager.GetMessage("MSG_W038"), message);
								throw new Exception(fmtMsg);
							}

							// 調整前の値
							string beforeDispVal = SS01061.WizardPages.RecommendedPage.FromValStrToDisplayText(p1Rows[0].NowValue, row, Axis);
							// Unlike the position pass, the raw hex string is formatted directly
							// by RecommendedPage.FromValStrToDisplayText using this row's
							// definition.
							r[nmCol_Before] = beforeDispVal;

							// 調整後の値
							string strVal = AxisUtils.ReadParameter(this.axisNo, row.Address, byte.Parse(row.DataLen));
							// An empty read aborts the build through the catch below.
							if (string.IsNullOrEmpty(strVal)) throw new Exception(Properties.Resources.Msg_ErrParamInit);
							string nowDispVal = SS01061.WizardPages.RecommendedPage.FromValStrToDisplayText(strVal, row, Axis);
							r[nmCol_After] = nowDispVal;

							// 単位
							r[nmCol_Unit] = (row.IsUnitNull() ? string.Empty : row.Unit);

							// アドレス
							r[nmCol_Address] = row.Address;

							// データを表示する
							CompareDataTable.Rows.Add(r);
						}
					}
					// The bar is set to full before disposal closes it.
					fpb.Value = fpb.MaxValue;
				}
			}
			catch (Exception e)
			{
				// Returning false here stops createChangeList before the position pass runs.
				LogManager.WriteErrorLog(e);
				MessageBox.Show(this, Properties.Resources.Msg_ErrParamInit, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>チューニング情報</summary>
		private DSParameter.TBL_ParameterInfoDataTable FreqResParameters
		{
			get
			{
				// The data set is built once per form instance, and later showings reuse the same
				// rows.
				if (this.frqRsParams == null)
				{
					this.frqRsParams = new DSParameter();

					// Identification comes from the first TBL010Amp row, so Axis must have at
					// least one.
					this.frqRsParams.PatternCode = Axis.TBL010Amp[0].PatternCode;
					this.frqRsParams.AmpMainID = Axis.TBL010Amp[0].AmpMainID;
					this.frqRsParams.AmpSubID = Axis.TBL010Amp[0].AmpSubID;

					this.frqRsParams.LanguageCode = ApplicationSettingsManager.Instance.DbLanguageCode;

					this.frqRsParams.VarType1_DecimalPlaces = Axis.VariableDecimalPlace1;
					this.frqRsParams.VarType1_Unit = Axis.VariableUnit1;
					this.frqRsParams.VarType2_DecimalPlaces = Axis.VariableDecimalPlace2;
					this.frqRsParams.VarType2_Unit = Axis.VariableUnit2;

					this.frqRsParams.LoadAddressList("602");

					// StandardValue がnullの Row はテーブルから削除する
					var rows = this.frqRsParams.TBL_ParameterInfo.Select(this.frqRsParams.TBL_ParameterInfo.StandardValueColumn + " IS NULL");
					// Select returns an array, so removing rows while looping over it does not
					// disturb the loop. Rows with a null StandardValue never reach the comparison
					// table or the progress count.
					foreach (var row in rows)
					{
						this.frqRsParams.TBL_ParameterInfo.Rows.Remove(row);
					}
				}
				// Callers receive only the parameter table; the data set stays cached in
				// frqRsParams.
				return this.frqRsParams.TBL_ParameterInfo;
			}
		}

		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent

		/// <summary>
		/// Texts, sizes and positions come from the form's resources, and the show-only-changed box
		/// starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01062_FinishAdvanced));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dTopCaption = new System.Windows.Forms.Label();
			this.dInformationPanel = new System.Windows.Forms.Panel();
			this.dAmpMotorModel = new SS00020.CtrlAmpMotorTypeName();
			this.dSettingChangeList = new System.Windows.Forms.DataGridView();
			this.dSettingChangeList_GroupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dSettingChangeList_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dSettingChangeList_NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dSettingChangeList_OldValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dSettingChangeList_NewValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dSettingChangeList_UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dOptShowOnlyModify = new System.Windows.Forms.CheckBox();
			this.dOptionPanel = new System.Windows.Forms.Panel();
			this.dButtonPanel = new System.Windows.Forms.Panel();
			this.dBtnExit = new System.Windows.Forms.Button();
			this.dInformationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dSettingChangeList)).BeginInit();
			this.dOptionPanel.SuspendLayout();
			this.dButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dTopCaption
			// 
			this.dTopCaption.AutoEllipsis = true;
			resources.ApplyResources(this.dTopCaption, "dTopCaption");
			this.dTopCaption.Name = "dTopCaption";
			// 
			// dInformationPanel
			// 
			this.dInformationPanel.Controls.Add(this.dAmpMotorModel);
			resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
			this.dInformationPanel.Name = "dInformationPanel";
			// 
			// dAmpMotorModel
			// 
			this.dAmpMotorModel.AmpTypeName = "";
			resources.ApplyResources(this.dAmpMotorModel, "dAmpMotorModel");
			this.dAmpMotorModel.MotorTypeName = "";
			this.dAmpMotorModel.Name = "dAmpMotorModel";
			// 
			// dSettingChangeList
			// 
			this.dSettingChangeList.AllowUserToAddRows = false;
			this.dSettingChangeList.AllowUserToDeleteRows = false;
			this.dSettingChangeList.AllowUserToResizeRows = false;
			this.dSettingChangeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dSettingChangeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dSettingChangeList_GroupColumn,
			this.dSettingChangeList_IDColumn,
			this.dSettingChangeList_NameColumn,
			this.dSettingChangeList_OldValueColumn,
			this.dSettingChangeList_NewValueColumn,
			this.dSettingChangeList_UnitColumn});
			resources.ApplyResources(this.dSettingChangeList, "dSettingChangeList");
			this.dSettingChangeList.Name = "dSettingChangeList";
			this.dSettingChangeList.ReadOnly = true;
			this.dSettingChangeList.RowHeadersVisible = false;
			this.dSettingChangeList.RowTemplate.Height = 21;
			// 
			// dSettingChangeList_GroupColumn
			// 
			this.dSettingChangeList_GroupColumn.FillWeight = 109.1371F;
			resources.ApplyResources(this.dSettingChangeList_GroupColumn, "dSettingChangeList_GroupColumn");
			this.dSettingChangeList_GroupColumn.Name = "dSettingChangeList_GroupColumn";
			this.dSettingChangeList_GroupColumn.ReadOnly = true;
			// 
			// dSettingChangeList_IDColumn
			// 
			dataGridViewCellStyle1.NullValue = null;
			this.dSettingChangeList_IDColumn.DefaultCellStyle = dataGridViewCellStyle1;
			this.dSettingChangeList_IDColumn.FillWeight = 64.45178F;
			resources.ApplyResources(this.dSettingChangeList_IDColumn, "dSettingChangeList_IDColumn");
			this.dSettingChangeList_IDColumn.Name = "dSettingChangeList_IDColumn";
			this.dSettingChangeList_IDColumn.ReadOnly = true;
			// 
			// dSettingChangeList_NameColumn
			// 
			this.dSettingChangeList_NameColumn.FillWeight = 109.1371F;
			resources.ApplyResources(this.dSettingChangeList_NameColumn, "dSettingChangeList_NameColumn");
			this.dSettingChangeList_NameColumn.Name = "dSettingChangeList_NameColumn";
			this.dSettingChangeList_NameColumn.ReadOnly = true;
			// 
			// dSettingChangeList_OldValueColumn
			// 
			this.dSettingChangeList_OldValueColumn.FillWeight = 109.1371F;
			resources.ApplyResources(this.dSettingChangeList_OldValueColumn, "dSettingChangeList_OldValueColumn");
			this.dSettingChangeList_OldValueColumn.Name = "dSettingChangeList_OldValueColumn";
			this.dSettingChangeList_OldValueColumn.ReadOnly = true;
			// 
			// dSettingChangeList_NewValueColumn
			// 
			this.dSettingChangeList_NewValueColumn.FillWeight = 109.1371F;
			resources.ApplyResources(this.dSettingChangeList_NewValueColumn, "dSettingChangeList_NewValueColumn");
			this.dSettingChangeList_NewValueColumn.Name = "dSettingChangeList_NewValueColumn";
			this.dSettingChangeList_NewValueColumn.ReadOnly = true;
			// 
			// dSettingChangeList_UnitColumn
			// 
			resources.ApplyResources(this.dSettingChangeList_UnitColumn, "dSettingChangeList_UnitColumn");
			this.dSettingChangeList_UnitColumn.Name = "dSettingChangeList_UnitColumn";
			this.dSettingChangeList_UnitColumn.ReadOnly = true;
			// 
			// dOptShowOnlyModify
			// 
			resources.ApplyResources(this.dOptShowOnlyModify, "dOptShowOnlyModify");
			this.dOptShowOnlyModify.Checked = true;
			this.dOptShowOnlyModify.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dOptShowOnlyModify.Name = "dOptShowOnlyModify";
			this.dOptShowOnlyModify.UseVisualStyleBackColor = true;
			// 
			// dOptionPanel
			// 
			this.dOptionPanel.Controls.Add(this.dOptShowOnlyModify);
			resources.ApplyResources(this.dOptionPanel, "dOptionPanel");
			this.dOptionPanel.Name = "dOptionPanel";
			// 
			// dButtonPanel
			// 
			this.dButtonPanel.Controls.Add(this.dBtnExit);
			resources.ApplyResources(this.dButtonPanel, "dButtonPanel");
			this.dButtonPanel.Name = "dButtonPanel";
			// 
			// dBtnExit
			// 
			resources.ApplyResources(this.dBtnExit, "dBtnExit");
			this.dBtnExit.Name = "dBtnExit";
			this.dBtnExit.UseVisualStyleBackColor = true;
			// 
			// FrmSS01062_FinishAdvanced
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dSettingChangeList);
			this.Controls.Add(this.dOptionPanel);
			this.Controls.Add(this.dButtonPanel);
			this.Controls.Add(this.dInformationPanel);
			this.Controls.Add(this.dTopCaption);
			this.Name = "FrmSS01062_FinishAdvanced";
			this.dInformationPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dSettingChangeList)).EndInit();
			this.dOptionPanel.ResumeLayout(false);
			this.dOptionPanel.PerformLayout();
			this.dButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
