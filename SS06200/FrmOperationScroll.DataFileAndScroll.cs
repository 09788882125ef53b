/*
 * Saves and restores the scroll trace data file, detects unsaved changes, edits the measurement
 * history rows, builds print data and runs live scroll measurement for this form. On load,
 * updateWindowFromDataFile copies window, combo box and cursor state from scrollFileManager onto
 * the form. isDataFileChanged compares that state back against the file, confirmSaveChanges
 * prompts on that basis, and saveDataFile writes the same properties plus the graph's points.
 * During measurement, startScrolling configures scrollMeasurer and starts a worker thread. The
 * PresentData handler queues events into scrollDatas under a lock. The worker drains that queue
 * every 100 ms until stopScrolling or an error handler ends it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06200.ComManager;
using CalvaVik.SetupSystem.SS06200.Ctrl;

namespace CalvaVik.SetupSystem.SS06200
{
    /// <summary>
    /// Operation Scroll による保存・編集が可能な通信解析画面のベースフォーム実装クラス
    /// </summary>
    public partial class FrmOperationScroll : FrmSS00101
    {
        #region Method
        #region データファイルの処理

        /// <summary>
        /// 画面の表示状態の設定を行う。
        /// </summary>
        private void updateWindowFromDataFile()
        {
            // Restores the saved window size. Width, height, time range, scale channel and cursor
            // fields are read here, compared in isDataFileChanged and written in saveDataFile, so
            // a field added to one of the three must be added to all.
            base.Width = this.scrollFileManager.WindowWidth;
            base.Height = this.scrollFileManager.WindowHeight;

            // TimeRange値プルダウンの表示設定
            this.selectTimeRangeValue((uint)this.scrollFileManager.TimeRange);

            // Scale対象プルダウンの表示設定
            this.selectScaleChValue(ChannelExtensions.FromAnalogChNo((int)this.scrollFileManager.ScaleCH));

            // カーソル表示の設定
            foreach (MeasureCursorForm.IMeasurementInfo cursor in this.cursorForm.Cursors)
            {
                // File cursor entries are found by the integer value of each cursor's CursorType,
                // so the file manager's Cursors collection must hold an entry at every such index.
                TraceFileManager.CursorInfo cursorInfo = this.scrollFileManager.Cursors[(int)cursor.CursorType];
                cursor.CursorAttributes.TEnabled = cursorInfo.TEnable;
                cursor.CursorAttributes.T1Color = cursorInfo.TColors[0];
                cursor.CursorAttributes.T2Color = cursorInfo.TColors[1];
                // Stored positions go through getInboundValue with the attribute's current maximum
                // and minimum. If that changes the value, the later raw comparison in
                // isDataFileChanged will report the file as changed.
                cursor.CursorAttributes.T1Index = this.getInboundValue(cursorInfo.TPositions[0], cursor.CursorAttributes.TMaximum, cursor.CursorAttributes.TMinimum);
                cursor.CursorAttributes.T2Index = this.getInboundValue(cursorInfo.TPositions[1], cursor.CursorAttributes.TMaximum, cursor.CursorAttributes.TMinimum);
                cursor.CursorAttributes.VEnabled = cursorInfo.VEnable;
                cursor.CursorAttributes.V1Color = cursorInfo.VColors[0];
                cursor.CursorAttributes.V2Color = cursorInfo.VColors[1];
                cursor.CursorAttributes.V1Index = this.getInboundValue(cursorInfo.VPositions[0], cursor.CursorAttributes.VMaximum, cursor.CursorAttributes.VMinimum);
                cursor.CursorAttributes.V2Index = this.getInboundValue(cursorInfo.VPositions[1], cursor.CursorAttributes.VMaximum, cursor.CursorAttributes.VMinimum);
            }
            // Repaints the form, then hands the saved scale width and graph X/Y location to the
            // graph.
            this.Invalidate();
            this.dGraph.SetWindowState(this.scrollFileManager.ScaleWidth, this.scrollFileManager.GraphLocaltionX, this.scrollFileManager.GraphLocaltionY);
        }

        /// <summary>
        /// 画面の表示状態内容などの変更の確認
        /// </summary>
        /// <returns>falseなら処理中断</returns>
        private bool confirmSaveChanges()
        {
            // Starts true, so an empty graph or an unchanged state lets the caller continue
            // without any prompt.
            bool isRunOK = true;

            // Asks only when the graph holds data and the shown state differs from the file.
            if (0 < this.dGraph.DataCount
             && this.isDataFileChanged())
            {
                DialogResult result;
                // Each Yes answer tries a save; success leaves the loop with result still Yes,
                // while a failed or cancelled save asks the same question again.
                while ((result = MessageManager.Show(this, "MSG_Q101", this.Text, this.moduleName)) == DialogResult.Yes)
                {
                    isRunOK = this.saveDataFile();
                    if (isRunOK)
                    {
                        break;
                    }
                }

                // Reached with a non-Yes result only when the user stopped answering Yes. No means
                // discard and continue (true), and any other answer aborts (false). Example: Yes,
                // save fails, prompt again, Cancel, result false.
                if (result != System.Windows.Forms.DialogResult.Yes)
                {
                    isRunOK = result == System.Windows.Forms.DialogResult.No;
                }
            }

            return isRunOK;
        }

        /// <summary>
        /// 表示状態によるデータファイルの変更の判定
        /// </summary>
        /// <returns>trueならデータファイルが表示状態と異なる</returns>
        private bool isDataFileChanged()
        {
            // With no trace info loaded from a file, the state always counts as changed.
            if (this.scrollFileManager._clsTraceInfo == null) return true;
            if (!this.equalsDataTable(this.scrollFileManager._tblAxisInfo, this.axisInfoTable)) return true;
            // The channel select comparison also receives the column index of NM_ValueColumn.
            int nmColumnIndex = this.channelSelectTable.Columns.IndexOf(this.channelSelectTable.NM_ValueColumn);
            if (!this.equalsDataTable(this.scrollFileManager._tblCHSel, this.channelSelectTable, nmColumnIndex)) return true;

            // An empty time range selection falls back to the file's own value, so it is never
            // reported as a change.
            uint timeRange
                = this.dGraphTimeRangeSelector.SelectedValue == null
                    ? (uint)this.scrollFileManager.TimeRange : this.getTimeRangeValue();
            if (this.scrollFileManager.WindowWidth != base.Width
             || this.scrollFileManager.WindowHeight != base.Height
             || (uint)this.scrollFileManager.TimeRange != timeRange
             || this.scrollFileManager.ScaleCH != this.dGraph.ScaleChannel)
            {
                return true;
            }
            // Compares every T and V cursor field that updateWindowFromDataFile sets and
            // saveDataFile writes; any single difference returns true at once.
            foreach (MeasureCursorForm.IMeasurementInfo cursor in this.cursorForm.Cursors)
            {
                TraceFileManager.CursorInfo cursorInfo = this.scrollFileManager.Cursors[(int)cursor.CursorType];
                CalvaVik.SetupSystem.SS06000.Cursor.CursorPanel.ICursorAttributes attr = cursor.CursorAttributes;
                if (cursorInfo.TEnable != attr.TEnabled) return true;
                if (cursorInfo.TPositions[0] != attr.T1Index) return true;
                if (cursorInfo.TPositions[1] != attr.T2Index) return true;
                if (cursorInfo.TColors[0] != attr.T1Color) return true;
                if (cursorInfo.TColors[1] != attr.T2Color) return true;
                if (cursorInfo.VEnable != attr.VEnabled) return true;
                if (cursorInfo.VPositions[0] != attr.V1Index) return true;
                if (cursorInfo.VPositions[1] != attr.V2Index) return true;
                if (cursorInfo.VColors[0] != attr.V1Color) return true;
                if (cursorInfo.VColors[1] != attr.V2Color) return true;
            }
            if (!this.equalsDataTable(this.scrollFileManager._tblCHInfo, this.channelInfoTable)) return true;
            if (!this.equalsDataTable(this.scrollFileManager._tblMeasureComment, this.measureInfoTable)) return true;

            // Reached only when tables, window state and every cursor field match.
            return false;    // 変更なし
        }

        /// <summary>
        /// データファイルを保存する。(上書き)
        /// </summary>
        /// <returns>結果</returns>
        private bool saveDataFile()
        {
            // Overwrites when FilePath names an existing file; otherwise the user chooses a name,
            // which also covers a file deleted since it was opened.
            if (File.Exists(base.FilePath))
            {
                return this.saveDataFile(base.FilePath);
            }
            else
            {
                return this.saveDataFileAs();
            }
        }

        /// <summary>
        /// データファイルを保存する。(名前を付けて保存)
        /// </summary>
        /// <returns>結果</returns>
        private bool saveDataFileAs()
        {
            using (SaveFileDialog projectSaveFileDialog = new SaveFileDialog())
            {
                // Default extension and filter come from the OperationScroll file kind; the filter
                // list also includes the enum's default value.
                projectSaveFileDialog.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.OperationScroll];
                projectSaveFileDialog.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] { SystemConstant.FILE_KBN.OperationScroll, default(SystemConstant.FILE_KBN) });
                DialogResult result = projectSaveFileDialog.ShowDialog(this);
                // Cancelling returns false, which makes the loop in confirmSaveChanges ask again.
                if (result != DialogResult.OK)
                {
                    return false;
                }
                else if (!this.saveDataFile(projectSaveFileDialog.FileName))
                {
                    return false;
                }
                else
                {
                    // FilePath is updated only after the write succeeded. For the AMP open kind,
                    // the project info is cleared and the title rebuilt from the new path.
                    base.FilePath = projectSaveFileDialog.FileName;
                    if (base.OpenKBN == OPEN_KBN.AMP)
                    {
                        base.ProjectFileInfo = null;
                        this.Text = base.GetFormTitle();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// データファイルを保存する。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>結果</returns>
        private bool saveDataFile(string filePath)
        {
            try
            {
                // The wait cursor is restored in the finally block on every path.
                this.Cursor = Cursors.WaitCursor;
                //Management情報
                this.scrollFileManager.SetupVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
                this.scrollFileManager.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;
                this.scrollFileManager.Date = DateTime.Now.ToString();

                //データFile関連情報
                this.scrollFileManager.WindowWidth = base.Width;   // 画面サイズ
                this.scrollFileManager.WindowHeight = base.Height;  // 画面サイズ
                this.scrollFileManager.ScaleWidth = this.dGraph.GraphPropertyLeftWidth;
                this.scrollFileManager.GraphLocaltionX = this.dGraph.GraphPropertyLocationX;
                this.scrollFileManager.GraphLocaltionY = this.dGraph.GraphPropertyLocationY;
                // Convert.ToDecimal turns a null selection into 0, whereas isDataFileChanged
                // treats a null selection as equal to the file.
                this.scrollFileManager.TimeRange = Convert.ToDecimal(this.dGraphTimeRangeSelector.SelectedValue);    // 波形表示時間
                this.scrollFileManager.ScaleCH = this.dGraph.ScaleChannel;  // Scale表示Ch

                // カーソル表示位置
                foreach (MeasureCursorForm.IMeasurementInfo cursor in this.cursorForm.Cursors)
                {
                    // Copies each cursor's attributes into the file entry at its CursorType index,
                    // the reverse of the copy in updateWindowFromDataFile.
                    TraceFileManager.CursorInfo cursorInfo = this.scrollFileManager.Cursors[(int)cursor.CursorType];
                    cursorInfo.TEnable = cursor.CursorAttributes.TEnabled;
                    cursorInfo.TPositions[0] = cursor.CursorAttributes.T1Index;
                    cursorInfo.TPositions[1] = cursor.CursorAttributes.T2Index;
                    cursorInfo.TColors[0] = cursor.CursorAttributes.T1Color;
                    cursorInfo.TColors[1] = cursor.CursorAttributes.T2Color;
                    cursorInfo.VEnable = cursor.CursorAttributes.VEnabled;
                    cursorInfo.VPositions[0] = cursor.CursorAttributes.V1Index;
                    cursorInfo.VPositions[1] = cursor.CursorAttributes.V2Index;
                    cursorInfo.VColors[0] = cursor.CursorAttributes.V1Color;
                    cursorInfo.VColors[1] = cursor.CursorAttributes.V2Color;
                }



                // The file is opened only after the header fields are set. The finally block
                // closes it even if collecting points or Save throws.
                this.scrollFileManager.Open(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding, false);

                #region スクロールデータ
                // スクロールデータを含めたData保存

                // 測定データ(Dictionary)
                this.analogMeasurePoints = new Hashtable();
                this.digitalMeasurePoints = new Hashtable();
                //--アナローグ    1-8
                foreach (Channel chNo in ChannelExtensions.ScrollableAnalogChannels)
                {
                    // The outer table is keyed by the zero-based channel index (number minus 1),
                    // and the inner table by the history index. Histories with no points are left
                    // out. Example: analog channel 3 with data in histories 0 and 2 gives outer
                    // key 2 with inner keys 0 and 2.
                    byte showData_intHex = chNo.GetNo();
                    Hashtable hashTable = new Hashtable();
                    for (byte history = 0; history < this.dGraph.OverWriteCount; history++)
                    {
                        object[] graphData = this.dGraph.GetDatas(true, showData_intHex, history);
                        if (graphData.Length > 0)
                        {
                            hashTable.Add((int)history, graphData);
                        }
                    }
                    // Hashtable.Add throws on a repeated key, so channel numbers must be distinct.
                    // Such an exception ends up in the catch below as a save failure.
                    this.analogMeasurePoints.Add(showData_intHex - 1, hashTable);
                }
                //デジタル    1-16
                foreach (Channel chNo in ChannelExtensions.ScrollableDigitalChannels)
                {
                    byte showData_intHex = chNo.GetNo();
                    Hashtable hashTable = new Hashtable();
                    for (byte history = 0; history < this.dGraph.OverWriteCount; history++)
                    {
                        // The same layout as the analog loop, fetched with the analog flag false.
                        object[] graphData = this.dGraph.GetDatas(false, showData_intHex, history);
                        if (graphData.Length > 0)
                        {
                            hashTable.Add((int)history, graphData);
                        }
                    }
                    this.digitalMeasurePoints.Add(showData_intHex - 1, hashTable);
                }

                // Data保存
                this.scrollFileManager.Save(
                    SystemConstant.FILE_KBN.OperationScroll,
                    this.scrollInfo, this.axisInfoTable, this.channelSelectTable, this.channelInfoTable, this.measureInfoTable,
                    analogMeasurePoints,
                    digitalMeasurePoints);

                #endregion
                // For the AMP open kind, the form now points at the written file and its title is
                // refreshed.
                if (base.OpenKBN == OPEN_KBN.AMP)
                {
                    base.FilePath = filePath;
                    this.Text = base.GetFormTitle();
                }

                return true;
            }
            catch (Exception exception)
            {
                LogManager.WriteErrorLog(exception);
                MessageManager.Show(this, "MSG_W031", this.Text);
                return false;
            }
            finally
            {
                // Closing here pairs with the Open above, whether the save succeeded or threw.
                this.scrollFileManager.Close();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region データファイル変更の処理

        /// <summary>
        /// 測定情報をクリアし、新しい測定情報を1件登録する。
        /// </summary>
        /// <param name="comment">コメント</param>
        /// <param name="date">測定日時</param>
        private void newMeasureHistory(string comment, DateTime date)
        {
            // Leaves exactly one row with Index 0, visible; createPrintInfo later looks this row
            // up by index 0.
            this.measureInfoTable.Clear();
            DSTraceInfo.MeasureCommentRow composeRow = (DSTraceInfo.MeasureCommentRow)this.measureInfoTable.NewRow();
            composeRow.Index = 0;
            composeRow.Comment = comment;
            composeRow.MeasureDate = date;
            composeRow.MeasureVisible = true;
            this.measureInfoTable.Rows.Add(composeRow);
        }
        /// <summary>
        /// Runs on the UI thread, switching there with a synchronous Invoke when called from
        /// another thread. With keepLatestData it removes rows from the front until only the last
        /// one remains; example: three rows lose the first two. Otherwise it clears all rows, the
        /// graph and both point tables.
        /// </summary>
        private void clearMeasureInfo(bool keepLatestData)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.clearMeasureInfo(keepLatestData); }));
                return;
            }
            try
            {
                // BeginInit/BeginLoadData hold back table notifications during the removals, and
                // the finally block always ends both.
                this.measureInfoTable.BeginInit();
                this.measureInfoTable.BeginLoadData();

                if (keepLatestData)
                {
                    while (1 < this.measureInfoTable.Rows.Count)
                        this.measureInfoTable.Rows.RemoveAt(0);
                }
                else
                {
                    this.measureInfoTable.Rows.Clear();
                    this.dGraph.Clear();
                    this.analogMeasurePoints = null;
                    this.digitalMeasurePoints = null;
                }
            }
            finally
            {
                this.measureInfoTable.EndLoadData();
                this.measureInfoTable.EndInit();
            }
        }
        /// <summary>
        /// Sets every history row except excludeIndex to the given visibility. AcceptChanges on
        /// each row keeps the visibility toggles from leaving the rows modified.
        /// </summary>
        private void setMeasureInfosVisible(bool visible, int excludeIndex)
        {
            try
            {
                // Suspend and Resume(true) bracket the per-history updates so the graph is resumed
                // even if one throws.
                this.dGraph.Suspend();

                foreach (DSTraceInfo.MeasureCommentRow comment in this.measureInfoTable)
                {
                    if (comment.Index == excludeIndex)
                        continue;
                    comment.MeasureVisible = visible;
                    comment.AcceptChanges();
                    this.dGraph.SetHistoryVisible((byte)comment.Index, visible);
                }
            }
            finally
            {
                this.dGraph.Resume(true);
            }
        }
        /// <summary>
        /// Only the row whose Index equals showIndex becomes visible; if no row matches, every
        /// history is hidden.
        /// </summary>
        private void selectSingleMeasInfo(int showIndex)
        {
            try
            {
                this.dGraph.Suspend();

                foreach (DSTraceInfo.MeasureCommentRow comment in this.measureInfoTable)
                {
                    if (comment.Index == showIndex)
                    {
                        comment.MeasureVisible = true;
                        comment.AcceptChanges();
                    }
                    else
                    {
                        comment.MeasureVisible = false;
                        comment.AcceptChanges();
                    }
                    this.dGraph.SetHistoryVisible((byte)comment.Index, comment.MeasureVisible);
                }
            }
            finally
            {
                this.dGraph.Resume(true);
            }
        }
        #endregion

        #region 印刷

        // 印刷するデータを作る
        private ClsPrintInfo createPrintInfo()
        {
            // Builds print data in Scroll mode. The measurement row with index 0 supplies the date
            // and, at the end, the comment.
            const DrivingType DRIVING_TYPE = DrivingType.Scroll;
            ClsPrintInfo printInfo = new ClsPrintInfo(DRIVING_TYPE);

            DSTraceInfo.MeasureCommentRow currentMeasureInfo = this.measureInfoTable.SelectMeasureCommentRow(0);
            printInfo.ExtMeasureDate = currentMeasureInfo.MeasureDate;
            printInfo.ExtSamplingCycle = this.scrollInfo.SamplingCycle;
            printInfo.ExtAxisInfo = this.axisInfoTable;

            // アナログチャネルの情報
            List<Control> dInfoAnalogChGourpControlList = new List<Control>();
            // Cursor readings are set on the object returned by Clone, not on the control shown in
            // the group. Non-matching controls and failed clones are skipped.
            foreach (Control control in this.dInfoAnalogChGroup.Controls)
            {
                CtrlAnalogDisp targetCtrl = control as CtrlAnalogDisp;
                if (targetCtrl != null)
                {
                    targetCtrl = targetCtrl.Clone() as CtrlAnalogDisp;
                    if (targetCtrl != null)
                    {
                        // カーソル数値
                        if (this.cursorForm.Visible == true)
                        {
                            // The T1 value is filled only while the cursor form is visible and its
                            // current T cursor is enabled.
                            if (this.cursorForm.CurrentMeasurementInfo.CursorAttributes.TEnabled == true)
                            {
                                targetCtrl.Value1DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                                targetCtrl.Value1 = this.dGraph.GetT1Value(true, targetCtrl.CH.GetNo());
                            }
                            if (this.cursorForm.CurrentMeasurementInfo.CursorAttributes.VEnabled == true)
                            {
                                // The V reading is V1 minus V2 as decimal. Example: 5.5 and 2.0
                                // give 3.5. If either value is null, Value2 keeps what the clone
                                // holds. A decimal overflow sets it to null. Both values must be
                                // boxed decimals for the casts to succeed.
                                try
                                {
                                    object v1 = this.dGraph.GetV1Value(targetCtrl.CH.GetNo());
                                    object v2 = this.dGraph.GetV2Value(targetCtrl.CH.GetNo());
                                    if (v1 != null && v2 != null)
                                    {
                                        decimal v = (decimal)v1 - (decimal)v2;
                                        targetCtrl.Value2DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                                        targetCtrl.Value2 = v;
                                    }
                                }
                                catch (OverflowException)
                                {
                                    targetCtrl.Value2 = null;
                                }
                            }
                        }

                        dInfoAnalogChGourpControlList.Add(targetCtrl);
                    }
                }
            }
            printInfo.ExtAnalogDisp = dInfoAnalogChGourpControlList.ToArray();

            // デジタルチャネルの情報
            List<Control> dInfoDigitalChGourpControlList = new List<Control>();
            foreach (Control control in this.dInfoDigitalChGroup.Controls)
            {
                CtrlDigitalDisp targetCtrl = control as CtrlDigitalDisp;
                if (targetCtrl != null)
                {
                    targetCtrl = targetCtrl.Clone() as CtrlDigitalDisp;
                    if (targetCtrl != null)
                    {
                        // カーソル数値
                        if (this.cursorForm.Visible && this.cursorForm.CurrentMeasurementInfo.CursorAttributes.TEnabled)
                        {
                            targetCtrl.Value1 = this.dGraph.GetT1Value(false, targetCtrl.CH.GetNo());
                        }
                        dInfoDigitalChGourpControlList.Add(targetCtrl);
                    }
                }
            }
            printInfo.ExtDigitalDisp = dInfoDigitalChGourpControlList.ToArray();

            // 印刷情報
            TimeRangeItem timeRangeItem = (this.dGraphTimeRangeSelector.SelectedItem is TimeRangeItem)
                ? (TimeRangeItem)this.dGraphTimeRangeSelector.SelectedItem : default(TimeRangeItem);
            ScaleChItem scaleChannelItem = (this.dGraphScaleSelector.SelectedItem is ScaleChItem)
                ? (ScaleChItem)this.dGraphScaleSelector.SelectedItem : new ScaleChItem { Display = string.Empty, Channel = ChannelExtensions.FromAnalogChNo(-1) };
            printInfo.ExtTimeRange = timeRangeItem.Display;
            printInfo.ExtScaleCH = scaleChannelItem.Display;
            // Copies visibility and the maximum, minimum and value of the T1, T2, V1 and V2 scroll
            // bars.
            printInfo.ExtAxisTCursor = this.dGraph.T1Visible;
            printInfo.ExtAxisT1Max = this.dGraph.ScrollT1.Maximum;
            printInfo.ExtAxisT1Min = this.dGraph.ScrollT1.Minimum;
            printInfo.ExtAxisT1Val = this.dGraph.ScrollT1.Value;
            printInfo.ExtAxisT2Max = this.dGraph.ScrollT2.Maximum;
            printInfo.ExtAxisT2Min = this.dGraph.ScrollT2.Minimum;
            printInfo.ExtAxisT2Val = this.dGraph.ScrollT2.Value;
            printInfo.ExtAxisVCursor = this.dGraph.V1Visible;
            printInfo.ExtAxisV1Max = this.dGraph.ScrollV1.Maximum;
            printInfo.ExtAxisV1Min = this.dGraph.ScrollV1.Minimum;
            printInfo.ExtAxisV1Val = this.dGraph.ScrollV1.Value;
            printInfo.ExtAxisV2Max = this.dGraph.ScrollV2.Maximum;
            printInfo.ExtAxisV2Min = this.dGraph.ScrollV2.Minimum;
            printInfo.ExtAxisV2Val = this.dGraph.ScrollV2.Value;

            printInfo.ExtGraphBitmap = this.getControlSurfaceImage(this.dGraph);

            // Measurement values are printed only while the cursor form is visible; otherwise all
            // four fields are empty strings.
            if (this.cursorForm.Visible == true)
            {
                printInfo.ExtMeasureVal1 = this.cursorForm.CurrentMeasurementInfo.CursorAttributes.TPeriod;
                printInfo.ExtMeasureVal2 = this.cursorForm.CurrentMeasurementInfo.CursorAttributes.TFrequency;
                Channel scaleCh = scaleChannelItem.Channel;
                DSTraceInfo.ChannelSelectRow chSelRow = this.channelSelectTable.SelectChannelSelectRow(scaleCh);
                // A missing channel row or a null Value prints no channel. Otherwise channel 3,
                // for example, prints "CH3" with its effective value from the current measurement.
                if (chSelRow == null || chSelRow.IsValueNull())
                {
                    printInfo.ExtMeasureCH = string.Empty;
                    printInfo.ExtMeasureVal3 = string.Empty;
                }
                else
                {
                    printInfo.ExtMeasureCH = string.Format("CH{0}", scaleCh.GetNo());
                    printInfo.ExtMeasureVal3 = this.cursorForm.CurrentMeasurementInfo.AnalogChValues[scaleCh].EffectiveValue;
                }
            }
            else
            {
                printInfo.ExtMeasureVal1 = string.Empty;
                printInfo.ExtMeasureVal2 = string.Empty;
                printInfo.ExtMeasureVal3 = string.Empty;
                printInfo.ExtMeasureCH = string.Empty;
            }

            printInfo.ExtMeasureComment = currentMeasureInfo.Comment;

            return printInfo;
        }
        #endregion
        #region スクロール・通信処理
        /// <summary>
        /// Each axis row must exist in the project, be connected, not be a special amp, and match
        /// the project's amp ID. The first failure shows its message and returns false; an empty
        /// table passes.
        /// </summary>
        private bool validateAxisSettings()
        {
            foreach (DSTraceInfo.AxisInfoRow axisInfo in this.axisInfoTable)
            {
                if (!base.ProjectManager.AxisInfo.ContainsKey(axisInfo.AxisNo))
                {
                    MessageManager.Show("MSG_W503", this.Text, axisInfo.AxisNo);
                    return false;
                }
                AxisManager prjAxisInfo = base.ProjectManager.AxisInfo[axisInfo.AxisNo];
                if (!prjAxisInfo.IsConnected)
                {
                    MessageManager.Show("MSG_06000_W131", this.Text, prjAxisInfo.AxisNo);
                    return false;
                }
                if (prjAxisInfo.IsSpecialAmp || prjAxisInfo.AmpId != axisInfo.AmpID)
                {
                    MessageManager.Show("MSG_06200_W101", this.Text, prjAxisInfo.AxisNo);
                    return false;
                }
            }
            return true;
        }

        private void startScrolling()
        {
            // The sampling cycle becomes the measurer interval. Every channel is reset to axis 0,
            // so channels without a value select nothing.
            this.scrollMeasurer.Interval = this.scrollInfo.SamplingCycle;
            foreach (KeyValuePair<Channel, ScrollMeasurer.ChannelInfo> chInfoPair in this.scrollMeasurer.ChannelInfos)
            {
                var chNo = chInfoPair.Key;
                var chInfo = chInfoPair.Value;
                chInfo.AxisNo = 0;
                // Every channel in ChannelInfos needs a row here, since the result is used without
                // a null check.
                var chRow = this.channelSelectTable.SelectChannelSelectRow(chNo);
                if (!chRow.IsValueNull())
                {
                    // AxisNo is parsed as hexadecimal, so "1A" gives 26.
                    chInfo.AxisNo = byte.Parse(chRow.AxisNo, System.Globalization.NumberStyles.HexNumber);
                    // Only analog channels receive length, sign, decimal places and floating flag,
                    // read from the axis table for that axis; digital channels keep only the axis
                    // number.
                    if (ChannelExtensions.IsAnalogChannel(chNo))
                    {
                        byte bLen = 0;
                        bool bSign = false;
                        byte bUnder = 0;
                        bool bFloating = false;
                        SS06000Util.GetChannelDataType(this.axisTableManager.GetExtTBL400(chRow.AxisNo), chRow, ref bLen, ref bSign, ref bUnder, ref bFloating);
                        chInfo.DataLen = bLen;
                        chInfo.Sign = bSign;
                        chInfo.UnderPoint = bUnder;
                        chInfo.IsFloating = bFloating;
                    }
                }
            }
            // Only a successful start opens a fresh history row and the fetch thread. The thread
            // takes the culture set by CommonUtil.SetCulture.
            if (this.scrollMeasurer.Start())
            {
                this.newMeasureHistory(string.Empty, DateTime.Now);
                this.scrollFetchThread = new Thread(this.scrollFetchLoop);
                CommonUtil.SetCulture(this.scrollFetchThread);
                this.scrollFetchThread.Start();
            }
        }

        private void stopScrolling()
        {
            // Stops the measurer first, which ends the fetch loop's IsRunning condition. Interrupt
            // breaks its Sleep. If the thread has not ended within 500 ms it is aborted. The null
            // check lets this run twice safely.
            this.scrollMeasurer.Stop();
            if (this.scrollFetchThread != null)
            {
                this.scrollFetchThread.Interrupt();
                if (!this.scrollFetchThread.Join(500))
                {
                    this.scrollFetchThread.Abort();
                }
                this.scrollFetchThread = null;
            }
        }

        /// <summary>
        /// Queues the event under the list's SyncRoot, the same lock measDataFetch holds while
        /// copying and clearing. An event therefore lands either in the current batch or in the
        /// next one.
        /// </summary>
        private void scrollMeasurer_PresentData(object sender, PresentDataEventArgs e)
        {
            lock (((ICollection)this.scrollDatas).SyncRoot)
            {
                this.scrollDatas.Add(e);
            }
        }

        private void scrollMeasurer_ScrollingError(object sender, ScrollingErrorEventArgs e)
        {
            // Re-enters on the UI thread before stopping the measurer and touching controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.scrollMeasurer_ScrollingError(sender, e); }));
                return;
            }

            this.stopScrolling();
            // Timeouts show W001, communication errors show nothing here, and all other errors
            // show the exception.
            switch (e.ErrorType)
            {
                case ScrollingErrorEventArgs.ErrorTypeEnum.TimeOut:
                    MessageManager.Show(this, "MSG_06200_W001", this.Text);
                    break;
                case ScrollingErrorEventArgs.ErrorTypeEnum.ComError:
                    break;
                case ScrollingErrorEventArgs.ErrorTypeEnum.Unexpected:
                default:
                    MessageManager.Show(this, e.Exception, this.Text);
                    break;
            }

            // After stopping, redraws the graph and failed points. Graph controls are enabled only
            // if data was captured, and the UI is left in the stopped state.
            this.dGraph.RefleshGraph();
            this.updateFailedPoints();

            // UI更新
            this.updateGraphControlsStatus((0 < this.dGraph.DataCount));
            this.updateUIStatus(false);
        }
        /// <summary>
        /// Runs on the worker thread, draining the queue every 100 ms while the measurer runs.
        /// Abort and interrupt mean a normal stop. Any other exception is posted to the UI thread
        /// as an Unexpected error; BeginInvoke does not wait for it.
        /// </summary>
        private void scrollFetchLoop()
        {
            try
            {
                while (this.scrollMeasurer.IsRunning)
                {
                    this.measDataFetch();
                    Thread.Sleep(100);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                this.BeginInvoke(new MethodInvoker(() => { this.scrollMeasurer_ScrollingError(this, new ScrollingErrorEventArgs(ScrollingErrorEventArgs.ErrorTypeEnum.Unexpected, ex)); }));
            }
        }

        /// <summary>
        /// Takes and clears the whole queue inside the lock, then draws outside it, so the
        /// PresentData handler is blocked only for the copy. An empty batch returns without
        /// drawing.
        /// </summary>
        private void measDataFetch()
        {
            PresentDataEventArgs[] triggerScrollData = null;
            lock (((ICollection)this.scrollDatas).SyncRoot)
            {
                triggerScrollData = this.scrollDatas.ToArray();
                this.scrollDatas.Clear();
            }
            if (triggerScrollData.Length < 1)
                return;
            this.forwardMeasDataToDraw(triggerScrollData);
        }

        #endregion
        #endregion
    }
}
