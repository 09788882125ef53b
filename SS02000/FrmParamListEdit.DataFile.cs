/*
 * Loads a parameter file into the editor, writes edits back to disk, keeps motor,
 * system-information and checksum data in sync with the loaded parameter rows, and builds and
 * prints the parameter list report. Loading goes through loadDataFile, which fills a new
 * ParameterTable and ParameterEditInfo and caches address records from the amp address table. The
 * editing, saving and report methods read those same fields (mParameterEditInfo,
 * mParamFileManager, the cached motor and checksum records), so they assume a successful load has
 * already run. Saving first turns any loaded motor file into pending InputValue rows, then
 * recomputes the checksum, then writes the file.
 */
namespace CalvaVik.SetupSystem.SS02000
{
    using System;
    using CalvaVik.SetupSystem.SS00000;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00030;
    using System.Data;
    using CalvaVik.SetupSystem.SS00070;
    using CommonUtil = CalvaVik.SetupSystem.SS00001.CommonUtil;
    using System.Linq;
    using CrystalDecisions.CrystalReports.Engine;
    using System.IO;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00081;
    using System.Drawing;
    using System.Drawing.Printing;
    using ParameterEditControls;
    using CalvaVik.SetupSystem.SS00091;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00095;
    using CalvaVik.SetupSystem.SS00100.Interfaces;
    using SS02050;

    public partial class FrmParamListEdit : CalvaVik.SetupSystem.SS00100.FrmSS00101, IParameterEditHost, IFunctionSituationListener
    {
        #region メソッド

        /// <summary>
        /// パラファイルを読む込み表示情報も更新する。
        /// </summary>
        /// <param name="filepath">補正したファイルパス</param>
        /// <param name="isNew"> 他のデータをそのまま利用するか? TRUE:新しくデータを読み込む。</param>
        /// <returns>読み込み成功:true</returns>
        private bool loadDataFileAndRefresh(string filepath, bool isNew)
        {
            // The menu and toolbar state below depends only on this result, so a failed load
            // disables file operations even if an earlier file is still held in the edit info.
            bool loadResult = loadDataFile(filepath, isNew);
            if (loadResult)
            {
                // Editor menus, export columns and checksum visibility are refreshed only on
                // success, because they read the ParameterEditInfo that loadDataFile replaces.
                prepareEditorMenu();
                storeExportColumns();
                dCheckSum.Visible = mParameterEditInfo.IsSafetyModule;
                dChkSumTitle.Visible = mParameterEditInfo.IsSafetyModule;
            }

            this.dMenuItem_FileSave.Enabled = loadResult;
            this.dMenuItem_FileSaveAs.Enabled = loadResult;
            this.dMenuItem_ExportCsv.Enabled = loadResult;
            this.dMenuItem_AddToProject.Enabled = loadResult;
            this.dMenuItem_Print.Enabled = loadResult;
            this.dMenuItem_PrintPreview.Enabled = loadResult;
            this.dMenuItem_Utility.Enabled = loadResult;
            this.dMenuItem_ParamCompare.Enabled = loadResult;
            this.dMenuItem_AmpInformation.Enabled = loadResult;
            // Runs after every menu item has been set so the toolbar mirrors the final enabled
            // state.
            this.syncToolbarState();
            return loadResult;
        }

