/*
 * Prepares parameter edit and view controls from application address info, and reads current
 * parameter values for an axis from the device. CreateLoadParameters selects rows sorted by
 * address and runs a BackgroundWorker behind a modal progress dialog. On the worker,
 * loadParameters uses createReadService to merge consecutive addresses into one request and
 * storeReadResult to write the reply into the rows. In the completion handler, updateParamDisp
 * refreshes each row's display columns. Any error from either stage is held until the dialog
 * closes and is then rethrown as one ParamLoadException. ShowLoadParameters loads every row this
 * way, then lists them in a ParamListForm filtered by operation level.
 */
namespace CalvaVik.SetupSystem.SS00100.Utils
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00001.Extensions;
    using CalvaVik.SetupSystem.SS00020;
    using CalvaVik.SetupSystem.SS00030;
    using CalvaVik.SetupSystem.SS00050;
    using CalvaVik.SetupSystem.SS00051.Services;
    using CalvaVik.SetupSystem.SS00070;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00081;
    using CalvaVik.SetupSystem.SS00090;
    using CalvaVik.SetupSystem.SS00100.Control;
    using CalvaVik.SetupSystem.SS00100.Dialog;

    using ParamInfoDataTable = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoDataTable;
    using ParamInfoRow = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow;
    using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

    public static class ParamUtils
    {
        #region 起動パラメータ読込メソッド群

        /// <summary>
        /// Thrown on failed requests, bad indexes, unexpected reply counts or blocks that store
        /// nothing; CreateLoadParameters wraps any such error in another one, keeping the first as
        /// the inner exception.
        /// </summary>
        public class ParamLoadException : Exception
        {
            public ParamLoadException(string message)
                : base(message) { }

            public ParamLoadException(string message, Exception innerEx)
                : base(message, innerEx) { }
        }

        /// <summary>
        /// Options for ShowLoadParameters; both sub-objects are created in the constructor, so
        /// callers can set their properties without null checks.
        /// </summary>
        public class ShowLoadOption
        {
            public ShowLoadOption()
            {
                this.Progress = new ProgressOption();
                this.ParamList = new ParamListOption();
            }

            public ProgressOption Progress { get; private set; }
            public ParamListOption ParamList { get; private set; }

            public class ProgressOption
            {
                public string Title { get; set; }
            }

            public class ParamListOption
            {
                /// <summary>
                /// Raised by PrepareShow after ShowLoadParameters has set every form property, so
                /// handlers can override any of them before the form is shown.
                /// </summary>
                public event Action<ParamListForm> FormInit;
                /// <summary>
                /// False by default, which limits the list to rows with Visible = 1.
                /// </summary>
                public bool ShowDisableParam { get; set; }

                internal void PrepareShow(ParamListForm form)
                {
                    if (this.FormInit != null) {
                        this.FormInit(form);
                    }
                }
            }
        }

        /// <summary>
        /// 起動パラメータ数値編集コントロールを初期化する。
        /// </summary>
        /// <param name="addrInfo">アプリケーションアドレス情報</param>
        /// <param name="numEdit">数値編集コントロール</param>
        /// <param name="useParamName">名称表示にアプリケーションアドレス名称を使用するかどうか</param>
        public static void InitNumberEditControl(AppAddrInfo addrInfo, NumberParameterEdit numEdit, bool useParamName)
        {
            // When useParamName is false, the control keeps whatever name text it already has.
            if (useParamName) {
                numEdit.NameText = addrInfo.ParameterName;
            }

            // The value data type comes from the address's byte length and sign flag.
            numEdit.ValueDataType = DataTypeUtil.GetDataType((int)addrInfo.DataLen, addrInfo.Signed);
            numEdit.ValueDecimalPlaces = addrInfo.DecimalPlaces;

            // Each limit is optional: a null limit leaves the control's bound as it was, and if
            // parsing throws, the bound is likewise left unchanged.
            if (!addrInfo.Row.IsLimitUpperNull()) {
                try {
                    numEdit.ValueMax = AxisUtils.ParseNumericDataTypeValue(addrInfo.Row.LimitUpper, addrInfo.Row);
                } catch { }
            }

            if (!addrInfo.Row.IsLimitLowerNull()) {
                try {
                    numEdit.ValueMin = AxisUtils.ParseNumericDataTypeValue(addrInfo.Row.LimitLower, addrInfo.Row);
                } catch { }
            }

            // Hex data types are shown in hexadecimal, all others in decimal.
            numEdit.ValueDisplayType = CommonUtil.IsDataTypeHex(addrInfo.DataType) ? ExtDecimalHexaInput.DecimalHexaType.Hexa :
                                       ExtDecimalHexaInput.DecimalHexaType.Decimal;
            // Unit and range use the same formatters as the other Init methods, with the range in
            // parentheses.
            numEdit.UnitText = FormatParamUnit(addrInfo);
            numEdit.RangeText = FormatParamRange(addrInfo, true);
        }

        /// <summary>
        /// 起動パラメータデータテーブル編集コントロールを初期化する。
        /// </summary>
        /// <param name="addrInfo">アプリケーションアドレス情報</param>
        /// <param name="tblEdit">データテーブル編集コントロール</param>
        /// <param name="useParamName">名称表示にアプリケーションアドレス名称を使用するかどうか</param>
        public static void InitTableEditControl(AppAddrInfo addrInfo, TableParameterEdit tblEdit, bool useParamName)
        {
            // Unlike the numeric control, no data type, limits or display base are set; only name,
            // unit and range text.
            if (useParamName) {
                tblEdit.NameText = addrInfo.ParameterName;
            }

            tblEdit.UnitText = FormatParamUnit(addrInfo);
            tblEdit.RangeText = FormatParamRange(addrInfo, true);
        }

        /// <summary>
        /// 表示用コントロールを初期化する。
        /// </summary>
        /// <param name="addrInfo">アプリケーションアドレス情報</param>
        /// <param name="sView">文字列表示コントロール</param>
        /// <param name="useParamName">名称表示にアプリケーションアドレス名称を使用するかどうか</param>
        public static void InitStringViewControl(AppAddrInfo addrInfo, StringParameterView sView, bool useParamName)
        {
            // String views get name and unit only, with no range text.
            if (useParamName) {
                sView.NameText = addrInfo.ParameterName;
            }
            sView.UnitText = FormatParamUnit(addrInfo);
        }

        /// <summary>
        /// パラメータの單位を整形する。
        /// </summary>
        /// <param name="addrInfo">アプリケーションアドレス情報</param>
        /// <returns>整形された單位</returns>
        public static string FormatParamUnit(AppAddrInfo addrInfo)
        {
            // A null or empty unit gives an empty string; otherwise it is bracketed, so a unit of
            // mm gives [mm].
            if (addrInfo.Row.IsUnitNull()) {
                return string.Empty;
            }

            string unit = addrInfo.Row.Unit;
            return string.IsNullOrEmpty(unit) ? string.Empty : string.Format("[{0}]", unit);
        }

        /// <summary>
        /// パラメータの有効範囲を整形する。
        /// </summary>
        /// <param name="addrInfo">アプリケーションアドレス情報</param>
        /// <param name="enclose">括弧で囲む場合真。</param>
        /// <returns>整形された有効範囲</returns>
        public static string FormatParamRange(AppAddrInfo addrInfo, bool enclose)
        {
            // Both limits must be present, or the range is empty. They are used as stored strings:
            // lower 0 and upper 100 give (0 - 100) when enclose is true, else 0 - 100.
            if (addrInfo.Row.IsLimitLowerNull() || addrInfo.Row.IsLimitUpperNull()) {
                return string.Empty;
            }

            string fmt = enclose ? "({0} - {1})" : "{0} - {1}";
            return string.Format(fmt, addrInfo.Row.LimitLower, addrInfo.Row.LimitUpper);
        }
        
        /// <summary>
        /// Reads the rows chosen by targetFilter and returns the table of the data set from
        /// CopyDataSet, with values stored in its rows. Blocks in a modal progress dialog until
        /// reading and display update finish.
        /// </summary>
        public static ParamInfoDataTable CreateLoadParameters(IWin32Window parent, AxisManager axis, string targetFilter, string progressTitle)
        {
            DSParameter clone = axis.ParameterTable.DSParameter.CopyDataSet();

            ParamInfoDataTable paramTable = clone.TBL_ParameterInfo;
            // Sorting by address lets createReadService merge neighbouring addresses into a single
            // read.
            string sortExpr = paramTable.AddressColumn.ColumnName + " ASC";
            // A null targetFilter selects all rows.
            ParamInfoRow[] targetParams = paramTable.Select(targetFilter, sortExpr) as ParamInfoRow[];
            int targetParamCount = targetParams.Length;
            // The display stage gets an extra 5% of the row count on the bar: 200 rows give 10
            // extra steps and a maximum of 210.
            int formatProgress = (int)(targetParams.Length * 0.05);  // 5%固定とする
            int progressMax = targetParams.Length + formatProgress;

            using (var progress = new FrmProcessBar()) {
                using (var bgWorker = new System.ComponentModel.BackgroundWorker()) {
                    Exception readEx = null;

                    bgWorker.WorkerReportsProgress = true;
                    bgWorker.WorkerSupportsCancellation = false;

                    var progressAdapter = new BgWorkerProgressAdapter<int>(bgWorker);
                    // The progress lambda captures this variable, so reassigning it on completion
                    // moves the bar into the display stage without a second receiver.
                    var procStage = new { BaseProgress = 0, StageProgress = targetParamCount };
                    // Bar position is the stage base plus the stage width scaled by rows done over
                    // total rows. With 200 rows, 100 done gives 0 + 200*0.5 = 100 in the read
                    // stage and 200 + 10*0.5 = 205 in the display stage.
                    Action<int> progressRevceiver = progressValue => {
                        progress.Value = procStage.BaseProgress + (int)(procStage.StageProgress * ((double)progressValue / targetParams.Length));
                    };

                    // The adapter's State carries the number of rows read so far, as reported by
                    // loadParameters.
                    progressAdapter.ProgressChanged += (_, a) => progressRevceiver(a.State);
                    // The device reads run on the worker thread.
                    bgWorker.DoWork += (s, a) => loadParameters(axis, targetParams, progressAdapter, 0.50);
                    // Runs after the worker ends, successfully or not. A read error skips the
                    // display update, and an error from either stage is kept in readEx for the
                    // caller.
                    bgWorker.RunWorkerCompleted += (s, a) => {
                        readEx = a.Error;
                        if (readEx == null) {
                            try {
                                // Switch to the display stage: the base is the row count and the
                                // width is the extra 5%.
                                procStage = new { BaseProgress = targetParams.Length, StageProgress = formatProgress };
                                updateParamDisp(axis, targetParams, progressRevceiver, 0.20);
                                // Fill the bar completely, since integer rounding can leave it
                                // short.
                                progress.Value = progress.MaxValue;
                            }
                            catch (Exception ex) {
                                readEx = ex;
                            }
                        }
                        // Closes on success and failure alike; the worker is no longer busy here,
                        // so the closing guard lets it through.
                        progress.Close();
                    };

                    progress.Text = progressTitle;
                    // Centre on the parent when one is given, otherwise on the screen.
                    progress.StartPosition = (parent == null) ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                    progress.MaxValue = progressMax;
                    progress.Value = 0;

                    // The worker starts only once the dialog is shown, so progress and completion
                    // events reach a form that is already in its modal loop.
                    progress.Shown += (fss, fsa) => bgWorker.RunWorkerAsync();

                    // Cancels any close while the worker is busy, so the dialog cannot go away
                    // during a read.
                    FormClosingEventHandler closeHandler = (s, a) => a.Cancel = bgWorker.IsBusy;
                    try {
                        progress.FormClosing += closeHandler;
                        progress.ShowDialog(parent);
                    } finally {
                        // Detach the guard whether ShowDialog returns or throws.
                        progress.FormClosing -= closeHandler;
                    }

                    // Errors reach the caller here, after the dialog has closed.
                    if (readEx != null) {
                        throw new ParamLoadException("Parameter read error.", readEx);
                    }
                }
            }
            return paramTable;
        }

        /// <summary>
        /// Loads every row, then shows them in a modal list form and returns the loaded table once
        /// it closes. A null option gives no progress title and lists only rows with Visible = 1.
        /// </summary>
        public static ParamInfoDataTable ShowLoadParameters(IWin32Window parent, AxisManager axis, ShowLoadOption option)
        {
            if (option == null) {
                option = new ShowLoadOption();
            }
            ParamInfoDataTable paramTable = CreateLoadParameters(parent, axis, null, option.Progress.Title);

            // The filter limits what the form displays; the returned table still holds every
            // loaded row.
            string displayFilter = getParamListFilter(axis.ParameterTable, option.ParamList.ShowDisableParam);
            OperationLevelInfo level = ApplicationSettingsManager.Instance.OperationLevel;
            // Engineer or maintenance users get the address column and address order; other users
            // get rows ordered by group ID and then ID.
            bool forDebugger = level.Engineer || level.Maintenance;
            string sortExpr = forDebugger ? paramTable.AddressColumn.ColumnName + " ASC"
                                          : paramTable.GroupIDColumn + "," + paramTable.IDColumn;
            using (var frm = new ParamListForm()) {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowModelInfo = true;
                frm.AmpModel = axis.AmpModel;
                frm.MotorModel = axis.MotorModel;
                frm.ShowAddressColumn = forDebugger;
                frm.Parameters = paramTable;
                frm.DisplayFilter = displayFilter;
                frm.DefaultSort = sortExpr;
                // Value alignment for each data type class is taken from the table's type class
                // dictionary.
                frm.DataTypeAlign = axis.ParameterTable.DataTypeClassDictionary.ToDictionary(e => e.Key, e => e.Value.DataGridValueAlign);
                // FormInit handlers run last, so their changes win over the settings above.
                option.ParamList.PrepareShow(frm);
                frm.ShowDialog(parent);
            }
            return paramTable;
        }

        /// <summary>
        /// Reads targetParams in order, one request per merged block, and throws on the first
        /// failed request or store, which ends the worker with that error. progressRate is clamped
        /// to 0..1. It gives residue = rows*rate reports, spaced reportRate = rows/residue rows
        /// apart. With 200 rows at 0.50, residue is 100 and reportRate is 2. With residue 0,
        /// reportRate exceeds the row count, so nothing is reported.
        /// </summary>
        private static void loadParameters(AxisManager axis, ParamInfoRow[] targetParams, IProgressAdapter<int> progresser, double progressRate)
        {
            if (progressRate < 0.0) { progressRate = 0.0; }
            if (1.0 < progressRate) { progressRate = 1.00; }
            int residue = (int)(targetParams.Length * progressRate);
            int reportRate = (residue <= 0) ? targetParams.Length + 1 : (targetParams.Length / residue);

            using (var req = new RequestProcess(axis.AxisNumber)) {
                for (int readPos = 0, reportCount = 0; readPos < targetParams.Length; )
                {
                    AddressParameterReadService readSvc = createReadService(targetParams, readPos);

                    // One request object is reused for every block; it is reset before this
                    // block's single service is added, which makes RecvService[0] its reply.
                    req.Reset(true);
                    req.SendService.Add(readSvc.Make());
                    AxisUtils.LoggedCommandRequest(req);

                    if (req.Result != CommunicationResult.Success) {
                        string message = string.Format("Read failed. Address=0x{0:X6}, Size={1}, Count={2}",
                                                        readSvc.Address, readSvc.Size, readSvc.Count);
                        throw new ParamLoadException(message);
                    }

                    int storeCount = storeReadResult(targetParams, readPos, readSvc, req.RecvService[0]);
                    // A block that stores no rows would never advance readPos, so it is raised as
                    // an error rather than looping forever.
                    if (storeCount <= 0) {
                        throw new ParamLoadException("Failed to store values.");
                    }

                    readPos += storeCount;
                    reportCount += storeCount;
                    // A report fires once more than reportRate rows have gathered since the last
                    // one, and the remainder carries into the next count.
                    if (reportRate < reportCount) {
                        progresser.ReportProgress(readPos);
                        reportCount = reportCount % reportRate;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one read service starting at readPos. For rows of the same length at consecutive
        /// addresses, it raises Count until the next address breaks the run or Count reaches 8.
        /// Rows that repeat the block's start address are passed over without ending the block. For
        /// a start of 0x100 with size 2, rows at 0x102 and 0x104 give Count 3. A DataLen above 255
        /// makes Convert.ToByte throw.
        /// </summary>
        private static AddressParameterReadService createReadService(ParamInfoRow[] targetParams, int readPos)
        {
            if (readPos < 0 || targetParams.Length <= readPos) {
                throw new ParamLoadException("Illegal index.");
            }

            ParamInfoRow tgtParam = targetParams[readPos];
            var readSvc = new AddressParameterReadService();
            readSvc.Address = tgtParam.Address;
            readSvc.Size = Convert.ToByte(tgtParam.DataLen);
            readSvc.Count = 1;

            // Rows with data type code "30" are read alone as single-byte units, one per byte of
            // length: a length of 16 gives Size 1 and Count 16.
            if (!tgtParam.IsDataTypeCodeNull() && tgtParam.DataTypeCode == "30") {
                readSvc.Count = readSvc.Size;
                readSvc.Size = 1;
                return readSvc;
            }

            int nextAddr = readSvc.Address;
            for (int nextParamPos = readPos + 1; nextParamPos < targetParams.Length; nextParamPos++) {
                ParamInfoRow nextParam = targetParams[nextParamPos];
                if (nextAddr != nextParam.Address) {
                    if (tgtParam.DataLen != nextParam.DataLen) {
                        break;
                    }
                    int expectedAddr = readSvc.Address + (readSvc.Size * readSvc.Count);
                    if (expectedAddr != nextParam.Address) {
                        break;
                    }
                    readSvc.Count += 1;
                    if (8 <= readSvc.Count) {
                        break;
                    }
                }
            }
            return readSvc;
        }

        /// <summary>
        /// Writes reply values into the rows from storePos onward and returns how many rows it
        /// filled, which loadParameters adds to its read position. The reply must hold exactly one
        /// value for code "30" rows, otherwise exactly Count values.
        /// </summary>
        private static int storeReadResult(ParamInfoRow[] targetParams, int storePos, AddressParameterReadService readSvc, string recvData)
        {
            if (storePos < 0 || targetParams.Length <= storePos) {
                throw new ParamLoadException("Illegal index.");
            }

            ParamInfoRow tgtParam = targetParams[storePos];
            string[] values = null;
            if (!tgtParam.IsDataTypeCodeNull() && tgtParam.DataTypeCode == "30") {
                values = AddressParameterReadService.ParseRecieveValue(readSvc.Count, recvData);
                if (values.Length != 1) {
                    throw new ParamLoadException("Illegal response values. (string)");
                }
            }
            else {
                values = readSvc.ParseValue(recvData);
                if (values.Length != readSvc.Count) {
                    throw new ParamLoadException("Illegal response values.");
                }
            }

            // Each value takes two characters per byte, so the byte length is half the first
            // value's character length.
            int paramLen = values[0].Length / 2;
            int storeStart = readSvc.Address;
            // A block at 0x100 with three 4-character values has a paramLen of 2 and a storeEnd of
            // 0x104. The rows at 0x100, 0x102 and 0x104 then receive values 0, 1 and 2.
            int storeEnd = readSvc.Address + (paramLen * (values.Length - 1));
            int actStoreCount = 0;
            for (int storeParamPos = storePos; storeParamPos < targetParams.Length; storeParamPos++) {
                ParamInfoRow storeParam = targetParams[storeParamPos];
                // Filling stops at the first row outside the block or off the value grid. A row
                // repeating the start address also receives value 0.
                if (storeParam.Address < storeStart || storeEnd < storeParam.Address) {
                    break;
                }
                int addrProgress = storeParam.Address - readSvc.Address;
                if (addrProgress % paramLen != 0) {
                    break;
                }
                int storeValueIndex = addrProgress / paramLen;
                storeParam.NowValue = values[storeValueIndex];
                // Input value and its display string are reset, so the row carries only the newly
                // read value.
                storeParam.SetInputValueNull();
                storeParam.SetInputValueDisplayStringNull();
                actStoreCount++;
            }
            return actStoreCount;
        }

        /// <summary>
        /// Calls EditRowDisplayColumn on each row in order. It reports progress the same way
        /// loadParameters does: 200 rows at 0.20 give a residue of 40 and a reportRate of 5. A null
        /// progresser turns reporting off.
        /// </summary>
        private static void updateParamDisp(AxisManager axis, ParamInfoRow[] targetParams, Action<int> progresser, double progressRate)
        {
            if (progressRate < 0.0) { progressRate = 0.0; }
            if (1.0 < progressRate) { progressRate = 1.00; }
            int residue = (int)(targetParams.Length * progressRate);
            int reportRate = (residue <= 0) ? targetParams.Length + 1 : (targetParams.Length / residue);

            for (int i = 0, reportCount = 0; i < targetParams.Length; i++)
            {
                ParamInfoRow param = targetParams[i];
                axis.ParameterTable.EditRowDisplayColumn(param);

                reportCount += 1;
                if (reportRate < reportCount) {
                    if (progresser != null) {
                        progresser(i + 1);
                    }
                    reportCount = reportCount % reportRate;
                }
            }
        }

        /// <summary>
        /// Builds a DataView row filter. Application-area rows are always required. Unless the user
        /// is maintenance, rows are limited to the parameter classes for the level's parameter
        /// number, and non-engineers also need a group ID. Unless showDisable is set, rows need
        /// Visible = 1.
        /// </summary>
        private static string getParamListFilter(ParameterTable paramTable, bool showDisable)
        {
            ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
            ParamInfoDataTable table = paramTable.DSParameter.TBL_ParameterInfo;
            var buf = new System.Text.StringBuilder();

            // The area kind is compared as the numeric byte value of ParamAreaKind.Application.
            buf.AppendFormat("     ({0} = {1})", table.AreaKbnColumn, (byte)ParamAreaKind.Application);

            if (!settings.OperationLevel.Maintenance) {
                ParameterClassInfo[] paramClassArray = settings.ParameterClassList.GetParameterClassArray(settings.OperationLevel.ParameterNo);
                // Class codes are quoted and comma-joined, so codes A and B give in ('A','B').
                string[] classCodeList = paramClassArray.Select(c => "'" + c.ParameterClassCode + "'").ToArray();
                string levelFilter = string.Join(",", classCodeList);
                buf.AppendFormat(" and ({0} in ({1}))", table.ParameterLevelColumn, levelFilter);

                if (!settings.OperationLevel.Engineer) {
                    buf.AppendFormat(" and ({0} is NOT NULL)", table.GroupIDColumn);
                }
            }

            if (!showDisable) {
                buf.AppendFormat(" and ({0} = 1)", table.VisibleColumn);
            }

            return buf.ToString();
        }
        #endregion
    }
}
