/*
 * Turns waveform data from the graph into the text shown by the cursor panel, and handles the
 * File, Trace, Jump and Help menu commands of the trace form. Each cursor refresh reads the T1/T2
 * or V1/V2 positions from dGraph and writes formatted strings into
 * cursorForm.CurrentMeasurementInfo. refreshAllCursorValues runs the four refreshes in a row and
 * then re-evaluates the FFT button. The file handlers gate loading on confirmSaveChanges. The
 * print, preview and clipboard handlers make cursorForm fully transparent while output is produced
 * and restore its opacity in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.PrintManager;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06100 {
    /// <summary>
    ///波形取込画面
    /// </summary>
    public partial class FrmOperationTrace : FrmSS00101 {
        /// <summary>
        /// チャンネルの表示設定を更新します。
        /// </summary>
        void updateCursorChSettings()
        {
            // An inner join on the channel string, so a channel missing from either table gets no
            // update. A channel counts as enabled when its selection Value is not null. ValueName
            // stays null when either Value or NM_Value is null.
            var selDisps = channelSelectTable.Join(channelInfoTable,
                chSelInfo => chSelInfo.Channel, chDispInfo => chDispInfo.Channel,
                (chSelInfo, chDispInfo) => new
                {
                    Channel = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromHex(chSelInfo.Channel),
                    Enable = !chSelInfo.IsValueNull(),
                    Value = chSelInfo.IsValueNull() ? null : chSelInfo.Value,
                    Visible = chDispInfo.ChannelVisible,
                    ValueName = chSelInfo.IsValueNull() || chSelInfo.IsNM_ValueNull() ? null : chSelInfo.NM_Value,
                });
            var appSetting = ApplicationSettingsManager.Instance;

            foreach (var disp in selDisps)
            {
                // Every cursor in cursorForm.Cursors receives the same settings for a given
                // channel, so all cursors stay in step.
                foreach (var cursor in cursorForm.Cursors)
                {
                    CursorPanel.IChCursorValue chValue;
                    if (disp.Channel.IsAnalogChannel())
                    {
                        // アナログの場合は単位も合わせて変更を行う。
                        chValue = cursor.AnalogChValues[disp.Channel];

                        var unit = string.Empty;
                        if (disp.Value != null)
                        {
                            // Value holds the parameter ID as hex text, so "1A" parses to 26. Text
                            // above "FF" does not fit in a byte and makes byte.Parse throw.
                            var selParamID = byte.Parse(disp.Value, NumberStyles.HexNumber);
                            var selRow = targetInfo.ChannelSelectParamTable.Rows.Cast<
                                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
                                .FirstOrDefault(row => row.ParamID == selParamID);
                            // When no row of ChannelSelectParamTable has a matching ParamID, the
                            // unit falls back to an empty string and the method does not fail.
                            unit = selRow == null ? string.Empty : selRow.Unit;
                        }

                        // Runs even when Value is null, so an analog channel with no selection has
                        // its unit cleared to an empty string.
                        cursor.AnalogChValues[disp.Channel].Unit = unit;
                    }
                    else
                    {
                        chValue = cursor.DigitalChValues[disp.Channel];
                    }

                    // Analog and digital channels share these four settings through the common
                    // chValue interface; only analog channels also carry a unit.
                    chValue.Enabled = disp.Enable;
                    chValue.Visible = disp.Visible;
                    chValue.Name = disp.ValueName;
                    chValue.Color = channelColors[disp.Channel];
                }
            }
        }

        /// <summary>
        /// 【表示】すべての測定情報を更新します。
        /// </summary>
        void refreshAllCursorValues()
        {
            // Each refresh writes only to cursorForm.CurrentMeasurementInfo, so only the
            // measurement shown at the moment is updated.
            refreshTimeCursorValue();
            refreshTimeCursorPeriod();
            refreshTimeCursorMeasurement();
            refreshValueCursorValue();

            // FFT availability is re-evaluated on every refresh so the button follows the current
            // cursor and data state.
            dGraphOpenFFT.Enabled = isPossibleFFT();
        }

        /// <summary>
        /// 【表示】時間カーソルの測定値を更新します。
        /// </summary>
        void refreshTimeCursorValue()
        {
            var curMeasureInfo = cursorForm.CurrentMeasurementInfo;
            var curCursorAttrs = curMeasureInfo.CursorAttributes;

            // With the time cursors off, every channel is blanked in the else branch instead of
            // keeping stale readings.
            if (curCursorAttrs.TEnabled)
            {
                // T1、T2のオブジェクトを取得
                foreach (var chValue in curMeasureInfo.AnalogChValues)
                {
                    var channel = chValue.Channel.GetNo();
                    // The first argument is true for analog channels here and false in the digital
                    // loop, which lets dGraph pick the matching series for a channel number.
                    var t1Value = dGraph.GetT1Value(true, channel);
                    var t2Value = dGraph.GetT2Value(true, channel);

                    var t1 = string.Empty;
                    var t2 = string.Empty;
                    // A null reading means the graph has no sample at that cursor position; the
                    // text is left empty instead of showing a number.
                    if (t1Value != null)
                    {
                        t1 = formatChValue(chValue.Channel, (decimal)t1Value);
                    }
                    if (t2Value != null)
                    {
                        t2 = formatChValue(chValue.Channel, (decimal)t2Value);
                    }

                    chValue.T1Value = t1;
                    chValue.T2Value = t2;
                }
                foreach (var chValue in curMeasureInfo.DigitalChValues)
                {
                    var channel = chValue.Channel.GetNo();
                    // The digital loop works like the analog one and differs only in passing false
                    // to select the digital series.
                    var t1Value = dGraph.GetT1Value(false, channel);
                    var t2Value = dGraph.GetT2Value(false, channel);

                    var t1 = string.Empty;
                    var t2 = string.Empty;
                    if (t1Value != null)
                    {
                        t1 = formatChValue(chValue.Channel, (decimal)t1Value);
                    }
                    if (t2Value != null)
                    {
                        t2 = formatChValue(chValue.Channel, (decimal)t2Value);
                    }

                    chValue.T1Value = t1;
                    chValue.T2Value = t2;
                }
            }
            else
            {
                // Both channel kinds are cleared so that turning the time cursors off leaves no
                // leftover values.
                foreach (var chValue in curMeasureInfo.AnalogChValues)
                {
                    chValue.T1Value = string.Empty;
                    chValue.T2Value = string.Empty;
                }
                foreach (var chValue in curMeasureInfo.DigitalChValues)
                {
                    chValue.T1Value = string.Empty;
                    chValue.T2Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// 【表示】時間カーソル周期を更新します。
        /// </summary>
        void refreshTimeCursorPeriod()
        {
            var curCursorAttrs = cursorForm.CurrentMeasurementInfo.CursorAttributes;

            if (curCursorAttrs.TEnabled)
            {
                // One sample step is SamplingStandard times SamplingCycle. For example, 0.5 × 4
                // gives 2 per sample.
                var samplingCycle = this.traceInfo.SamplingStandard * this.traceInfo.SamplingCycle;
                var t1Point = dGraph.T1Point;
                var t2Point = dGraph.T2Point;
                // T2 minus T1 keeps the sign, so the period reads negative when T2 lies before T1.
                // The frequency uses the absolute value and is positive either way.
                var period = (t2Point - t1Point) * samplingCycle;
                // With a step of 2, T1 at 100 and T2 at 150, the period is 100 and the frequency
                // is 1/100 × 1000 = 10.0. Because the division is done in double, T1 equal to T2
                // gives infinity instead of an exception.
                var freq = Math.Round(1.0 / Math.Abs(period) * 1000.0, 1, MidpointRounding.AwayFromZero);

                curCursorAttrs.TPeriod = period.ToString("f3");
                curCursorAttrs.TFrequency = freq.ToString("f1");
            }
            else
            {
                curCursorAttrs.TPeriod = string.Empty;
                curCursorAttrs.TFrequency = string.Empty;
            }
        }

        /// <summary>
        /// 【表示】時間カーソル測定値を更新します。
        /// </summary>
        void refreshTimeCursorMeasurement()
        {
            var curMeasureInfo = cursorForm.CurrentMeasurementInfo;

            // Statistics need at least one sample and the time cursors switched on; otherwise
            // every analog channel is cleared.
            var enabled = 0 < dGraph.DataCount && curMeasureInfo.CursorAttributes.TEnabled;
            int t1 = 0, t2 = 0;
            // The two points are put in ascending order so the sample loop always runs forward,
            // whichever cursor is on the left.
            if (dGraph.T1Point <= dGraph.T2Point)
            {
                t1 = dGraph.T1Point;
                t2 = dGraph.T2Point;
            }
            else
            {
                t1 = dGraph.T2Point;
                t2 = dGraph.T1Point;
            }

            // Decimal arithmetic is used here, so very large sums raise OverflowException, which
            // the loop catches to show "Over".
            var samplingCycle = (decimal)this.traceInfo.SamplingStandard * (decimal)this.traceInfo.SamplingCycle;
            // Despite its name, this helper blanks all four statistics with empty strings; "Over"
            // is set only further down.
            Action<CursorPanel.IAnalogChCursorValue> setOverValue = (chValue) => {
                chValue.EffectiveValue = string.Empty;
                chValue.MaximumValue = string.Empty;
                chValue.MinimumValue = string.Empty;
                chValue.AverageValue = string.Empty;
            };
            // Only analog channels receive effective, maximum, minimum and average values; digital
            // channels are not touched here.
            foreach (var chValue in curMeasureInfo.AnalogChValues)
            {
                var chInfoRow = channelSelectTable.SelectChannelSelectRow(chValue.Channel);
                if (chInfoRow == null || chInfoRow.IsValueNull())
                {
                    // チャンネル情報がない場合は、計算出来ない。
                    setOverValue(chValue);
                    continue;
                }
                if (!enabled)
                {
                    // 測定が無効の場合もカーソルの範囲の値はわからないので、計算できない
                    setOverValue(chValue);
                }
                else
                {
                    // Samples come from the history entry currently shown in front, so the
                    // statistics match the waveform on screen.
                    var data = dGraph.GetDatas(true, chValue.Channel.GetNo(), dGraph.FrontHistory);
                    // t1 must index into the data. A negative point or one past the end means the
                    // cursor lies outside the waveform.
                    if (t1 < 0 || data.Length <= t1)
                    {
                        // カーソルが表示波形を超えている場合は、
                        // 計算できない
                        setOverValue(chValue);
                    }
                    else if (data[t1] == null)
                    {
                        // カーソルの開始の値がない場合は、計算できない。
                        setOverValue(chValue);
                    }
                    else
                    {
                        var isAllInvalid = false;

                        // The sample at t1 seeds the maximum, the minimum and the plain sum. The
                        // square sum starts at zero, so the t1 sample is counted in the average
                        // but not in the effective value.
                        var sampleD00 = (decimal)data[t1];
                        decimal? vSquareSum = 0;
                        var vMax = sampleD00;
                        var vMin = sampleD00;
                        decimal? vSum = sampleD00;
                        // If t2 lies past the data, the range cannot be covered, so the whole
                        // result is marked invalid without reading any samples.
                        if (data.Length <= t2)
                        { // t1～t2の部分にデータがない可能性がある
                            isAllInvalid = true;
                        }
                        else
                        {
                            // Walks the samples after t1 up to and including t2. One null sample
                            // stops the loop and invalidates every statistic for the channel.
                            for (var i = t1 + 1; i <= t2; i++)
                            {
                                if (data[i] == null)
                                {
                                    // 途中のサンプルにデータがない場合、計算できない。
                                    isAllInvalid = true;
                                    break;
                                }

                                var sampleD = (decimal)data[i];
                                // The else-if cannot miss a minimum: a sample above the current
                                // maximum is never below the minimum, because the minimum is never
                                // larger than the maximum.
                                if (vMax < sampleD)
                                {
                                    vMax = sampleD;
                                }
                                else if (sampleD < vMin)
                                {
                                    vMin = sampleD;
                                }
                                // Once a sum has overflowed it stays null for the rest of the
                                // loop, and that statistic is later shown as "Over".
                                if (vSum != null)
                                {
                                    try
                                    {
                                        vSum = vSum + sampleD;
                                    }
                                    catch (OverflowException)
                                    {
                                        // 一定以上の値になったら、OutOfRangeとする。
                                        vSum = null;
                                    }
                                }
                                if (vSquareSum != null)
                                {
                                    try
                                    {
                                        // Each square is weighted by the sample step. The same
                                        // step is divided out again when the mean is taken, so it
                                        // does not change the result.
                                        var deltaPow2 = sampleD * sampleD * samplingCycle;
                                        vSquareSum = vSquareSum + deltaPow2;
                                    }
                                    catch (OverflowException)
                                    {
                                        // 一定以上の値になったら、OutOfRangeとする。
                                        vSquareSum = null;
                                    }
                                    sampleD00 = sampleD;
                                }
                            }
                        }

                        if (isAllInvalid)
                        {
                            // For an invalid range the effective value still shows "Over" if its
                            // sum had already overflowed before the loop stopped; otherwise every
                            // field is blank.
                            chValue.EffectiveValue = (vSquareSum != null) ? string.Empty : "Over";
                            chValue.MaximumValue = string.Empty;
                            chValue.MinimumValue = string.Empty;
                            chValue.AverageValue = string.Empty;
                        }
                        else
                        {
                            var decimalPlace = getChannelDecimalPlace(chValue.Channel);
                            var effectiveValue = "Over";
                            if (vSquareSum != null)
                            {
                                // The effective value is the RMS of the n = t2 - t1 samples after
                                // t1. For samples 2, 3, 4 with step 0.5: (9+16)×0.5 = 12.5,
                                // divided by 2×0.5 gives 12.5, and sqrt gives about 3.536. Equal
                                // cursors give 0.
                                var sampleCount = t2 - t1;
                                decimal vSqDevTotal;
                                if (sampleCount == 0)
                                {
                                    vSqDevTotal = 0;
                                }
                                else
                                {
                                    vSquareSum = vSquareSum / ((decimal)sampleCount * samplingCycle);
                                    // The square root is taken in double precision and converted
                                    // back to decimal, so the result carries double precision, not
                                    // decimal precision.
                                    vSqDevTotal = (decimal)Math.Sqrt((double)vSquareSum.Value);
                                }
                                effectiveValue = formatChValue(chValue.Channel, vSqDevTotal);
                            }
                            var averageValue = "Over";
                            if (vSum != null)
                            {
                                // The average counts t1 itself, so it covers t2 - t1 + 1 samples.
                                // For 2, 3, 4 that is 9 / 3 = 3.
                                var sampleCount = t2 - t1 + 1;
                                decimal v;
                                if (sampleCount == 0)
                                    v = 0;
                                else
                                    v = (decimal)vSum / (decimal)sampleCount;
                                averageValue = formatChValue(chValue.Channel, v);
                            }

                            chValue.EffectiveValue = effectiveValue;
                            // Maximum and minimum cannot overflow; they are always formatted with
                            // the channel's own formatting.
                            chValue.MaximumValue = formatChValue(chValue.Channel, vMax);
                            chValue.MinimumValue = formatChValue(chValue.Channel, vMin);
                            chValue.AverageValue = averageValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 【表示】値カーソルの測定値を更新します。
        /// </summary>
        void refreshValueCursorValue()
        {
            var curMeasureInfo = cursorForm.CurrentMeasurementInfo;
            var curCursorAttrs = curMeasureInfo.CursorAttributes;

            // Value cursors apply only to analog channels; digital channel values are left
            // unchanged in both branches.
            if (curCursorAttrs.VEnabled)
            {
                // V1、V2、V2-V1のオブジェクトを取得
                foreach (var chValue in curMeasureInfo.AnalogChValues)
                {
                    var channel = chValue.Channel.GetNo();

                    var outOfRange = false;
                    object v1Value;
                    object v2Value;
                    string v1, v2;
                    try
                    {
                        // An OverflowException raised while reading or formatting V1 is caught and
                        // shown as "Over"; reading V2 below is handled separately.
                        v1Value = dGraph.GetV1Value(channel);

                        v1 = string.Empty;
                        if (v1Value != null)
                        {
                            v1 = formatChValue(chValue.Channel, (decimal)v1Value);
                        }
                    }
                    catch (OverflowException)
                    {
                        // outOfRange makes the difference read "Over" whenever either value
                        // overflowed, even if the other was read without trouble.
                        outOfRange = true;
                        v1Value = null;
                        v1 = "Over";
                    }

                    try
                    {
                        v2Value = dGraph.GetV2Value(channel);

                        v2 = string.Empty;
                        if (v2Value != null)
                        {
                            v2 = formatChValue(chValue.Channel, (decimal)v2Value);
                        }
                    }
                    catch (OverflowException)
                    {
                        outOfRange = true;
                        v2Value = null;
                        v2 = "Over";
                    }

                    chValue.V1Value = v1;
                    chValue.V2Value = v2;
                    // The difference is computed only when both raw values exist; a missing cursor
                    // value leaves it blank.
                    if (outOfRange)
                    {
                        chValue.VDiffValue = "Over";
                    }
                    else if (v1Value != null && v2Value != null)
                    {
                        // The difference is taken as V2 minus V1.
                        var d = (decimal)v2Value - (decimal)v1Value;
                        chValue.VDiffValue = formatChValue(chValue.Channel, d);
                    }
                    else
                    {
                        chValue.VDiffValue = string.Empty;
                    }
                }
            }
            else
            {
                foreach (var chValue in curMeasureInfo.AnalogChValues)
                {
                    chValue.V1Value = string.Empty;
                    chValue.V2Value = string.Empty;
                    chValue.VDiffValue = string.Empty;
                }
            }
        }

        /// <summary>
        /// ファイル：開く
        /// </summary>
        /// <param name="sender"></param param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_Open_Click(object sender, EventArgs e)
        {
            // If the user cancels the prompt about unsaved changes, no file dialog is shown and
            // the current data stays loaded.
            if (!confirmSaveChanges())
            {
                return;
            }

            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.CheckPathExists = true;
                openFileDialog.CheckFileExists = true;
                // Looks up display names and extensions by file kind, one for the text trace
                // format and one for the binary trace format.
                var expName0 = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.OperationTrace];
                var bfDExt0 = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.OperationTrace];
                var expName1 = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.OperationTraceBinary];
                var bfDExt1 = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.OperationTraceBinary];
                var expName2 = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.OperationTraceBinary];
                var bfDExt2 = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.OperationTraceBinary];
                var filterList = new Dictionary<string, string>();
                // The first filter entry matches both the text and the binary extension under one
                // name, so either kind can be picked from the default view.
                filterList.Add("*." + bfDExt0 + ";*." + bfDExt1, expName0);
                filterList.Add("*." + bfDExt0, expName0);
                filterList.Add("*." + bfDExt1, expName1);
                filterList.Add("*." + bfDExt2, expName2);
                openFileDialog.Filter = CommonUtil.MakeFileFilter(filterList);
                openFileDialog.FilterIndex = 0;
                DialogResult result = openFileDialog.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return;
                }

                // In AMP mode the chosen file is handed to openDataFileForm with no project entry;
                // otherwise this form loads it itself.
                if (base.OpenKBN == OPEN_KBN.AMP)
                {
                    string path = openFileDialog.FileName;
                    openDataFileForm(path, null);
                }
                else
                {
                    if (!loadDataFile(openFileDialog.FileName))
                    {
                        return;
                    }
                    // A file opened from disk is no longer linked to a project entry.
                    // ProjectFileInfo is cleared only after a successful load, so a failed load
                    // keeps the old link.
                    ProjectFileInfo = null;
                }
            }
        }

        /// <summary>
        /// ファイル：上書き
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_Save_Click(object sender, EventArgs e)
        {
            // A binary trace file cannot be overwritten, so Save falls through to Save As.
            if (isBinFile(FilePath))
            {
                // 取込波形ファイルは上書き不可能
                // 「名前を付けて保存...」に遷移する。
                this.saveDataFileAs();
            }
            else
            {
                // The overwrite confirmation appears only when the target exists; a path that does
                // not exist yet is saved without asking.
                if (File.Exists(this.FilePath))
                {
                    // 上書き確認(ＹＥＳー＞上書き保存　ＮＯ-＞ｷｬﾝｾﾙ)
                    var dlgResult = MessageManager.Show(this, "MSG_C102", this.Text, this.moduleName);
                    if (dlgResult != DialogResult.OK)
                    {
                        return;
                    }
                }
                // Reached only after OK on the overwrite prompt or when there was no existing
                // file.
                this.saveDataFile();
            }
        }

        /// <summary>
        /// ファイル：名前を付けて保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_SaveAs_Click(object sender, EventArgs e)
        {
            this.saveDataFileAs();
        }

        /// <summary>
        /// ファイル：データファイル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_DataFile_Click(object sender, EventArgs e)
        {
            if (!confirmSaveChanges())
            {
                return;
            }

            // Each data-file menu item carries its DataFileInfo in Tag, which gives the axis and
            // the file name to open.
            var menuItem = (ToolStripMenuItem)sender;
            var projInfo = (DataFileInfo)menuItem.Tag;

            /// プロジェクトフォルダを作成
            string path = GetTempFilePath(SystemConstant.FILE_KBN.OperationTrace, projInfo.Axis);

            // The file is expected in the temporary project folder for this axis; GetFullPath
            // normalizes the combined path before the existence check.
            string filePath = Path.Combine(path, projInfo.FILE_NAME);
            filePath = Path.GetFullPath(filePath);
            // A missing file is reported with its full path, and nothing is loaded.
            if (!File.Exists(filePath))
            {
                MessageManager.Show(this, "MSG_W039", this.Text, filePath);
                return;
            }

            // Works like Open, except that the project entry is passed along or kept so the data
            // stays linked to the project.
            if (base.OpenKBN == OPEN_KBN.AMP)
            {
                openDataFileForm(filePath, projInfo);
            }
            else
            {
                // ファイルフォーマットの誤り、フォルダ内のファイルを開けない等をチェック
                if (!loadDataFile(filePath))
                {
                    return;
                }

                // Set only after a successful load, which keeps the form's project link matched to
                // what is shown.
                ProjectFileInfo = projInfo;
            }
        }

        /// <summary>
        /// ファイル：プロジェクトに追加
        /// </summary>
        /// <param name="sender"></param param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_AddProject_Click(object sender, EventArgs e)
        {
            // The next free project file name is taken, and the file is registered with the
            // project only if saving under that name succeeds.
            var fileName = GetNextFileName(SystemConstant.FILE_KBN.OperationTrace);
            if (!saveDataFile(fileName))
            {
                return;
            }

            AddProjectFile(SystemConstant.FILE_KBN.OperationTrace, fileName);
        }

        /// <summary>
        /// ファイル：印刷設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_PageSetup_Click(object sender, EventArgs e)
        {
            using (var psdialog = new PageSetupDialog())
            {
                psdialog.AllowMargins = true;			    // 余白が設定ボタンを有効
                psdialog.AllowOrientation = false;		    // 用紙の向きボタンを無効
                psdialog.AllowPrinter = false;			    // プリンタボタンを無効
                psdialog.AllowPaper = false;			    // 用紙ボタンを無効
                psdialog.EnableMetric = true;

                var appSetting = ApplicationSettingsManager.Instance;
                var pageSetting = appSetting.PrintPageSettings[ApplicationSettingsManager.FuncType.OperationTrace]; // 単一波形用印刷設定
                var oldSetting = appSetting.PrintPageSettings[ApplicationSettingsManager.FuncType.Common]; // 複数波形用印刷設定
                // Margins are edited on the single-waveform page settings, while orientation is
                // taken from the shared common setting.
                psdialog.PageSettings = pageSetting;
                psdialog.PageSettings.Landscape = oldSetting.Landscape;
                psdialog.PrinterSettings = psdialog.PageSettings.PrinterSettings;

                DialogResult result = psdialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // Only orientation is written back, and to the common setting, so every output
                    // path picks it up through the copy done before printing.
                    oldSetting.Landscape = psdialog.PageSettings.Landscape;
                }
            }
        }

        /// <summary>
        /// ファイル：印刷プレビュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_PrintPreview_Click(object sender, EventArgs e)
        {
            // The old opacity is saved so the finally block can restore it, even when preview
            // fails.
            var oldOpacity = cursorForm.Opacity;
            try
            {
                // Opacity 0 hides the cursor window while the preview is built.
                cursorForm.Opacity = 0;
                var appSetting = ApplicationSettingsManager.Instance;
                var pageSetting = appSetting.PrintPageSettings[ApplicationSettingsManager.FuncType.OperationTrace]; // 単一波形用印刷設定
                var oldSetting = appSetting.PrintPageSettings[ApplicationSettingsManager.FuncType.Common]; // 複数波形用印刷設定
                // Orientation is copied from the common setting on every call, so a page setup
                // change applies to preview and print alike.
                pageSetting.Landscape = oldSetting.Landscape;
                // createPrintInfo builds the page content fresh each time, so the output reflects
                // the graph as it is now.
                TracePrintManager.ProcPreview(createPrintInfo(), measureInfoTable, pageSetting);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_W051", this.Text, ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the cursor window never stays invisible.
                cursorForm.Opacity = oldOpacity;
            }
        }

        /// <summary>
        /// ファイル：印刷
        /// </summary>
        void dTopMenuItemFile_Print_Click(object sender, EventArgs e)
        {
            // カーソルの透明度を最小とする
            var oldOpacity = cursorForm.Opacity;
            try
            {
                cursorForm.Opacity = 0;    // Opacityを最小(透明)に設定

                var isSilent = true;  // 印刷ダイアログを表示するか

                var appSetting = ApplicationSettingsManager.Instance;
                var pageSetting = appSetting.PrintPageSettings[ApplicationSettingsManager.FuncType.OperationTrace]; // 単一波形用印刷設定
                var oldSetting = appSetting.PrintPageSettings[ApplicationSettingsManager.FuncType.Common]; // 複数波形用印刷設定
                pageSetting.Landscape = oldSetting.Landscape;
                // Uses the same orientation sync as preview. Failures are logged and shown with
                // their own message ID.
                TracePrintManager.ProcPrint(createPrintInfo(), measureInfoTable, isSilent, pageSetting);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_W050", this.Text, ex.Message);
            }
            finally
            {
                cursorForm.Opacity = oldOpacity;
            }
        }

        /// <summary>
        /// ファイル：クリップボードへコピー
        /// </summary>
        void dTopMenuItemFile_ToClipboard_Click(object sender, EventArgs e)
        {
            // カーソルの透明度を最小とする
            var oldOpacity = cursorForm.Opacity;
            try
            {
                cursorForm.Opacity = 0;    // Opacityを最小(透明)に設定

                // Builds the same output as printing but sends it to the clipboard, so no page
                // settings are needed.
                TracePrintManager.ProcCopyToClipBord(createPrintInfo());
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_W052", this.Text, ex.Message);
            }
            finally
            {
                cursorForm.Opacity = oldOpacity;
            }
        }

        /// <summary>
        /// ファイル：閉じる
        /// </summary>
        /// <param name="sender"></param param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 表示_開始
        /// </summary>
        void dTopMenuItemTrace_Start_Click(object sender, EventArgs e)
        {
            // If another exclusive operation is running, starting is refused with the shared
            // exclusive-start message.
            if (!traceCanPerforme())
            {
                //排他起動していたらERR終了
                base.ShowExclusiveMessage();
                return;
            }

            // Pending edits in the trace settings are applied before starting. If applying fails,
            // the trace is not started.
            if (this.dTraceSettings.IsChanged)
            {
                // チャンネル・表示イロ設定更新
                if (!this.dTraceSettings.Apply())
                {
                    MessageManager.Show(this, "MSG_06000_W100", this.Text);
                    return;
                }
            }

            // The controls are switched to the running state before startTrace, so the buttons
            // already match while the trace starts.
            updateUIStatus(true);
            updateMeasHistDeleteButton(true);
            updateFFTRelationButton(true);
            startTrace();
        }

        /// <summary>
        /// 表示_終了
        /// </summary>
        void dTopMenuItemTrace_Stop_Click(object sender, EventArgs e)
        {
            stopTrace();
        }

        /// <summary>
        /// 表示_消去
        /// </summary>
        void dTopMenuItemTrace_Clear_Click(object sender, EventArgs e)
        {
            // After clearing, the UI state follows traceThread: a trace still running keeps the
            // running-state controls.
            clearMeasureInfo(false);
            this.updateGraphControlsStatus(false);
            updateUIStatus((traceThread != null));
            updateMeasHistDeleteButton((traceThread != null));
        }

        /// <summary>
        /// 表示_取込条件設定
        /// </summary>
        void dTopMenuItemTrace_ConditionSetting_Click(object sender, EventArgs e)
        {
            // The dialog gets the form's tables and trace info, and Init runs only after Axis and
            // ProjectManager are set.
            using (var frm = new Dialog.FrmChannelSetting(targetInfo.AppAddrTable, targetInfo.ChannelSelectParamTable, targetInfo.AmpDependItemTable, traceInfo, channelSelectTable, channelInfoTable))
            {
                frm.Axis = this.Axis;
                frm.ProjectManager = this.ProjectManager;
                // 引継ぎデータ設定後に初期化（アンプ・モータ型式の表示）
                frm.Init();
                frm.Owner = this;
                frm.StartPosition = FormStartPosition.CenterParent;
                var result = frm.ShowDialog(this);
                // On cancel nothing is reset and the existing measurement stays on screen.
                if (result != DialogResult.OK)
                {
                    return;
                }
            }

            // New conditions make the old measurement invalid, so it is cleared and the displays
            // and axes are rebuilt before the controls return to the idle state.
            clearMeasureInfo(false);
            updateTraceConditionsDisplayStrings();
            updateControls(DisplayStatus.Axis);
            updateUIStatus(false);
        }

        /// <summary>
        /// 表示_始点．終点にジャンプ
        /// </summary>
        void dTopMenuItemJump_ToTriggerPos_Click(object sender, EventArgs e)
        {
            // dGraph moves the view to the trigger position itself; the cursor values are not
            // refreshed here.
            dGraph.JumpTriggerPoint();
        }

        /// <summary>
        /// ヘルプ：マニュアル
        /// </summary>
        /// <param name="sender"></param param>
        /// <param name="e"></param>
        private void dTopMenuItemHelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to open the manual is logged and reported with a general error
                // message; the form goes on as before.
                WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_OperationTrace);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
                return;
            }
        }

        /// <summary>
        /// 波形取込を開始します。
        /// <para>ショートカットをグラフと、メニューの双方に設定したら</para>
        /// <para>メニューを使用可能かなんてことは無視して動くようになったので、</para>
        /// <para>ここで回避する。</para>
        /// </summary>
        void dGraphControl_TraceExecute(object sender, EventArgs e)
        {
            // Start is checked first, so it wins if both items are enabled. If neither is enabled,
            // the shortcut does nothing.
            if (dTopMenuItemTrace_Start.Enabled)
            {
                dTopMenuItemTrace_Start.PerformClick();
            }
            else if (dTopMenuItemTrace_Stop.Enabled)
            {
                dTopMenuItemTrace_Stop.PerformClick();
            }
        }

    }
}