        /// <summary>
        /// パラファイルを読む込む。
        /// </summary>
        /// <param name="filepath">補正したファイルパス</param>
        /// <param name="isNew"> 他のデータをそのまま利用するか? TRUE:新しくデータを読み込む。</param>
        /// <returns>読み込み成功:true</returns>
        private bool loadDataFile(string filepath, bool isNew)
        {
            // A missing file is reported and rejected before any cursor or progress UI is created,
            // so nothing has to be undone.
            if (!File.Exists(filepath))
            {
                //<message id="MSG_W039">パラメータファイル参照エラー
                //対象パラメータファイル（{0}）が存在しません</message>
                CalvaVik.SetupSystem.SS00002.MessageManager.Show(this, "MSG_W039", this.Text, filepath);
                return false;
            }

            // The outer try/finally only guarantees the wait cursor is reset on every return path,
            // including the early returns inside the inner blocks.
            try
            {
                Cursor = Cursors.WaitCursor;

                using (FrmProcessBar progress = new FrmProcessBar())
                {
                    // The progress form is owned by this form and disposed by the using block on
                    // every exit path.
                    AddOwnedForm(progress);
                    //<resource id="SS02000_010">パラメータデータ表示処理中...</resource>
                    progress.Text = ApplicationResourceManager.GetString("SS02000_010");
                    progress.Show(this);

                    ParameterFileManager paramFileManager = new ParameterFileManager();
                    ParameterTable table = null;

                    //<workflow id="SS02000_WF011">パラメータファイルから指定サーボアンプのパラメータデータを取り出す、を行うため。</workflow>
                    //<workflow id="SS02000_WF021">読込んだパラメータデータのエディット表示を更新、を行うため。</workflow>
                    DSAmpInfo dsAmp = new DSAmpInfo();
                    int totalLinecount;
                    int lineOffset;
                    try
                    {
                        // The file is opened once just to count its lines, then closed and opened
                        // again, so the header and parameter reads run on their own open rather
                        // than after the counting pass.
                        paramFileManager.Open(filepath, true);

                        totalLinecount = paramFileManager.GetFileLineCount();
                        paramFileManager.Close();

                        paramFileManager.Open(filepath, true);

                        //アンプ設置情報行数を取得する
                        lineOffset = paramFileManager.LoadFileInfo();


                        // AmpID is split into a 4-character main ID and a 4-character sub ID, so
                        // the ID must be at least 8 characters long; the same split fills
                        // AmpMainID and AmpSubID later.
                        dsAmp.LoadTBL_010_Amp(paramFileManager.AmpID.Substring(0, 4), paramFileManager.AmpID.Substring(4, 4));
                        // An amp with no matching TBL_010_Amp row cannot be loaded, because the
                        // pattern code and EEPROM range below all come from the first row of that
                        // table.
                        if (dsAmp.TBL_010_Amp.Count <= 0)
                        {
                            //<message id="MSG_W501">アンプ情報参照エラー
                            //選択したアンプ形式の選択情報が設定ファイルに定義されていません
                            //保守専用パラメータの欄は空白表示されます。内容を確認してください。</message>
                            MessageManager.Show(this, "MSG_W501", this.Text);
                            return false;
                        }
                        else
                        {
                            //<workflow id="SS02000_WF041">アンプありかデータが正しいかを確認、を行うため。</workflow>
                            table = new ParameterTable(
                                dsAmp.TBL_010_Amp[0][dsAmp.TBL_010_Amp.PatternCodeColumn].ToString(),
                                paramFileManager.AmpID,
                                Convert.ToInt32((string)dsAmp.TBL_010_Amp[0][dsAmp.TBL_010_Amp.EEPROMFromColumn], 16),
                                Convert.ToInt32((string)dsAmp.TBL_010_Amp[0][dsAmp.TBL_010_Amp.EEPROMToColumn], 16),
                                ApplicationSettingsManager.Instance.DbLanguageCode,
                                paramFileManager.VariableDecimal1Point,
                                paramFileManager.VariableDecimal1Unit,
                                paramFileManager.VariableDecimal2Point,
                                paramFileManager.VariableDecimal2Unit);

                            // BeginInit on the data set and table holds back initialization work
                            // during the bulk load; the finally block always pairs it with EndInit
                            // once table exists.
                            table.DSParameter.BeginInit();
                            table.DSParameter.TBL_ParameterInfo.BeginInit();
                            table.Load();

                            // The bar covers two phases: reading file lines and then updating the
                            // display of each row that has a parameter code. For example, 500
                            // lines with a 20-line header and 300 coded rows gives MaxValue 800, a
                            // starting Value of 20, and 480 lines passed to LoadParameter.
                            progress.MaxValue = totalLinecount;
                            //<workflow id="SS02000_WF031">アンプに設置されているパラメータとメモリとが同じかを確認、を行うため。つまりデータだけ更新。</workflow>
                            progress.MaxValue += table.DSParameter.TBL_ParameterInfo.Select(table.DSParameter.TBL_ParameterInfo.ParameterCodeColumn.ColumnName + " IS NOT NULL ").Length;

                            progress.Value = lineOffset;
                            // Only the lines after the amp information header are handed to
                            // LoadParameter, which starts at lineOffset and advances the same
                            // progress bar.
                            paramFileManager.LoadParameter(progress, totalLinecount - lineOffset, table.DSParameter, lineOffset);
                        }
                    }
                    catch (SetupApplicationException ex)
                    {
                        // SetupApplicationException carries a message meant for display, so it is
                        // shown as is; every other exception is logged and shown as a generic
                        // file-format message.
                        MessageManager.Show(this, ex.Message, this.Text, MessageManager.MessageType.Error);
                        return false;
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog(ex);
                        //<message id="MSG_W030">パラメータファイル読込エラー
                        //パラメータファイルが不正であるため処理が失敗しました</message>
                        MessageManager.Show(this, "MSG_W030", this.Text);
                        return false;
                    }
                    finally
                    {
                        // table is still null when the amp lookup fails, so EndInit is only called
                        // when BeginInit may have run.
                        if (table != null)
                        {
                            table.DSParameter.EndInit();
                            table.DSParameter.TBL_ParameterInfo.EndInit();
                        }
                        if (paramFileManager != null)
                        {
                            paramFileManager.Close();
                        }
                    }

                    //<workflow id="SS02000_WF051">読込んだパラメータデータのエディット表示を更新、を行うため。</workflow>
                    try
                    {
                        // The display update continues the same progress bar from where the load
                        // left off and uses MaxValue as its limit.
                        table.EditRowDisplayColumn(progress, progress.MaxValue);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog(ex);
                        //<message id="MSG_E021">プログラムエラー
                        //プログラムの実行中に、想定外のエラーが発生しました。
                        //プログラムを終了してください</message>
                        MessageManager.Show(this, "MSG_E021", this.Text);
                        return false;
                    }

                    // State is replaced only after both the load and the display update succeed,
                    // so any earlier failure returns with the previous file manager and edit info
                    // unchanged.
                    this.mParamFileManager = paramFileManager;

                    //変更、チェンジ以外の時はリストから取得したアンプ管理番号を渡していたが、既存アンプの情報を使用するので。
                    var oldEditInfo = this.mParameterEditInfo;
                    // A fresh ParameterEditInfo is built from the file header; the old one is kept
                    // only so its address table and safety flag can be reused below.
                    this.mParameterEditInfo = new ParameterEditInfo();
                    this.mParameterEditInfo.AxisNo = paramFileManager.Axis;
                    this.mParameterEditInfo.AxisName = paramFileManager.Name;
                    this.mParameterEditInfo.AmpMainID = paramFileManager.AmpID.Substring(0, 4);
                    this.mParameterEditInfo.AmpSubID = paramFileManager.AmpID.Substring(4, 4);
                    this.mParameterEditInfo.PatternCode = dsAmp.TBL_010_Amp[0][dsAmp.TBL_010_Amp.PatternCodeColumn].ToString();
                    this.mParameterEditInfo.AmpModel = paramFileManager.AmpType;
                    this.mParameterEditInfo.MotorModel = paramFileManager.MotorType;
                    this.mParameterEditInfo.ParameterTable = table;
                    this.mParameterEditInfo.ParameterWritable = true;
                    this.mParameterEditInfo.AmpInfoTable = dsAmp.TBL_010_Amp;
                    this.mParameterEditInfo.FilePath = filepath;

                    // The last write time is recorded so later checks can compare it with the file
                    // on disk.
                    this.fileTimeStamp = File.GetLastWriteTime(filepath);

                    //<workflow id="SS02000_WF061">モータとアンプだけが変更を判断、を行うため。※バイナシンクロ読みだし未対応</workflow>
                    if (isNew || oldEditInfo == null)
                    {
                        dsAmp.LoadTBL_500_SetupApplicationAddress(
                            this.mParameterEditInfo.PatternCode, this.mParameterEditInfo.AmpMainID, this.mParameterEditInfo.AmpSubID,
                            this.mParamFileManager.VariableDecimal1Point, this.mParamFileManager.VariableDecimal1Unit,
                            this.mParamFileManager.VariableDecimal2Point, this.mParamFileManager.VariableDecimal2Unit);

                        this.mParameterEditInfo.AmpAddressTable = dsAmp.TBL_500_SetupApplicationAddress;
                        this.mParameterEditInfo.IsSafetyModule = this.mParameterEditInfo.AmpAddressTable.IsSupportSafetyModule();

                        // Motor address records must be cached before motorParamInit, because
                        // getCurrentMotorInfo reads them to build the current motor info.
                        this.cacheMotorInfoAddr();
                        this.motorParamInit();
                    }
                    else
                    {
                        mParameterEditInfo.AmpAddressTable = oldEditInfo.AmpAddressTable;
                        mParameterEditInfo.IsSafetyModule = oldEditInfo.IsSafetyModule;
                    }

                    // Needs both AmpAddressTable and ParameterTable on the new edit info, so it
                    // has to run after the branch above.
                    this.loadSystemInfo();

                    base.FilePath = filepath;
                    base.AxisNoHex = paramFileManager.Axis;
                    base.AxisName = paramFileManager.Name;
                    ampMotorTypeFlame.AmpTypeName = mParamFileManager.AmpType;
                    ampMotorTypeFlame.MotorTypeName = mParamFileManager.MotorType;

                    // The checksum record is cached here, and only for safety modules, before
                    // getCheckSumValue reads it.
                    if (mParameterEditInfo.IsSafetyModule)
                    {
                        this.cacheCheckSumAddr();
                        dCheckSum.Text = this.getCheckSumValue();
                    }

                    // The title is built last, after FilePath and the axis fields on the base form
                    // have been set.
                    this.Text = base.GetFormTitle();
                }
            }
            finally 
            {
                Cursor = Cursors.Default;
            }

            return true;
        }

