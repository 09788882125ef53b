/*
 * Fills in the error result page of a tuning run by overriding the base page's loading and display
 * steps. It loads the graph from a CSV file in the temporary folder, lists measured parameters in
 * a read-only grid bound to a cached DataTable, and shows one error message. The message ID is
 * picked from a two-column table by the run's error flag and by whether the result was a retry
 * error. initControls must run after InitializeComponent, because the grid columns it binds are
 * created there. When graph drawing finishes, the page sets which operation buttons are usable.
 */
using System.Data;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00004;

using CalvaVik.SetupSystem.SS01062.File;

namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
    /// <summary>
    /// Tuningが異常終了したときのErrorPage派生クラスです．
    /// </summary>
    public partial class ResultPageError : BaseResultPage
    {
        #region メッセージIDキーの定義
        private const string ExtMsgID_EXT_SS01062_ERRFLAG1 = "EXT_SS01062_ERRFLAG1";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG2 = "EXT_SS01062_ERRFLAG2";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG3 = "EXT_SS01062_ERRFLAG3";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG4 = "EXT_SS01062_ERRFLAG4";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG5 = "EXT_SS01062_ERRFLAG5";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG6 = "EXT_SS01062_ERRFLAG6";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG7 = "EXT_SS01062_ERRFLAG7";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG8 = "EXT_SS01062_ERRFLAG8";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG9 = "EXT_SS01062_ERRFLAG9";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG1_RO = "EXT_SS01062_ERRFLAG1_RO";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG2_RO = "EXT_SS01062_ERRFLAG2_RO";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG3_RO = "EXT_SS01062_ERRFLAG3_RO";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG4_RO = "EXT_SS01062_ERRFLAG4_RO";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG5_RO = "EXT_SS01062_ERRFLAG5_RO";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG6_RO = "EXT_SS01062_ERRFLAG6_RO";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG7_RO = "EXT_SS01062_ERRFLAG7_RO";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG8_RO = "EXT_SS01062_ERRFLAG8_RO";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG9_RO = "EXT_SS01062_ERRFLAG9_RO";
        private const string ExtMsgID_EXT_SS01062_ERRFLAG_OTHER = "EXT_SS01062_ERRFLAG_OTHER";
        /// <summary>
        /// Lookup table of message IDs: row index is the error flag minus one, column 0 is used
        /// normally and column 1 when the result kind is RetryError.
        /// </summary>
        private readonly string[,] tableExtMsgID;
        #endregion

        #region 列名の定義
        /// <summary>
        /// These names are used both to create the DataTable columns and as the grid columns'
        /// DataPropertyName, so the two always stay in step.
        /// </summary>
        private const string strColName_Parameter = "Name";
        private const string strColName_WhenErrorValue = "Valstring";
        private const string strColName_Unit = "Unit";
        #endregion

        #region フィールド変数
        /// <summary>
        /// DataGridViewに表示する情報のDataTable型の格納変数です．
        /// </summary>
        private DataTable measParamInfoList;
        /// <summary>
        /// Read by DispGrpAdjustRes without a null check, so it must be set before that step runs.
        /// </summary>
        public Data.TuningResultInfo ResultDuringTuning { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです．
        /// </summary>
        public ResultPageError()
        {
            // Rows are listed in flag order 1 to 9, so row i holds the IDs for flag i+1.
            tableExtMsgID = new string[,] {
                {ExtMsgID_EXT_SS01062_ERRFLAG1, ExtMsgID_EXT_SS01062_ERRFLAG1_RO},
                {ExtMsgID_EXT_SS01062_ERRFLAG2, ExtMsgID_EXT_SS01062_ERRFLAG2_RO},
                {ExtMsgID_EXT_SS01062_ERRFLAG3, ExtMsgID_EXT_SS01062_ERRFLAG3_RO},
                {ExtMsgID_EXT_SS01062_ERRFLAG4, ExtMsgID_EXT_SS01062_ERRFLAG4_RO},
                {ExtMsgID_EXT_SS01062_ERRFLAG5, ExtMsgID_EXT_SS01062_ERRFLAG5_RO},
                {ExtMsgID_EXT_SS01062_ERRFLAG6, ExtMsgID_EXT_SS01062_ERRFLAG6_RO},
                {ExtMsgID_EXT_SS01062_ERRFLAG7, ExtMsgID_EXT_SS01062_ERRFLAG7_RO},
                {ExtMsgID_EXT_SS01062_ERRFLAG8, ExtMsgID_EXT_SS01062_ERRFLAG8_RO},
                {ExtMsgID_EXT_SS01062_ERRFLAG9, ExtMsgID_EXT_SS01062_ERRFLAG9_RO}
            };
            // Builds the designer controls that initControls then binds to the DataTable columns.
            InitializeComponent();
            initControls();
        }
        #endregion

        #region ページの処理 一連の流れ (baseオーバーライド)
        #region OnPrepareLoadメソッド
        protected override void OnPrepareLoad()
        {
            base.OnPrepareLoad();
        }
        #endregion
        #region OnPageEnteringメソッド
        protected override bool OnPageEntering(PageBase prevPage, Data.TuningCommonInfo.Navigate reason)
        {
            // Sets the error caption on every entry, before the base entry logic's result is
            // returned.
            ResultCaption = Properties.Resources.Str_ResultPageErrorCaption;
            return base.OnPageEntering(prevPage, reason);
        }
        #endregion
        #region LoadInputAp1Filesメソッド
        protected override bool LoadInputAp1Files()
        {
            return base.LoadInputAp1Files();
        }
        #endregion
        #region  LoadAdjustResultメソッド
        protected override bool LoadAdjustResult()
        {
            return base.LoadAdjustResult();
        }
        #endregion
        #region LoadGraphDataメソッド
        /// <summary>
        /// グラフを描画するための情報をロードして，ctrlGraphTraceに設定します．
        /// </summary>
        /// <returns>正常終了した場合はtrue，異常終了した場合はfalse</returns>
        protected override bool LoadGraphData()
        {
            //Create Wavedata Table
            ctrlGraphTrace.CreateGraphTables();
            string strTempFileName;
            string strTempFilePath;
            string strTempFullPath;

            // The file name comes from formatting a resource pattern with NumberOfMeasurements,
            // and the file is looked up in the temporary folder.
            strTempFileName = string.Format(Properties.Resources.Name_File_Input3, NumberOfMeasurements);
            strTempFilePath = FileManagerPTuning.GetTemporaryFolderPath();
            strTempFullPath = System.IO.Path.Combine(strTempFilePath, strTempFileName);

            //Create Graph
            ctrlGraphTrace.VisibleWaveSelect = false;
            ctrlGraphTrace.LoadingDataFile_csv(strTempFullPath);
            // Reports success once the load call returns; no result from the CSV load is checked
            // here.
            return true;
        }
        #endregion
        #region DispGrpMeasValメソッド
        /// <summary>
        /// PTuningAdjustResult書き込んだインスタンスを元に，計測結果情報を画面に表示します．
        /// </summary>
        /// <returns></returns>
        protected override bool DispGrpMeasVal()
        {
            DataRow newRow;
            // The cached table is not cleared here, so each call appends its rows after any rows
            // already in it.
            foreach (var info in dataAdjustRes.MeasureData)
            {
                newRow = MeasParamInfoList.NewRow();
                newRow[strColName_Parameter] = info.ParameterName;
                newRow[strColName_WhenErrorValue] = info.ValueString;
                newRow[strColName_Unit] = info.UnitName;
                MeasParamInfoList.Rows.Add(newRow);
            }

            // Bound after all rows are added; because AutoGenerateColumns is off, only the three
            // designer columns appear.
            dgvMeasureVal.DataSource = MeasParamInfoList;
            return true;
        }
        #endregion
        #region  DispGrpAdjustResメソッド
        /// <summary>
        /// 画面上部の結果を描画するインスタンスを元に結果情報を画面に表示します．
        /// </summary>
        /// <returns>表示に成功した場合はtrue</returns>
        protected override bool DispGrpAdjustRes()
        {
            // Cleared first so that if the message lookup fails below, the box is left empty.
            txtErrorMessage.Text = string.Empty;

            int colSelect;
            // RetryError selects column 1 of tableExtMsgID; every other result kind selects column
            // 0.
            switch (ResultDuringTuning.Result)
            {
                case Data.TuningResultInfo.ResultKind.RetryError:
                    colSelect = 1;
                    break;
                default:
                    colSelect = 0;
                    break;
            }

            // Fallback ID, kept when the flag has no row in the table.
            string strMessageID = ExtMsgID_EXT_SS01062_ERRFLAG_OTHER;

            try
            {
                // Example: ErrorFlag 3 with RetryError gives index 2 and column 1, which is
                // ERRFLAG3_RO; ErrorFlag 0 or 10 gives an index outside 0..8, and the exception is
                // swallowed so strMessageID stays ERRFLAG_OTHER.
                int index = dataAdjustRes.ErrorFlag - 1;
                strMessageID = this.tableExtMsgID[index, colSelect];
            }
            catch
            {
            }

            // A null result means the ID has no text in the external resources; the user then gets
            // error dialog MSG_E006 and the step returns false with the box still empty.
            string strMessage = ExternalResourceManager.Instance.GetString(strMessageID);
            if (strMessage == null)
            {
                // エラーメッセージリソースファイル読み込み手続たりないの場合
                string message = SS00002.MessageManager.GetMessage("MSG_E006");
                SS00002.MessageManager.Show(message, this.ErrorDialogTitle, SS00002.MessageManager.MessageType.Error);
                return false;
            }

            txtErrorMessage.Text = strMessage;

            return true;
        }
        #endregion
        #region  GraphDispCompletedメソッド
        /// <summary>
        /// LoadGraphDataで行っていたグラフ描画処理が完了した時に呼ばれます．
        /// ctrAnalogChsチェックボックスの有効化を行います．
        /// </summary>
        protected override void GraphDispCompleted()
        {
            // Runs only after graph drawing is done, so the analog channel controls are enabled
            // only once there is data to update.
            enableUpdateGraphAnalogChs();

            // Buttons 1 and 4 are enabled here and buttons 2 and 3 are disabled.
            btnOperation1.Enabled = true;
            btnOperation2.Enabled = false;
            btnOperation3.Enabled = false;
            btnOperation4.Enabled = true;
        }
        #endregion
        #endregion
        #region DataTable作成プロパティ
        /// <summary>
        /// Created lazily on first read. The first read happens in initControls during
        /// construction, so later readers always get the same table with three string columns.
        /// </summary>
        private DataTable MeasParamInfoList
        {
            get
            {
                if (measParamInfoList == null)
                {
                    measParamInfoList = new System.Data.DataTable();
                    measParamInfoList.Columns.Add(strColName_Parameter, typeof(string));
                    measParamInfoList.Columns.Add(strColName_WhenErrorValue, typeof(string));
                    measParamInfoList.Columns.Add(strColName_Unit, typeof(string));
                }
                return measParamInfoList;
            }
        }
        #endregion
        #region コントロールの設定
        /// <summary>
        /// GUIの設定を行います．
        /// </summary>
        private void initControls()
        {
            // Each grid column is bound by name to the matching DataTable column, so cells fill
            // from the row fields set in DispGrpMeasVal.
            dgvMeasureVal_Parameter.DataPropertyName = MeasParamInfoList.Columns[strColName_Parameter].ColumnName;
            dgvMeasureVal_WhenError.DataPropertyName = MeasParamInfoList.Columns[strColName_WhenErrorValue].ColumnName;
            dgvMeasureVal_Unit.DataPropertyName = MeasParamInfoList.Columns[strColName_Unit].ColumnName;
            // Turned off so that binding the DataTable does not add extra grid columns beside the
            // three designer columns.
            dgvMeasureVal.AutoGenerateColumns = false;
        }
        #endregion
    }
}
