/*
 * Keeps a separate measurement-cursor window in step with the scroll graph dGraph, and handles the
 * menu command that opens a file. createCursorForm builds the window, seeds every cursor set from
 * the graph's scroll bars and the saved colours, and subscribes the handlers below. Channel
 * settings from channelSelectTable and channelInfoTable are copied into each cursor set by
 * updateCursorChSettings. The refresh methods read sample data and cursor positions from dGraph
 * and write formatted strings into cursorForm.CurrentMeasurementInfo. Every method here
 * dereferences cursorForm, so createCursorForm has to run before any of them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using static CalvaVik.SetupSystem.SS06000.Cursor.CursorPanel;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06200
{
    /// <summary>
    /// Operation Scroll
    /// </summary>
    public partial class FrmOperationScroll : FrmSS00101
    {
        #region カーソルフォーム関係

        /// <summary>
        /// カーソルチャネル設定の更新
        /// </summary>
        private void updateCursorChSettings()
        {
            // This is an inner join on the channel key, so a channel missing from either table
            // gets no entry and its cursor values keep their earlier settings. When the select row
            // has no Value, Enable is false and AxisNo, Value and ValueName are all null.
            var joinSource = channelSelectTable.Join(
                                channelInfoTable,
                                chSelInfo => chSelInfo.Channel,
                                chDispInfo => chDispInfo.Channel,
                                (chSelInfo, chDispInfo) => new
                                {
                                    Channel = ChannelExtensions.FromHex(chSelInfo.Channel),
                                    AxisNo = chSelInfo.IsValueNull() ? null : chSelInfo.AxisNo,
                                    Enable = !chSelInfo.IsValueNull(),
                                    Value = chSelInfo.IsValueNull() ? null : chSelInfo.Value,
                                    Visible = chDispInfo.ChannelVisible,
                                    ValueName = (chSelInfo.IsValueNull() || chSelInfo.IsNM_ValueNull()) ? null : chSelInfo.NM_Value
                                });
            // Each joined channel is written into every cursor set in cursorForm.Cursors, not only
            // the current one, so switching cursor type shows the same channel setup.
            foreach (var src in joinSource)
            {
                foreach (var afCursorInfo in cursorForm.Cursors)
                {
                    IChCursorValue chVal;

                    // Analog channels also get a unit looked up from the axis table, while digital
                    // channels only get the shared properties set below.
                    if (src.Channel.IsAnalogChannel())
                    {
                        chVal = afCursorInfo.AnalogChValues[src.Channel];

                        //チャネルの取得元RAMを判別し単位を設定する
                        var unit = String.Empty;
                        // With no selected value, the unit stays empty.
                        if (src.Value != null)
                        {
                            var extTblAddrList = axisTableManager.GetExtTBL400(src.AxisNo);
                            // The selected value is hex text, so "1A" gives parameter ID 26;
                            // byte.Parse throws on text that is not hex or is above FF, and
                            // nothing in this method catches it.
                            var selParamID = byte.Parse(src.Value, System.Globalization.NumberStyles.HexNumber);
                            // The first row whose ParamID equals the parsed ID supplies the unit,
                            // and when no row matches the unit is empty.
                            var extTblRow = ((DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable)extTblAddrList)
                                                    .Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
                                                    .FirstOrDefault(row => row.ParamID == selParamID);
                            unit = extTblRow == null ? String.Empty : extTblRow.Unit;
                        }
                        // The unit is written on every pass, even when empty, so a channel that
                        // loses its selection does not keep an old unit.
                        afCursorInfo.AnalogChValues[src.Channel].Unit = unit;

                    }
                    else
                    {
                        chVal = afCursorInfo.DigitalChValues[src.Channel];
                    }

                    // These four properties are set through IChCursorValue, so analog and digital
                    // channels share this code. Name is null when either the value or its name
                    // column is null.
                    chVal.Enabled = src.Enable;
                    chVal.Visible = src.Visible;
                    chVal.Name = src.ValueName;
                    chVal.Color = channelColors[src.Channel];
                }
            }
        }

        /// <summary>
        /// 全てのカーソル値を更新する
        /// </summary>
        private void refreshAllCursorValues()
        {
            // Each call reads the current cursor set and dGraph directly, and each writes
            // different fields. No call depends on another's output.
            refreshTimeCursorValue();
            refreshTimeCursorPeriod();
            refreshTimeCursorMeasurement();
            refreshValueCursorValue();
        }

        /// <summary>
        /// 時間カーソルの値を更新する
        /// </summary>
        private void refreshTimeCursorValue()
        {
            // Only the current cursor set is refreshed, and the other sets keep whatever strings
            // were last written into them.
            var info = cursorForm.CurrentMeasurementInfo;
            var attribs = info.CursorAttributes;

            if (attribs.TEnabled)
            {
                foreach (var chValue in info.AnalogChValues)
                {
                    var chNo = chValue.Channel.GetNo();
                    // The first argument selects analog (true) or digital (false) data. A null
                    // result leaves that cursor's text empty rather than showing a number.
                    var t1Val = dGraph.GetT1Value(true, chNo);
                    var t2Val = dGraph.GetT2Value(true, chNo);
                    var t1Str = String.Empty;
                    var t2Str = String.Empty;
                    if (t1Val != null)
                    {
                        t1Str = formatChValue(chValue.Channel, (decimal)t1Val);
                    }
                    if (t2Val != null)
                    {
                        t2Str = formatChValue(chValue.Channel, (decimal)t2Val);
                    }

                    chValue.T1Value = t1Str;
                    chValue.T2Value = t2Str;
                }
                // This is the same as the analog loop, with false passed so the graph reads
                // digital data.
                foreach (var chValue in info.DigitalChValues)
                {
                    var chNo = chValue.Channel.GetNo();
                    var t1Val = dGraph.GetT1Value(false, chNo);
                    var t2Val = dGraph.GetT2Value(false, chNo);
                    var t1Str = String.Empty;
                    var t2Str = String.Empty;
                    if (t1Val != null)
                    {
                        t1Str = formatChValue(chValue.Channel, (decimal)t1Val);
                    }
                    if (t2Val != null)
                    {
                        t2Str = formatChValue(chValue.Channel, (decimal)t2Val);
                    }

                    chValue.T1Value = t1Str;
                    chValue.T2Value = t2Str;
                }
            }
            else
            {
                // With the time cursors disabled, every T1/T2 cell is blanked so no old reading
                // stays on screen.
                foreach (var chValue in info.AnalogChValues)
                {
                    chValue.T1Value = String.Empty;
                    chValue.T2Value = String.Empty;
                }
                foreach (var chValue in info.DigitalChValues)
                {
                    chValue.T1Value = String.Empty;
                    chValue.T2Value = String.Empty;
                }
            }
        }

        /// <summary>
        /// 時間カーソル周期の値を更新する
        /// </summary>
        private void refreshTimeCursorPeriod()
        {
            var attribs = cursorForm.CurrentMeasurementInfo.CursorAttributes;

            if (attribs.TEnabled)
            {
                var samplingCycle = scrollInfo.SamplingCycle;
                var t1Point = dGraph.T1Point;
                var t2Point = dGraph.T2Point;
                // The sign is kept, so T1 left of T2 gives a negative period; only the frequency
                // uses the absolute value. For example, T1Point 10, T2Point 30 and a cycle of 0.5
                // give period -10 and frequency round(1/10*1000, 1) = 100.0. When T1 and T2
                // coincide, the floating-point division gives infinity instead of throwing, and
                // that value is what gets formatted.
                var period = (t1Point - t2Point) * samplingCycle;
                var frequency = Math.Round(1.0 / Math.Abs(period) * 1000, 1, MidpointRounding.AwayFromZero);    // (s)→(ms)に 1000

                // The period is shown with three decimals and the frequency with one.
                attribs.TPeriod = period.ToString("f3");
                attribs.TFrequency = frequency.ToString("f1");
            }
            else
            {
                attribs.TPeriod = String.Empty;
                attribs.TFrequency = String.Empty;
            }
        }

        /// <summary>
        /// 時間カーソル測定値の値を更新する
        /// </summary>
        private void refreshTimeCursorMeasurement()
        {
            var meaInfo = cursorForm.CurrentMeasurementInfo;
            // Measurement needs at least one data point and enabled time cursors. When it is off,
            // every analog channel is cleared below.
            var measurementEnabled = 0 < dGraph.DataCount && meaInfo.CursorAttributes.TEnabled;
            int point1, point2;

            // The cursor positions are ordered so point1 <= point2 whichever cursor is further
            // left, and the loop below can then run forward.
            if (dGraph.T1Point <= dGraph.T2Point)
            {
                point1 = dGraph.T1Point;
                point2 = dGraph.T2Point;
            }
            else
            {
                point1 = dGraph.T2Point;
                point2 = dGraph.T1Point;
            }

            // サンプリング周期
            var samplingCycle = (decimal)scrollInfo.SamplingCycle;

            //////////////////////////////////////////////////////////////////////
            /// チャネル値を求める上で使用する定義
            //////////////////////////////////////////////////////////////////////
            #region 測定Action
            // カーソル測定値の表示をクリアする
            var setTimeCursorMeasSetInitialValueToMe = new Action<IAnalogChCursorValue>(chValue =>
            {
                // This clears all four measurement cells for one channel and is used by every
                // early-exit path below.
                chValue.EffectiveValue = String.Empty;
                chValue.MaximumValue = String.Empty;
                chValue.MinimumValue = String.Empty;
                chValue.AverageValue = String.Empty;
            });
            #endregion

            //////////////////////////////////////////////////////////////////////
            /// アナログ値  (RAM上の値から値を計算・表示する)
            //////////////////////////////////////////////////////////////////////
            foreach (var chValue in meaInfo.AnalogChValues)
            {
                // Channels with no select row, or with no selected value, have no source to
                // measure and are cleared.
                var chSelInfo = channelSelectTable.SelectChannelSelectRow(chValue.Channel);

                // 計算元が存在しない場合、表示しない
                if (chSelInfo == null || chSelInfo.IsValueNull())
                {
                    setTimeCursorMeasSetInitialValueToMe(chValue);
                    continue;
                }

                // 測定が無効である場合、表示しない
                if (!measurementEnabled)
                {
                    setTimeCursorMeasSetInitialValueToMe(chValue);
                    continue;
                }

                // 計算元のデータが無い場合、表示しない
                var frontHistoryDatas1 = dGraph.GetDatas(true, chValue.Channel.GetNo(), dGraph.FrontHistory);
                // point1 has to index an existing, non-null sample because it is the starting
                // value for max, min and average.
                if (point1 < 0 || frontHistoryDatas1.Length <= point1) { setTimeCursorMeasSetInitialValueToMe(chValue); continue; }
                if (frontHistoryDatas1[point1] == null) { setTimeCursorMeasSetInitialValueToMe(chValue); continue; }

                // overFlg means the range could not be fully read, either because it runs past the
                // data or because a sample is null. It does not mean numeric overflow, which is
                // shown by null accumulators.
                var overFlg = false;                                //ループ内オーバーフロー発生時のフラグ
                var chStartValue = (decimal)frontHistoryDatas1[point1];    //基準点となるチャネル値

                // The RMS sum starts at 0 and takes samples after point1 only, while the average
                // starts with the point1 sample. The two therefore cover point2-point1 and
                // point2-point1+1 samples.
                var rmsValue = (decimal?)0;     //実効値:等間隔に取られた瞬間値の２乗を足し合わせた値を求める
                var maxValue = chStartValue;    //最大値
                var minValue = chStartValue;    //最小値
                var avgValue = (decimal?)chStartValue;  //平均値:等間隔に取られた瞬間値の合計を求める

                //データが足りない場合、表示しない
                if (frontHistoryDatas1.Length <= point2)
                {
                    overFlg = true;
                }
                else
                {
                    for (int pos = point1 + 1; pos <= point2; pos++)
                    {
                        // A null sample inside the range stops the loop; whatever has been summed
                        // so far is discarded because overFlg blanks the cells.
                        if (frontHistoryDatas1[pos] == null) { overFlg = true; break; }

                        var chCurValue = (decimal)frontHistoryDatas1[pos];

                        //最大値
                        if (maxValue < chCurValue) maxValue = chCurValue;
                        //最小値
                        else if (chCurValue < minValue) minValue = chCurValue;
                        //実効値
                        if (rmsValue != null) { try { rmsValue += chCurValue * chCurValue * samplingCycle; } catch (System.OverflowException) { rmsValue = null; } }
                        //平均値
                        if (avgValue != null) { try { avgValue += chCurValue; } catch (System.OverflowException) { avgValue = null; } }
                    }
                }

                if (overFlg)
                {
                    // "Over" appears here only when the RMS sum overflowed before the loop broke
                    // off. For the past-the-data case the sum is still 0, so the cell is empty.
                    chValue.EffectiveValue = (rmsValue == null) ? "Over" : String.Empty;
                    chValue.MaximumValue = String.Empty;
                    chValue.MinimumValue = String.Empty;
                    chValue.AverageValue = String.Empty;
                }
                else
                {
                    var fraction = getChannelDecimalPlace(chValue.Channel);
                    var realVal = "Over";
                    if (rmsValue != null)
                    {
                        // Example: samples 1, 2, 3 at points 0..2 sum to (4+9)*cycle; dividing by
                        // 2*cycle gives 6.5, and the square root gives about 2.55. When both
                        // cursors sit on the same point, div is 0 and the RMS is shown as 0.
                        var div = point2 - point1;
                        decimal rmsResult;
                        if (div == 0)
                        {
                            rmsResult = 0;
                        }
                        else
                        {
                            rmsValue = rmsValue / (div * samplingCycle);                     //(積分)実効値
                            // The square root is taken in double, so the result carries double
                            // precision before it is converted back to decimal. The mean square is
                            // never negative.
                            rmsResult = (decimal)Math.Sqrt((double)rmsValue);
                        }
                        realVal = formatChValue(chValue.Channel, rmsResult);
                    }
                    var avgVal = "Over";
                    if (avgValue != null)
                    {
                        // div counts the samples from point1 to point2 inclusive and is at least 1
                        // because point1 <= point2. Samples 1, 2, 3 give 6 / 3 = 2.
                        var div = point2 - point1 + 1;
                        decimal tempValue;
                        if (div == 0)
                        {
                            tempValue = 0;
                        }
                        else
                        {
                            tempValue = avgValue.Value / div;
                        }
                        avgVal = formatChValue(chValue.Channel, tempValue);                    //平均値
                    }

                    chValue.EffectiveValue = realVal;                               //実効値
                    // Max and min come from plain comparisons, so they are always formatted, even
                    // when the RMS or average shows "Over".
                    chValue.MaximumValue = formatChValue(chValue.Channel, maxValue);    //最大値
                    chValue.MinimumValue = formatChValue(chValue.Channel, minValue);    //最小値
                    chValue.AverageValue = avgVal;                                  //平均値
                }
            }
        }
        #endregion

        /// <summary>
        /// 値カーソルの値を更新する
        /// </summary>
        private void refreshValueCursorValue()
        {
            // Value cursors apply only to analog channels, so digital channel values are not
            // touched here.
            var meaInfo = cursorForm.CurrentMeasurementInfo;
            var valAttribs = meaInfo.CursorAttributes;

            if (valAttribs.VEnabled)
            {
                foreach (var chValue in meaInfo.AnalogChValues)
                {
                    // RAMから値を取得し、単位込みのString型に変換
                    var chNo = chValue.Channel.GetNo();
                    var overFlg = false;
                    object v1Val;
                    object v2Val;
                    var v1ValueString = String.Empty;
                    var v2ValueString = String.Empty;
                    // An OverflowException from reading or formatting V1 shows "Over" for V1 and
                    // forces the difference to "Over" too. V2 is still tried on its own.
                    try
                    {
                        v1Val = dGraph.GetV1Value(chNo);
                        if (v1Val != null)
                        {
                            v1ValueString = formatChValue(chValue.Channel, (decimal)v1Val);
                        }
                    }
                    catch (System.OverflowException)
                    {
                        overFlg = true;
                        v1Val = null;
                        v1ValueString = "Over";
                    }

                    try
                    {
                        v2Val = dGraph.GetV2Value(chNo);
                        if (v2Val != null)
                        {
                            v2ValueString = formatChValue(chValue.Channel, (decimal)v2Val);
                        }
                    }
                    catch (System.OverflowException)
                    {
                        overFlg = true;
                        v2Val = null;
                        v2ValueString = "Over";
                    }

                    chValue.V1Value = v1ValueString;
                    chValue.V2Value = v2ValueString;

                    // The difference is V1 minus V2: V1 5.0 and V2 2.5 give 2.5. If either side is
                    // missing, the difference is left empty.
                    if (overFlg)
                    {
                        chValue.VDiffValue = "Over";
                    }
                    else if (v1Val != null && v2Val != null)
                    {
                        var valDiff = (decimal)v1Val - (decimal)v2Val;
                        chValue.VDiffValue = formatChValue(chValue.Channel, valDiff);
                    }
                    else
                    {
                        chValue.VDiffValue = String.Empty;
                    }
                }
            }
            else
            {
                // With the value cursors disabled, all three value cells are blanked.
                foreach (var chValue in meaInfo.AnalogChValues)
                {
                    chValue.V1Value = String.Empty;
                    chValue.V2Value = String.Empty;
                    chValue.VDiffValue = String.Empty;
                }
            }
        }

        /// <summary>
        /// カーソルフォームの作成
        /// </summary>
        private void createCursorForm()
        {
            // カーソルスクロールバーの設定
            dGraph.ScrollT1.ExtMaximumChanged += new EventHandler(graphScrollbar_ExtMaximumChanged);
            // All four cursor scroll bars share one handler for maximum changes.
            dGraph.ScrollT2.ExtMaximumChanged += new EventHandler(graphScrollbar_ExtMaximumChanged);
            dGraph.ScrollV1.ExtMaximumChanged += new EventHandler(graphScrollbar_ExtMaximumChanged);
            dGraph.ScrollV2.ExtMaximumChanged += new EventHandler(graphScrollbar_ExtMaximumChanged);

            // カーソルフォーム
            cursorForm = new MeasureCursorForm(ChannelExtensions.ScrollableAnyChannels);
            cursorForm.Owner = this;
            cursorForm.Text = Properties.Resources.CursorFormTitle;

            // カーソル属性
            foreach (var measurementInfo in cursorForm.Cursors)
            {
                // Every cursor set starts with both cursor kinds enabled. Its colours come from
                // the saved settings at index CursorType, with [0] for cursor 1 and [1] for cursor
                // 2. The colour handlers below write back to the same slots.
                var cursorAttribs = measurementInfo.CursorAttributes;
                cursorAttribs.TEnabled = true;
                cursorAttribs.VEnabled = true;

                var cursorNo = (int)measurementInfo.CursorType;
                cursorAttribs.T1Color = ApplicationSettingsManager.Instance.AnyTCursorColors[cursorNo][0];
                cursorAttribs.T2Color = ApplicationSettingsManager.Instance.AnyTCursorColors[cursorNo][1];
                cursorAttribs.V1Color = ApplicationSettingsManager.Instance.AnyVCursorColors[cursorNo][0];
                cursorAttribs.V2Color = ApplicationSettingsManager.Instance.AnyVCursorColors[cursorNo][1];
                // The cursor range is the scroll bar's Maximum minus LargeChange plus 1, so
                // Maximum 1000 and LargeChange 100 give 901. T2 and V2 use the ranges taken from
                // ScrollT1 and ScrollV1.
                cursorAttribs.TMaximum = dGraph.ScrollT1.Maximum - dGraph.ScrollT1.LargeChange + 1;
                cursorAttribs.TMinimum = dGraph.ScrollT1.Minimum;
                cursorAttribs.VMaximum = dGraph.ScrollV1.Maximum - dGraph.ScrollV1.LargeChange + 1;
                cursorAttribs.VMinimum = dGraph.ScrollV1.Minimum;
                // Each set starts with the graph's current cursor positions, so the first display
                // matches the lines already drawn.
                cursorAttribs.T1Index = dGraph.ScrollT1.Value;
                cursorAttribs.T2Index = dGraph.ScrollT2.Value;
                cursorAttribs.V1Index = dGraph.ScrollV1.Value;
                cursorAttribs.V2Index = dGraph.ScrollV2.Value;

                foreach (var chValue in measurementInfo.AnalogChValues)
                {
                    chValue.Color = channelColors[chValue.Channel];
                }
                foreach (var chValue in measurementInfo.DigitalChValues)
                {
                    chValue.Color = channelColors[chValue.Channel];
                }
            }

            // The visibility and closing handlers keep the graph's cursor lines tied to whether
            // the window is shown.
            cursorForm.VisibleChanged += new EventHandler(cursorForm_VisibleChanged);
            cursorForm.FormClosing += new FormClosingEventHandler(cursorForm_FormClosing);
            cursorForm.CursorTypeChanged += new EventHandler(cursorForm_CursorTypeChanged);

            // 時間カーソル
            cursorForm.TCursorEnabledChanged += new EventHandler(cursorForm_TCursorEnableChanged);
            cursorForm.T1CursorMoved += new EventHandler(cursorForm_T1CursorMoved);
            cursorForm.T2CursorMoved += new EventHandler(cursorForm_T2CursorMoved);
            // A colour change is applied to the graph straight away. It is saved to the shared
            // settings only when OpenKBN is AMP; in other modes the change lasts only for this
            // session.
            cursorForm.T1CursorColorChanged += new EventHandler((s, arg) =>
            {
                var info = cursorForm.CurrentMeasurementInfo;
                dGraph.T1Color = info.CursorAttributes.T1Color;

                // オープンモード時は設定保存を行わない。
                if (OpenKBN == OPEN_KBN.AMP)
                {
                    var no = (int)info.CursorType;
                    ApplicationSettingsManager.Instance.AnyTCursorColors[no][0] = info.CursorAttributes.T1Color;
                }
            });
            cursorForm.T2CursorColorChanged += new EventHandler((s, arg) =>
            {
                var info = cursorForm.CurrentMeasurementInfo;
                dGraph.T2Color = info.CursorAttributes.T2Color;

                // オープンモード時は設定保存を行わない。
                if (OpenKBN == OPEN_KBN.AMP)
                {
                    var no = (int)info.CursorType;
                    ApplicationSettingsManager.Instance.AnyTCursorColors[no][1] = info.CursorAttributes.T2Color;
                }
            });

            // 値カーソル
            cursorForm.VCursorEnabledChanged += new EventHandler(cursorForm_VCursorEnabledChanged);
            cursorForm.V1CursorMoved += new EventHandler(cursorForm_V1CursorMoved);
            cursorForm.V2CursorMoved += new EventHandler(cursorForm_V2CursorMoved);
            cursorForm.V1CursorColorChanged += new EventHandler((s, arg) =>
            {
                var info = cursorForm.CurrentMeasurementInfo;
                dGraph.V1Color = info.CursorAttributes.V1Color;

                // オープンモード時は設定保存を行わない。
                if (OpenKBN == OPEN_KBN.AMP)
                {
                    var no = (int)info.CursorType;
                    ApplicationSettingsManager.Instance.AnyVCursorColors[no][0] = info.CursorAttributes.V1Color;
                }
            });
            cursorForm.V2CursorColorChanged += new EventHandler((s, arg) =>
            {
                var info = cursorForm.CurrentMeasurementInfo;
                dGraph.V2Color = info.CursorAttributes.V2Color;

                // オープンモード時は設定保存を行わない。
                if (OpenKBN == OPEN_KBN.AMP)
                {
                    var no = (int)info.CursorType;
                    ApplicationSettingsManager.Instance.AnyVCursorColors[no][1] = info.CursorAttributes.V2Color;
                }
            });
        }

        /// <summary>
        /// カーソルフォーム表示状態変更イベントハンドラ
        /// </summary>
        private void cursorForm_VisibleChanged(object sender, EventArgs e)
        {
            // On showing, the graph lines follow the current set's enabled flags and every value
            // is recomputed, because nothing was refreshed while the window was hidden. A
            // minimized or maximized window is then restored to normal size.
            if (cursorForm.Visible)
            {
                var valAttribs = cursorForm.CurrentMeasurementInfo.CursorAttributes;
                dGraph.T1Visible = valAttribs.TEnabled;
                dGraph.T2Visible = valAttribs.TEnabled;
                dGraph.V1Visible = valAttribs.VEnabled;
                dGraph.V2Visible = valAttribs.VEnabled;

                refreshAllCursorValues();

                if (cursorForm.WindowState != FormWindowState.Normal)
                {
                    cursorForm.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                // On hiding, all four lines are removed from the graph whatever the enabled flags
                // say, and the flags themselves stay unchanged.
                dGraph.T1Visible = false;
                dGraph.T2Visible = false;
                dGraph.V1Visible = false;
                dGraph.V2Visible = false;
            }
        }

        /// <summary>
        /// カーソルフォームを閉じられたら、Hideとします。
        /// </summary>
        private void cursorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close becomes a hide, so the same instance, its cursor sets and its event
            // subscriptions survive and can be shown again. Other close reasons are not cancelled.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                cursorForm.Visible = false;
            }
        }

        /// <summary>
        /// カーソルの種類が変更になったとき、グラフ表示を更新する。
        /// </summary>
        private void cursorForm_CursorTypeChanged(object sender, EventArgs e)
        {
            // Each cursor type keeps its own positions, colours and enabled flags, and switching
            // applies that set's values to all four graph cursors.
            var info = cursorForm.CurrentMeasurementInfo;
            var attribs = info.CursorAttributes;

            dGraph.T1Visible = attribs.TEnabled;
            dGraph.ScrollT1.Value = attribs.T1Index;
            dGraph.T1Color = attribs.T1Color;
            dGraph.T2Visible = attribs.TEnabled;
            dGraph.ScrollT2.Value = attribs.T2Index;
            dGraph.T2Color = attribs.T2Color;
            dGraph.V1Visible = attribs.VEnabled;
            dGraph.ScrollV1.Value = attribs.V1Index;
            dGraph.V1Color = attribs.V1Color;
            dGraph.V2Visible = attribs.VEnabled;
            dGraph.ScrollV2.Value = attribs.V2Index;
            dGraph.V2Color = attribs.V2Color;
        }

        /// <summary>
        /// カーソルフォームの「時間カーソル有効」プロパティが変更になった際に
        /// </summary>
        private void cursorForm_TCursorEnableChanged(object sender, EventArgs e)
        {
            // カーソルフォームが可視の場合のみ
            if (!cursorForm.Visible) { return; }

            // While the window is hidden the graph lines stay off. The values are recomputed by
            // cursorForm_VisibleChanged when the window is shown again.
            var attribs = cursorForm.CurrentMeasurementInfo.CursorAttributes;

            dGraph.T1Visible = attribs.TEnabled;
            dGraph.T2Visible = attribs.TEnabled;

            // These three write separate fields and read only dGraph and the attributes, so their
            // order here does not matter.
            refreshTimeCursorPeriod();
            refreshTimeCursorValue();
            refreshTimeCursorMeasurement();
        }

        /// <summary>
        /// カーソルフォームの「値カーソル有効」プロパティが変更になった際に
        /// </summary>
        private void cursorForm_VCursorEnabledChanged(object sender, EventArgs e)
        {
            // カーソルフォームが可視の場合のみ
            if (!cursorForm.Visible) { return; }

            var attribs = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.V1Visible = attribs.VEnabled;
            dGraph.V2Visible = attribs.VEnabled;

            // Only the value-cursor cells depend on VEnabled, so only they are recomputed.
            refreshValueCursorValue();
        }

        /// <summary>
        /// カーソルフォームのT1移動通知イベントハンドラ
        /// </summary>
        private void cursorForm_T1CursorMoved(object sender, EventArgs e)
        {
            var attribs = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            // The index from the cursor window is passed to getInboundValue with the bar's full
            // Maximum and Minimum before it is assigned, which moves the graph cursor to match.
            dGraph.ScrollT1.Value = getInboundValue(attribs.T1Index, dGraph.ScrollT1.Maximum, dGraph.ScrollT1.Minimum);
        }

        /// <summary>
        /// カーソルフォームのT2移動通知イベントハンドラ
        /// </summary>
        private void cursorForm_T2CursorMoved(object sender, EventArgs e)
        {
            var attribs = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.ScrollT2.Value = getInboundValue(attribs.T2Index, dGraph.ScrollT2.Maximum, dGraph.ScrollT2.Minimum);
        }

        /// <summary>
        /// カーソルフォームのV1移動通知イベントハンドラ
        /// </summary>
        private void cursorForm_V1CursorMoved(object sender, EventArgs e)
        {
            var attribs = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.ScrollV1.Value = getInboundValue(attribs.V1Index, dGraph.ScrollV1.Maximum, dGraph.ScrollV1.Minimum);
        }

        /// <summary>
        /// カーソルフォームのV2移動通知イベントハンドラ
        /// </summary>
        private void cursorForm_V2CursorMoved(object sender, EventArgs e)
        {
            var attribs = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.ScrollV2.Value = getInboundValue(attribs.V2Index, dGraph.ScrollV2.Maximum, dGraph.ScrollV2.Minimum);
        }

        #region メニューイベントハンドラ

        /// <summary>
        /// 「プロジェクトを開く」メニュー選択イベントハンドラ
        /// </summary>
        private void dTopMenuItemFile_Open_Click(object sender, EventArgs e)
        {
            // 変更データ保存確認メッセージ
            if (!confirmSaveChanges())
            {
                // When the user declines or cancels the save prompt, nothing is opened.
                return;
            }

            // The using block disposes the dialog on every exit path, including the early returns.
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.CheckPathExists = true;
                fileDialog.CheckFileExists = true;
                // The filter list is built from the operation-scroll file kind plus the enum's
                // default value.
                fileDialog.Filter = CommonUtil.MakeFileFilter(
                    new SystemConstant.FILE_KBN[] { SystemConstant.FILE_KBN.OperationScroll, default(SystemConstant.FILE_KBN) });
                fileDialog.FilterIndex = 0;

                // Open File Dialog
                DialogResult dialogResult = fileDialog.ShowDialog(this);
                if (dialogResult != DialogResult.OK)
                {
                    return;
                }

                // In AMP mode the chosen file goes to openDataFileForm with null as its second
                // argument. In other modes it is loaded here as a data file.
                if (OpenKBN == OPEN_KBN.AMP)
                {
                    // プロジェクトファイルを開く
                    openDataFileForm(fileDialog.FileName, null);
                }
                else
                {
                    // データファイルを開く
                    if (!loadDataFile(fileDialog.FileName))
                    {
                        return;
                    }
                    // ProjectFileInfo is cleared only after a successful load; a failed load
                    // returns first and leaves it as it was.
                    ProjectFileInfo = null;
                }
            }
        }
        #endregion
    }
}