        /// <summary>
        /// パラファイルを保存する。
        /// </summary>
        /// <param name="filepath">補正したファイルパス</param>
        /// <param name="isNew"> 他のデータをそのまま利用するか? TRUE:新しく?</param>
        /// <returns>保存成功:true</returns>
        private bool saveDataFile(string filepath, bool isNew)
        {
            // Motor file values are written into the parameter rows before the checksum is
            // computed, so the checksum covers them; if they do not fit, nothing is written to
            // disk.
            if (!saveParameterTable())
            {
                return false;
            }
            
            // Recomputes the checksum from the address table, amp info and current parameter rows
            // before the save.
            ParameterUtility.SetCheckSum(mParameterEditInfo.AmpAddressTable, mParameterEditInfo.AmpInfoTable, mParameterEditInfo.ParameterTable);

            using (var progress = new FrmProcessBar())
            {
                progress.Text = ApplicationResourceManager.GetString("SS02000_011");
                // The progress range is the number of rows whose AreaKbn is 1, and Save is given
                // that same value.
                progress.MaxValue = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo.Select("AreaKbn=1").Length;
                try
                {
                    mParamFileManager.Open(filepath, false);

                    if (isNew)
                    {
                        // The file date is stamped only for a new file; otherwise the date read at
                        // load is written back unchanged.
                        mParamFileManager.Date = DateTime.Now;
                    }
                    mParamFileManager.Save(progress, progress.MaxValue, mParameterEditInfo.ParameterTable.DSParameter, base.AxisNoHex);

                    // FilePath and the timestamp change only after Save returns, so a failed save
                    // leaves the form pointing at the previous file.
                    base.FilePath = filepath;
                    this.fileTimeStamp = File.GetLastWriteTime(filepath);
                    this.Text = base.GetFormTitle();
                }
                catch (SetupApplicationException ex)
                {
                    MessageManager.Show(this, ex.Message, this.Text, MessageManager.MessageType.Error);
                    return false;
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    //<message id="MSG_W031">パラメータファイル保存エラー
                    //パラメータファイルの保存が失敗しました</message>
                    MessageManager.Show(this, "MSG_W031", this.Text);
                    return false;
                }
                finally
                {
                    // Closing in finally releases the file on success and on both failure paths.
                    mParamFileManager.Close();
                }

                // The timestamp is read again after Close, so the stored value is taken once the
                // file is closed.
                this.fileTimeStamp = File.GetLastWriteTime(base.FilePath);
            }


            return true;
        }

