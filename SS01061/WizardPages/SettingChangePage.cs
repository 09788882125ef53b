/*
 * Reads the current parameter values of the wizard's axis from the amplifier, works out target
 * values from the ConditionFreqResTuning settings, and writes each differing target back when the
 * user moves on to the next page. ChangeParameters builds the parameter table once and keeps only
 * rows with a standard value. OnPageEntering fills each row's current value and, where a condition
 * applies, its target display and numeric text, then binds the table to the grid. Cell formatting
 * marks rows whose target and current display differ, and the checkbox filter can show only those
 * rows. OnPageLeaving walks every row and writes the differing values, refusing to leave on the
 * first failed write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS01061.Properties;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS01061;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00070;
using System.Data.Odbc;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Data;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00020;
using System.Data;

namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    /// <summary>
    /// レゾナンス発生時等に非適当なパラメータを強制的に書き換える設定値変更ページ
    /// </summary>
    public class SettingChangePage : PageBase
    {
        #region 定数

        /// <summary>
        /// Background for cells of rows whose target display string differs from the current one.
        /// </summary>
        private static readonly Color DiffParamBackColor = Color.Pink;

        #endregion

        #region フィールド

        //  パラメータ変更テーブル
        private DSParameter changeParams;

        //  データ型辞書キャッシュ
        private Dictionary<string, DataTypeBase> typeDictCache;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label dTopCaption;
        /// <summary>
        /// Bound in OnPageEntering to the ChangeParameters table; its columns take their property
        /// names in initFormControls.
        /// </summary>
        private System.Windows.Forms.DataGridView dSettingChangeList;
        private System.Windows.Forms.Panel dInformationPanel;
        /// <summary>
        /// Shows the amp and motor model of the axis, refreshed on every page entry.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName dAmpMotorModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_GroupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_CurrentValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_ChangeValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSettingChangeList_UnitColumn;
        /// <summary>
        /// Only-modified filter switch, applied in OnPrepareLoad and again whenever it is toggled.
        /// </summary>
        private System.Windows.Forms.CheckBox dOptShowOnlyModify;
        private System.Windows.Forms.Label dExplain;

        //  条件有無/条件値のプロパティ名
        private static string[] HasConditionParams = new string[] {
            "HasConditionParam01",
            "HasConditionParam02",
            "HasConditionParam03",
            "HasConditionParam04",
            "HasConditionParam05",
            "HasConditionParam06",
            "HasConditionParam07",
            "HasConditionParam08",
            "HasConditionParam09",
            "HasConditionParam10",
            "HasConditionParam11",
            "HasConditionParam12",
            "HasConditionParam13",
            "HasConditionParam14",
            "HasConditionParam15",
            "HasConditionParam16",
            "HasConditionParam17",
            "HasConditionParam18",
            "HasConditionParam19",
            "HasConditionParam20"
        };
        /// <summary>
        /// Paired by index with HasConditionParams: when flag i is true, value i is the target for
        /// the i-th row that reaches the condition lookup.
        /// </summary>
        private static string[] ConditionParams = new string[] {
            "ConditionParam01",
            "ConditionParam02",
            "ConditionParam03",
            "ConditionParam04",
            "ConditionParam05",
            "ConditionParam06",
            "ConditionParam07",
            "ConditionParam08",
            "ConditionParam09",
            "ConditionParam10",
            "ConditionParam11",
            "ConditionParam12",
            "ConditionParam13",
            "ConditionParam14",
            "ConditionParam15",
            "ConditionParam16",
            "ConditionParam17",
            "ConditionParam18",
            "ConditionParam19",
            "ConditionParam20"
        };

        //  テーブル親値キャッシュ
        private Dictionary<int, string> tableParentCache =
            new Dictionary<int, string>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SettingChangePageインスタンスを初期化します。
        /// </summary>
        public SettingChangePage()
        {
            //  コンポーネントを初期化する
            InitializeComponent();

            //  フォーム表示を初期化する
            initFormControls();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ページを表示する準備中に発生するコード
        /// </summary>
        protected override void OnPrepareLoad()
        {
            //  フィルタを更新する
            updateParameterListFilter(dOptShowOnlyModify.Checked);
        }

        /// <summary>
        /// ページを表示する直前に発生するコード
        /// </summary>
        /// <param name="prevPage">直前のページ</param>
        /// <param name="reason">ナビゲート要因</param>
        /// <returns>ページ表示許可可否</returns>
        /// <remarks>
        /// ページ表示不可の場合 WizardHost.NavigateExit_Error() はリターンする前に呼ぶ
        /// </remarks>
        protected override bool OnPageEntering(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {

            // The wait cursor and both silencer scopes below are disposed on every exit path,
            // including the early return after a failed read.
            using (new CursorChanger(this.WizardHost, Cursors.WaitCursor))
            {
                //  テーブル親値キャッシュをクリアする
                this.clearTableParentValue();

                //  アンプとモータの型式を表示する
                this.dAmpMotorModel.AmpTypeName = this.Axis.AmpModel;
                this.dAmpMotorModel.MotorTypeName = this.Axis.MotorModel;

                //  パラメータリストを作成する
                var paramTable = this.ChangeParameters;
                //  型名辞書を得る
                var typeDict = this.TypeDictionary;

                using (new DataTableLoadingSilencer(paramTable))
                {
                    // paramIdx counts rows in table order, so the first twenty rows map to
                    // condition slots 0 to 19. Later rows get no condition value and keep the
                    // target they were loaded with.
                    int paramIdx = 0;
                    foreach (var row in paramTable.Cast<DSParameter.TBL_ParameterInfoRow>())
                    {
                        using (new DataRowEditSilencer(row))
                        {
                            //  データ型クラスを得る
                            var type = typeDict[row.DataTypeCode];

                            string setValue = string.Empty;
                            decimal setDecValue = 0;

                            // FRステータスの監視状態により変更する値を決定する 
                            if (paramIdx < HasConditionParams.Length)
                            {
                                var appSettings = ApplicationSettingsManager.Instance;

                                // Flag and value are read by property name through reflection, so
                                // entry i of each name array must name matching properties.
                                bool hasCondition = Convert.ToBoolean(
                                    typeof(ConditionFreqResTuningInfo).GetProperty(HasConditionParams[paramIdx]).GetValue(appSettings.ConditionFreqResTuning, null));

                                if (hasCondition)
                                {
                                    // Example: if slot 0's flag is true and its value is 100,
                                    // setDecValue becomes 100. That number later becomes both the
                                    // row's hex target display and its data-type text.
                                    setDecValue = Convert.ToDecimal(
                                        typeof(ConditionFreqResTuningInfo).GetProperty(ConditionParams[paramIdx]).GetValue(appSettings.ConditionFreqResTuning, null));
                                    // NowValue only holds the converted hex string here, for
                                    // CheckEnableString and for setValue. The amplifier read below
                                    // overwrites it.
                                    row.NowValue = AxisUtils.ParameterToHexString(setDecValue, row);

                                    // 変更対象の場合は設定文字列も代入する
                                    if (type.CheckEnableString(row))
                                        setValue = row.NowValue;
                                }
                                paramIdx++;
                            }

                            //  アンプからパラメータ値を取得する
                            string value = AxisUtils.ReadParameter(this.AxisNo,
                                row.Address, byte.Parse(row.DataLen));

                            // A null or empty read aborts the whole entry. The error exit is
                            // requested, entering is refused, and the DataSource assignment below
                            // is skipped.
                            if (string.IsNullOrEmpty(value))
                            {
                                WizardHost.NavigateExit_Error();
                                return false;
                            }
                            row.NowValue = value;

                            //  現在値の表示列を編集する
                            type.EditParameterDiplayColumn(row);

                            // Target fields are rewritten only for rows where a condition value
                            // was accepted above.
                            if (!setValue.Equals(string.Empty))
                            {
                                //  小数点以下桁数がnullの場合0とする
                                byte decplaces = row.IsPointUnderLenNull() ? (byte)0 : row.PointUnderLen;
                                //  Master コードがnullの場合は string.Empty とする
                                string mastercode = row.IsMasterCodeNull() ? string.Empty : row.MasterCode;
                                //  標準値の16進文字列表示をセットする
                                row.StandardValueDisplayString =
                                    type.GetParameterDiplayString(setValue, decplaces, mastercode);
                                //  標準値をセットする
                                row.StandardValue = fromDecimalToDisplayText(setDecValue, row);
                            }

                        }
                    }
                }

                //  データソースを割り当てる
                this.dSettingChangeList.DataSource = paramTable;
            }

            return true;
        }

        /// <summary>
        /// 小数をパラメータ表示用データ型の文字列に変更
        /// </summary>
        /// <param name="dec">小数値</param>
        /// <param name="row">パラメータ行</param>
        /// <returns>変換結果</returns>
        private string fromDecimalToDisplayText(decimal dec, DSParameter.TBL_ParameterInfoRow row)
        {
            // Picks the text form by data type code. The first group of codes gets decimal text,
            // and the second group, including table type 10, gets hex text. Any other code returns
            // an empty string. Example: code 81 with 100 goes through ParameterToDecimalString.
            var result = string.Empty;
            //  データ型コード
            switch (row.DataTypeCode)
            {
                case "02":
                case "01":
                case "40":
                case "80":
                case "81":

                    result = AxisUtils.ParameterToDecimalString(dec, row);
                    break;

                case "03":
                case "04":
                case "08":
                case "20":
                //  テーブル
                case "10":

                    result = AxisUtils.ParameterToHexString(dec, row);
                    break;
            }
            return result;
        }

        /// <summary>
        /// ステップ前準備時に発生するコード
        /// </summary>
        /// <param name="prevPage">直前のページ</param>
        /// <param name="reason">ナビゲート要因</param>
        /// <remarks>
        /// 内部でWizardHost.NavigateNext()を呼んでページ遷移し、画面は表示しない場合は
        /// WizardHost.PageShowのタイミングが問題であり、
        /// OnPrepare、OnPageEnteringで行う場合は不適当
        /// </remarks>
        protected override void OnPageEntered(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            // When this setting is off, initFormControls has hidden every control, so the page
            // moves straight on. OnPageEntering has still read the values and set the targets.
            var appSettings = ApplicationSettingsManager.Instance;
            
            // アプリケーション設定の注意事項表示にチェックがない場合は次のページへ遷移する
            if (!appSettings.DisplayFreqResTuningParam)
            {
                WizardHost.NavigateNext();
            }
        }

        /// <summary>
        /// ページを抜ける直前に発生するコード
        /// </summary>
        /// <param name="nextPage">遷移先のページ</param>
        /// <param name="reason">ナビゲート要因</param>
        /// <returns>ページ離脱許可可否</returns>
        /// <remarks>ページ表示不可の場合　WizardHost.NavigateExit_Error()　はリターンの前に呼ぶ</remarks>
        protected override bool OnPageLeaving(PageBase nextPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            // Only forward navigation writes to the amplifier. Going back or any other reason
            // leaves without changes.
            if (reason != FrmSS01061_FreqResTuning.Navigate.Next)
                return true;

            // Any exception in the loop, including the one thrown for a failed write, is logged,
            // reported in a dialog and ends in the error exit.
            try
            {
                using (new CursorChanger(this.WizardHost, Cursors.WaitCursor))
                {
                    // The data source is the table bound in OnPageEntering. Iterating the table
                    // covers every row, including rows hidden by the only-modified filter. For
                    // each row whose display strings differ, the data-type text in StandardValue
                    // is parsed back to a number and written.
                    var paramTable = (DSParameter.TBL_ParameterInfoDataTable)this.dSettingChangeList.DataSource;

                    //  パラメータテーブルの全行を走査する
                    foreach (DSParameter.TBL_ParameterInfoRow row in paramTable)
                    {
                        //  標準値と設定値が異なる場合
                        if (row.StandardValueDisplayString
                            != row.NowValueDisplayString)
                        {
                            //  表示値の数値部を数値に変換する
                            var value = AxisUtils.ParseNumericDataTypeValue(
                                row.StandardValue, row);

                            //  アンプに設定値を書き込む
                            bool ret = AxisUtils.WriteParameterValue(
                                this.AxisNo, row, value);
                            // A failed write stops the loop, so parameters after the failing one
                            // are not written. The error is logged and shown, and leaving the page
                            // is refused.
                            if (!ret)
                                throw new Exception(string.Format(
                                    "Parameter change error. Address=0x{0:X6}", row.Address));

                        }
                    }
                }
            }
            catch (Exception e)
            {
                //  エラーログを書き出す
                LogManager.WriteErrorLog(e);

                // The dialog is owned by this page and titled with the parent form's caption.
                MessageBox.Show(this,
                    Resources.Msg_ErrParamInit,
                    this.ParentForm.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                WizardHost.NavigateExit_Error();
                return false;
            }
            // Leaving is allowed once every write has succeeded.
            return true;
        }

        /// <summary>
        /// 書き替えるパラメータテーブルを作成する
        /// </summary>
        private DSParameter.TBL_ParameterInfoDataTable ChangeParameters
        {
            get
            {
                // Built on first use only and reused on later entries, so removed rows stay
                // removed and OnPageEntering refreshes the same rows each time.
                if (changeParams == null)
                {
                    //  パラメータテーブルを作成する
                    changeParams = new DSParameter();
                    // Pattern code and amp IDs come from the first row of the axis's TBL010Amp.
                    // These and the language, decimal places and units are assigned before
                    // LoadAddressList is called.
                    changeParams.PatternCode = this.Axis.TBL010Amp[0].PatternCode;
                    changeParams.AmpMainID = this.Axis.TBL010Amp[0].AmpMainID;
                    changeParams.AmpSubID = this.Axis.TBL010Amp[0].AmpSubID;
                    changeParams.LanguageCode = ApplicationSettingsManager.Instance.DbLanguageCode;
                    changeParams.VarType1_DecimalPlaces = Axis.VariableDecimalPlace1;
                    changeParams.VarType1_Unit = Axis.VariableUnit1;
                    changeParams.VarType2_DecimalPlaces = Axis.VariableDecimalPlace2;
                    changeParams.VarType2_Unit = Axis.VariableUnit2;
                    changeParams.LoadAddressList("602");

                    //  設定値リストの抽出
                    var delList = changeParams.TBL_ParameterInfo.Select(changeParams.TBL_ParameterInfo.StandardValueColumn + " IS NULL");
                    //  設定されていないパラメータは削除する
                    foreach (var delRow in delList)
                    {
                        // Rows are removed through the array returned by Select rather than while
                        // enumerating Rows, so the removals do not disturb the loop.
                        changeParams.TBL_ParameterInfo.Rows.Remove(delRow);
                    }
                }
                return changeParams.TBL_ParameterInfo;
            }
        }

        /// <summary>
        ///データ型辞書を得る
        /// </summary>
        private Dictionary<string, DataTypeBase> TypeDictionary
        {
            get
            {
                // The dictionary is created once, so the table-type handler below is attached only
                // once.
                if (typeDictCache == null)
                {
                    //  データ型辞書を作成する
                    typeDictCache = DataTypeManager.CreateDataTypeDictionary(
                        this.Axis.TBL010Amp[0].PatternCode,
                        this.Axis.AmpId, ApplicationSettingsManager.Instance.DbLanguageCode);

                    //  テーブル型に親値参照のイベントハンドラを追加する
                    var tableType = typeDictCache["10"] as DataTypeTable;
                    // The as cast yields null when the entry for code 10 is not a DataTypeTable,
                    // and then no handler is attached.
                    if (tableType != null)
                        tableType.RequireParamValue += (int addr) =>
                        {
                            // Table-type rows ask for their parent parameter value through this
                            // handler. The answer comes from tableParentCache or from the
                            // amplifier.
                            return this.getTableParentValue(addr);
                        };
                }
                return typeDictCache;
            }
        }

        /// <summary>
        /// フォームの初期化処理
        /// </summary>
        private void initFormControls()
        {
            // propName turns a property lambda on the parameter row into that property's name for
            // each column binding. The ID column takes its name from a property of the group row
            // type instead.
            var propName = CommonUtil.CreatePropertyNameGetter<DSParameter.TBL_ParameterInfoRow>(); ;
            //  DataGridViewとFormの項目をバインドする
            dSettingChangeList_GroupColumn.DataPropertyName = propName(o => o.GroupName);
            dSettingChangeList_IDColumn.DataPropertyName = CommonUtil.GetPropertyName<DSAmpInfo.TBL_200_GroupRow>(o => o.GroupParamID);
            dSettingChangeList_NameColumn.DataPropertyName = propName(o => o.Name);
            dSettingChangeList_CurrentValueColumn.DataPropertyName = propName(o => o.NowValueDisplayString);
            dSettingChangeList_ChangeValueColumn.DataPropertyName = propName(o => o.StandardValueDisplayString);
            dSettingChangeList_UnitColumn.DataPropertyName = propName(o => o.Unit);

            //  DataGridViewの各列を自動生成しない
            //  (Visual Studioで編集するとき。DBに情報を紐づけてある列だけを表示する)
            this.dSettingChangeList.AutoGenerateColumns = false;

            //  セルが描画される時の処理を追加する
            dSettingChangeList.CellFormatting += dInitParametersList_CellFormatting;

            //  フィルタチェックボックスの値が変わった時の処理を
            dOptShowOnlyModify.CheckedChanged += (s, a) =>
                {
                    // Reapplies the filter at once. The designer starts the box checked, and the
                    // handler is attached afterwards, so the first filter comes from
                    // OnPrepareLoad.
                    this.updateParameterListFilter(dOptShowOnlyModify.Checked);
                };

            // アプリケーション設定を取得
            var appSettings = ApplicationSettingsManager.Instance;

            // アプリケーション設定の注意事項表示アプリケーション設定がない場合は 定番とは異なる点・注意事項 フォーム表示
            if (!appSettings.DisplayFreqResTuningParam)
            {
                // Hides all five controls the page holds, leaving a blank page that OnPageEntered
                // skips past.
                dExplain.Visible = false;
                dOptShowOnlyModify.Visible = false;
                dInformationPanel.Visible = false;
                dSettingChangeList.Visible = false;
                dTopCaption.Visible = false;
            }
        }

        /// <summary>
        /// セルが描画される時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dInitParametersList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //  インデックスの有効性チェックする
            bool status = (0 <= e.RowIndex && e.RowIndex < this.dSettingChangeList.RowCount);
            // An index outside the grid's rows is ignored, so those cells keep their default
            // style.
            if (status)
            {
                //  データバインド対象の行が得られることを確認する
                var bound = dSettingChangeList.Rows[e.RowIndex].DataBoundItem as DataRowView;
                // A cell is coloured only when its row is bound to a parameter row and both
                // display strings are present and differ. Every cell of that row passes the same
                // test, so the whole row turns pink.
                var row = bound == null ? null : bound.Row as DSParameter.TBL_ParameterInfoRow;

                //  標準値と現在値が異なる場合はセルの背景色を変更する
                if (row != null
                    && !row.IsStandardValueDisplayStringNull()
                    && !row.IsNowValueDisplayStringNull()
                    && row.StandardValueDisplayString != row.NowValueDisplayString)
                    e.CellStyle.BackColor = DiffParamBackColor;

                //  選択状態の背景色と文字色を通常と同じにする
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                // Selection colours copy the normal ones, so a selected differing row keeps its
                // pink background.
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }


        /// <summary>
        /// テーブル親値の参照処理
        /// </summary>
        /// <param name="addr">テーブル親のパラメータアドレス</param>
        /// <returns>参照したテーブル親値</returns>
        private string getTableParentValue(int addr)
        {
            // Successful reads are cached per address until the next page entry clears the cache.
            // A null read is returned but not cached, so the next request asks the amplifier again
            // with a length of 1.
            string value = null;
            //  テーブル親値キャッシュを確認する
            if (!this.tableParentCache.TryGetValue(addr, out value))
            {
                //  アンプからテーブル親値を得る
                value = AxisUtils.ReadParameter(this.AxisNo, addr, 1);
                if (value != null)
                    this.tableParentCache[addr] = value;
            }
            return value;
        }

        /// <summary>
        /// テーブル親値キャッシュをクリアする
        /// </summary>
        private void clearTableParentValue()
        {
            this.tableParentCache.Clear();
        }


        /// <summary>
        /// DatableViewに表示するパラメータのフィルタを更新する。
        /// </summary>
        /// <param name="onlyModify">
        /// 標準値と設定値が異なるパラメータのみ表示する場合はtrue、
        /// 指定しない場合はfalse
        /// </param>
        private void updateParameterListFilter(bool onlyModify)
        {
            var paramTable = this.ChangeParameters;
            // With onlyModify set, the view keeps rows whose target and current display columns
            // differ, using the column objects in the filter text. A null filter shows every row.
            // Only the grid's view changes, not the rows OnPageLeaving walks.
            if (onlyModify)
                paramTable.DefaultView.RowFilter = paramTable.StandardValueDisplayStringColumn
                    + " <> " + paramTable.NowValueDisplayStringColumn;
            else
                paramTable.DefaultView.RowFilter = null;
        }

        /// <summary>
        /// 不要になったリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は True、破棄しない場合は False</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The base call then disposes the page
            // itself along with its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                  typeof(SettingChangePage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 =
                  new System.Windows.Forms.DataGridViewCellStyle();

            this.dTopCaption = new System.Windows.Forms.Label();
            this.dSettingChangeList = new System.Windows.Forms.DataGridView();
            this.dSettingChangeList_GroupColumn =
                  new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSettingChangeList_IDColumn =
                  new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSettingChangeList_NameColumn =
                  new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSettingChangeList_CurrentValueColumn =
                  new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSettingChangeList_ChangeValueColumn =
                  new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSettingChangeList_UnitColumn =
                  new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dAmpMotorModel =
                  new CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName();
            this.dOptShowOnlyModify = new System.Windows.Forms.CheckBox();
            this.dExplain = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dSettingChangeList)).BeginInit();
            this.dInformationPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dTopCaption
            // 
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dSettingChangeList
            // 
            this.dSettingChangeList.AllowUserToAddRows = false;
            this.dSettingChangeList.AllowUserToDeleteRows = false;
            this.dSettingChangeList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dSettingChangeList, "dSettingChangeList");
            this.dSettingChangeList.ColumnHeadersHeightSizeMode =
                  System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dSettingChangeList.Columns.AddRange(
                  new System.Windows.Forms.DataGridViewColumn[] {
                        this.dSettingChangeList_GroupColumn,
                        this.dSettingChangeList_IDColumn,
                        this.dSettingChangeList_NameColumn,
                        this.dSettingChangeList_CurrentValueColumn,
                        this.dSettingChangeList_ChangeValueColumn,
                        this.dSettingChangeList_UnitColumn});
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
            dataGridViewCellStyle1.Alignment =
                  System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "X2";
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
            resources.ApplyResources(this.dSettingChangeList_NameColumn,
                  "dSettingChangeList_NameColumn");
            this.dSettingChangeList_NameColumn.Name = "dSettingChangeList_NameColumn";
            this.dSettingChangeList_NameColumn.ReadOnly = true;
            // 
            // dSettingChangeList_CurrentValueColumn
            // 
            this.dSettingChangeList_CurrentValueColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dSettingChangeList_CurrentValueColumn,
                  "dSettingChangeList_CurrentValueColumn");
            this.dSettingChangeList_CurrentValueColumn.Name =
                  "dSettingChangeList_CurrentValueColumn";
            this.dSettingChangeList_CurrentValueColumn.ReadOnly = true;
            // 
            // dSettingChangeList_ChangeValueColumn
            // 
            this.dSettingChangeList_ChangeValueColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dSettingChangeList_ChangeValueColumn,
                  "dSettingChangeList_ChangeValueColumn");
            this.dSettingChangeList_ChangeValueColumn.Name =
                  "dSettingChangeList_ChangeValueColumn";
            this.dSettingChangeList_ChangeValueColumn.ReadOnly = true;
            // 
            // dSettingChangeList_UnitColumn
            // 
            resources.ApplyResources(this.dSettingChangeList_UnitColumn,
                  "dSettingChangeList_UnitColumn");
            this.dSettingChangeList_UnitColumn.Name = "dSettingChangeList_UnitColumn";
            this.dSettingChangeList_UnitColumn.ReadOnly = true;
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
            // dOptShowOnlyModify
            // 
            resources.ApplyResources(this.dOptShowOnlyModify, "dOptShowOnlyModify");
            this.dOptShowOnlyModify.Checked = true;
            this.dOptShowOnlyModify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dOptShowOnlyModify.Name = "dOptShowOnlyModify";
            this.dOptShowOnlyModify.UseVisualStyleBackColor = true;
            // 
            // dExplain
            // 
            this.dExplain.AutoEllipsis = true;
            this.dExplain.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.dExplain, "dExplain");
            this.dExplain.Name = "dExplain";
            // 
            // SettingChangePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dExplain);
            this.Controls.Add(this.dOptShowOnlyModify);
            this.Controls.Add(this.dInformationPanel);
            this.Controls.Add(this.dSettingChangeList);
            this.Controls.Add(this.dTopCaption);
            this.Name = "SettingChangePage";
            ((System.ComponentModel.ISupportInitialize)(this.dSettingChangeList)).EndInit();
            this.dInformationPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
