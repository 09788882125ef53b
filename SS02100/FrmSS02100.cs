/*
 * Converts the parameters in a source parameter file into the layout of a chosen destination,
 * which is either a connected amplifier axis or a destination parameter data file, and shows the
 * outcome in a result dialog. The Convert button handler checks the selections and then opens a
 * progress bar. It reads the source file into a DSParameter and builds the destination
 * ParameterTable. It then creates one result item and one result row for each destination address
 * and converts each address through the conversion map, retrying held addresses after motor
 * parameter conversion. Finally it applies the checksum step, fills the result rows and opens the
 * dialog. The helpers share three pieces of form state: the `bar` field, the OpenKBN, Axis and
 * destination file fields set on each click, and the address-keyed ResultItems dictionary, which
 * the conversion classes receive through the form instance passed to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00200;
using CalvaVik.SetupSystem.SS02100.Properties;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;

namespace CalvaVik.SetupSystem.SS02100
{
    /// <summary>
    /// パラメータ変換ツール
    /// </summary>
    public class FrmSS02100 : FrmSS00101, IConversionResultCollector
    {
        /// <summary>
        /// 16進数表記の値の見出し文字列
        /// </summary>
        private const String HEX_MARK = "0x";

        /// <summary>
        /// Barクラスの変数
        /// </summary>
        private FrmProcessBar bar;

        /// <summary>
        /// 変換先パラメータファイル
        /// </summary>
        private String dstFilePath;

        /// <summary>
        /// 変換先パラメータデータのファイル管理クラス
        /// </summary>
        private ParameterFileManager dstFileMng;

        /// <summary>
        /// 変換先パラメータデータのアンプ情報取得クラス
        /// </summary>
        private DSAmpInfo dstFileDSAmpInfo;

        /// <summary>
        /// パラメータ変換画面が初期化されるときの処理.
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs before the destination group is set up, and the group's
            // initialisation is called only after its ProjectManager and Axis have been assigned,
            // so it reads this form's values rather than nulls.
            base.OnLoad(e);

            this.ConversionDestGroup.ProjectManager = this.ProjectManager;  // DestGroupのプロジェクト管理クラスに、各画面のプロジェクト管理クラスを渡す
            this.ConversionDestGroup.Axis = this.Axis;                      // また、各画面のパラメータ変換先のアンプも、DestGroupに渡す
            this.ConversionDestGroup.initParameterConversionDest();         // 各画面の値を、DestGroeupに反映し、必要なイベントを発生させる
            // The check box state is what the result dialog receives as IsLogSave when a
            // conversion completes.
            this.dLogSave.Checked = true;  // 常にチェック
        }

        /// <summary> 変換結果の表示項目情報</summary>
        private Dictionary<int, ConversionResultItem> ConversionResultItems = new Dictionary<int, ConversionResultItem>();

        #region ICollectCollector メンバ
        /// <summary>変換結果の表示項目情報を返す</summary>
        public Dictionary<int, ConversionResultItem> ResultItems
        {
            // Returns the form's own dictionary rather than a snapshot. ResultItemInitialize
            // clears and refills it on every Convert click, keyed by destination parameter
            // address, and the conversion code indexes it directly by address.
            get { return this.ConversionResultItems; }
        }
        #endregion // ICollectCollector メンバ

        #region フォーム初期化

        /// <summary>
        /// 本ツールのフォームクラスを初期化する
        /// </summary>
        public FrmSS02100()
        {
            // The designer code starts the destination group in FILE mode with a null Axis and
            // ProjectManager; OnLoad fills both in afterwards.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// ヘルプの「マニュアル」が選択されたときに実行されます.
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from opening the manual page is logged and reported with MSG_E000
                // and the form title, and the handler then returns without rethrowing.
                WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_ParameterConversion);     
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
                return;
            }
        }

        #region 「変換」ボタン

        /// <summary>
        /// 「変換」ボタンを押した時に、パラメータ変換処理を行います。
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dConvertBtn_Click(object sender, EventArgs e)
        {
            // The handler works in two phases. Everything that can fail runs inside the
            // progress-bar block and returns early after showing its own message, so no result
            // dialog appears. Control reaches the dialog block only when every step succeeds.
            DSParameter dsSrc = null;
            DSConversion dsConversionMap = new DSConversion();
            ParameterTable destParamtbl = null;

            // The destination choice is copied into form state on every click. OpenKBN selects the
            // amplifier or file path in every later helper. In file mode Axis is set to null, and
            // in amplifier mode the file path and file amp info are set to null, so each helper
            // may read only the members that match the current mode.
            this.OpenKBN = this.ConversionDestGroup.DestSelectedType;
            this.Axis = OpenKBN == OPEN_KBN.AMP ? this.ConversionDestGroup.Axis : null;
            this.dstFilePath = OpenKBN == OPEN_KBN.FILE ? this.ConversionDestGroup.SelectedFilePath : null;
            this.dstFileDSAmpInfo = OpenKBN == OPEN_KBN.FILE ? this.ConversionDestGroup.FileDSAmpInfo : null;

            // Validation runs before the progress window is created, so a missing selection shows
            // its message without opening the bar.
            if (this.isErrBeforeExecConversion()) { return; }   // 変換実行前エラーがある場合、処理を終了する

            // The `bar` field assigned here is read and advanced by ConversionFileRead,
            // ResultItemInitialize, ParameterConversion, ConvertParamRows, CreateResultTbl and
            // SetResultItem, so those helpers can only run inside this block. The maximum of 100
            // is also the scale for the 70 and 75 targets computed in ParameterConversion.
            using (this.bar = new FrmProcessBar())
            {
                this.bar.MaxValue = 100;
                this.AddOwnedForm(this.bar);
                this.bar.Text = this.Text;
                this.bar.Show();

                // 変換元パラメータファイルをロードする
                dsSrc = this.ConversionFileRead(this.ConversionSrcGroup.FilePath);
                // ConversionFileRead has already shown its own message when it returns null, so
                // this return stays silent.
                if (dsSrc == null) { return; }

                // 変換先パラメータのアンプ情報およびアドレス構成を取得する
                try
                {
                    // In amplifier mode the destination table is built from values read off the
                    // axis. In file mode the destination file is parsed and the bar advances with
                    // a step of 3. Only SetupApplicationException is caught here, because the file
                    // path turns every failure into that type carrying the MSG_W700 text.
                    destParamtbl = this.OpenKBN == OPEN_KBN.AMP ?
                                    this.GetDestParameterTable() :
                                    this.GetDestParameterTableFromDataFile(this.bar);
                }
                catch (SetupApplicationException se)
                {
                    // 変換先ファイルが読めない場合(MSG_W700)は、メッセージを出して終了する
                    MessageManager.Show(se.Message, this.Text, MessageManager.MessageType.Error);
                    return;
                }

                // 変換に使用する各データテーブルを初期化する
                this.ResultItemInitialize(destParamtbl.DSParameter, dsConversionMap.TBL_ConversionResult);

                // 変換を開始する
                if (!this.ParameterConversion(dsSrc, destParamtbl, dsConversionMap)) { return; }

                // 変換結果ファイルを作成する 
                this.CreateResultTbl(dsConversionMap, destParamtbl.DSParameter);

                // Fills the bar completely, whatever number of increments the helpers actually
                // made.
                this.bar.Value = this.bar.MaxValue;
            }

            // Reached only when conversion and result building have both succeeded. The dialog is
            // modal and is disposed by the using block once it closes.
            using (FrmConversionResult frmConversionResult = new FrmConversionResult())
            {
                this.AddOwnedForm(frmConversionResult);

                // The result table was given its rows by ResultItemInitialize and its values and
                // flags by CreateResultTbl.
                frmConversionResult.Result = dsConversionMap.TBL_ConversionResult; //All Result

                FrmConversionResult.ConvertFileInfo info = new FrmConversionResult.ConvertFileInfo();
                // Amplifier mode reads identification from Axis, and data file mode reads it from
                // the header values kept in dstFileMng.
                info.Name = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.AxisName : this.dstFileMng.Name;
                // The date is DateTime.MinValue in both modes.
                info.Date = DateTime.MinValue;
                info.AmpID = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.AmpId : this.dstFileMng.AmpID;
                info.AmpType = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.AmpModel : this.dstFileMng.AmpType;
                // The source amplifier ID and type come from the source group control, not from
                // the header that ConversionFileRead parsed.
                info.SrcAmpID = this.ConversionSrcGroup.AmpID;
                info.SrcAmpType = this.ConversionSrcGroup.AmpType;
                info.AmpNo = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.AxisNo : this.dstFileMng.Axis;
                // The motor file is the one that isErrBeforeExecConversion required to be
                // non-null, and it is the same file used for motor parameter conversion.
                info.MotorType = this.ConversionDestGroup.MotorFile.MotorType;
                info.SoftVersion = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.SoftwareVertion : this.dstFileMng.SoftVersion;
                info.ModuleVersion = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.ModuleVersion : this.dstFileMng.ModuleVersion;
                // The setup and database versions come from application settings and are the same
                // in both modes.
                info.SetupVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
                info.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;

                // The variable decimal places and units follow the same amplifier-or-file split as
                // the identification fields above.
                info.VariableDecimal1Point = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.VariableDecimalPlace1 : this.dstFileMng.VariableDecimal1Point;
                info.VariableDecimal1Unit = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.VariableUnit1 : this.dstFileMng.VariableDecimal1Unit;
                info.VariableDecimal2Point = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.VariableDecimalPlace2 : this.dstFileMng.VariableDecimal2Point;
                info.VariableDecimal2Unit = this.OpenKBN == OPEN_KBN.AMP ? this.Axis.VariableUnit2 : this.dstFileMng.VariableDecimal2Unit;

                // The destination DSParameter now holds the converted NowValue and InputValue for
                // each address.
                frmConversionResult.setConversionInfo(destParamtbl.DSParameter, info); //Adjust Result
                // The conditional yields the same boolean as Checked.
                frmConversionResult.IsLogSave = (this.dLogSave.Checked ? true : false);


                frmConversionResult.ShowDialog();
            }
        }

        /// <summary>
        /// 変換実行前のエラーをチェックする
        /// </summary>
        /// <returns>エラー有りならtrue、それ以外ならfalse</returns>
        private Boolean isErrBeforeExecConversion()
        {
            // 変換元パラメータファイルが選択されているかチェック
            if (this.ConversionSrcGroup.FilePath == String.Empty)
            {
                // The checks run in a fixed order and stop at the first failure, so at most one
                // MSG_W303 message appears; each passes a resource text that names the missing
                // selection.
                MessageManager.Show("MSG_W303", this.Text, Resources.Conversion_SelectedSrcFile);
                return true;
            }

            // 変換先パラメータファイルが選択されているかチェック
            if (this.OpenKBN == OPEN_KBN.FILE && this.ConversionDestGroup.SelectedFilePath == String.Empty)
            {
                // A destination path is required only in file mode; an amplifier destination needs
                // no file.
                MessageManager.Show("MSG_W303", this.Text, Resources.Conversion_SelectedDstFile);
                return true;
            }

            //モータファイルが選択されているかチェック
            if (null == this.ConversionDestGroup.MotorFile)
            {
                // The motor file is needed in both modes, because motor parameter conversion and
                // the result header both read it.
                MessageManager.Show("MSG_W303", this.Text, Resources.Conversion_SelectedMotorFile);
                return true;
            }

            // All selections are present.
            return false;
        }

        /// <summary>
        /// 変換元ファイルを読み込む
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>読み込んだデータ。ファイルエラーの場合はnull</returns>
        private DSParameter ConversionFileRead(String path)
        {
            // The file is read in three stages: the header, the amplifier lookup and the parameter
            // body. Each stage shows its own message and returns null on failure.
            DSParameter dsSrc = null;

            CallParamFileMng mng = new CallParamFileMng();
            // ファイルを開く
            try
            {
                // A failure to open returns before the try block below, so Close is never called
                // on a file that did not open. Once the file is open, the finally block closes it
                // on every outcome, including the early returns.
                mng.Open(path, true);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                MessageManager.Show("MSG_W030", this.Text);
                return null;
            }
            
            try
            {
                // 変換元パラメータファイル読み込み

                // ファイルヘッダー部読み込み
                Int32 headLen = 0;
                try
                {
                    // The returned header length is passed on to LoadParameter when the parameter
                    // body is read.
                    headLen = mng.LoadFileInfo();
                }
                catch (SetupApplicationException se)
                {
                    MessageManager.Show(se.Message, this.Text, MessageManager.MessageType.Error);
                    return null;
                }

                // ヘッダー部より: メインコード, サブコードを取得し、DBよりアンプ情報を取得
                this.bar.Value = this.bar.Value + 1;

                DSAmpInfo dsamp = new DSAmpInfo();
                
                // Amplifiers in the extra list skip the database lookup, so dsamp stays empty.
                // GetParameterDataSet reads TBL_010_Amp[0] only when it holds a row.
                if (!ApplicationSettingsManager.Instance.IsExtraAmpList(mng.AmpID))
                {
                    // The ID is padded on the right with '0' to eight characters and split into
                    // two four-character halves for the lookup. For example "1234AB" becomes
                    // "1234AB00", giving "1234" and "AB00". An ID longer than eight characters
                    // contributes only its first eight characters.
                    String id = mng.AmpID.PadRight(8, '0');
                    dsamp.LoadTBL_010_Amp(id.Substring(0, 4), id.Substring(4, 4));
                    // No matching row ends the read with MSG_W501.
                    if (dsamp.TBL_010_Amp.Count <= 0)
                    {
                        // 無効なアンプIDです
                        MessageManager.Show("MSG_W501", this.Text);
                        return null;
                    }
                }

                // パターンコードの取得(AmpID: Paramにいれる)
                try
                {
                    // A failure of any type while building the parameter data set is logged and
                    // shown as MSG_E021 with an empty argument array.
                    dsSrc = this.GetParameterDataSet(mng, dsamp);
                }
                catch (Exception e)
                {
                    LogManager.WriteErrorLog(e);
                    
                    // 予期せぬエラーが発生しました\r\nアプリケーションを終了します
                    MessageManager.Show("MSG_E021", this.Text, new string[] { });
                    return null;
                }

                // パラメータ部読み込み

                this.bar.Value = this.bar.Value + 1;

                try
                {
                    // The parameter values are read into dsSrc starting after the header length,
                    // with a bar step of 1.
                    mng.LoadParameter(this.bar, 1, dsSrc, headLen);
                }
                catch (SetupApplicationException se)
                {
                    // Body read failures are logged and then shown using the exception's own
                    // message text.
                    LogManager.WriteErrorLog(se);
                    MessageManager.Show(se.Message, this.Text, MessageManager.MessageType.Error);
                    return null;
                }
            }
            finally
            {
                mng.Close();
            }

            // On success dsSrc holds the parameter definitions for the source pattern code, filled
            // with the values from the file.
            return dsSrc;
        }

        /// <summary>
        /// パターンコード、メインコード、サブコード、始発アドレス、終着アドレスを格納したデータセットを返します。
        /// </summary>
        private DSParameter GetParameterDataSet(CallParamFileMng mng, DSAmpInfo dsamp)
        {
            // These defaults, an empty pattern code and addresses of 0, are used when there is no
            // amplifier row or when the axis is flagged as special.
            String pat = "";
            Int32 stadr = 0;
            Int32 edadr = 0;
            
            // ファイルを読み込まれた場合
            if ((this.Axis == null || !this.Axis.IsSpecialAmp) && 0 < dsamp.TBL_010_Amp.Count)
            {
                // Axis here is the destination axis set in dConvertBtn_Click, so in file mode it
                // is null and only the row count decides.
                DataRow row = dsamp.TBL_010_Amp[0];
                pat = (String)row[dsamp.TBL_010_Amp.PatternCodeColumn];
                // The EEPROM bounds are hex text without a prefix; for example "1000" parses to
                // 4096. A value that does not parse throws, and ConversionFileRead reports that as
                // MSG_E021.
                stadr = Int32.Parse((String)row[dsamp.TBL_010_Amp.EEPROMFromColumn], System.Globalization.NumberStyles.HexNumber);
                edadr = Int32.Parse((String)row[dsamp.TBL_010_Amp.EEPROMToColumn], System.Globalization.NumberStyles.HexNumber);
            }

            // The table uses the source file's amplifier ID and the variable decimal settings from
            // the source file header, so the definitions match the source data.
            ParameterTable table = new ParameterTable(pat, mng.AmpID, stadr, edadr,
                                                        ApplicationSettingsManager.Instance.DbLanguageCode,
                                                        mng.VariableDecimal1Point, mng.VariableDecimal1Unit,
                                                        mng.VariableDecimal2Point, mng.VariableDecimal2Unit);

            // 一括変換クエリからパラメータ情報を取得する
            table.Load();
            table.LoadAddressAux();
            // Only the data set is returned; the ParameterTable object itself goes out of scope.
            return table.DSParameter;
        }

        /// <summary>
        /// 変換を実行します。
        /// </summary>
        /// <param name="dsSrc">変換元パラメータファイルクラス</param>
        /// <param name="destParamtbl">変換先のパラメータ情報クラス</param>
        /// <param name="dsConversionMap">画面表示用テーブル変換情報クラス</param>
        private Boolean ParameterConversion(DSParameter dsSrc, ParameterTable destParamtbl, DSConversion dsConversionMap)
        {
            // The steps run in this order: data types, conversion map, an amplifier read of area 2
            // and 3 rows, a first pass over area 1 rows, an amplifier read of the rows that pass
            // skipped, motor conversion, a retry of held addresses and the checksum. Any failure
            // shows a message and returns false.
            Hashtable dataTypeTbl = null;
           
            try
            {
                // The collection is keyed by DataTypeCode; ConvertByAddress uses it to pick the
                // DataTypeBase that range-checks each value.
                dataTypeTbl = DataTypeManager.CreateDataTypeCollection(destParamtbl.PatternCode, destParamtbl.AmpID, ApplicationSettingsManager.Instance.DbLanguageCode);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                // 予期せぬエラーが発生しました\r\nアプリケーションを終了します
                MessageManager.Show("MSG_E021", this.Text);
                return false;
            }

            try
            {
                // The map is looked up from the destination main and sub IDs together with the
                // source main and sub IDs taken from the file.
                if (!this.GetConversionMap(dsConversionMap, destParamtbl, dsSrc.AmpMainID, dsSrc.AmpSubID))
                {
                    // 指定されたパラメータ変換ファイルに変換できる条件がありません。
                    MessageManager.Show("MSG_02100_E002", this.Text);
                    return false;
                }

                DSParameter dsDest = destParamtbl.DSParameter;
                // This DataTable.Select filter picks rows whose AreaKbn is 2 or 3 and that have a
                // DummyAddress. In amplifier mode their values are read from the axis before any
                // conversion starts.
                String ampCondition = "(" + dsDest.TBL_ParameterInfo.AreaKbnColumn.ColumnName + " In (2,3) And "
                                          + dsDest.TBL_ParameterInfo.DummyAddressColumn.ColumnName + " IS NOT NULL)";
                //アンプから値が取れていない場合はエラーとする
                if (OpenKBN == OPEN_KBN.AMP && !this.GetAmpValue(dsDest, ampCondition))
                {
                    // 指定されたパラメータ変換先ファイルから情報が取得できません。
                    MessageManager.Show("MSG_02100_E003", this.Text);
                    return false;
                }

                // Area 1 rows are sorted by address. This sets the order in which addresses are
                // converted and therefore the order in which held addresses are appended.
                DataRow[] destParams = dsDest.TBL_ParameterInfo.Select(
                                                            dsDest.TBL_ParameterInfo.AreaKbnColumn + "=1",
                                                            dsDest.TBL_ParameterInfo.AddressColumn.ColumnName);
                List<int> onHoldList = new List<int>();
                // The target is 70 with a maximum of 100; the first pass moves the bar toward this
                // value.
                int barValue = (int)(this.bar.MaxValue * 0.7);
                this.ConvertParamRows(destParams, dsConversionMap, dsSrc, dsDest, dataTypeTbl, onHoldList, barValue);

                //---------------------------------------
                //操作後出力
                StringBuilder destNowCondition = new StringBuilder();
                // The filter selects the area 1 rows that the first pass skips, namely those with
                // a null ParameterCode or a DataTypeCode of '30'. In amplifier mode their values
                // are therefore read from the axis after the first pass.
                destNowCondition.Append(dsDest.TBL_ParameterInfo.AreaKbnColumn.ColumnName + " = 1");
                destNowCondition.Append(" And (" + dsDest.TBL_ParameterInfo.ParameterCodeColumn.ColumnName + " is Null");
                destNowCondition.Append(" Or " + dsDest.TBL_ParameterInfo.DataTypeCodeColumn.ColumnName + " = '30')");

                //アンプから値が取れていない場合はエラーとする
                if (OpenKBN == OPEN_KBN.AMP && !this.GetAmpValue(dsDest, destNowCondition.ToString()))
                {
                    // 指定されたパラメータ変換先ファイルから情報が取得できません。
                    MessageManager.Show("MSG_02100_E003", this.Text);
                    return false;
                }

                //モータパラメータ変換処理
                ConversionMotorParameter convertMotor = new ConversionMotorParameter(this);
                // Motor conversion is given the axis in amplifier mode and the destination file's
                // amplifier info in file mode. It runs after the first pass and before held
                // addresses are retried.
                if (OpenKBN == OPEN_KBN.AMP)
                {
                    convertMotor.MotorParamConvert(dsDest, this.Axis, this.ConversionDestGroup.MotorFile);
                }
                else
                {
                    convertMotor.MotorParamConvert(dsDest, this.dstFileDSAmpInfo, this.ConversionDestGroup.MotorFile);
                }
                this.bar.Value = this.bar.Value + 1;

                // The retry pass moves the bar toward 75.
                barValue = (int)(this.bar.MaxValue * 0.75);
                if (onHoldList.Count > 0)
                {
                    // Each held address is looked up in dsDest. The list is cleared before the
                    // second pass, so any address held again in that pass is recorded but not
                    // retried a third time.
                    List<DataRow> unconvertItems = new List<DataRow>();
                    onHoldList.ForEach(x => this.GetOnHoldParameter(x, dsDest, unconvertItems));
                    DataRow[] destUnconvertParams = unconvertItems.ToArray();
                    onHoldList.Clear();

                    this.ConvertParamRows(destUnconvertParams, dsConversionMap, dsSrc, dsDest, dataTypeTbl, onHoldList, barValue);
                }
                // The bar is set to 75 even when no address was held.
                this.bar.Value = barValue;

                // チェックサム変換
                DSAmpInfo.TBL_500_SetupApplicationAddressDataTable addTbl = (OpenKBN == OPEN_KBN.AMP) ?
                            this.Axis.TBL500SetupApplicationAddress :
                            this.dstFileDSAmpInfo.TBL_500_SetupApplicationAddress;
                DSAmpInfo.TBL_010_AmpDataTable ampTbl = (OpenKBN == OPEN_KBN.AMP) ?
                            this.Axis.TBL010Amp :
                            this.dstFileDSAmpInfo.TBL_010_Amp;
                // The checksum step runs only when the returned index is positive and even. A new
                // result item with ConversionType 10 is then stored under that index as its key
                // before the checksum is set.
                int rowIndex = addTbl.SelectAddress("110", "500");
                if (rowIndex > 0 && rowIndex % 2 == 0)
                {
                    this.ResultItems[rowIndex] = new ConversionResultItem();
                    this.ResultItems[rowIndex].ConversionType = 10;
                    ParameterUtility.SetCheckSum(addTbl, ampTbl, destParamtbl);
                }
                this.bar.Value = this.bar.Value + 1;
            }
            catch (SetupApplicationException e)
            {
                // Messages raised as SetupApplicationException, such as MSG_02100_E004 from
                // ConvertParamRows, are shown but not logged.
                MessageManager.Show(e.Message, this.Text);
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure, including one raised inside a per-address conversion or
                // default step, is logged and reported as MSG_02100_E001.
                LogManager.WriteErrorLog(ex);
                
                // パラメータ変換に失敗してしまいました。\r\nツールをやり直した後に、サーボアンプに格納しているファイルを変換して下さい。
                MessageManager.Show("MSG_02100_E001", this.Text);
                return false;
            }

            // Returns true only after the checksum step has completed.
            return true;
        }

        /// <summary>
        /// 他アプリから反転している値を探す
        /// </summary>
        private bool GetConversionMap(DSConversion dsConversion, ParameterTable destParamtbl, String srcAmpMainID, String srcAmpSubID)
        {
            // The destination amplifier ID must have at least eight characters; it is split into
            // two four-character halves.
            String destAmpMainId = destParamtbl.AmpID.Substring(0, 4);
            String destAmpSubId = destParamtbl.AmpID.Substring(4, 4);

            dsConversion.LoadTBL_050_ConversionMap(destAmpMainId, destAmpSubId, srcAmpMainID, srcAmpSubID);
            // With no map rows for this ID pair there is nothing to convert by, and the caller
            // shows MSG_02100_E002.
            if (dsConversion.TBL_050_ConversionMap.Count <= 0)
            {
                return false;
            }

            // Conditions are loaded, and the pattern code is decomposed, only when map rows exist.
            dsConversion.LoadTBL_ConversionConditions();
            String patCode = destParamtbl.PatternCode;
            dsConversion.DecomposeString(patCode, destAmpMainId, destAmpSubId);

            return true;
        }

        /// <summary>
        /// アンプから値を取得する
        /// </summary>
        private bool GetAmpValue(DSParameter dsDest, string paramCondition)
        {
            // The matching rows are selected in address order and read from the amplifier through
            // ConversionBase, using the axis number.
            DataRow[] row = dsDest.TBL_ParameterInfo.Select(paramCondition, dsDest.TBL_ParameterInfo.AddressColumn.ColumnName);
            ConversionBase conv = new ConversionBase(this);
            // The axis number is parsed as a hex byte; for example "0A" gives 10 and "1F" gives
            // 31. Text that is not a one-byte hex value, such as "100", returns false, and the
            // caller shows MSG_02100_E003.
            byte axisNo = 0;
            // 軸番号を数値に変換
            if (!byte.TryParse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out axisNo))
            {
                return false;
            }

            return conv.ReadAmpParameter(row, axisNo);
        }

        /// <summary>
        /// 未変換アイテムを取得する
        /// </summary>
        private void GetOnHoldParameter(Int32 address, DSParameter dsDest, List<DataRow> rows)
        {
            // Held addresses come from rows of this same table, so the exact-address select finds
            // the row, and the first match is added.
            DataRow[] destRow = dsDest.TBL_ParameterInfo.Select(dsDest.TBL_ParameterInfo.AddressColumn.ColumnName + " = " + address);
            rows.Add(destRow[0]);
        }

        /// <summary>
        /// 1行ごとに変換
        /// </summary>
        private void ConvertParamRows(
            System.Data.DataRow[] rows,
            DSConversion dsConversionMap,
            DSParameter dsSrc,
            DSParameter dsDest,
            Hashtable dataTypeTbl,
            List<Int32> onHoldList,
            Int32 barValue)
        {
            // Sets how many rows are converted per bar increment, which is the row count divided
            // by the remaining distance, rounded up. For example 250 rows with the bar at 5 and a
            // target of 70 gives 250 / 65 = 3 remainder 55, so 4 rows per step. If the bar already
            // equals the target, the interval stays at Int32.MaxValue and the bar does not move.
            Int32 barcountUp = barValue - this.bar.Value;
            Int32 icountUp = Int32.MaxValue;

            if (0 != barcountUp)
            {
                icountUp = rows.Length / barcountUp;
                if (0 != rows.Length % barcountUp)
                {
                    icountUp += 1;
                }
            }

            Int32 count = 0;
            // Holds the map row for the current address and is reassigned on each iteration.
            DSConversion.TBL_050_ConversionMapRow convMap = null;

            foreach (System.Data.DataRow row in rows)
            {
                DSParameter.TBL_ParameterInfoRow rowdst = (DSParameter.TBL_ParameterInfoRow)row;

                //変換対象(パラメータコード属性無し、状態型データを除く
                if (rowdst.IsParameterCodeNull() || rowdst.DataTypeCode == "30")
                {
                    // Reserve rows and data type '30' rows are marked with ConversionType 1, and
                    // their values are left as they are. ResultItemInitialize has already added
                    // every area 1 address, so the indexer finds the item.
                    this.ResultItems[rowdst.Address].ConversionType = 1;
                    continue;
                }

                //アドレスごとの条件を取得
                DataRow[] conditions = dsConversionMap.TBL_050_ConversionMap.Select(
                    dsConversionMap.TBL_050_ConversionMap.AddressColumn.ColumnName + " = " + rowdst.Address);

                // Only the first map row for an address is used. An address with no map row
                // throws, and that aborts the whole conversion through the catch in
                // ParameterConversion.
                if (conditions.Length > 0)
                {
                    convMap = (DSConversion.TBL_050_ConversionMapRow)conditions[0];
                }
                else
                {
                    // パラメータ変換マップテーブルにアドレスが存在しません。
                    throw new SetupApplicationException("MSG_02100_E004");
                }

                //アドレスごとの変換
                this.ConvertByAddress(rowdst,
                                        dsConversionMap,
                                        convMap,
                                        dsSrc,
                                        dsDest,
                                        dataTypeTbl,
                                        onHoldList);

                //バーの進行処理
                count++;
                // Skipped rows do not count toward the bar, because they continue before this
                // point.
                if (count >= icountUp)
                {
                    count = 0;
                    this.bar.Value = this.bar.Value + 1;
                }
            }
        }

        /// <summary>
        /// アドレス単位で変換処理を実行します。
        /// </summary>
        /// <param name="row">パラメータ情報</param>
        /// <param name="condition">変換条件</param>
        /// <param name="dsSrc">変換元パラメータの格納用データセット</param>
        /// <param name="dataTypeTbl">データ型取得用ハッシュテーブル</param>
        /// <param name="onHoldList">未変換リスト</param>
        private void ConvertByAddress(
            DSParameter.TBL_ParameterInfoRow row,
            DSConversion dsConversionMap,
            DSConversion.TBL_050_ConversionMapRow condition,
            DSParameter dsSrc,
            DSParameter dsDest,
            Hashtable dataTypeTbl,
            List<Int32> onHoldList)
        {
            //アンプ経由はInputValue,NowValue両方に値を置く
            if (OpenKBN == OPEN_KBN.AMP)
            {
                // In amplifier mode both values start as null here. A row that returns early
                // because its default conversion was held therefore keeps null values until it is
                // retried.
                row.SetNowValueNull();
                row.SetInputValueNull();
            }

            // 変換条件を作成
            ConversionManager cond = new ConversionManager(this, condition, row, dsSrc, dsDest, dsConversionMap, this.Axis);

            // 変換条件から、使用する変換を辞書に格納
            Dictionary<Byte, ConversionBase> convertion = cond.CreateConversionDictionary();

            //データ型クラス
            DSParameter.TBL_ParameterInfoRow check = (DSParameter.TBL_ParameterInfoRow)dsDest.TBL_ParameterInfo.NewRow();
            // Conversion works on a detached copy of the row. ConvertValue and GetDefaultValue
            // write trial values into its NowValue so the data type class can check them, and only
            // the final value is copied back to the real row at the end.
            check.ItemArray = row.ItemArray;
            // The Hashtable indexer returns null when the data type code is missing.
            DataTypeBase dataType = (DataTypeBase)(dataTypeTbl[check.DataTypeCode]);

            // 変換実行
            // 位置の記録
            this.ResultItems[check.Address].ConversionType = condition.ConversionType;

            // The first attempt uses the map's conversion type. An empty result covers a failure,
            // a held address or an empty conversion, and in each case falls through to the default
            // conversion type.
            String nowValue = this.ConvertValue(convertion, condition.ConversionType, dataType, check, onHoldList);

            //ハードウェア未対応やエラー時にデフォルト設定を取得
            if(String.Empty == nowValue)
            {
                // 実行
                nowValue = this.ConvertValue(convertion, condition.DefaultConversionType, dataType, check, onHoldList);

                // If the default conversion type is itself held, the method returns without
                // writing a value, and the address waits for the retry pass.
                if (onHoldList.Contains(check.Address))
                {
                    //取得したデフォルト設定が未対応で未変換になるのを防止
                    return;
                }

                //デフォルト設定の置き換え時にエラーは起こらないのでエラーを見なくてよい
                if (this.ResultItems[check.Address].ConversionType == 0)
                {
                    // A ConversionType still at 0 is replaced by the default type. Otherwise the
                    // default type is recorded in FailedCause.DefaultSettingCondition, so the
                    // result keeps the original type.
                    this.ResultItems[check.Address].ConversionType = condition.DefaultConversionType;
                }
                else
                {
                    this.ResultItems[check.Address].FailedCause.DefaultSettingCondition = condition.DefaultConversionType;
                }
                // If the default conversion type also gives an empty value, GetDefaultValue falls
                // back to the fixed conversion keys.
                if (String.Empty == nowValue)
                {
                    //デフォルト値を取得
                    nowValue = this.GetDefaultValue(convertion, dataType, check);
                }

            }

            // Only this assignment changes the real row's NowValue.
            row.NowValue = nowValue;
        }

        /// <summary>
        /// 変換実行
        /// </summary>
        /// <param name="conversionTypeDict">変換方法ごとの変換の辞書</param>
        /// <param name="conversionType">変換指定</param>
        /// <param name="check">値チェック用データ型クラス</param>
        /// <param name="checkRow">チェック対象のパラメータ情報</param>
        /// <param name="onHoldList">保留リスト</param>
        /// <returns>16進数文字列</returns>
        private String ConvertValue(
            Dictionary<Byte, ConversionBase> conversionTypeDict,
            Byte conversionType,
            DataTypeBase check,
            DSParameter.TBL_ParameterInfoRow checkRow,
            List<Int32> onHoldList)
        {
            // Returns the converted hex text, or String.Empty when the conversion type is not in
            // the dictionary, when the conversion holds the address, or when it throws. Each
            // failure other than a hold records Exception as the failure cause.
            String rtn = String.Empty;
            try
            {
                // 変換クラスを読み取ります
                ConversionBase convert = conversionTypeDict[conversionType];
                // NomalConversion is the state passed in, and ParamConvert may change it through
                // the ref argument.
                ConversionBase.ConversionState state = ConversionBase.ConversionState.NomalConversion;
                rtn = convert.ParamConvert(ref state);

                // The value is stored on the check row because the data type class reads the value
                // from that row.
                checkRow.NowValue = rtn;

                //保留
                if (ConversionBase.ConversionState.Unconverted == state)
                {
                    // A held address is queued for the retry pass in ParameterConversion, and the
                    // empty return lets ConvertByAddress try the default type.
                    onHoldList.Add(checkRow.Address);
                    return String.Empty;
                }

                //値の範囲のチェック(状態型でも)
                if (String.Empty != checkRow.NowValue && !check.CheckEnableString(checkRow))
                {
                    // An out-of-range value is recorded and clamped, and it is still returned as a
                    // non-empty result, so no default is applied; SetResultItem later marks the
                    // row out of range.
                    this.ResultItems[checkRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.OutOfRange;

                    //変換後の値は変換可能な最大・最小値同士に値を制限します
                    rtn = check.LimitUpperAndLower(checkRow);
                }
            }
            catch (KeyNotFoundException ke)
            {
                // A missing conversion type key is written only to the debug log.
                LogManager.WriteDebugLog(ke);
                this.ResultItems[checkRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.Exception;

                //エラーで空文字を返すとデフォルト値を取得
                return String.Empty;
            }
            catch
            {
                this.ResultItems[checkRow.Address].FailedCause.ConversionFailedCause = ConversionFailedCause.Exception;

                //エラーで空文字を返すとデフォルト値を取得
                return String.Empty;
            }

            return rtn;
        }

        /// <summary>
        /// デフォルト値の取得とチェック、置き換えを行います。
        /// </summary>
        /// <param name="conversionTypeDict">変換方法ごとの変換の辞書</param>
        /// <param name="check">値チェック用データ型クラス</param>
        /// <param name="checkRow">チェック対象のパラメータ情報</param>
        /// <returns>16進数文字列</returns>
        private String GetDefaultValue(
            Dictionary<Byte, ConversionBase> conversionTypeDict,
            DataTypeBase check,
            DSParameter.TBL_ParameterInfoRow checkRow)
        {
            //デフォルト値の置き換えを規定する
            Byte defaultValue = 6;

            // Key 6 is used when a standard value exists and key 1 when it does not. Both are
            // looked up in the same dictionary as the map's conversion types. A missing key throws
            // here, and ParameterConversion reports that as MSG_02100_E001.
            bool isNotDefineSValue = checkRow.IsStandardValueNull();

            //規格値が無い場合は初期値に置き換え
            if (isNotDefineSValue)
            {
                defaultValue = 1;
            }

            ConversionBase convert = conversionTypeDict[defaultValue];
            // The Default state is passed in rather than NomalConversion.
            ConversionBase.ConversionState state = ConversionBase.ConversionState.Default;
            String rtn = convert.ParamConvert(ref state);

            bool isChange = false;
            // An empty result or a value that fails the range check both mark the value for
            // replacement.
            if (String.Empty == rtn)
            {
                isChange = true;
            }
            else
            {
                checkRow.NowValue = rtn;

                //値の範囲のチェック(状態型でも)
                if (!check.CheckEnableString(checkRow))
                {
                    isChange = true;
                }
            }

            // Replacement needs a standard value. Under key 1 there is none, so the converted
            // value is returned as it is, even when it is empty or out of range.
            if (isChange && !checkRow.IsStandardValueNull())
            {
                Byte pum = 0;
                // PointUnderLen counts as 0 when it is null.
                if (!checkRow.IsPointUnderLenNull())
                {
                    pum = checkRow.PointUnderLen;
                }

                // The standard value text is converted to hex using the row's data type, length
                // and decimal places.
                String defaultValueString = convert.StrValueToHexStr(
                    checkRow.StandardValue, 
                    checkRow.DataTypeCode,
                    checkRow.DataLen,
                    pum);

                rtn = defaultValueString;
            }

            //結果に設定するデフォルト値の変換が行われた表記をする
            if (this.ResultItems[checkRow.Address].FailedCause.Initialized)
            {
                // When a failure cause has already been recorded, the default key goes into
                // DefaultSettingCondition. Otherwise it becomes the item's ConversionType.
                this.ResultItems[checkRow.Address].FailedCause.DefaultSettingCondition = defaultValue;
            }
            else
            {
                this.ResultItems[checkRow.Address].ConversionType = defaultValue;
            }

            return rtn;
        }

        /// <summary>
        /// 書き込み先ファイルのアドレス・パターンコードのデータセットを返します。
        /// </summary>
        private ParameterTable GetDestParameterTable()
        {
            //アドレス構成
            DSAmpInfo.TBL_010_AmpRow tbl010row = this.Axis.TBL010Amp[0];
            // The EEPROM bounds come from the first amplifier row on the axis and are parsed as
            // hex text without a prefix.
            Int32 stadr = Int32.Parse(tbl010row.EEPROMFrom, System.Globalization.NumberStyles.HexNumber);
            Int32 edadr = Int32.Parse(tbl010row.EEPROMTo, System.Globalization.NumberStyles.HexNumber);

            // 軸から読んだ現在値の写しを持つ（ParameterTable.DSParameter は読み取り専用なので、空の表に写しを取り込む）
            ParameterTable table = new ParameterTable(tbl010row.PatternCode, this.Axis.AmpId, stadr, edadr,
                ApplicationSettingsManager.Instance.DbLanguageCode,
                this.Axis.VariableDecimalPlace1, this.Axis.VariableUnit1,
                this.Axis.VariableDecimalPlace2, this.Axis.VariableUnit2);
            // No Load call is made here; the table's rows come only from the merged data set built
            // from the axis, with this form, a null argument and the form title passed in.
            table.DSParameter.Merge(SS00100.Utils.ParamUtils.CreateLoadParameters(this, this.Axis, null, this.Text).DataSet);
            return table;
        }

        /// <summary>
        /// データファイルから、書き込み先ファイルのアドレス・パターンコードのデータセットを返します。
        /// </summary>
        /// <param name="bar">進捗バー</param>
        /// <returns>変換先のパラメータ情報</returns>
        private ParameterTable GetDestParameterTableFromDataFile(FrmProcessBar bar)
        {
            ParameterTable paramTbl = null;

            // A new manager is created on each call and kept in a field, because the result dialog
            // later reads its header values.
            this.dstFileMng = new ParameterFileManager();

            try
            {
                this.dstFileMng.Open(this.dstFilePath, true);

                // The header is read first, because its length, amplifier ID and variable decimal
                // values are needed to build the table below.
                Int32 headLen = this.dstFileMng.LoadFileInfo();

                //アドレス構成
                paramTbl = new ParameterTable(this.dstFileDSAmpInfo.TBL_010_Amp[0].PatternCode, this.dstFileMng.AmpID,
                                              Int32.Parse(this.dstFileDSAmpInfo.TBL_010_Amp[0].EEPROMFrom, System.Globalization.NumberStyles.HexNumber),
                                              Int32.Parse(this.dstFileDSAmpInfo.TBL_010_Amp[0].EEPROMTo, System.Globalization.NumberStyles.HexNumber),
                                              ApplicationSettingsManager.Instance.DbLanguageCode,
                                              this.dstFileMng.VariableDecimal1Point, this.dstFileMng.VariableDecimal1Unit,
                                              this.dstFileMng.VariableDecimal2Point, this.dstFileMng.VariableDecimal2Unit);

                // Initialization is suspended while the table loads and the file values are read
                // in. The file is closed once read, as dstFileMng keeps the header values that the
                // result info uses. Any failure closes the file and is rethrown as MSG_W700.
                paramTbl.DSParameter.BeginInit();
                paramTbl.Load();
                // The file values are read after the header length, with a bar step of 3.
                this.dstFileMng.LoadParameter(bar, 3, paramTbl.DSParameter, headLen);
                paramTbl.DSParameter.EndInit();
                this.dstFileMng.Close();
            }
            catch
            {
                // Any exception, including one from Open, closes the file and is replaced by a
                // SetupApplicationException carrying the MSG_W700 text; the original exception is
                // not logged here.
                this.dstFileMng.Close();
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W700"));
            }

            return paramTbl;
        }

        /// <summary>
        /// 結果出力用テーブルを初期化します
        /// </summary>
        /// <param name="dsDest">変換先情報</param>
        /// <param name="resultTbl">結果表示用データテーブル</param>
        private void ResultItemInitialize(DSParameter dsDest, DSConversion.TBL_ConversionResultDataTable resultTbl)
        {
            // Creates one result item and one result row for each area 1 address, in address
            // order, which is the same selection that ParameterConversion and CreateResultTbl use.
            DataRow[] destRows = dsDest.TBL_ParameterInfo.Select(
                                                            dsDest.TBL_ParameterInfo.AreaKbnColumn + " =1",
                                                            dsDest.TBL_ParameterInfo.AddressColumn.ColumnName);
            // Clearing the dictionary drops the items from any earlier click. The result table
            // needs no clearing because each click creates a new DSConversion.
            this.ResultItems.Clear();
            // バーを進める
            this.bar.Value = this.bar.Value + 1;

            foreach (DataRow row in destRows)
            {
                DSParameter.TBL_ParameterInfoRow destRow = (DSParameter.TBL_ParameterInfoRow)row;

                // Add throws on a duplicate key, so each area 1 address must appear only once in
                // the table.
                this.ResultItems.Add(destRow.Address, new ConversionResultItem());

                DSConversion.TBL_ConversionResultRow resultRow = (DSConversion.TBL_ConversionResultRow)resultTbl.NewRow();
                // A null group becomes 255. The ID is shown as two hex digits, for example 10 as
                // "0A", and is left empty when there is no group.
                resultRow.GroupID = destRow.IsGroupIDNull() ? (Byte)255 : destRow.GroupID;
                resultRow.GroupName = destRow.IsGroupNameNull() ? String.Empty : destRow.GroupName;
                resultRow.ID = destRow.Address_ID;
                resultRow.IDDisplayString = destRow.IsGroupIDNull() ? String.Empty : destRow.Address_ID.ToString("X2");
                // The address is stored as six uppercase hex digits, for example 0x168D becomes
                // "00168D". SetResultItem selects on this column in the same format.
                resultRow.Address = destRow.Address.ToString("X6");
                if (destRow.IsParameterCodeNull())
                {
                    // Rows without a parameter code show a fixed symbol instead of a name.
                    resultRow.Symbol = "RESERVE DATA";
                }
                else
                {
                    resultRow.Symbol = destRow.Symbol;
                }

                resultRow.ParameterName = destRow.Name;
                // The raw standard value is copied here; SetResultItem later replaces it with its
                // hex form.
                resultRow.StandardValue = destRow.IsStandardValueNull() ? String.Empty : destRow.StandardValue;
                resultRow.Supplement = String.Empty;
                // These flags start false, and SetResultItem computes them for each row.
                resultRow.IsChanged = false;
                resultRow.IsOutOfRange = false;
                resultRow.IsNotDefault = false;
                resultRow.IsOther = false;
                resultTbl.Rows.Add(resultRow);
            }

            this.bar.Value = this.bar.Value + 1;
        }

        /// <summary>
        /// 結果ファイルを作成します
        /// </summary>
        /// <param name="dsConversionMap">テーブル変換情報データセット</param>
        /// <param name="ds">パラメータ情報データセット</param>
        private void CreateResultTbl(DSConversion dsConversionMap, DSParameter ds)
        {
            // The same area 1 rows in address order. For example, with the bar at 77 and 250 rows,
            // 250 / 23 = 10 remainder 20 gives an increment every 11 rows.
            DataRow[] rows = ds.TBL_ParameterInfo.Select(ds.TBL_ParameterInfo.AreaKbnColumn + " =1", ds.TBL_ParameterInfo.AddressColumn.ColumnName);
            Int32 barcountUp = this.bar.MaxValue - this.bar.Value;
            Int32 icountUp = Int32.MaxValue;

            if (0 != barcountUp)
            {
                icountUp = rows.Length / barcountUp;
                if (0 != rows.Length % barcountUp)
                {
                    icountUp += 1;
                }
            }

            Int32 count = 0;
            // The counter is passed by ref so that it carries over from one lambda call to the
            // next.
            rows.ToList().ForEach(x => this.SetResultItem(x, dsConversionMap, ref count, icountUp));
        }

        /// <summary>
        /// 結果箇所を設定する
        /// </summary>
        /// <param name="paramRow">パラメータ情報</param>
        /// <param name="dsConversionMap">テーブル変換情報データセット</param>
        /// <param name="icountUp">結果ファイル作成と同様の周期でバーを動かすためのカウンタ</param>
        /// <param name="count">結果ファイル作成と同様の周期でバーを動かすためのカウンタ</param>
        private void SetResultItem(DataRow paramRow, DSConversion dsConversionMap, ref Int32 count, Int32 icountUp)
        {
            DSParameter.TBL_ParameterInfoRow ParamRow = (DSParameter.TBL_ParameterInfoRow)paramRow;

            // 結果表示用データテーブルの該当アドレスの行情報を取得
            DataRow[] rows = dsConversionMap.TBL_ConversionResult.Select(
                                        dsConversionMap.TBL_ConversionResult.AddressColumn.ColumnName + " = '" + ParamRow.Address.ToString("X6") + "'");
            // The select matches the quoted six-digit hex address format written by
            // ResultItemInitialize, and the first match is used.
            DSConversion.TBL_ConversionResultRow row = (DSConversion.TBL_ConversionResultRow)rows[0];

            // 変換元値
            String srcValue = String.Empty;
            // When SourceNowValue is empty, SrcValue stays empty and IsChanged is not computed
            // below.
            if (this.ResultItems[ParamRow.Address].SourceNowValue != string.Empty)
            {
                srcValue = HEX_MARK + this.ResultItems[ParamRow.Address].SourceNowValue;
            }
            
            //変換後値
            String value = String.Empty;
            // InputValue is used when it is not null and NowValue otherwise. A null NowValue
            // concatenates to just the prefix.
            if (!ParamRow.IsInputValueNull())
            {
                value = HEX_MARK + ParamRow.InputValue;
            }
            else
            {
                value = HEX_MARK + ParamRow.NowValue;
            }

            // 規定値(アドレス168Dhは99999.7という規格、規格値を入力するという思想により、ここでも変換する)
            if (!ParamRow.IsStandardValueNull() && !string.IsNullOrEmpty(row.StandardValue))
            {
                // The raw standard value text is turned into hex with the parameter's type, length
                // and decimal places, so it can be compared with Value in the same format.
                var conversionBase = new ConversionBase(this);
                Byte pointUnderLen = 0;
                if (!ParamRow.IsPointUnderLenNull())
                {
                    pointUnderLen = ParamRow.PointUnderLen;
                }
                string stdValue = conversionBase.StrValueToHexStr(row.StandardValue, ParamRow.DataTypeCode, ParamRow.DataLen, pointUnderLen);
                row.StandardValue = HEX_MARK + stdValue;
            }
            else
            {
                // The standard value is cleared when either the parameter row or the result row
                // lacks one.
                row.StandardValue = String.Empty;
            }

            //-------------------------------------------------------
            // 特性情報
            String supplement = String.Empty;
            Boolean isOutOfRange = false;
            String supStr2 = String.Empty;

            String supStr1 = String.Empty;
            // This note is added only when no failure was recorded and ConversionType is 8, and it
            // formats MSG_02100_I017 with the item's bit position.
            if (!this.ResultItems[ParamRow.Address].FailedCause.Initialized
                && this.ResultItems[ParamRow.Address].ConversionType == 8)
            {
                //パラメータ反転ビットです。
                supStr1 = string.Format(MessageManager.GetMessage("MSG_02100_I017"), this.ResultItems[ParamRow.Address].BitPosition);
            }
            
            bool failedCause = false;
            // When a failure is recorded and the motor cause is None, the note is the failure text
            // plus either the out-of-range message, which also sets IsOutOfRange below, or the
            // default-conversion text. A motor cause of SettingsDisabled gives two fixed messages
            // instead. A recorded failure with any other motor cause gives no note.
            if (this.ResultItems[ParamRow.Address].FailedCause.Initialized
                && this.ResultItems[ParamRow.Address].motorParameterConversionFailedCause == MotorParameterConversionFailedCause.None)
            {
                supStr2 = this.ResultItems[ParamRow.Address].strFailedCause;

                if (this.ResultItems[ParamRow.Address].FailedCause.ConversionFailedCause == ConversionFailedCause.OutOfRange)
                {
                    supStr2 += MessageManager.GetMessage("MSG_02100_I015");
                    failedCause = true;
                }
                else
                {
                    supStr2 += this.ResultItems[ParamRow.Address].strDefaultConversion;
                }
            }
            else if (this.ResultItems[ParamRow.Address].motorParameterConversionFailedCause
                == MotorParameterConversionFailedCause.SettingsDisabled)
            {
                supStr2 = MessageManager.GetMessage("MSG_02100_I011");
                supStr2 += MessageManager.GetMessage("MSG_02100_I001");
            }
            else
            {
                supStr2 = string.Empty;
            }

            row.SrcValue = srcValue;
            row.Value = value;

            String supStr = String.Empty;
            // The two notes are joined with a space only when both are present.
            if(!string.IsNullOrEmpty(supStr1) && !string.IsNullOrEmpty(supStr2))
            {
                supStr = supStr1 + " " + supStr2;
            }
            else
            {
                supStr = supStr1 + supStr2;
            }
            row.Supplement = supStr;

            // ロードパラメータ由来の場合の特性
            row.IsChanged = false;
            // IsOther starts true but is recomputed at the end of the method.
            row.IsOutOfRange = false;
            row.IsNotDefault = false;
            row.IsOther = true;

            // Change, range and default flags are computed only for rows that have a parameter
            // code and a ConversionType other than 9. The prefixed values are compared as text, so
            // values count as equal only when the hex text matches exactly.
            if (!ParamRow.IsParameterCodeNull()
                && this.ResultItems[ParamRow.Address].ConversionType != 9)
            {
                if (!String.IsNullOrEmpty(row.SrcValue))
                {
                    row.IsChanged = !row.Value.CompareTo(row.SrcValue).Equals(0);
                }
                row.IsOutOfRange = failedCause;
                if (!String.IsNullOrEmpty(row.StandardValue))
                {
                    row.IsNotDefault = !row.Value.CompareTo(row.StandardValue).Equals(0);
                }
            }

            //データベースによる特性
            row.CharacteristicType = (Byte)DSConversion.CharacteristicTypes.Enable;

            // CharacteristicType defaults to Enable and is overwritten by the first map row's
            // value for the address when that value is not null.
            DSConversion.TBL_050_ConversionMapDataTable conversiontbl = dsConversionMap.TBL_050_ConversionMap;
            DataRow[] conditions = conversiontbl.Select(
                conversiontbl.AddressColumn.ColumnName + " = " + ParamRow.Address);

            if (conditions.Count() > 0)
            {
                DSConversion.TBL_050_ConversionMapRow condition = (DSConversion.TBL_050_ConversionMapRow)conditions[0];
                if (!condition.IsCharacteristicTypeNull())
                {
                    row.CharacteristicType = condition.CharacteristicType;
                }
            }
            // IsOther is true only when none of the three flags is set and the characteristic is
            // Enable.
            bool isOther = !row.IsChanged;
            isOther = isOther && !row.IsOutOfRange;
            isOther = isOther && !row.IsNotDefault;
            isOther = isOther && row.CharacteristicType == (Byte)DSConversion.CharacteristicTypes.Enable;
            
            row.IsOther = isOther;

            //バーの進行処理
            count++;
            // The bar advances with the same interval that CreateResultTbl computed.
            if (count >= icountUp)
            {
                count = 0;
                this.bar.Value = this.bar.Value + 1;
            }
        }

        #endregion

        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Container components are disposed only on an explicit dispose, and the base form
            // then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS02100));
            this.dConvertBtn = new System.Windows.Forms.Button();
            this.dCancelBtn = new System.Windows.Forms.Button();
            this.dConverionLbl = new System.Windows.Forms.Label();
            this.pnlExecPnl = new System.Windows.Forms.Panel();
            this.dLogSave = new System.Windows.Forms.CheckBox();
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.ConversionDestGroup = new CalvaVik.SetupSystem.SS02100.ParameterConversionDest();
            this.ConversionSrcGroup = new CalvaVik.SetupSystem.SS02100.ParameterConversionSrc();
            this.pnlBase.SuspendLayout();
            this.pnlExecPnl.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Font = null;
            // 
            // dConvertBtn
            // 
            this.dConvertBtn.AccessibleDescription = null;
            this.dConvertBtn.AccessibleName = null;
            resources.ApplyResources(this.dConvertBtn, "dConvertBtn");
            this.dConvertBtn.BackgroundImage = null;
            this.dConvertBtn.Font = null;
            this.dConvertBtn.Name = "dConvertBtn";
            this.dConvertBtn.UseVisualStyleBackColor = true;
            this.dConvertBtn.Click += new System.EventHandler(this.dConvertBtn_Click);
            // 
            // dCancelBtn
            // 
            this.dCancelBtn.AccessibleDescription = null;
            this.dCancelBtn.AccessibleName = null;
            resources.ApplyResources(this.dCancelBtn, "dCancelBtn");
            this.dCancelBtn.BackgroundImage = null;
            this.dCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dCancelBtn.Font = null;
            this.dCancelBtn.Name = "dCancelBtn";
            this.dCancelBtn.UseVisualStyleBackColor = true;
            // 
            // dConverionLbl
            // 
            this.dConverionLbl.AccessibleDescription = null;
            this.dConverionLbl.AccessibleName = null;
            resources.ApplyResources(this.dConverionLbl, "dConverionLbl");
            this.dConverionLbl.Font = null;
            this.dConverionLbl.Name = "dConverionLbl";
            // 
            // pnlExecPnl
            // 
            this.pnlExecPnl.AccessibleDescription = null;
            this.pnlExecPnl.AccessibleName = null;
            resources.ApplyResources(this.pnlExecPnl, "pnlExecPnl");
            this.pnlExecPnl.BackgroundImage = null;
            this.pnlExecPnl.Controls.Add(this.dLogSave);
            this.pnlExecPnl.Controls.Add(this.dCancelBtn);
            this.pnlExecPnl.Controls.Add(this.dConvertBtn);
            this.pnlExecPnl.Font = null;
            this.pnlExecPnl.Name = "pnlExecPnl";
            // 
            // dLogSave
            // 
            this.dLogSave.AccessibleDescription = null;
            this.dLogSave.AccessibleName = null;
            resources.ApplyResources(this.dLogSave, "dLogSave");
            this.dLogSave.BackgroundImage = null;
            this.dLogSave.Checked = true;
            this.dLogSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dLogSave.Font = null;
            this.dLogSave.Name = "dLogSave";
            this.dLogSave.UseVisualStyleBackColor = true;
            // 
            // dTopMenu
            // 
            this.dTopMenu.AccessibleDescription = null;
            this.dTopMenu.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.BackgroundImage = null;
            this.dTopMenu.Font = null;
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_Help});
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_Help
            // 
            this.dTopMenu_Help.AccessibleDescription = null;
            this.dTopMenu_Help.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            this.dTopMenu_Help.BackgroundImage = null;
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            this.dTopMenu_Help.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            this.dTopMenu_Help.ShortcutKeyDisplayString = null;
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.AccessibleDescription = null;
            this.dTopMenu_HelpManual.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            this.dTopMenu_HelpManual.BackgroundImage = null;
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS02100.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
            this.dTopMenu_HelpManual.Click += new System.EventHandler(this.dTopMenu_HelpManual_Click);
            // 
            // ConversionDestGroup
            // 
            this.ConversionDestGroup.AccessibleDescription = null;
            this.ConversionDestGroup.AccessibleName = null;
            this.ConversionDestGroup.AllowDrop = true;
            resources.ApplyResources(this.ConversionDestGroup, "ConversionDestGroup");
            this.ConversionDestGroup.Axis = null;
            this.ConversionDestGroup.BackgroundImage = null;
            this.ConversionDestGroup.DestSelectedType = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.FILE;
            this.ConversionDestGroup.Font = null;
            this.ConversionDestGroup.Name = "ConversionDestGroup";
            this.ConversionDestGroup.ProjectManager = null;
            // 
            // ConversionSrcGroup
            // 
            this.ConversionSrcGroup.AccessibleDescription = null;
            this.ConversionSrcGroup.AccessibleName = null;
            this.ConversionSrcGroup.AllowDrop = true;
            this.ConversionSrcGroup.AmpID = null;
            resources.ApplyResources(this.ConversionSrcGroup, "ConversionSrcGroup");
            this.ConversionSrcGroup.BackgroundImage = null;
            this.ConversionSrcGroup.FilePath = "";
            this.ConversionSrcGroup.Font = null;
            this.ConversionSrcGroup.Name = "ConversionSrcGroup";
            // 
            // FrmSS02100
            // 
            this.AcceptButton = this.dConvertBtn;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.dCancelBtn;
            this.Controls.Add(this.pnlExecPnl);
            this.Controls.Add(this.ConversionDestGroup);
            this.Controls.Add(this.dConverionLbl);
            this.Controls.Add(this.ConversionSrcGroup);
            this.Controls.Add(this.dTopMenu);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MainMenuStrip = this.dTopMenu;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSS02100";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.ConversionSrcGroup, 0);
            this.Controls.SetChildIndex(this.dConverionLbl, 0);
            this.Controls.SetChildIndex(this.ConversionDestGroup, 0);
            this.Controls.SetChildIndex(this.pnlExecPnl, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlExecPnl.ResumeLayout(false);
            this.pnlExecPnl.PerformLayout();
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>「変換元パラメータ」のグループ ボックス</summary>
        private ParameterConversionSrc ConversionSrcGroup;
       
        /// <summary>「変換」ボタン</summary>
        private Button dConvertBtn;

        /// <summary>「キャンセル」ボタン</summary>
        private Button dCancelBtn;
        
        /// <summary>説明文を保持するラベル</summary>
        private Label dConverionLbl;
       
        /// <summary>「変換先パラメータ」のグループ ボックス</summary>
        private ParameterConversionDest ConversionDestGroup;
        
        /// <summary>ボタンの設置されているパネル</summary>
        private Panel pnlExecPnl;
        
        /// <summary>
        /// Check box whose state becomes the result dialog's IsLogSave; both the designer code and
        /// OnLoad set it to checked.
        /// </summary>
        private CheckBox dLogSave;

        #region UnitTest用

        /// <summary>機能選択メニュー</summary>
        private ToolStripMenuItem dTopMenu_Help;

        /// <summary>機能選択のタブメニュー</summary>
        private SetupAppMenuStrip dTopMenu;

        /// <summary>ヘルプのマニュアルボタン</summary>
        private ToolStripMenuItem dTopMenu_HelpManual;

        #endregion
        #endregion
    }
}