        #region データ更新操作処理

        /// <summary>
        /// Spreads the motor file's hex string values, taken in ascending ID order, across the
        /// parameter rows that start at the motor parameter start address. Returns true with no
        /// change when no motor file is loaded, and false with a warning when the values need more
        /// rows than exist.
        /// </summary>
        private bool saveParameterTable()
        {
            if (this.mParameterEditInfo.MotorFile == null)
            {
                return true;
            }

            var motorFileValue = this.mParameterEditInfo.MotorFile.DSMotorFile.TBL_MotorFile;
            var motorFileValueRows = (DSMotorFile.TBL_MotorFileRow[])(motorFileValue.Select(
                                null,
                                motorFileValue.IDColumn.ColumnName + " ASC"));
            // Rows are selected by address at or above this start address, and targetIndex walks
            // them in the order Select returns them.
            var endAddress = this.mMotorParameterStartRecord.Address;
            // モータパラメータ以降に存在する行が対象
            var paramInfo = this.mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
            var paramInfoRows = (DSParameter.TBL_ParameterInfoRow[])paramInfo.Select(
                paramInfo.AddressColumn.ColumnName + ">=" + endAddress);

            string value = null;
            string strAdd = string.Empty;
            int targetIndex = 0;
            foreach (var motorFileValueRow in motorFileValueRows)
            {
                // Any short remainder from the previous motor row is put in front, so one
                // parameter can take its bytes from two motor file rows.
                value = strAdd + motorFileValueRow.Value;
                strAdd = string.Empty;
                while (value.Length > 0)
                {
                    if (paramInfoRows.Length <= targetIndex)
                    {
                        MessageManager.Show(this, "MSG_02000_W001", this.Text);
                        return false;
                    }

                    var paramInfoRow = paramInfoRows[targetIndex];

                    // DataLen is a byte count and each byte is two hex characters, so DataLen "2"
                    // takes 4 characters.
                    var byteCount = int.Parse(paramInfoRow.DataLen) * 2;
                    // Too few characters for this parameter: they are carried to the next motor
                    // row and targetIndex stays where it is, so this same row is filled once more
                    // data arrives.
                    if (value.Length < byteCount)
                    {
                        strAdd = value;
                        value = "";
                        continue;
                    }
                    else if (value.Length > byteCount)
                    {
                        // With ByteOrder 0 the parameter takes characters from the front of the
                        // string, otherwise from the end. For "12345678" and 4-character
                        // parameters, ByteOrder 0 gives "1234" and leaves "5678"; any other
                        // ByteOrder gives "5678" and leaves "1234".
                        if (this.mParameterEditInfo.AmpInfoTable[0].ByteOrder == 0)
                        {
                            paramInfoRow.InputValue = value.Substring(0, byteCount);
                            value = value.Substring(byteCount);
                        }
                        else
                        {
                            paramInfoRow.InputValue = value.Substring(value.Length - byteCount, byteCount);
                            value = value.Substring(0, value.Length - byteCount);
                        }
                    }
                    else
                    {
                        paramInfoRow.InputValue = value;
                        value = string.Empty;
                    }

                    // The target index moves on only after a parameter has been assigned.
                    targetIndex++;
                }
            }

            return true;
        }

