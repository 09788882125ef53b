/*
 * Shows one parameter row and hosts an editor control chosen by the row's data type code. The
 * constructor stores the pattern code, amp IDs, row and table selection mode, then calls
 * InitControls, which fills the header labels and calls LoadEditControl. LoadEditControl loads
 * extra lookup data for types "10" and "20", creates the matching CtrlParameterEditBase subclass,
 * hands it the row and IDs, and places it in pnlEditControl. CheckEdit and SetValue forward to
 * that editor, and GetValue is passed to the table loader as a callback so it can read other rows'
 * values by address.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// パラメータ編集行ユーザコントロールのベースクラス
    /// </summary>
    [ToolboxItem(false)]
    public partial class CtrlEditRowBase : UserControl
    {
        #region enum TableDataSelectModes
        /// <summary>
        /// テーブルデータ選択モード
        /// </summary>
        public enum TableDataSelectModes
        {
            /// <summary>
            /// DataGridViewのセルのリストボックス編集
            /// </summary>
            Grid,
            /// <summary>
            /// ComboBoxのリストボックス
            /// </summary>
            ComboBox
        }
        #endregion enum TableDataSelectModes

        #region private member
        /// <summary>
        /// 機種パターンコード
        /// </summary>
        private string strPtnCode;
        /// <summary>
        /// アンプ大分類
        /// </summary>
        private string strAmpMainID;
        /// <summary>
        /// アンプ中分類
        /// </summary>
        private string strAmpSubID;
        /// <summary>
        /// 編集のパラメータ行
        /// </summary>
        private CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow rowEdit;

        /// <summary>
        /// 編集コントロール
        /// </summary>
        private CtrlParameterEditBase ctrlEdit;
        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ptncode">機種パターンコード</param>
        /// <param name="mainid">アンプ大分類</param>
        /// <param name="subid">アンプ中分類</param>
        /// <param name="row">パラメータ行</param>
        public CtrlEditRowBase(string ptncode,
                     string mainid, string subid,
                     CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow row)
            :this(ptncode, mainid, subid, row, TableDataSelectModes.Grid)
        {
            
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ptncode">機種パターンコード</param>
        /// <param name="mainid">アンプ大分類</param>
        /// <param name="subid">アンプ中分類</param>
        /// <param name="row">パラメータ行</param>
        /// <param name="tableSelMode">テーブルデータ選択モード</param>
        public CtrlEditRowBase(string ptncode,
                     string mainid, string subid,
                     CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow row,
            TableDataSelectModes tableSelMode)
        {
            // Must run before InitControls, which writes into the labels and panel created here.
            this.InitializeComponent();

            this.strPtnCode = ptncode;
            this.strAmpMainID = mainid;
            this.strAmpSubID = subid;
            this.rowEdit = row;
            // Set before InitControls because LoadEditControl reads this mode when it picks the
            // editor for type "10".
            this.TableDataSelectMode = tableSelMode;

            //表示機能の初期化
            InitControls();
        }
        #endregion

        #region property
        /// <summary>
        /// コントロールの編集行
        /// </summary>
        public CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow EditRow
        {
            get
            {
                // This is the same row object handed to the editor in LoadEditControl, so whatever
                // the editor writes into it is visible through this property.
                return rowEdit;
            }
        }
        /// <summary>
        /// テーブルデータ選択モード
        /// </summary>
        public TableDataSelectModes TableDataSelectMode { get; set; }
        #endregion
  
        #region public method
        /// <summary>
        /// コンポーネント表示初期化
        /// </summary>
        public void InitControls()
        {
            // Two-digit uppercase hex for the group case, for example Address_ID 10 shown as
            // "name-0A".
            string cGroupAddressFmt = "X2";

            //アドレスまたはグループ番号のコントロール初期化
            if (rowEdit[((SetupSystem.SS00081.DSParameter.TBL_ParameterInfoDataTable)rowEdit.Table).GroupIDColumn] == DBNull.Value)
            {
                //グループなしの場合アドレス
                this.lblAddress.Text = ApplicationResourceManager.GetString("SS02000_001");
                // Without a group the address gets six hex digits, so 10 becomes "00000A".
                cGroupAddressFmt = "X6";
            }
            else
            {
                //グループありの場合グループ番号
                this.lblAddress.Text = ApplicationResourceManager.GetString("SS02000_002");
            }

            //グループアドレスをハイフンで連結して表示
            this.lblGroup.Text = rowEdit.GroupNameMaintenance + "-" + rowEdit.Address_ID.ToString(cGroupAddressFmt);
            //記号の初期化表示
            this.lblSymbol.Text = CommonUtil.NullEmpty(rowEdit.Symbol);
            //名前の初期化表示
            this.lblName.Text = CommonUtil.NullEmpty(rowEdit.Name);
            //現在値
            this.lblNowValue.Text = CommonUtil.NullEmpty(rowEdit.NowValueDisplayString);
            //標準値
            this.lblStandardValue.Text = CommonUtil.NullEmpty(rowEdit.StandardValueDisplayString);

            //コンポーネント生成表示
            LoadEditControl();       
        }
        /// <summary>
        /// コントロールの編集行の値をチェックを行う
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckEdit()
        {
            // The result comes entirely from the editor created in LoadEditControl.
            return ctrlEdit.CheckEdit();
        }
        /// <summary>
        /// コントロール値を編集行に設定する
        /// </summary>
        public void SetValue()
        {
            // The editor copies its value into the row it was given in LoadEditControl.
            ctrlEdit.SetValue();
        }
        #endregion
        #region private member
        /// <summary>
        /// データタイプコードから選択コントールの生成
        /// </summary>
        private void LoadEditControl()
        {
            DSParameterInfo dataTypeTable = null;
            // Wraps GetValue so the table loader can look up other parameters' values by address
            // while it builds the item list.
            var callback= new DSParameterInfo.ParentValue(GetValue);

            
                // Casts the row's owning dataset to DSParameter, so the row must belong to a table
                // in a DSParameter dataset.
                SetupSystem.SS00081.DSParameter dsParam=(SetupSystem.SS00081.DSParameter)rowEdit.Table.DataSet;
                
                // Only types "20" and "10" load extra lookup data; for every other type
                // dataTypeTable stays null when it is handed to the editor.
                if (rowEdit.DataTypeCode.Equals("20"))
                {
                    //モードセレクトの場合は桁数情報取得
                    dataTypeTable = new DSParameterInfo();

                    // Loads digit information keyed by pattern code, main ID and MasterCode;
                    // short.Parse throws if MasterCode is not a valid short.
                    dataTypeTable.Load_MorecDenomEdit(
                        strPtnCode,
                        strAmpMainID,
                        short.Parse(rowEdit.MasterCode));
                }
                else if (rowEdit.DataTypeCode.Equals("10"))
                {
                    dataTypeTable = new DSParameterInfo();
                    // Loads the selectable table items for this address in the database language,
                    // passing the callback for values of other parameters.
                    dataTypeTable.Load_TableParamEdit(strPtnCode, strAmpMainID, strAmpSubID,
                        Convert.ToInt32(rowEdit[dsParam.TBL_ParameterInfo.AddressColumn]),
                        ApplicationSettingsManager.Instance.DbLanguageCode,
                        short.Parse(rowEdit.MasterCode), callback);
                    // An empty item list stops the load with an application exception carrying
                    // MSG_E020, so no table editor is built without choices.
                    if(dataTypeTable.TBL_TableEditItemList.Count<=0)throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
                }

                //現在データタイプを見てエディットコントロールを作成
                switch (rowEdit.DataTypeCode)
                {
                    case "01":
                    case "02":
                    case "03":
                    case "04":
                    case "80":
                    case "81":
                        // When a current data type is set, it decides the display: "10" gives a
                        // decimal box and "16" gives a hex box.
                        if (rowEdit[dsParam.TBL_ParameterInfo.NowDataTypeColumn] != DBNull.Value)
                        {
                            switch ((string)rowEdit[dsParam.TBL_ParameterInfo.NowDataTypeColumn])
                            {
                                case "10":
                                    ctrlEdit = new CtrlParameterEditNumberBox();
                                    break;
                                case "16":
                                    ctrlEdit = new CtrlParameterEditHex();
                                    break;
                            }
                        }
                        else
                        {
                            // With no current data type, the display the data type defaults to
                            // is used: hex for "03" and "04", decimal otherwise.
                            if (rowEdit.DataTypeCode == "03" || rowEdit.DataTypeCode == "04")
                            {
                                ctrlEdit = new CtrlParameterEditHex();
                            }
                            else
                            {
                                ctrlEdit = new CtrlParameterEditNumberBox();
                            }
                        }
                        break;
                    case "40":
                        ctrlEdit = new CtrlParameterEditMilliTime();
                        break;
                    case "08":
                        ctrlEdit = new CtrlParameterEditBitmap();
                        break;
                    case "30":
                        ctrlEdit = new CtrlParameterEditText();
                        break;
                    case "10":
                        // ComboBox mode uses a drop-down selector; Grid, the default of the
                        // four-argument constructor, uses the grid-cell list editor.
                        if (TableDataSelectMode == TableDataSelectModes.ComboBox)
                        {
                            ctrlEdit = new CtrlParameterEditTableSelect();
                        }
                        else
                        {
                            ctrlEdit = new CtrlParameterEditTable();
                        }
                        break;
                    case "20":
                        // The fraction editor is built for type "20", which uses the digit
                        // information loaded earlier through dataTypeTable.
                        ctrlEdit = new CtrlParameterEditFraction();
                        break;
                }

            //入力パネルにパラメータ編集行を割り当てる
            ctrlEdit.EditRow = rowEdit;
            // 切替コントロールにデータテーブルを割り当て
            ctrlEdit.DataTypeTables = dataTypeTable;
            // The editor gets the same pattern code and amp IDs that this row control was
            // constructed with.
            ctrlEdit.AmpMainID = strAmpMainID;
            ctrlEdit.AmpSubID = strAmpSubID;
            ctrlEdit.PatternCode = strPtnCode;

            //コントロール属性
            ctrlEdit.TabStop = true;
            // Anchoring both sides makes the editor stretch with the panel's width.
            ctrlEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      
            //コントロールの貼りつけ
            this.pnlEditControl.Controls.Clear();
            // The panel is cleared first so that calling InitControls again replaces the editor
            // instead of adding a second one.
            this.pnlEditControl.Controls.Add(ctrlEdit);
        }

        /// <summary>
        /// 指定アドレスのパラメータ値を取得する（入力値があれば入力値、なければ現在値）
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <returns>パラメータ値</returns>
        private string GetValue(int address)
        {
            // Looks rows up through the same dataset that holds the edited row, so the search
            // covers all parameters loaded alongside it.
            SetupSystem.SS00081.DSParameter dsParam = (SetupSystem.SS00081.DSParameter)rowEdit.Table.DataSet;

            // Builds a filter of the address column name, "=" and the number, for example
            // "<column>=4096", matching the address column exactly.
            DataRow[] rows = dsParam.TBL_ParameterInfo.Select(
                dsParam.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + address);
            if (rows.Length > 0)
            {
                // Starts from the current value and uses only the first matching row if several
                // share the address.
                string value = (string)rows[0][dsParam.TBL_ParameterInfo.NowValueColumn];
                // A pending input value takes precedence, for example current "5" with input "7"
                // returns "7".
                if (rows[0][dsParam.TBL_ParameterInfo.InputValueColumn] != DBNull.Value)
                {
                    value = (string)rows[0][dsParam.TBL_ParameterInfo.InputValueColumn];
                }
                return value;
            }
            // An address with no matching row yields an empty string.
            return string.Empty;
        }
        #endregion
    }
}
