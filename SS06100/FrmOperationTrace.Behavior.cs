/*
 * Tracks and saves the operation trace window's state, manages the list of measurement histories,
 * and drives the background trace worker. traceFileManager acts as the saved baseline:
 * saveDataFile copies the form's layout, cursor and graph settings into it before writing, and
 * isDataFileChanged later compares the live form against those same properties. The captured
 * waveform points are rebuilt from dGraph into two hashtables on every save. A non-null
 * traceThread means a trace is in progress, and deleteMeasureHistory and isPossibleFFT refuse to
 * act while it is set. startTrace creates that worker and stopTrace only requests that it end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06100
{
    public partial class FrmOperationTrace
    {
        /// <summary>
        /// Checks the groups in a fixed order (trace settings, channel selection, graph layout,
        /// cursors, channel display, waveform comments) and returns true at the first difference,
        /// so later groups are compared only when earlier ones match; false means everything
        /// matches the baseline.
        /// </summary>
        private bool isDataFileChanged()
        {
            #region 描画情報に変更あり

            // With no trace info held by the manager there is nothing to compare against, so the
            // data always counts as changed.
            if (this.traceFileManager._clsTraceInfo == null)
            {
                return true;
            }

            if (this.traceFileManager._clsTraceInfo.TraceMode != this.traceInfo.TraceMode
                || this.traceFileManager._clsTraceInfo.TriggerMode != this.traceInfo.TriggerMode
                || this.traceFileManager._clsTraceInfo.TriggerCh != this.traceInfo.TriggerCh
                || this.traceFileManager._clsTraceInfo.TriggerLevel != this.traceInfo.TriggerLevel
                || this.traceFileManager._clsTraceInfo.TriggerSlope != this.traceInfo.TriggerSlope
                || this.traceFileManager._clsTraceInfo.TriggerIndex != this.traceInfo.TriggerIndex
                || this.traceFileManager._clsTraceInfo.SamplingCycle != this.traceInfo.SamplingCycle
                || this.traceFileManager._clsTraceInfo.SamplingStandard != this.traceInfo.SamplingStandard
                || this.traceFileManager._clsTraceInfo.ContinuousAutoMode != this.traceInfo.ContinuousAutoMode)
            {
                return true;
            }
            #endregion
            #region チャネル選択に変更あり

            // The channel selection comparison passes the index of the NM_Value column, while the
            // channel display and comment comparisons below pass -1.
            var nmValueIndex = this.channelSelectTable.Columns.IndexOf(this.channelSelectTable.NM_ValueColumn);
            if (!equalsDataTable(this.traceFileManager._tblCHSel, this.channelSelectTable, nmValueIndex))
            {
                return true;
            }
            #endregion
            #region グラフ位置情報に変更あり

            // When a selector has no selection, the stored value stands in, so an empty combo box
            // does not by itself count as a change.
            decimal timeRange = this.dGraphTimeRangeSelector.SelectedValue == null ? this.traceFileManager.TimeRange : Convert.ToDecimal(this.getTimeRangeValue());
            int activeTrace = this.dMeasureGraphFrontSelector.SelectedValue == null ? this.traceFileManager.ActiveTrace : this.getFrontMeasDataValue();
            if (this.traceFileManager.WindowWidth != this.Width
                || this.traceFileManager.WindowHeight != this.Height
                || this.traceFileManager.TimeRange != timeRange
                || this.traceFileManager.ScaleCH != this.dGraph.ScaleChannel
                || this.traceFileManager.OverlapWaveform != this.dMeasureGraphOverlap.Checked
                || this.traceFileManager.ActiveTrace != activeTrace)
            {
                return true;
            }
            #endregion
            #region カーソル位置・カーソル有無に変更あり

            // Each cursor's CursorType, cast to int, indexes the stored cursor array; enable
            // flags, both positions and both colors are compared for the T axis and then the V
            // axis.
            foreach (var measurementInfo in this.cursorForm.Cursors)
            {
                var cursorInfo = this.traceFileManager.Cursors[(int)measurementInfo.CursorType];
                var cursorAttributes = measurementInfo.CursorAttributes;

                if (cursorInfo.TEnable != cursorAttributes.TEnabled)
                {
                    return true;
                }

                if (cursorInfo.TPositions[0] != cursorAttributes.T1Index)
                {
                    return true;
                }

                if (cursorInfo.TPositions[1] != cursorAttributes.T2Index)
                {
                    return true;
                }

                if (cursorInfo.TColors[0] != cursorAttributes.T1Color)
                {
                    return true;
                }

                if (cursorInfo.TColors[1] != cursorAttributes.T2Color)
                {
                    return true;
                }

                if (cursorInfo.VEnable != cursorAttributes.VEnabled)
                {
                    return true;
                }

                if (cursorInfo.VPositions[0] != cursorAttributes.V1Index)
                {
                    return true;
                }

                if (cursorInfo.VPositions[1] != cursorAttributes.V2Index)
                {
                    return true;
                }

                if (cursorInfo.VColors[0] != cursorAttributes.V1Color)
                {
                    return true;
                }

                if (cursorInfo.VColors[1] != cursorAttributes.V2Color)
                {
                    return true;
                }
            }
            #endregion
            #region チャネル表示に変更あり

            if (!equalsDataTable(this.traceFileManager._tblCHInfo, this.channelInfoTable, -1))
            {
                return true;
            }
            #endregion
            #region 波形コメントに変更あり

            if (!equalsDataTable(this.traceFileManager._tblMeasureComment, this.measureInfoTable, -1))
            {
                return true;
            }
            #endregion
            return false;
        }

        /// <summary>
        /// 名前を付けて保存もしくは上書き保存する。
        /// </summary>
        /// <returns></returns>
        private bool saveDataFile()
        {
            // Data whose FilePath is missing or points to a bin file always goes through the Save
            // As dialog; only an existing non-bin file is overwritten in place. Returns false when
            // the user cancels or the save fails.
            if (System.IO.File.Exists(this.FilePath) && !this.isBinFile(this.FilePath))
            {
                /* 既に保存済みの場合 */
                return this.saveDataFile(this.FilePath);
            }

            return this.saveDataFileAs();
        }

        /// <summary>
        /// 名前を付けて保存する。
        /// </summary>
        /// <returns></returns>
        private bool saveDataFileAs()
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = SS00000.SystemConstant.FILE_EXT[(int)SS00000.SystemConstant.FILE_KBN.OperationTrace];
                // The filter is built from the operation trace file kind together with the default
                // FILE_KBN value.
                dialog.Filter = SS00001.CommonUtil.MakeFileFilter(new[] { SS00000.SystemConstant.FILE_KBN.OperationTrace, default(SS00000.SystemConstant.FILE_KBN) });

                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                // A failed save leaves FilePath and the title unchanged, because FilePath is
                // assigned only after the write succeeds.
                if (!this.saveDataFile(dialog.FileName))
                {
                    return false;
                }
                this.FilePath = dialog.FileName;
                // For AMP-opened windows the project link is dropped and the title rebuilt, so the
                // window is now tied to the chosen file rather than to a project.
                if (this.OpenKBN == OPEN_KBN.AMP)
                {

                    this.ProjectFileInfo = null;
                    this.Text = GetFormTitle();
                }

            }//using
            return true;
        }

        /// <summary>
        /// データをセーブします。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool saveDataFile(string filePath)
        {
            // Order matters: pending grid edits are committed, the form state is copied into
            // traceFileManager, the file is opened, the point tables are rebuilt, Save writes
            // everything, and finally always closes the file and restores the cursor. Any
            // exception is logged, reported with MSG_W031 and turned into a false return.
            try
            {
                // Commits a comment cell that is still being edited, so its text reaches
                // measureInfoTable before Save reads it.
                this.dMeasureDataList.EndEdit();
                this.Cursor = Cursors.WaitCursor;
                this.traceFileManager.SetupVersion = SS00070.ApplicationSettingsManager.Instance.ApplicationVersion;
                this.traceFileManager.DatabaseVersion = SS00070.ApplicationSettingsManager.Instance.DatabaseVersion;
                this.traceFileManager.Date = DateTime.Now.ToString();
                // These values are the same properties isDataFileChanged compares later, so after
                // a successful save the form is measured against what was just written.
                this.traceFileManager.WindowWidth = this.Width;
                this.traceFileManager.WindowHeight = this.Height;
                this.traceFileManager.ScaleWidth = this.dGraph.GraphPropertyLeftWidth;
                this.traceFileManager.GraphLocaltionX = this.dGraph.GraphPropertyLocationX;
                this.traceFileManager.GraphLocaltionY = this.dGraph.GraphPropertyLocationY;
                // Convert.ToDecimal turns a null SelectedValue into 0.
                this.traceFileManager.TimeRange = Convert.ToDecimal(this.dGraphTimeRangeSelector.SelectedValue);
                this.traceFileManager.ScaleCH = this.dGraph.ScaleChannel;

                foreach (var measurementInfo in this.cursorForm.Cursors)
                {
                    var cursorInfo = this.traceFileManager.Cursors[(int)measurementInfo.CursorType];
                    cursorInfo.TEnable = measurementInfo.CursorAttributes.TEnabled;
                    cursorInfo.TPositions[0] = measurementInfo.CursorAttributes.T1Index;
                    cursorInfo.TPositions[1] = measurementInfo.CursorAttributes.T2Index;
                    cursorInfo.TColors[0] = measurementInfo.CursorAttributes.T1Color;
                    cursorInfo.TColors[1] = measurementInfo.CursorAttributes.T2Color;
                    cursorInfo.VEnable = measurementInfo.CursorAttributes.VEnabled;
                    cursorInfo.VPositions[0] = measurementInfo.CursorAttributes.V1Index;
                    cursorInfo.VPositions[1] = measurementInfo.CursorAttributes.V2Index;
                    cursorInfo.VColors[0] = measurementInfo.CursorAttributes.V1Color;
                    cursorInfo.VColors[1] = measurementInfo.CursorAttributes.V2Color;
                }

                this.traceFileManager.OverlapWaveform = this.dMeasureGraphOverlap.Checked;
                this.traceFileManager.ActiveTrace = (int)this.dGraph.FrontHistory;

                this.traceFileManager.Open(filePath, SS00070.ApplicationSettingsManager.Instance.ApplicationEncoding, false);

                // Each table maps a zero-based channel index (channel number minus one) to an
                // inner table that maps a history index to that channel's data array. Histories
                // with no data are left out. For example, if analog channel 1 has data only in
                // histories 0 and 2, analogMeasurePoints[0] holds keys 0 and 2.
                this.analogMeasurePoints = new Hashtable();
                this.digitalMeasurePoints = new Hashtable();
                foreach (var analogCH in ChannelExtensions.TraceableAnalogChannels)
                {
                    var ch = analogCH.GetNo();
                    var measureHistDatas = new Hashtable();
                    // Walks every history slot the graph can overlay; the byte index is widened to
                    // int for the key.
                    for (byte i = 0; i < this.dGraph.OverWriteCount; i++)
                    {
                        var datas = this.dGraph.GetDatas(true, ch, i);
                        if (datas.Length != 0)
                        {
                            measureHistDatas.Add((int)i, datas);
                        }
                    }
                    this.analogMeasurePoints.Add(ch - 1, measureHistDatas);
                }
                foreach (var digitalCH in ChannelExtensions.TraceableDigitalChannels)
                {
                    var ch = digitalCH.GetNo();
                    var measureHistDatas = new Hashtable();
                    for (byte i = 0; i < this.dGraph.OverWriteCount; i++)
                    {
                        var datas = this.dGraph.GetDatas(false, ch, i);
                        if (datas.Length != 0)
                        {
                            measureHistDatas.Add((int)i, datas);
                        }
                    }
                    this.digitalMeasurePoints.Add(ch - 1, measureHistDatas);
                }

                this.traceFileManager.Save(SS00000.SystemConstant.FILE_KBN.OperationTrace, this.traceInfo, this.axisInfoTable, this.channelSelectTable, this.channelInfoTable, this.measureInfoTable, this.analogMeasurePoints, this.digitalMeasurePoints);

                // AMP-opened windows adopt the saved path and title here as well, so an overwrite
                // through saveDataFile() also updates them.
                if (this.OpenKBN == OPEN_KBN.AMP)
                {
                    this.FilePath = filePath;
                    this.Text = GetFormTitle();
                }
                return true;
            }
            catch (Exception ex)
            {
                SS00001.LogManager.WriteErrorLog(ex);
                SS00002.MessageManager.Show(this, "MSG_W031", this.Text);
                return false;
            }
            finally
            {
                // The file is closed on success and failure alike, so it is never left open.
                this.traceFileManager.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reacts only to changes of the MeasureVisible column and pushes the new visibility to the
        /// graph. When a history is switched on without overlap, it becomes the front history and
        /// all other rows are hidden. Hiding them raises this handler again, but those rows are now
        /// invisible, so the nested calls stop at the inner check.
        /// </summary>
        void measureInfoTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            if (e.Column == this.measureInfoTable.MeasureVisibleColumn)
            {
                var row = (SS06000.Data.DSTraceInfo.MeasureCommentRow)e.Row;
                this.dGraph.SetHistoryVisible((byte)row.Index, row.MeasureVisible);
                if (row.MeasureVisible && !this.dMeasureGraphOverlap.Checked)
                {
                    this.selectFrontMeasDataValue((byte)row.Index);
                    this.setMeasureInfosVisible(false, row.Index);
                }
            }
        }

        /// <summary>
        /// 最新データのみ残して、波形コメントのデータをクリアします。
        /// </summary>
        private void clearMeasureInfo(bool keepLatestData)
        {
            // Calls from other threads are run synchronously on the UI thread through Invoke, and
            // the original call then returns.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => clearMeasureInfo(keepLatestData)));
                return;
            }
            try
            {
                // BeginLoadData suspends notifications and constraints during the bulk removal;
                // EndLoadData in finally restores them even if a removal throws.
                this.measureInfoTable.BeginLoadData();
                if (keepLatestData)
                {
                    // Removes from the front until one row is left, keeping the last row. For
                    // example, with three rows, rows 0 and 1 are removed. An empty or single-row
                    // table is left as it is, and the graph is not touched in this branch.
                    while (1 < this.measureInfoTable.Rows.Count)
                    {
                        this.measureInfoTable.Rows.RemoveAt(0);
                    }
                }
                else
                {
                    // A full clear also empties the graph and discards the captured point tables,
                    // so no old waveform data survives.
                    this.measureInfoTable.Rows.Clear();
                    this.dGraph.Clear();
                    this.analogMeasurePoints = null;
                    this.digitalMeasurePoints = null;
                }
            }
            finally
            {
                this.measureInfoTable.EndLoadData();
            }
        }

        private void deleteMeasureHistory()
        {
            // Deleting is refused while a trace is running or when no grid row is selected.
            if (this.traceThread != null)
            {
                return;
            }
            if (this.dMeasureDataList.SelectedRows == null || this.dMeasureDataList.SelectedRows.Count <= 0)
            {
                return;
            }
            var selectRowIndex = this.dMeasureDataList.SelectedRows[0].Index;

            var selectItem = (DataRowView)this.dMeasureDataList.Rows[selectRowIndex].DataBoundItem;
            var selectRow = (SS06000.Data.DSTraceInfo.MeasureCommentRow)selectItem.Row;
            // The visibility is captured before the row is removed, because it decides the redraw
            // at the end.
            var deleteMeasureVisible = selectRow.MeasureVisible;
            // The graph history is removed first, using the row's index before any renumbering.
            this.dGraph.RemoveHistory((byte)selectRow.Index);
            try
            {
                this.measureInfoTable.BeginLoadData();
                var deleteIndex = selectRow.Index;
                this.measureInfoTable.Rows.Remove(selectRow);
                // Rows above the deleted one shift down by one, so history indexes stay
                // contiguous. For example, deleting index 1 from 0, 1, 2 leaves 0, 1.
                foreach (var row in this.measureInfoTable)
                {
                    if (deleteIndex < row.Index)
                    {
                        row.Index--;
                    }
                }
            }
            finally
            {
                this.measureInfoTable.EndLoadData();
            }
            // If the last row was deleted, the selection moves to the new last row. Nothing is
            // selected if the grid is now empty.
            if (this.dMeasureDataList.Rows.Count <= selectRowIndex)
            {
                selectRowIndex = this.dMeasureDataList.Rows.Count - 1;
            }
            if (0 <= selectRowIndex)
            {
                this.dMeasureDataList.Rows[selectRowIndex].Selected = true;
            }
            this.updateMeasHistSelector();
            // traceThread is known to be null here, because the method returned earlier otherwise,
            // so these refreshes always pass false.
            this.updateMeasHistDeleteButton(this.traceThread != null);
            this.updateFFTRelationButton(this.traceThread != null);

            #region 再描画

            // When the removed history was visible without overlap, nothing may be on screen now,
            // so the history picked by the front selector is shown instead.
            if (deleteMeasureVisible && !this.dMeasureGraphOverlap.Checked)
            {
                if (this.dMeasureGraphFrontSelector.SelectedValue != null)
                {
                    var newSelectIndex = this.getFrontMeasDataValue();
                    var row = this.measureInfoTable.FirstOrDefault(item => item.Index == newSelectIndex);
                    /* No.0の表示されていないマシ情報を削除し、他マシ情報が空になった場合にNullになる */
                    if (row != null)
                    {
                        row.MeasureVisible = true;
                        this.dGraph.SetHistoryVisible((byte)row.Index, row.MeasureVisible);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Sets every history except excludeIndex to the given visibility, in both the table and
        /// the graph. Drawing is suspended for the batch and resumed with a redraw in finally.
        /// </summary>
        private void setMeasureInfosVisible(bool visible, int excludeIndex)
        {
            try
            {
                this.dGraph.Suspend();
                foreach (var row in this.measureInfoTable)
                {
                    if (row.Index != excludeIndex)
                    {
                        row.MeasureVisible = visible;
                        this.dGraph.SetHistoryVisible((byte)row.Index, visible);
                    }
                }
            }
            finally
            {
                this.dGraph.Resume(true);
            }
        }

        /// <summary>
        /// Shows only the history whose index equals showIndex and hides all others. If no row
        /// matches, every history ends up hidden.
        /// </summary>
        private void selectSingleMeasInfo(int showIndex)
        {
            try
            {
                this.dGraph.Suspend();
                foreach (var row in this.measureInfoTable)
                {
                    if (row.Index == showIndex)
                    {
                        row.MeasureVisible = true;
                    }
                    else
                    {
                        row.MeasureVisible = false;
                    }
                    this.dGraph.SetHistoryVisible((byte)row.Index, row.MeasureVisible);
                }
            }
            finally
            {
                this.dGraph.Resume(true);
            }
        }

        /// <summary>
        /// FFTできるかどうかを調べます。
        /// </summary>
        /// <returns></returns>
        private bool isPossibleFFT()
        {
            // ワーカーが動作中じゃない
            // かつ
            // カーソル欄が表示されている
            // かつ
            // カーソルの有効がT軸がON。
            if (this.traceThread != null)
            {
                // 動作中
                return false;
            }
            if (!this.cursorForm.Visible)
            {
                // 表示されていない
                return false;
            }
            if (!this.cursorForm.CurrentMeasurementInfo.CursorAttributes.TEnabled)
            {
                // T軸OFF
                return false;
            }
            // T1位置とT2位置の差
            var cursor = this.cursorForm.CurrentMeasurementInfo;
            // The T1–T2 span is inclusive, and integer division halves it. For example, T1=0 and
            // T2=9 give length 10 and dataPoints 10/2-1=4. A span shorter than 6 samples gives
            // fewer than 2 points and is rejected.
            var length = Math.Abs(cursor.CursorAttributes.T1Index - cursor.CursorAttributes.T2Index) + 1;
            var dataPoints = length / 2 - 1;
            // T1位置とT2位置で指定された区間のデータ数が2未満
            if (dataPoints < 2)
            {
                return false;
            }
            // サンプリング周期と区間のデータ数、データ数の半分の数を求める
            double samplingCycle = this.traceInfo.SamplingStandard * this.traceInfo.SamplingCycle;
            var minimumFrequency = 1d / samplingCycle / length * 1000d;
            var maximumFrequency = minimumFrequency * dataPoints;
            if (maximumFrequency < 2)
            {
                return false;
            }
            // FFT also needs at least one enabled analog channel whose cursor maximum value is
            // filled in.
            var result = false;
            var cursorValue = cursor.AnalogChValues;
            foreach (var ch in cursorValue)
            {
                if (ch.Enabled && !string.IsNullOrEmpty(ch.MaximumValue))
                {
                    result = true;
                }
            }
            return result;
        }

        private SS06000.Util.ClsPrintInfo createPrintInfo()
        {
            // Collects everything the printout needs: header values from the trace settings and
            // the front history's comment row, copies of the channel display controls filled with
            // cursor values, selector texts, cursor scrollbar ranges, a graph image and the cursor
            // measurements.
            var printInfo = new SS06000.Util.ClsPrintInfo(default(SS06000.DrivingType));
            var selectMeasureCommentRow = this.measureInfoTable.SelectMeasureCommentRow(this.getFrontMeasDataValue());
            printInfo.ExtMeasureDate = selectMeasureCommentRow.MeasureDate;
            printInfo.ExtSamplingCycle = this.traceInfo.SamplingCycle;
            printInfo.ExtSamplingCycle_Standrad = this.traceInfo.SamplingStandard;
            printInfo.ExtTriggerCH = this.traceInfo.TriggerChName;
            printInfo.ExtAmpID = this.ampMotorTypeFlame.AmpTypeName;
            printInfo.ExtMotorID = this.ampMotorTypeFlame.MotorTypeName;
            var controls = new List<Control>();
            foreach (Control control in this.dInfoAnalogChGroup.Controls)
            {
                var analogDisp = control as Ctrl.CtrlAnalogDisp;
                if (analogDisp != null)
                {
                    // A clone is modified, so the on-screen control keeps its own values; a clone
                    // of another type is skipped.
                    analogDisp = analogDisp.Clone() as Ctrl.CtrlAnalogDisp;
                    if (analogDisp == null)
                    {
                        continue;
                    }

                    if (this.cursorForm.Visible)
                    {
                        if (this.cursorForm.CurrentMeasurementInfo.CursorAttributes.TEnabled)
                        {
                            analogDisp.Value1DisplayType = SS00020.ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                            analogDisp.Value1 = this.dGraph.GetT1Value(true, analogDisp.CH.GetNo());
                        }
                        if (this.cursorForm.CurrentMeasurementInfo.CursorAttributes.VEnabled)
                        {
                            try
                            {
                                var v1 = this.dGraph.GetV1Value(analogDisp.CH.GetNo());
                                var v2 = this.dGraph.GetV2Value(analogDisp.CH.GetNo());
                                if (v1 != null && v2 != null)
                                {
                                    // The V1–V2 difference is shown only when both values exist.
                                    // An OverflowException during this step leaves Value2 empty
                                    // instead of failing the print.
                                    var diff = (decimal)v1 - (decimal)v2;
                                    analogDisp.Value2DisplayType = SS00020.ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                                    analogDisp.Value2 = diff;
                                }
                            }
                            catch (OverflowException)
                            {
                                analogDisp.Value2 = null;
                            }
                        }
                    }
                    controls.Add(analogDisp);
                }
            }
            printInfo.ExtAnalogDisp = controls.ToArray();

            controls = new List<Control>();
            foreach (Control control in this.dInfoDigitalChGroup.Controls)
            {
                var digitalDisp = control as Ctrl.CtrlDigitalDisp;
                if (digitalDisp != null)
                {
                    digitalDisp = digitalDisp.Clone() as Ctrl.CtrlDigitalDisp;
                    if (digitalDisp == null)
                    {
                        continue;
                    }

                    if (this.cursorForm.Visible && this.cursorForm.CurrentMeasurementInfo.CursorAttributes.TEnabled)
                    {
                        digitalDisp.Value1 = this.dGraph.GetT1Value(false, digitalDisp.CH.GetNo());
                    }
                    controls.Add(digitalDisp);
                }
            }
            printInfo.ExtDigitalDisp = controls.ToArray();

            // Selectors without a matching selection fall back to new default items. The scale
            // fallback uses an empty display text and the channel built from number -1.
            var timeRange = this.dGraphTimeRangeSelector.SelectedItem is TimeRangeItem ? (TimeRangeItem)this.dGraphTimeRangeSelector.SelectedItem : new TimeRangeItem();
            var activeMeasure = this.dMeasureGraphFrontSelector.SelectedItem is MeasureHistItem ? (MeasureHistItem)this.dMeasureGraphFrontSelector.SelectedItem : new MeasureHistItem();
            var scaleChItem = this.dGraphScaleSelector.SelectedItem is ScaleChItem ? (ScaleChItem)this.dGraphScaleSelector.SelectedItem : new ScaleChItem { Display = string.Empty, Channel = SS06000.Extensions.ChannelExtensions.FromAnalogChNo((sbyte)-1) };
            printInfo.ExtTimeRange = timeRange.Display;
            printInfo.ExtActiveMeasureNo = activeMeasure.Display;
            printInfo.ExtScaleCH = scaleChItem.Display;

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

            if (this.cursorForm.Visible)
            {
                printInfo.ExtMeasureVal1 = this.cursorForm.CurrentMeasurementInfo.CursorAttributes.TPeriod;
                printInfo.ExtMeasureVal2 = this.cursorForm.CurrentMeasurementInfo.CursorAttributes.TFrequency;

                var ch = scaleChItem.Channel;
                var selectChannelColumn = this.channelSelectTable.SelectChannelSelectRow(ch);
                // With no channel select row, or a null value in it, the channel and effective
                // value print as empty.
                if (selectChannelColumn == null || selectChannelColumn.IsValueNull())
                {
                    printInfo.ExtMeasureCH = string.Empty;
                    printInfo.ExtMeasureVal3 = string.Empty;
                }
                else
                {
                    printInfo.ExtMeasureCH = string.Format("CH{0}", ch.GetNo());
                    printInfo.ExtMeasureVal3 = this.cursorForm.CurrentMeasurementInfo.AnalogChValues[ch].EffectiveValue;
                }
            }
            else
            {
                printInfo.ExtMeasureVal1 = string.Empty;
                printInfo.ExtMeasureVal2 = string.Empty;
                printInfo.ExtMeasureVal3 = string.Empty;
                printInfo.ExtMeasureCH = string.Empty;
            }
            printInfo.ExtMeasureComment = selectMeasureCommentRow.Comment;
            return printInfo;
        }

        /// <summary>
        /// オペレーショントレースのデータコレクト・リードを開始します。
        /// </summary>
        private void startTrace()
        {
            // The stop flag is cleared before the new worker starts, so an earlier stop request
            // does not end this run. A new worker is created and wired to executeTrace and its
            // progress and completion handlers on every start.
            this.traceStopRequired = false;
            this.traceThread = new System.ComponentModel.BackgroundWorker();
            this.traceThread.WorkerReportsProgress = true;
            this.traceThread.WorkerSupportsCancellation = true;
            this.traceThread.DoWork += executeTrace;
            this.traceThread.ProgressChanged += traceThread_ProgressChanged;
            this.traceThread.RunWorkerCompleted += traceThread_RunWorkerCompleted;
            this.traceThread.RunWorkerAsync();
        }

        /// <summary>
        /// オペレーショントレースのデータコレクト・リードを停止します。
        /// </summary>
        private void stopTrace()
        {
            // Does nothing when no worker exists. Otherwise it sets the flag and requests
            // cancellation, then returns without waiting for the worker to finish.
            if (this.traceThread != null)
            {
                this.traceStopRequired = true;
                this.traceThread.CancelAsync();
            }
        }
    }
}