        /// <summary>
        /// Commits pending edits: each row's InputValue becomes NowValue and is then cleared, and a
        /// pending EditVisible becomes Visible and is cleared.
        /// </summary>
        private void updateInputValueToNowValue()
        {
            foreach (var row in this.mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo)
            {
                // BeginEdit and EndEdit group the row's field changes so they are applied
                // together.
                row.BeginEdit();

                if (!row.IsInputValueNull())
                {
                    row.NowValue = row.InputValue;
                    // When no display string was entered, the raw input value is used as the
                    // display text.
                    if (row.IsInputValueDisplayStringNull())
                    {
                        row.NowValueDisplayString = row.InputValue;
                    }
                    else
                    {
                        row.NowValueDisplayString = row.InputValueDisplayString;
                    }
                    row.SetInputValueNull();
                    row.SetInputValueDisplayStringNull();
                }

                if (!row.IsEditVisibleNull())
                {
                    row.Visible = row.EditVisible;
                    row.SetEditVisibleNull();
                }

                row.EndEdit();
            }

            // Called after the commit so the current motor info is rebuilt from the new NowValue
            // contents and any loaded motor file is dropped.
            this.motorParamInit();

            // The checksum label is refreshed only for safety modules, the only case where
            // cacheCheckSumAddr has run.
            if (this.mParameterEditInfo.IsSafetyModule)
            {
                dCheckSum.Text = this.getCheckSumValue();
            }
        }

        #endregion

        #region モータ設定処理

