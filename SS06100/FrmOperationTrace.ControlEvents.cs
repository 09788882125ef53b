/*
 * Handles the user events of the operation/trace form and passes each one between the graph
 * control (dGraph), the per-channel analog and digital controls, the cursor measurement window
 * (cursorForm), the trace settings panel and the amplifier. Graph, control and cursor state are
 * kept in step by hand: a change made in one place is copied to the others, often looping over
 * every cursor in cursorForm.Cursors. Trace setting changes run in two stages: SettingUpdating
 * writes parameters to the connected axis and can cancel, and SettingUpdated then reloads the
 * trace conditions and refreshes the display. The FFT handler cuts the samples between the T1 and
 * T2 cursors out of the graph and opens an FFT form with the channel's scaling and amplifier
 * details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS05000;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using static CalvaVik.SetupSystem.SS06000.Cursor.CursorPanel;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Dialog;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06100.Ctrl;
using CalvaVik.SetupSystem.SS06100.SettingCtrl;

namespace CalvaVik.SetupSystem.SS06100
{
    /// <summary>
    /// オペレーション/トレース
    /// </summary>
    /// <remarks>表示と動作を疎結合化する<br/>
    /// MVCでいうところのView層<br/>
    /// VCとM層を分離できないが、最大限の分離は目指す</remarks>
    public partial class FrmOperationTrace : FrmSS00101
    {
        #region Windows Design

        #region Custum Methods

        // データ取得要求

        private void dGraphOpenFFT_Click(object sender, EventArgs e)
        {
            // マウスのスクロールの影響で無効のまま有効化されることがあるため確認する
            bool canFFT = isPossibleFFT();
            // Leave without showing any dialog when the current cursor state does not allow FFT.
            if (!canFFT)
            {
                return;
            }

            // CH選択の表示アイテムを作って表示する
            var channelItems = new List<FrmChannelSelect.ChannelItem>();
            MeasureCursorForm.IChCursorValueCollection<IAnalogChCursorValue> analogValues = this.cursorForm.CurrentMeasurementInfo.AnalogChValues;

            foreach (IAnalogChCursorValue analogValue in analogValues)
            {
                // Only enabled analog channels that have a maximum value text are offered, so a
                // channel with no measured result never appears in the selection list.
                if (!analogValue.Enabled || string.IsNullOrEmpty(analogValue.MaximumValue)) continue;

                string name = string.Empty;
                // The display name comes from the channel select table, looked up by the channel's
                // hex key; when there is no row or no name, the item shows an empty name.
                DSTraceInfo.ChannelSelectRow chSelectRow = this.channelSelectTable.FindByChannel(analogValue.Channel.ToHex());
                if (chSelectRow != null && !chSelectRow.IsNM_ValueNull())
                {
                    name = chSelectRow.NM_Value;
                }

                var item = new FrmChannelSelect.ChannelItem()
                {
                    Channel = analogValue.Channel,
                    Display = string.Format(Properties.Resources.FFTChannelSelectDisp, analogValue.Channel.GetNo(), name),
                    Color = analogValue.Color,
                };
                channelItems.Add(item);
            }

            // CH選択
            Channel? channel = null;
            using (var dialog = new FrmChannelSelect())
            {
                dialog.ChannelItems = channelItems.ToArray();
                // Preselect the first channel whose channel info row is marked visible; the Concat
                // with the full list makes it fall back to the first listed channel when none is
                // visible, and to null when the list is empty.
                dialog.SelectedChannel = (channelItems.Where(item => {
                    var chInfo = this.channelInfoTable.SelectChannelInfoRow(item.Channel);
                    return chInfo != null && chInfo.ChannelVisible;
                })).Concat(channelItems).FirstOrDefault();
                dialog.ColorLegend = true;
                DialogResult dialogResult = dialog.ShowDialog(this);
                // OKボタン選択→選択されたCHを解析対象とする
                if (dialogResult == DialogResult.OK)
                {
                    // Only an OK result sets channel, so closing or cancelling the dialog leaves
                    // it null and the method returns before any analysis.
                    channel = dialog.SelectedChannel.Channel;
                }
            }

            // CH選択がキャンセルされた場合は、再分析を一切せずに終了する
            #region キャンセル時は終了

            if (!channel.HasValue) return;

            #endregion
            #region 再分析・FFT画面の呼び出し

            // 再分析
            object[] rawdatas = this.dGraph.GetDatas(true, channel.Value.GetNo(), this.dGraph.FrontHistory);

            // 範囲取得
            int start = Math.Min(dGraph.T1Point, dGraph.T2Point);
            // The cursors can be in either order, so the range is normalised; for example T1Point
            // 200 and T2Point 50 give start 50 and end 200, which is 151 samples including both
            // ends.
            int end = Math.Max(dGraph.T1Point, dGraph.T2Point);

            // 範囲抽出
            decimal[] rangeResults = new decimal[end - start + 1];
            // Array.Copy unboxes from the object array into the decimal array, so each element in
            // the range must be a boxed decimal or the copy throws.
            Array.Copy(rawdatas, start, rangeResults, 0, rangeResults.Length);

            // ＦＦＴメイン画面の呼び出し
            // A text that is not a number, such as "(Over)", leaves that bound at zero.
            decimal min;
            decimal max;
            // Both bounds are read from the current cursor's measured values for the chosen
            // channel.
            decimal.TryParse(this.cursorForm.CurrentMeasurementInfo.AnalogChValues[channel.Value].MinimumValue, out min);
            decimal.TryParse(this.cursorForm.CurrentMeasurementInfo.AnalogChValues[channel.Value].MaximumValue, out max);

            // The stationary value is zero unless the whole measured range lies on one side of
            // zero: min 2.5 and max 7 give 2.5, min -9 and max -1 give -1, and min -3 and max 4
            // give 0.
            var iZero = (decimal)0;

            if (0 < min)
            {
                iZero = min;
            }
            else if (0 > max)
            {
                iZero = max;
            }

            // The FFT form is marked as opened from a file and gets only the extracted samples,
            // not the whole trace.
            var fft = new FrmFFT();
            fft.OpenKBN = OPEN_KBN.FILE;
            fft.SourceData = rangeResults;
            // The sampling period is the product of the sampling standard and the sampling cycle
            // from the loaded trace conditions.
            fft.SamplingPeriod = this.traceInfo.SamplingStandard * this.traceInfo.SamplingCycle;
            fft.StationaryValue = iZero;

            // Axis number, name, amplifier ID and the amplifier and motor models all come from the
            // axis row that the trace belongs to.
            DSTraceInfo.AxisInfoRow axisRow = this.axisInfoTable.SelectAxisInfoRowToTrace();
            fft.SetAxisInfo(axisRow.AxisNo, axisRow.AxisNM);
            fft.AmpID = axisRow.AmpID;
            fft.AmpModel = axisRow.AmpType;
            fft.MotorModel = axisRow.MotorType;

            //データ名称
            DSTraceInfo.ChannelSelectRow rowSelect = this.channelSelectTable.FindByChannel(channel.Value.ToHex());
            // Name and unit are set only when the channel has a selection value; otherwise the FFT
            // form keeps its defaults for both.
            if (rowSelect != null && !rowSelect.IsValueNull())
            {
                fft.DataName = rowSelect.IsNM_ValueNull() ? string.Empty : rowSelect.NM_Value;

                //データ単位
                byte selParamID = byte.Parse(rowSelect.Value, System.Globalization.NumberStyles.HexNumber);
                // The selection value is parsed as a hex byte and matched against ParamID in the
                // target's channel select parameter table, which supplies the unit; when nothing
                // matches, no unit is set.
                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow row = this.targetInfo.ChannelSelectParamTable.Rows.Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>().FirstOrDefault(row2 => row2.ParamID == selParamID);
                if (row != null)
                {
                    fft.DataUnit = row.Unit;
                }

            }

            // The FFT form is not shown here but handed to OnChildFormOpen as a child form.
            OnChildFormOpen(new ChildFormOpenArgs(fft));
            #endregion
        }

        /// <summary>
        /// 情報表示ペインの表示と非表示の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dToolbarTrace_DisplayInfoPane_Click(object sender, EventArgs e)
        {
            bool isVisible = this.dToolbarTrace_DisplayInfoPane.Checked;
            // The pane follows the toolbar button's checked state directly, so the button must
            // already be toggled when this runs.
            this.dInformationTabHost.Visible = isVisible;
        }

        /// <summary>
        /// データファイルメニューの作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_DropDownOpening(object sender, EventArgs e)
        {
            // The submenu is rebuilt each time the menu opens, so it always lists the current
            // operation trace data files of the project.
            this.dTopMenuItemFile_DataFile.DropDownItems.Clear();
            DataFileInfo[] dataInfos = this.ProjectManager.DataFileInfo.GetFiles(SystemConstant.FILE_KBN.OperationTrace);

            //メニュー動的骨格作成
            foreach (var info in dataInfos)
            {
                var menuItem = new ToolStripMenuItem(info.FileDisplayAxisName);
                menuItem.Click += new EventHandler(dTopMenuItemFile_DataFile_Click);
                // Each item keeps its DataFileInfo in Tag so the shared click handler can tell
                // which file was chosen.
                menuItem.Tag = info;
                this.dTopMenuItemFile_DataFile.DropDownItems.Add(menuItem);
            }
            //ドロップダウンのメニューがあるかつトレース中は選択不可
            this.dTopMenuItemFile_DataFile.Enabled = true
                && this.traceThread == null
                && 0 < this.dTopMenuItemFile_DataFile.DropDownItems.Count;
        }

        private void dTraceSettings_SettingUpdating(object sender, SettingUpdatingEventArgs e)
        {
            // Nothing is written to a disconnected axis; a warning is shown and the update is
            // cancelled so the settings panel keeps its previous state.
            if (!this.Axis.IsConnected)
            {
                MessageManager.Show(this, "MSG_06000_W131", this.Text, this.Axis.AxisNo);
                e.UpdateCanceled = true;
                return;
            }

            ClsTraceInfo traceInfo = e.TraceInfo;
            DSTraceInfo.ChannelSelectDataTable chSelects = e.ChannelSelectTable;

            try
            {
                //更新
                writeAmpParameter("010", traceInfo.TraceModeHex);
                // The sampling cycle is written as four hex digits, for example 10 becomes "000A".
                writeAmpParameter("025", traceInfo.SamplingCycle.ToString("X4"));
                writeAmpParameter("070", traceInfo.TriggerModeHex);
                // Slope, trigger index and trigger channel are each written only when their value
                // is known; unknown values leave the amplifier parameter as it is.
                if (!traceInfo.IsUnknownTriggerSlope)
                {
                    writeAmpParameter("100", traceInfo.TriggerSlopeHex);
                }
                if (!traceInfo.IsUnknownTriggerIndex)
                {
                    writeAmpParameter("110", traceInfo.TriggerBufferPoint.ToString("X4"));
                }
                if (!traceInfo.IsUnknownTriggerCH)
                {
                    writeAmpParameter("080", traceInfo.TriggerCh.ToHex());
                }
                // The trigger level needs a known level and a known analog trigger channel,
                // because its scaling depends on that channel's selection row.
                if (!traceInfo.IsUnknownTriggerLevel && !traceInfo.IsUnknownTriggerCH && traceInfo.TriggerCh.IsAnalogChannel())
                {
                    DSTraceInfo.ChannelSelectRow row = chSelects.SelectChannelSelectRow(traceInfo.TriggerCh);
                    if (!row.IsValueNull())
                    {
                        NumericClassBase numberBase = NumericClassBase.CreateNumericClass(e.TriggerDataType.GetAppDataType());
                        // The level is scaled to an integer by the channel's number of decimal
                        // places: level 1.25 with PointUnderLen 2 becomes 125, which is then
                        // turned into hex by the numeric class of the trigger data type.
                        decimal triggerLevelx = traceInfo.TriggerLevel * (decimal)Math.Pow(10, row.PointUnderLen);
                        string hexBffer = numberBase.ToHexa(triggerLevelx);
                        writeAmpParameter("090", hexBffer);
                    }
                }
                foreach (DSTraceInfo.ChannelSelectRow row in chSelects)
                {
                    Channel ch = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromHex(row.Channel);


                    // Each channel's selection is written in one of three ways: no value writes
                    // "FE", "FF" also writes the channel's address and data type, and any other
                    // value is written as the selection code.
                    if (row.IsValueNull())
                    {
                        writeAmpParameter(ch.GetTraceSelectParamCode(), "FE");
                    }
                    else if (row.Value == "FF")
                    {
                        writeAmpParameter(ch.GetTraceSelectParamCode(), "FF");
                        writeAmpParameter(ch.GetTraceAddressCode(), row.Address);
                        writeAmpParameter(ch.GetTraceDataTypeCode(), row.DataType);
                    }
                    else
                    {
                        writeAmpParameter(ch.GetTraceSelectParamCode(), row.Value);
                    }
                }

                // Continuous auto mode and channel colors are saved to the application settings
                // only after every amplifier write has succeeded.
                var ass = ApplicationSettingsManager.Instance;
                ass.TraceAutoModeContinuous = traceInfo.ContinuousAutoMode;
                if (e.ChannelColors != null)
                {
                    foreach (Channel ch in CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.TraceableAnyChannels)
                    {
                        this.channelColors[ch] = e.ChannelColors[ch];

                        if (ch.IsAnalogChannel())
                        {
                            // Channel numbers start at one, so channel 3 is stored at index 2 of
                            // the analog or digital color array.
                            ass.AnalogColors[ch.GetNo() - 1] = e.ChannelColors[ch];
                        }
                        else
                        {
                            ass.DigitalColors[ch.GetNo() - 1] = e.ChannelColors[ch];
                        }
                    }
                }
            }
            catch (SetupApplicationException)
            {
                // A failed write cancels the update, reloads the conditions from the amplifier and
                // resets the settings panel, so the display matches what the amplifier actually
                // holds after a partial write.
                e.UpdateCanceled = true;
                //再読み込み
                this.loadTraceConditions();
                dTraceSettings.ResetDisplay();

                MessageManager.Show(this, "MSG_06000_W100", this.Text);
            }
        }

        private void dTraceSettings_SettingUpdated(object sender, EventArgs e)
        {
            try
            {
                // 各トレース情報を再読み込み
                clearMeasureInfo(false);
                this.loadTraceConditions();
                if (!this.updateTraceConditionsDisplayStrings())
                {
                    // A failed update of the display strings is turned into an exception so it
                    // takes the same Invalid path as a failed load.
                    throw new SetupApplicationException("");
                }
                this.updateControls(DisplayStatus.Axis);
            }
            catch (SetupApplicationException)
            {
                this.updateControls(DisplayStatus.Invalid);
            }
            finally
            {
                // The UI status is restored whether or not the reload succeeded.
                this.updateUIStatus(false);
            }
        }

        private void chCtrl_Channel_VisibledChanged(object sender, ChannelDisplaydArgs e)
        {
            if (sender is CtrlAnalogDisp)
            {
                // The first argument of SetVisible tells the graph whether the channel number
                // refers to an analog (true) or a digital (false) channel.
                this.dGraph.SetVisible(true, e.CH.GetNo(), e.IsVisibled);
                // The scale channel selector is rebuilt only for analog channels, since only those
                // have a value scale.
                updateScaleChSelector();

                // Visibility is copied to every cursor's measurement info, not only the current
                // one, so switching cursors shows the same channels.
                foreach (MeasureCursorForm.IMeasurementInfo info in this.cursorForm.Cursors)
                {
                    info.AnalogChValues[e.CH].Visible = e.IsVisibled;
                }
            }
            else if (sender is CtrlDigitalDisp)
            {
                this.dGraph.SetVisible(false, e.CH.GetNo(), e.IsVisibled);
                foreach (MeasureCursorForm.IMeasurementInfo info in this.cursorForm.Cursors)
                {
                    info.DigitalChValues[e.CH].Visible = e.IsVisibled;
                }
            }
        }

        private void chCtrl_ChannelRange_ValueChanged(object sender, ChannelDisplaydArgs e)
        {
            //表示レンジ
            this.dGraph.SetRange(e.CH.GetNo(), e.Range);
            // The scale channel is applied again and the value cursors recalculated, because a new
            // range changes what their positions read as.
            this.onScaleChChanged();
            this.refreshValueCursorValue();
        }
        private void chCtrl_ChannelOffset_ValueChanged(object sender, ChannelDisplaydArgs e)
        {
            //表示位置
            this.dGraph.SetOffset(e.CH.GetNo(), e.Offset);
            this.refreshValueCursorValue();
        }
        private void chCtrl_AutoRange_CheckedChanged(object sender, ChannelDisplaydArgs e)
        {
            // Auto range does nothing until the graph holds data.
            if (0 < this.dGraph.DataCount)
            {
                CtrlAnalogDisp ctrlDisp = (CtrlAnalogDisp)sender;
                decimal offset = 0;
                decimal range = 0;
                byte chNo = e.CH.GetNo();
                // The graph works out an offset and range that fit the channel's data within the
                // control's offset limits; both are written back to the control and the scroll bar
                // is adjusted to match.
                this.dGraph.GetGraphData(chNo, ctrlDisp.OffsetMax, ctrlDisp.OffsetMin, out offset, out range);
                ctrlDisp.OffsetValue = offset;
                ctrlDisp.Range = range;
                this.dGraph.Adjustment_ScrollBar(chNo);
                this.refreshValueCursorValue();
            }
        }

        private void chCtrl_ChannelColorChanged(object sender, EventArgs e)
        {
            var settings = ApplicationSettingsManager.Instance;
            ChannelProperty graphProperty = null;

            var analogCtrl = sender as CtrlAnalogDisp;
            // The analog branch runs only when the analog graph properties exist; graphProperty
            // stays null otherwise, which skips all the shared updates below.
            if (analogCtrl != null && this.analogGraphProperties != null)
            {
                int index = analogCtrl.CH.GetNo() - 1;
                graphProperty = this.analogGraphProperties[index];
                graphProperty.Color = analogCtrl.ChannelColor;
                // Colors changed while viewing a file are not saved to the application settings.
                if (this.OpenKBN != OPEN_KBN.FILE)
                {
                    settings.AnalogColors[index] = analogCtrl.ChannelColor;
                }

            }
            var digitalCtrl = sender as CtrlDigitalDisp;
            if (digitalCtrl != null)
            {
                int index = digitalCtrl.CH.GetNo() - 1;
                graphProperty = this.digitalGraphProperties[index];
                graphProperty.Color = digitalCtrl.ChannelColor;
                if (this.OpenKBN != OPEN_KBN.FILE)
                {
                    settings.DigitalColors[index] = digitalCtrl.ChannelColor;
                }
            }
            //選択CHのコントローラの色が変化した場合
            if (graphProperty != null)
            {
                // Both control types expose their channel through ITraceMeasure, so the shared
                // part works for analog and digital senders alike.
                ITraceMeasure called = (ITraceMeasure)sender;

                // When the recolored channel is the known trigger channel, the trigger line takes
                // the same color.
                if (this.traceInfo.IsUnknownTriggerCH == false && this.traceInfo.TriggerCh == called.CH)
                {
                    //トリガラインの表示色を変える
                    this.dGraph.SetTriggerColor(graphProperty.Color);
                }

                this.channelColors[called.CH] = graphProperty.Color;
                // The color is stored in channelColors before the settings panel is reset, so the
                // panel redraws with the new color.
                this.dTraceSettings.ResetColors();
                //[カーソル表示]の表示色を変える
                foreach (MeasureCursorForm.IMeasurementInfo info in cursorForm.Cursors)
                {
                    if (called.CH.IsAnalogChannel())
                    {
                        info.AnalogChValues[called.CH].Color = graphProperty.Color;
                    }
                    else
                    {
                        info.DigitalChValues[called.CH].Color = graphProperty.Color;
                    }
                }
                // The graph is redrawn once, after every cursor has been updated.
                this.dGraph.RefleshGraph();
            }
        }

        private void onScaleChChanged()
        {
            // The graph's scale channel is only changed when the selector holds a Channel value.
            if (this.dGraphScaleSelector.SelectedValue is Channel)
            {
                Channel selectedCh = this.getScaleChValue();
                this.dGraph.ScaleChannel = selectedCh.GetNo();
            }
        }

        /// <summary>
        /// タイムレンジ選択ボックス選択変更発生
        /// </summary>
        private void onTimeRangeChanged()
        {
            // SelectedIndex is -1 when nothing is selected, and the graph's time range is then
            // left unchanged.
            if (this.dGraphTimeRangeSelector.SelectedIndex < 0) return;
            this.dGraph.TimeRangeMs = this.getTimeRangeValue();
        }

        private void dGraph_OffsetChanging(object sender, OffsetChangingEventArgs args)
        {
            // The graph reports the analog channel by number, so it is turned back into a Channel
            // first.
            Channel ch = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromAnalogChNo(args.CH);

            // ch表示レンジまでは変更しない
            var disp = this.getChInfoControl(dInfoAnalogChGroup, ch) as CtrlAnalogDisp;
            if (disp != null)
            {
                // A drag that would move the offset outside the control's OffsetMin to OffsetMax
                // range is cancelled; without a matching control, nothing is cancelled.
                args.Cancel = args.Offset < disp.OffsetMin || disp.OffsetMax < args.Offset;
            }
        }

        private void dGraph_OffsetChanged(object sender, OffsetChangedEventArgs args)
        {
            Channel ch = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromAnalogChNo(args.ChangedCH);

            var row = this.channelInfoTable.SelectChannelInfoRow(ch);
            // The new offset is stored in the channel info row and shown in the channel's control,
            // so the table, the control and the graph stay equal.
            row.Offset = args.NewOffset;

            var disp = this.getChInfoControl(dInfoAnalogChGroup, ch) as CtrlAnalogDisp;
            if (disp != null)
            {
                disp.OffsetValue = args.NewOffset;
            }
        }

        /// <summary>
        /// カーソルの移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGraph_CursorMoved(object sender, EventArgs e)
        {
            var info = this.cursorForm.CurrentMeasurementInfo;
            var attrs = info.CursorAttributes;

            // The moved scroll bar's value is stored as that cursor's index in the current
            // cursor's attributes only.
            if (sender == this.dGraph.ScrollT1)
            {
                attrs.T1Index = dGraph.ScrollT1.Value;
            }
            if (sender == this.dGraph.ScrollT2)
            {
                attrs.T2Index = dGraph.ScrollT2.Value;
            }
            if (sender == this.dGraph.ScrollV1)
            {
                attrs.V1Index = dGraph.ScrollV1.Value;
            }
            if (sender == this.dGraph.ScrollV2)
            {
                attrs.V2Index = dGraph.ScrollV2.Value;
            }

            // Moving a time cursor updates the period, the values and the measurements, and
            // decides again whether FFT can be opened; moving a value cursor only updates the
            // values.
            if (sender == this.dGraph.ScrollT1 || sender == this.dGraph.ScrollT2)
            {
                refreshTimeCursorPeriod();
                refreshTimeCursorValue();
                refreshTimeCursorMeasurement();

                //FFT有効の処理
                this.dGraphOpenFFT.Enabled = isPossibleFFT();

            }
            else if (sender == this.dGraph.ScrollV1 || sender == this.dGraph.ScrollV2)
            {
                refreshValueCursorValue();
            }
        }

        private void graphScrollbar_ExtMaximumChanged(object sender, EventArgs e)
        {
            if (sender == dGraph.ScrollT1)
            {
                foreach (MeasureCursorForm.IMeasurementInfo info in this.cursorForm.Cursors)
                {
                    // The highest value a user can reach on a scroll bar is Maximum - LargeChange
                    // + 1; for example Maximum 1099 and LargeChange 100 give 1000, and this limit
                    // is copied to every cursor.
                    info.CursorAttributes.TMaximum = dGraph.ScrollT1.Maximum - dGraph.ScrollT1.LargeChange + 1;
                    info.CursorAttributes.TMinimum = dGraph.ScrollT1.Minimum;
                }
            }
            else if (sender == dGraph.ScrollV1)
            {
                foreach (MeasureCursorForm.IMeasurementInfo info in this.cursorForm.Cursors)
                {
                    info.CursorAttributes.VMaximum = dGraph.ScrollV1.Maximum - dGraph.ScrollV1.LargeChange + 1;
                    info.CursorAttributes.VMinimum = dGraph.ScrollV1.Minimum;
                }
            }

        }

        private void dGraph_MouseWheel(object sender, MouseEventArgs e)
        {
            // The modifier keys must match exactly: Ctrl zooms the scale channel's range,
            // Ctrl+Shift steps the time range, Ctrl+Alt steps the scale channel, and any other
            // combination does nothing.
            switch (Control.ModifierKeys)
            {
                case Keys.Control:
                    dGraph_MouseWheel_ScaleChRange(e);
                    break;
                case Keys.Control | Keys.Shift:
                    dGraph_MouseWheel_TimeRange(e);
                    break;
                case Keys.Control | Keys.Alt:
                    dGraph_MouseWheel_ScaleCh(e);
                    break;

            }
        }
        private void dGraph_MouseWheel_ScaleChRange(MouseEventArgs wheelArgs)
        {
            if (!this.dGraphScaleSelector.Enabled || this.dGraphScaleSelector.SelectedItem == null)
            {
                return;
            }
            Channel selectedCH = this.getScaleChValue();

            // コントローラの情報を取得
            var chInfoController = this.getChInfoControl(this.dInfoAnalogChGroup, selectedCH) as CtrlAnalogDisp;

            // The zoom is applied through the channel's own control, and only when that control
            // exists and is enabled.
            if (chInfoController == null || !chInfoController.Enabled)
            {
                return;
            }

            // コントローラに設定変更に伴う、レンジズームを適用
            int delta = -(wheelArgs.Delta / FrmOperationTrace.StandardWheelDelta);
            chInfoController.RangeZoom(delta);

        }
        private void dGraph_MouseWheel_TimeRange(MouseEventArgs wheelArgs)
        {
            if (this.timeRangeItems.Count <= 0
                || !this.dGraphTimeRangeSelector.Enabled
                || this.dGraphTimeRangeSelector.SelectedItem == null)
            {
                return;
            }

            int selectedIndex = this.dGraphTimeRangeSelector.SelectedIndex;

            int delta = -(wheelArgs.Delta / FrmOperationTrace.StandardWheelDelta);

            // The new index is clamped to the list: with 5 time ranges, index 4 plus 1 gives 5,
            // which becomes 4, and index 0 minus 1 becomes 0.
            int newIndex = selectedIndex + delta;
            if (newIndex < 0)
            {
                newIndex = 0;
            }
            else if (this.timeRangeItems.Count <= newIndex)
            {
                newIndex = this.timeRangeItems.Count - 1;
            }

            // Setting SelectedIndex here leads on to the selector's normal change handling, just
            // like a selection made by the user.
            this.dGraphTimeRangeSelector.SelectedIndex = newIndex;
        }
        private void dGraph_MouseWheel_ScaleCh(MouseEventArgs wheelArgs)
        {
            if (this.scaleChItems.Count <= 0
                || !this.dGraphScaleSelector.Enabled
                || this.dGraphScaleSelector.SelectedItem == null)
            {
                return;
            }
            int selectedIndex = this.dGraphScaleSelector.SelectedIndex;

            int delta = -(wheelArgs.Delta / FrmOperationTrace.StandardWheelDelta);

            // Same clamping as for the time range, over the scale channel items.
            int newIndex = selectedIndex + delta;
            if (newIndex < 0)
            {
                newIndex = 0;
            }
            else if (this.scaleChItems.Count <= newIndex)
            {
                newIndex = this.scaleChItems.Count - 1;
            }

            this.dGraphScaleSelector.SelectedIndex = newIndex;

        }

        private void dMeasureDataList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // An empty grid has no current cell to check.
            if (this.dMeasureDataList.Rows.Count <= 0) return;

            if (this.dMeasureDataList.IsCurrentCellDirty && 
                this.dMeasureDataList.CurrentCell.ColumnIndex == this.dMeasureDataList_VisibleColumn.Index)
            {
                // An edit in the visible column is committed at once, so the new value takes
                // effect without the cell having to lose focus first.
                this.dMeasureDataList.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dMeasureDataList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var info = this.dMeasureDataList.HitTest(e.X, e.Y);
                if (info.Type == DataGridViewHitTestType.Cell)
                {
                    // A right click on a cell makes that cell current before the context menu
                    // opens, so the menu acts on the row that was clicked.
                    this.dMeasureDataList.CurrentCell = this.dMeasureDataList[info.ColumnIndex, info.RowIndex];
                }
                else
                {
                    // A right click outside the cells sets measInfoMenuCanceled instead, a flag
                    // that is read outside this method.
                    this.measInfoMenuCanceled = true;
                }
            }
        }

        #endregion


        #endregion
    }
}