        /// <summary>
        /// Motor parameter editing needs both an amp main ID that allows motor settings and a
        /// module that is not a safety module.
        /// </summary>
        private bool isSupportMotorParamEdit()
        {
            var tableEnable = this.isEnableMotorSettingsByAmpID(this.mParameterEditInfo.AmpMainID);
            if (!tableEnable)
            {
                return false;
            }

            if (this.mParameterEditInfo.IsSafetyModule)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only 4-character main IDs are checked: "4012" or "8012" gives false, while "1012" or a
        /// 3-character "401" gives true.
        /// </summary>
        private bool isEnableMotorSettingsByAmpID(string ampMainID)
        {
            bool tableEnable = true;

            // 機能安全機能付き汎用フルクローズドパルス列指令タイプ、もしくは機能安全機能付きEtherCATタイプ以外
            // 未対応（ユーザパラメータにチェックサムをサポートしていない）
            if (ampMainID.Length == 4)
            {
                if (ampMainID.StartsWith("4") || ampMainID.StartsWith("8"))
                {
                    tableEnable = false;
                }
            }

            return tableEnable;
        }

        /// <summary>
        /// モータ情報のアドレスをキャッシュする
        /// </summary>
        private void cacheMotorInfoAddr()
        {
            var table = this.mParameterEditInfo.AmpAddressTable;

            // SelectRow can return null for a missing key; getCurrentMotorInfo checks the type,
            // class code and code records for null before using them.
            this.mMotorParameterStartRecord = table.SelectRow("110", "400");

            this.mMotorTypeRecord = table.SelectRow("110", "200");
            this.mMotorClassCodeRecord = table.SelectRow("110", "210");
            this.mMotorCodeRecord = table.SelectRow("110", "220");
        }

        /// <summary>
        /// モータ設定の初期化処理
        /// </summary>
        private void motorParamInit()
        {
            // Clears any loaded motor file and pending change, sets the current motor from the
            // parameter rows, then notifies listeners so views reflect the reset.
            this.mParameterEditInfo.MotorFile = null;
            this.mParameterEditInfo.CurrentMotor = this.getCurrentMotorInfo();
            this.mParameterEditInfo.ChangeMotor = null;
            this.mParameterEditInfo.NotifyChangeMotorInfo();
        }

        /// <summary>
        /// 現在のモータ設定情報取得処理
        /// </summary>
        /// <returns>モータ情報</returns>
        private MotorInfo getCurrentMotorInfo()
        {
            // All fields start as empty strings, so a missing record or row leaves that field
            // empty rather than null.
            MotorInfo mi = new MotorInfo();
            mi.Type = string.Empty;
            mi.ClassCode = string.Empty;
            mi.Code = string.Empty;

            DSParameter.TBL_ParameterInfoRow row = null;
            if (this.mMotorTypeRecord != null)
            {
                string motorType = string.Empty;
                // With data type code "30" the type spans DataLen consecutive addresses whose
                // NowValue strings are joined; DataLen "3" at address 0x100 reads 0x100, 0x101 and
                // 0x102, and skips addresses with no row.
                if (this.mMotorTypeRecord.DataTypeCode.Equals("30"))
                {
                    // byte.Parse means DataLen must be a number from 0 to 255.
                    for (int i = 0; i < byte.Parse(this.mMotorTypeRecord.DataLen); i++)
                    {
                        row = this.mParameterEditInfo.ParameterTable.DSParameter.SelectRow(this.mMotorTypeRecord.Address + i);
                        if (row != null)
                        {
                            motorType += row.NowValue;
                        }
                    }
                }
                else
                {
                    row = this.mParameterEditInfo.ParameterTable.DSParameter.SelectRow(this.mMotorTypeRecord.Address);
                    motorType = row.NowValue;
                }
                // The joined value is converted by ConvertUtil.ToAscii to give the motor type
                // text.
                mi.Type = ConvertUtil.ToAscii(motorType);
            }

            if (this.mMotorClassCodeRecord != null)
            {
                row = this.mParameterEditInfo.ParameterTable.DSParameter.SelectRow(this.mMotorClassCodeRecord.Address);
                if (row != null)
                {
                    mi.ClassCode = row.NowValue;
                }
            }

            if (this.mMotorCodeRecord != null)
            {
                row = this.mParameterEditInfo.ParameterTable.DSParameter.SelectRow(this.mMotorCodeRecord.Address);
                if (row != null)
                {
                    mi.Code = row.NowValue;
                }
            }

            return mi;
        }

        #endregion

        #region システム情報

        /// <summary>
        /// Always fills four slots, so setReportSystemInfo can read indexes 0 to 3 without null
        /// checks.
        /// </summary>
        private void loadSystemInfo()
        {
            var table = this.mParameterEditInfo.AmpAddressTable;

            var systemInfos = new SystemInfo[4];

            // システム情報 1
            systemInfos[0] = this.makeSystemInfo(table.SelectAddress("110", "100"));

            // システム情報 2
            systemInfos[1] = this.makeSystemInfo(table.SelectAddress("110", "101"));

            // システム情報 3
            systemInfos[2] = this.makeSystemInfo(table.SelectAddress("110", "102"));

            // システム情報 4
            systemInfos[3] = this.makeSystemInfo(table.SelectAddress("110", "103"));

            this.mParameterEditInfo.SystemInformations = systemInfos;
        }

        private SystemInfo makeSystemInfo(int address)
        {
            var systemInfo = new SystemInfo();
            systemInfo.Name = string.Empty;
            systemInfo.Value = string.Empty;
            // A negative address from SelectAddress, or a missing parameter row, gives a
            // SystemInfo with empty name and value.
            if (address < 0)
            {
                return systemInfo;
            }

            var row = this.mParameterEditInfo.ParameterTable.DSParameter.SelectRow(address);
            if (row == null)
            {
                return systemInfo;
            }

            systemInfo.Name = row.Name;
            // The display string is used, not the raw NowValue, so the report shows the formatted
            // value.
            systemInfo.Value = row.NowValueDisplayString;
            return systemInfo;
        }
        #endregion

        #region チェックサム機能
        /// <summary>
        /// チェックサムの編集するアドレスをキャッシュする
        /// </summary>
        private void cacheCheckSumAddr()
        {
            var table = this.mParameterEditInfo.AmpAddressTable;
            this.checkSumRecord = table.SelectRow("110", "500");
        }

        /// <summary>
        /// チェックサムの値を取得します。
        /// </summary>
        /// <returns>チェックサムの値</returns>
        private string getCheckSumValue()
        {
            var paramTable = this.mParameterEditInfo.ParameterTable;
            // Reads the row at the checksum record's address that cacheCheckSumAddr stored, so
            // that method must have run for this load.
            var row = paramTable.DSParameter.SelectRow(checkSumRecord.Address);
            return row.NowValueDisplayString;
        }
        #endregion


        #region レポート作成

        /// <summary>
        /// レポートを作成する。
        /// </summary>
        /// <returns>レポートドキュメント</returns>
        private RptParameterList createReport()
        {
            // Builds the report from the tabs in the table selection tree, fills header texts from
            // resources and file or amp data, and returns it without printing.
            RptParameterList report = new RptParameterList();

            this.setAllTextObjectFont(report, Control.DefaultFont);

            //印刷用データを作る
            DSParameter.TBL_ParameterInfoDataTable dtPrint = new DSParameter.TBL_ParameterInfoDataTable();
            // The column type is changed to string before any row is added, so it can hold the
            // formatted hex addresses set below.
            dtPrint.Address_IDColumn.DataType = typeof(string);

            DSParameter.TBL_ParameterInfoDataTable dtAll = this.mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
            foreach (var node in this.mTableEditorNodes)
            {
                // 一つの node が一つのタブに対応している。    
                if (node.TreeView != null)
                {   // TreeView ( Table選択ツリー ) に存在する場合のみ処理
                    // Only nodes in the tree that provide a report filter add rows; each node's
                    // filter is put in parentheses and its rows are sorted by Address_ID.
                    var reportable = node as ITableReportable;
                    if (reportable != null)
                    {
                        string strFilter = "(" + reportable.ReportFilter + ")";
                        DataRow[] rows = dtAll.Select(strFilter, dtAll.Address_IDColumn.ColumnName);
                        foreach (DataRow row in rows)
                        {
                            var newRow = dtPrint.NewRow();
                            // Copying ItemArray takes every column value, and the address column
                            // is then overwritten with text.
                            newRow.ItemArray = row.ItemArray;
                            // Nodes with a negative ItemID are put in group 99 under the
                            // maintenance group name and show their full address as 6 hex digits,
                            // so 4096 becomes "001000". Other rows show Address_ID as 2 hex
                            // digits, so 10 becomes "0A".
                            if (node.ItemID < 0)
                            {
                                newRow[dtPrint.Address_IDColumn.ColumnName] = Convert.ToInt32(row[dtAll.AddressColumn]).ToString("X6");
                                newRow[dtPrint.GroupIDColumn.ColumnName] = 99;
                                newRow[dtPrint.GroupNameMaintenanceColumn] = MAINTENANCE_GROUP_NAME;
                            }
                            else
                            {
                                newRow[dtPrint.Address_IDColumn.ColumnName] = Convert.ToInt32(row[dtAll.Address_IDColumn]).ToString("X2");
                            }
                            dtPrint.Rows.Add(newRow);
                        }
                    }
                }
            }


            DataView dv = new DataView(dtPrint);
            // Because the address column is now a zero-padded string, sorting by group and then
            // address puts equal-width hex values in numeric order.
            dv.Sort = dtPrint.GroupIDColumn.ColumnName + "," + dtPrint.Address_IDColumn;

            report.SetDataSource(dv);

            this.setReportText(report.secPageHeader, "txtTitle");
            this.setReportText(report.secPageHeader, "txtDate");
            this.setReportText(report.secPageHeader, "txtPage");
            this.setReportText(report.secPageHeader, "txtMotorType");
            this.setReportText(report.secPageHeader, "txtAmpType");
            // An amp source takes models from Axis and blanks the file name and date; a file
            // source takes them from the file manager and translates the file labels.
            switch (this.OpenKBN)
            {
                case OPEN_KBN.AMP:
                    ((TextObject)report.secPageHeader.ReportObjects["txtFileName"]).Text = string.Empty;
                    ((TextObject)report.secPageHeader.ReportObjects["txtFileDate"]).Text = string.Empty;

                    ((TextObject)report.secPageHeader.ReportObjects["txtMotorTypeValue"]).Text = this.Axis.MotorModel;
                    ((TextObject)report.secPageHeader.ReportObjects["txtAmpTypeValue"]).Text = this.Axis.AmpModel;
                    ((TextObject)report.secPageHeader.ReportObjects["txtFileNameValue"]).Text = string.Empty;
                    ((TextObject)report.secPageHeader.ReportObjects["txtFileDateValue"]).Text = string.Empty;
                    break;
                case OPEN_KBN.FILE:
                    this.setReportText(report.secPageHeader, "txtFileName");
                    this.setReportText(report.secPageHeader, "txtFileDate");

                    ((TextObject)report.secPageHeader.ReportObjects["txtMotorTypeValue"]).Text = mParamFileManager.MotorType;
                    ((TextObject)report.secPageHeader.ReportObjects["txtAmpTypeValue"]).Text = mParamFileManager.AmpType;
                    ((TextObject)report.secPageHeader.ReportObjects["txtFileNameValue"]).Text = Path.GetFileName(this.FilePath);
                    ((TextObject)report.secPageHeader.ReportObjects["txtFileDateValue"]).Text = this.mParamFileManager.Date.ToString();
                    break;
            }

            // The operation level label is translated, and its value comes from the current
            // application settings.
            this.setReportText(report.secPageHeader, "txtOpeLevel");
            ((TextObject)report.secPageHeader.ReportObjects["txtOpeLevelValue"]).Text = ApplicationSettingsManager.Instance.OperationLevel.OperationName;

            this.setReportSystemInfo(report);

            this.setReportText(report.secGroupHeader, "txtID");
            this.setReportText(report.secGroupHeader, "txtAddress");
            this.setReportText(report.secGroupHeader, "txtSymbol");
            this.setReportText(report.secGroupHeader, "txtName");
            this.setReportText(report.secGroupHeader, "txtNow");
            this.setReportText(report.secGroupHeader, "txtUnit");
            this.setReportText(report.secGroupHeader, "txtLower");
            this.setReportText(report.secGroupHeader, "txtUpper");
            this.setReportText(report.secGroupHeader, "txtStandard");

            return report;
        }

        /// <summary>
        /// レポート ドキュメント全体のテキスト部分のフォント設定をまとめて変更する。
        /// </summary>
        /// <param name="report"></param>
        /// <param name="setFont"></param>
        private void setAllTextObjectFont(ReportDocument report, Font setFont)
        {
            // 基本となるパラメータリスト自身のフォント設定
            Func<Font, Font> func = (designFont) =>
                new Font(setFont.FontFamily,
                    designFont.Size,            // サイズは設計時のまま
                    designFont.Style,           // フォントスタイルは設計時のまま
                    designFont.Unit,
                    designFont.GdiCharSet,
                    designFont.GdiVerticalFont);

            // レポート本文中のテキスト
            foreach (var textObject in report.ReportDefinition.ReportObjects.OfType<TextObject>())
            {
                // 設計時のフォントサイズをベースに同じフォントファミリ、スタイルを書けて設定する。
                var font = func(textObject.Font);
                textObject.ApplyFont(font);
            }

            // フィールドオブジェクトのフォントを設定
            foreach (var fieldObject in report.ReportDefinition.ReportObjects.OfType<FieldObject>())
            {
                var font = func(fieldObject.Font);
                fieldObject.ApplyFont(font);
            }

            // サブリストが有る場合は、サブリストのフォントも設定してやる
            if (!report.IsSubreport)
            {
                foreach (var subReport in report.Subreports.OfType<ReportDocument>())
                {
                    this.setAllTextObjectFont(subReport, setFont);
                }
            }
        }

        /// <summary>
        /// システム情報をパラメータ一覧レポートに設定する。
        /// </summary>
        /// <param name="report"></param>
        private void setReportSystemInfo(RptParameterList report)
        {
            var infos = this.mParameterEditInfo.SystemInformations;

            this.setReportText(report.secPageHeader, "txtSystemInfoTitle");
            ((TextObject)report.secPageHeader.ReportObjects["txtSystemInfo1NameAmp"]).Text = infos[0].Name;
            ((TextObject)report.secPageHeader.ReportObjects["txtSystemInfo1ValueAmp"]).Text = infos[0].Value;

            ((TextObject)report.secPageHeader.ReportObjects["txtSystemInfo2NameAmp"]).Text = infos[1].Name;
            ((TextObject)report.secPageHeader.ReportObjects["txtSystemInfo2ValueAmp"]).Text = infos[1].Value;

            ((TextObject)report.secPageHeader.ReportObjects["txtSystemInfo3NameAmp"]).Text = infos[2].Name;
            ((TextObject)report.secPageHeader.ReportObjects["txtSystemInfo3ValueAmp"]).Text = infos[2].Value;

            ((TextObject)report.secPageHeader.ReportObjects["txtSystemInfo4NameAmp"]).Text = infos[3].Name;
            ((TextObject)report.secPageHeader.ReportObjects["txtSystemInfo4ValueAmp"]).Text = infos[3].Value;
        }

        /// <summary>
        /// レポートを印刷する。
        /// </summary>
        /// <param name="ps">プリンター設定</param>
        private void printReport(PrinterSettings ps)
        {
            // The cursor is reset in finally even if building or printing the report throws.
            try
            {
                Cursor = Cursors.WaitCursor;

                // A new report is built for each print, so it reflects the current parameter
                // values.
                var report = this.createReport();
                // プリンター設定
                report.PrintOptions.PrinterName = ps.PrinterName;
                // 出力
                report.PrintToPrinter(ps.Copies, ps.Collate, ps.FromPage, ps.ToPage);
            }
            finally 
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// リソースと印刷用帳票のテキストを変換する。
        /// </summary>
        /// <param name="sec">セクション</param>
        /// <param name="ctrlname">テキストの場所</param>
        private void setReportText(Section sec, string ctrlname)
        {
            // The text placed at design time is passed with the report resource manager to
            // GetResourceValue, and the result replaces the text.
            TextObject obj = (TextObject)(sec.ReportObjects[ctrlname]);
            obj.Text = CommonUtil.GetResourceValue(
                obj.Text,
                CalvaVik.SetupSystem.SS02000.Properties.ResourceRptParameterList.ResourceManager);
        }
        #endregion

        #endregion
    }
}
