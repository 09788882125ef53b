/*
 * Shows one recorded drive trace for an axis as a waveform window. OnLoad reads AxisSettings,
 * RecordData and DisplaySettings, so the caller must set these before the form is shown; from them
 * it builds two channel tables, one info control per channel, the graph data, a measuring-cursor
 * form and the time-range and scale selectors. Channel display state is shared through
 * channelInfoTable and channelSelectTable: the info controls edit them, and LoadDisplaySettings
 * and StoreDisplaySettings copy them to and from DisplaySettings. Event handlers keep the graph
 * scroll bars, the cursor form and the FFT button in step, recomputing cursor values, the period
 * and the interval statistics. The form can also export CSV, print, preview, or copy to the
 * clipboard a composed image that includes a screen capture of the graph.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using static CalvaVik.SetupSystem.SS06000.Cursor.CursorPanel;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Dialog;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06400.Controls.ChDisp;
using CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel;
using CalvaVik.SetupSystem.SS06400.Print;
using CalvaVik.SetupSystem.SS06400.Properties;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS06400
{
    /// <summary>
    /// 本体内演算データ表示フォーム
    /// </summary>
    public partial class FrmDriveRecordWaveform : FrmSS00101
    {
        /// <summary>
        /// ファイル出力エラーのメッセージ文字列
        /// </summary>
        private const string MsgID_FileSaveError = "MSG_W031";

        /// <summary>
        /// プレビューエラー時のメッセージ文字列
        /// </summary>
        private const string MsgID_ErrPreviewing = "MSG_W051";

        /// <summary>
        /// クリップボードコピーエラー時のメッセージ文字列
        /// </summary>
        private const string MsgID_ErrClipboardCopying = "MSG_W052";

        /// <summary>
        /// CSV出力時のデータ区切り文字列
        /// </summary>
        private const string CsvFieldDelimiter = ",";

        /// <summary>
        /// CSV出力時のデータ囲み文字列
        /// </summary>
        private const string CsvFieldQuote = "\"";

        /// <summary>
        /// CSV出力時の情報行見出し文字列
        /// </summary>
        private const string CsvInfoRecordTimeCaption = "RecordTime";

        /// <summary>
        /// CSV出力時の情報行見出し文字列
        /// </summary>
        private const string CsvInfoSamplingPeriodCaption = "SamplingPeriod";

        /// <summary>
        /// CSV出力時のサンプリング周期の単位情報文字列
        /// </summary>
        private const string CsvInfoSamplingPeriodUnit = "[ms]";

        /// <summary>
        /// FFTの起動に必要な最大周波数[Hz]
        /// </summary>
        private const double FFTNeedMaxFreq = 2d;

        /// <summary>
        /// マウスホイール1ノッチ分のデルタ値
        /// </summary>
        private const int StandardWheelDelta = 120;

        /// <summary>
        /// サポートする波形表示構成情報
        /// </summary>
        private CalvaVik.SetupSystem.SS06000.Graph.ChannelProperty[] analogGraphProperties;

        /// <summary>
        /// サポートする波形表示構成情報
        /// </summary>
        private CalvaVik.SetupSystem.SS06000.Graph.ChannelProperty[] digitalGraphProperties;

        /// <summary>
        /// 計測カーソルフォーム
        /// </summary>
        private MeasureCursorForm cursorForm;

        /// <summary>
        /// 軸情報
        /// </summary>
        public RecordAxisInfo AxisSettings { get; set; }

        /// <summary>
        /// データのタイトル文字列
        /// </summary>
        public string DataTitle { get; set; }

        /// <summary>
        /// トレースデータ
        /// </summary>
        public DriveRecord RecordData { get; set; }

        /// <summary>
        /// コメント文字列
        /// </summary>
        public string RecordComment { get; set; }

        /// <summary>
        /// トレースデータ表示状態情報
        /// </summary>
        public RecordWaveformDisplayState DisplaySettings { get; set; }

        /// <summary>
        /// Native GDI block transfer that getControlSurfaceImage uses to copy the graph's on-screen
        /// pixels into a bitmap; that caller ignores the return value.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern long BitBlt(
            IntPtr hdcDest, // 転送先デバイスコンテキスト
            int nXDest,     // 転送先長方形の左上隅の x 論理座標
            int nYDest,     // 転送先長方形の左上隅の y 論理座標
            int nWidth,     // 転送先長方形の論理幅
            int nHeight,    // 転送先長方形の論理高さ
            IntPtr hdcSrc,  // 転送元デバイスコンテキスト
            int nXSrc,      // 転送元長方形の左上隅の x 論理座標
            int nYSrc,      // 転送元長方形の左上隅の y 論理座標
            uint dwRop      // ラスタオペレーションコード
            );

        /// <summary>
        /// チャネルオーダー管理テーブル
        /// </summary>
        private DSTraceInfo.ChannelSelectDataTable channelSelectTable
            = new DSTraceInfo.ChannelSelectDataTable();

        /// <summary>
        /// チャネル軸表示情報管理テーブル
        /// </summary>
        private DSTraceInfo.ChannelInfoDataTable channelInfoTable
            = new DSTraceInfo.ChannelInfoDataTable();

        /// <summary>
        /// サポートする時間レンジのリスト
        /// </summary>
        private BindingList<TimeRangeItem> timeRangeItems
            = new BindingList<TimeRangeItem>();

        /// <summary>
        /// サポートするスケールのリスト
        /// </summary>
        private BindingList<ScaleChItem> scaleChItems
            = new BindingList<ScaleChItem>();

        /// <summary>
        /// <see cref="FrmDriveRecordWaveform"/> クラスのインスタンスを初期化します。
        /// </summary>
        public FrmDriveRecordWaveform()
            : base()
        {
            // 初期化
            InitializeComponent();
            // The graph gets its four cursor scroll bars here, right after InitializeComponent,
            // because InitializeComponent sets ScrollT1 to ScrollV2 to null. createCursorForm
            // subscribes to these instances, dGraph_CursorMoved compares senders against them, and
            // Dispose detaches and disposes them.
            dGraph.ScrollT1 = new ExtHScrollbar();
            dGraph.ScrollT2 = new ExtHScrollbar();
            // V1 and V2 are vertical bars for the value cursors; the T1 and T2 bars above are
            // horizontal bars for the time cursors.
            dGraph.ScrollV1 = new ExtVScrollbar();
            dGraph.ScrollV2 = new ExtVScrollbar();
        }

        /// <summary>
        /// 現在の表示状態を<see cref="DisplaySettings"/>に保存する。
        /// </summary>
        public void StoreDisplaySettings()
        {
            // Called from OnFormClosing; without a settings object there is nowhere to write the
            // state, so nothing is captured.
            if (DisplaySettings == null)
            {
                return;
            }

            // Form size and the info pane's visibility and width are captured so that
            // LoadDisplaySettings can restore them; that method applies stored sizes only when
            // they are above zero.
            DisplaySettings.WindowWith = Width;
            DisplaySettings.WindowHeight = Height;
            DisplaySettings.InfoAreaVisible = dInformationTabHost.Visible;
            DisplaySettings.InfoAreaWidth = dInformationTabHost.Width;
            // The scale-column width and the graph's scroll location are the same three values
            // that LoadDisplaySettings later passes to SetWindowState.
            DisplaySettings.ScaleWidth = dGraph.GraphPropertyLeftWidth;
            DisplaySettings.GraphLocationX = dGraph.GraphPropertyLocationX;
            DisplaySettings.GraphLocationY = dGraph.GraphPropertyLocationY;

            // Through ValueMember, SelectedValue is the selected TimeRangeItem.Time, a double. If
            // nothing is selected, Convert.ToDecimal of null stores 0, which selectTimeRangeValue
            // applies only if 0 is in the list.
            DisplaySettings.TimeRange = Convert.ToDecimal(dGraphTimeRangeSelector.SelectedValue);
            // dGraph.ScaleChannel holds the channel number that onScaleChChanged set with GetNo(),
            // so FromAnalogChNo maps it back to a Channel value for storage.
            DisplaySettings.ScaleCh = ChannelExtensions.FromAnalogChNo((int)(dGraph.ScaleChannel));

            // Only channels that are already keys in DisplaySettings.ChDisp are updated; their
            // entries are changed in place, and none are added or removed.
            foreach (var storeCh in DisplaySettings.ChDisp)
            {
                Channel ch = storeCh.Key;
                RecordWaveformDisplayState.ChannelDispInfo disp = storeCh.Value;
                // channelInfoTable is the live source for visibility, range mode, range and
                // offset, because the info controls edit those rows; a channel without a row keeps
                // its previously stored values.
                var mirrorCh = channelInfoTable.SelectChannelInfoRow(ch);
                if (mirrorCh != null)
                {
                    disp.Visible = mirrorCh.ChannelVisible;
                    disp.RangeMode = mirrorCh.RangeInputMode;
                    disp.Range = mirrorCh.Range;
                    disp.Offset = mirrorCh.Offset;

                    // Auto-range and colour are read from the per-channel controls rather than the
                    // table. A digital control has no auto-range, so only its colour is taken.
                    var getConrol = getChInfoControl(ch);
                    {
                        var ctrlAnalog = getConrol as CtrlAnalogDisp;
                        if (ctrlAnalog != null)
                        {
                            disp.AutoRange = ctrlAnalog.IsRangeAuto;
                            disp.Color = ctrlAnalog.ChannelColor;
                        }
                    }

                    {
                        var ctrlDigital = getConrol as CtrlDigitalDisp;
                        if (ctrlDigital != null)
                        {
                            disp.Color = ctrlDigital.ChannelColor;
                        }
                    }
                }
            }

            // Cursor attributes are copied only once the cursor form exists. First throws if a
            // stored cursor type has no matching measurement in cursorForm.Cursors.
            if (cursorForm != null)
            {
                foreach (var storeCursor in DisplaySettings.CursorsInfo)
                {
                    var formCursor = storeCursor.Key;
                    var displayCursor = storeCursor.Value;
                    var measurement = cursorForm.Cursors.First(c => c.CursorType == formCursor);
                    var cursorAttributes = measurement.CursorAttributes;
                    // Each cursor type's T and V enable flags, indexes and colours are copied;
                    // computed texts such as the period or the channel readings are not stored.
                    displayCursor.TEnabled = cursorAttributes.TEnabled;
                    displayCursor.T1Index = cursorAttributes.T1Index;
                    displayCursor.T2Index = cursorAttributes.T2Index;
                    displayCursor.T1Color = cursorAttributes.T1Color;
                    displayCursor.T2Color = cursorAttributes.T2Color;
                    displayCursor.VEnabled = cursorAttributes.VEnabled;
                    displayCursor.V1Index = cursorAttributes.V1Index;
                    displayCursor.V2Index = cursorAttributes.V2Index;
                    displayCursor.V1Color = cursorAttributes.V1Color;
                    displayCursor.V2Color = cursorAttributes.V2Color;
                }
            }
        }

        /// <summary>
        /// <see cref="DisplaySettings"/>の指示にしたがい、表示情報を現在の設定状態に反映する。
        /// </summary>
        public void LoadDisplaySettings()
        {
            #region 初期化

            // The first block runs with graph drawing suspended. Resume(true) in finally restarts
            // drawing even when a setting throws, passing the same flag that updateGraphData uses
            // to request a redraw.
            try
            {
                dGraph.Suspend();

                // A zero or negative stored size means no saved value, so the current size is
                // kept.
                if (0 < DisplaySettings.WindowWith)
                {
                    Width = DisplaySettings.WindowWith;
                }

                if (0 < DisplaySettings.WindowHeight)
                {
                    Height = DisplaySettings.WindowHeight;
                }

                // Setting Checked raises CheckedChanged when the value differs, and
                // dTopToolbar_InfoPane_CheckedChanged then shows or hides dInformationTabHost to
                // match.
                dTopToolbar_InfoPane.Checked = DisplaySettings.InfoAreaVisible;
                if (0 < DisplaySettings.InfoAreaWidth)
                {
                    dInformationTabHost.Width = DisplaySettings.InfoAreaWidth;
                }

                // Both selections are applied only if the stored value exists in the current list.
                // They therefore depend on updateScaleChSelector and updateTimeRangeSelector
                // having filled scaleChItems and timeRangeItems, which OnLoad calls first.
                selectScaleChValue(DisplaySettings.ScaleCh);
                selectTimeRangeValue((double)DisplaySettings.TimeRange);

                // Restoring writes into the table rows that the info controls are built on; a
                // stored channel without a row is skipped.
                foreach (var storeCh in DisplaySettings.ChDisp)
                {
                    Channel ch = storeCh.Key;
                    RecordWaveformDisplayState.ChannelDispInfo disp = storeCh.Value;
                    var loadCh = channelInfoTable.SelectChannelInfoRow(ch);
                    if (loadCh != null)
                    {
                        loadCh.ChannelVisible = disp.Visible;
                        loadCh.RangeInputMode = disp.RangeMode;
                        loadCh.Offset = disp.Offset;

                        // オフセットを設定した後にレンジを設定する
                        loadCh.Range = disp.Range;
                    }
                }
            }
            finally
            {
                dGraph.Resume(true);
            }

            #endregion

            #region グラフ構成

            // A negative stored scale width or location means unset, and the graph's current value
            // is kept. Unlike the window size above, zero is accepted here as a real value.
            int newWidth = (DisplaySettings.ScaleWidth >= 0)
                               ? DisplaySettings.ScaleWidth
                               : dGraph.GraphPropertyLeftWidth;
            decimal newLocationX = (0 <= DisplaySettings.GraphLocationX)
                                       ? DisplaySettings.GraphLocationX
                                       : dGraph.GraphPropertyLocationX;
            decimal newLocationY = (0 <= DisplaySettings.GraphLocationY)
                                       ? DisplaySettings.GraphLocationY
                                       : dGraph.GraphPropertyLocationY;
            // All three values are applied in one call after the suspended block has been resumed.
            dGraph.SetWindowState(newWidth, newLocationX, newLocationY);

            // Only enabled analog controls get their stored auto-range flag back.
            foreach (var analogPanel in dChInfoAnalogGroup.Controls.OfType<CtrlAnalogDisp>())
            {
                if (analogPanel.Enabled)
                {
                    var ch = DisplaySettings.ChDisp.GetValue(analogPanel.CH);
                    // IsRangeAuto is forced to false first, so assigning a stored true is always a
                    // change from false, even for a control that was already in auto mode.
                    analogPanel.IsRangeAuto = false;
                    analogPanel.IsRangeAuto = ch.AutoRange;
                }
            }

            // Reverse of the copy in StoreDisplaySettings. First throws if a stored cursor type
            // has no measurement in the cursor form.
            if (cursorForm != null)
            {
                foreach (var storeCursor in DisplaySettings.CursorsInfo)
                {
                    var formCursor = storeCursor.Key;
                    var displayCursor = storeCursor.Value;
                    var measurement = cursorForm.Cursors.First(c => c.CursorType == formCursor);
                    var cursorAttributes = measurement.CursorAttributes;
                    cursorAttributes.TEnabled = displayCursor.TEnabled;
                    cursorAttributes.T1Index = displayCursor.T1Index;
                    cursorAttributes.T2Index = displayCursor.T2Index;
                    cursorAttributes.T1Color = displayCursor.T1Color;
                    cursorAttributes.T2Color = displayCursor.T2Color;
                    cursorAttributes.VEnabled = displayCursor.VEnabled;
                    cursorAttributes.V1Index = displayCursor.V1Index;
                    cursorAttributes.V2Index = displayCursor.V2Index;
                    cursorAttributes.V1Color = displayCursor.V1Color;
                    cursorAttributes.V2Color = displayCursor.V2Color;
                }
            }
        }

        #endregion

        #region Load/Layoutイベント

        /// <summary>
        /// <c>Load</c> イベントを発生させます。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base form completes its own load before this form builds its data and controls.
            base.OnLoad(e);

            // The wait cursor is tied to this using block, which ends after every setup step
            // below, including when one throws.
            using (new CursorChanger(this, Cursors.WaitCursor))
            {
                #region データ初期化

                // initData must run first: it fills channelInfoTable and channelSelectTable, which
                // the channel controls created in initFormControls are constructed with.
                initData();

                #endregion

                #region 画面状態初期化

                // initFormControls runs before createCursorForm, so its isPossibleFFT call sees a
                // null cursorForm and leaves FFT disabled; the handlers it registers read
                // cursorForm only when they fire later.
                initFormControls();
                createCursorForm();

                updateFormTitle();
                updateModelName();

                updateConditionStatus();

                // Channel names, units and the enabled and visible flags reach the cursor form
                // only here, so this call must follow createCursorForm.
                updateCursorChSettings();

                updateGraphControlsStatus();

                updateAlarmStatus();

                // Passing false loads the points without requesting an extra redraw; the channel
                // properties and the trace condition come from RecordData and DisplaySettings.
                updateGraphData(false);

                updateChInfoControls();

                // The time-range list depends on the record's sampling condition and the scale
                // list on table visibility. Both are built before LoadDisplaySettings tries to
                // select stored values in them.
                updateTimeRangeSelector();
                updateScaleChSelector();

                updateMenuToolbarStatus();

                // Stored display settings are applied last, so they override the defaults chosen
                // by the steps above.
                LoadDisplaySettings();

                #endregion
            }
        }

        /// <summary>
        /// <c>Layout</c> イベントを発生させます。
        /// </summary>
        /// <param name="levent">イベント引数</param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The base layout pass is wrapped in a RedrawSuppressor for this form, which is
            // released as soon as the base layout returns.
            using (new RedrawSuppressor(this))
            {
                base.OnLayout(levent);
            }
        }

        #endregion

        #region FormClosingイベント

        /// <summary>
        /// <c>FormClosing</c> イベントを発生させます。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Base handlers run first and may cancel. Settings are stored only when the close goes
            // ahead, so a cancelled close leaves DisplaySettings unchanged.
            base.OnFormClosing(e);

            if (e.Cancel)
            {
                return;
            }

            //画面状態の保存処理
            StoreDisplaySettings();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed clean-up happens only when disposing is true; the other path goes straight
            // to base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // The constructor created these scroll bars and the components container does not
                // hold them. They are collected first, then detached from the graph by setting the
                // properties to null, and only then disposed, so the graph never refers to a
                // disposed bar.
                Control[] toDispose = {
                    dGraph.ScrollT1,
                    dGraph.ScrollT2,
                    dGraph.ScrollV1,
                    dGraph.ScrollV2
                };
                dGraph.ScrollT1 = null;
                dGraph.ScrollT2 = null;
                dGraph.ScrollV1 = null;
                dGraph.ScrollV2 = null;

                foreach (var disposeControl in toDispose)
                {
                    disposeControl.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region データ初期化

        /// <summary>
        /// 内部情報初期化を行う
        /// </summary>
        private void initData()
        {
            // Loading is bracketed by BeginLoadData and EndLoadData on both tables. EndLoadData
            // runs in finally, so notifications and constraints resume even if a channel lookup
            // throws.
            try
            {
                // 負荷軽減処理を測定事前開始通知
                channelInfoTable.BeginLoadData();
                channelSelectTable.BeginLoadData();

                // データの再読み込みのためにClearしておく
                channelInfoTable.Clear();
                channelSelectTable.Clear();

                // Each table gets one row per recordable channel, analog and digital, keyed by the
                // channel's ToHex text. RecordData.Condition, RecordData.ConditionNames and
                // DisplaySettings.ChDisp need an entry for every such channel.
                foreach (var ch in ChannelExtensions.RecordableAnyChannels)
                {
                    var chNo = ch.ToHex();
                    var chCnd = RecordData.Condition[ch];
                    var chDsp = DisplaySettings.ChDisp[ch];
                    var channelInfoRow = channelInfoTable.NewChannelInfoRow();
                    channelInfoRow.Channel = chNo;
                    // A channel is shown only if it was recorded and its saved display state is
                    // visible; a disabled channel stays hidden even when chDsp.Visible is true.
                    channelInfoRow.ChannelVisible = chCnd.Enabled && chDsp.Visible;
                    channelInfoRow.RangeInputMode = chDsp.RangeMode;
                    channelInfoRow.Range = chDsp.Range;
                    channelInfoRow.Offset = chDsp.Offset;
                    channelInfoTable.AddChannelInfoRow(channelInfoRow);

                    var channelSelectRow = channelSelectTable.NewChannelSelectRow();
                    channelSelectRow.Channel = chNo;
                    channelSelectRow.AxisNo = AxisSettings.AxisNo;
                    // Value holds the parameter ID as two upper-case hex digits, so ParamID 10
                    // becomes "0A"; a disabled channel gets a null Value instead.
                    if (chCnd.Enabled)
                    {
                        channelSelectRow.Value = chCnd.ParamID.ToString("X2");
                    }
                    else
                    {
                        channelSelectRow.SetValueNull();
                    }
                    channelSelectRow.NM_Value = RecordData.ConditionNames.ChParamName[ch];
                    channelSelectRow.Address = chCnd.Address;
                    channelSelectRow.PointUnderLen = chCnd.DecimalPlaces;
                    // The DataType column holds the data type in hex for analog channels and, for
                    // digital channels, the bit position as two hex digits, so bit 3 becomes "03".
                    if (ch.IsAnalogChannel())
                    {
                        channelSelectRow.DataType = chCnd.DataType.ToHex();
                    }
                    else
                    {
                        channelSelectRow.DataType = chCnd.BitPos.ToString("X2");
                    }
                    channelSelectTable.AddChannelSelectRow(channelSelectRow);
                }
            }
            finally
            {
                // 負荷軽減処理を測定事前終了通知
                channelSelectTable.EndLoadData();
                channelInfoTable.EndLoadData();
            }
        }

        #endregion

        /// <summary>
        /// トレース条件から取得できる時間範囲に<see cref="timeRangeItems"/>を作り直し、
        /// <paramref name="divTime"/>で指定された時間範囲以上の時間範囲のうち最初に見つかった時間を返す。
        /// </summary>
        /// <param name="divTime">求める時間</param>
        /// <returns><paramref name="divTime"/>以上の<see cref="timeRangeItems"/>の値。見つからなければ先頭の値</returns>
        private double remakeTimeRangeItems(double divTime)
        {
            double result;

            try
            {
                // List-change events are switched off while the list is rebuilt, so the bound
                // selector does not react to each Clear and Add; ResetBindings in finally then
                // refreshes it once, even after an exception.
                timeRangeItems.RaiseListChangedEvents = false;
                timeRangeItems.Clear();

                // result stays negative until an entry that is not smaller than divTime is found.
                result = -1;
                // GetExtRanges supplies the candidate ranges for divTime. The loop walks them from
                // the last element to the first, so the list shows them in reverse array order.
                double[] TIME_RANGE = SS06000Util.GetExtRanges(divTime);

                for (int idx = TIME_RANGE.Length - 1; 0 <= idx; idx--)
                {
                    var rTime = TIME_RANGE[idx];
                    // Values below 1000 are shown in ms and the rest in seconds: 500 shows
                    // "500ms", 2000 shows "2sec" and 1500 shows "1.5sec".
                    var display = rTime < 1000 ? rTime + "ms" : rTime / 1000 + "sec";
                    var item = new TimeRangeItem() {
                        Display = display,
                        Time = rTime
                    };
                    timeRangeItems.Add(item);

                    // divTime以上の時間範囲を結果とする
                    if (result < 0 && divTime <= rTime)
                    {
                        // Because the walk runs backwards, the value kept is the highest-index
                        // array entry that is not smaller than divTime.
                        result = rTime;
                    }
                }

                // If no entry reaches divTime, the first array element is returned.
                if (result < 0)
                {
                    result = TIME_RANGE[0];
                }
            }
            finally
            {
                timeRangeItems.RaiseListChangedEvents = true;
                timeRangeItems.ResetBindings();
            }

            return result;
        }

        /// <summary>
        /// トレース条件に基づき<see cref="scaleChItems"/>を作り直す。
        /// </summary>
        private void remakeScaleChItems()
        {
            try
            {
                // The same suppress-and-reset pattern as the time-range list, so the scale
                // selector rebinds once.
                scaleChItems.RaiseListChangedEvents = false;
                scaleChItems.Clear();

                // Only recorded analog channels whose table row is visible become scale choices.
                // Digital, hidden and unrecorded channels are left out, so the list can be empty.
                foreach (var ch in ChannelExtensions.RecordableAnalogChannels)
                {
                    var condition = RecordData.Condition[ch];
                    if (!condition.Enabled)
                    {
                        continue;
                    }

                    var chRow = channelInfoTable.FindByChannel(ch.ToHex());
                    if (chRow == null || !chRow.ChannelVisible)
                    {
                        continue;
                    }

                    // Display is "CH" plus the channel number, for example "CH3"; the Channel
                    // value is what SelectedValue returns.
                    var item = new ScaleChItem() {
                        Display = string.Format("CH{0}", ch.GetNo()),
                        Channel = ch
                    };
                    scaleChItems.Add(item);
                }
            }
            finally
            {
                scaleChItems.RaiseListChangedEvents = true;
                scaleChItems.ResetBindings();
            }
        }

        /// <summary>
        /// 画面のコントロール表示情報を初期化します。
        /// </summary>
        private void initFormControls()
        {
            try
            {
                // Layout of the whole control tree is suspended while the channel controls are
                // added and bindings are set, and it is resumed in finally.
                this.SuspendLayoutDescendant();

                initMenuToolbar();
                createChControls();

                #region コントロールごとのイベントハンドラの登録等

                // DisplayMember and ValueMember are set before DataSource, so the binding shows
                // Display as text and returns Channel as SelectedValue from the start.
                dGraphScaleSelector.DisplayMember = CommonUtil.GetPropertyName<ScaleChItem>(
                    item => item.Display);
                dGraphScaleSelector.ValueMember = CommonUtil.GetPropertyName<ScaleChItem>(
                    item => item.Channel);
                dGraphScaleSelector.DataSource = scaleChItems;
                // Any later selection change passes the chosen channel to the graph through
                // onScaleChChanged.
                dGraphScaleSelector.SelectedValueChanged += (s, arg) => {
                    onScaleChChanged();
                };

                dGraphTimeRangeSelector.DisplayMember = CommonUtil.GetPropertyName<TimeRangeItem>(
                    item => item.Display);
                dGraphTimeRangeSelector.ValueMember = CommonUtil.GetPropertyName<TimeRangeItem>(
                    item => item.Time);
                dGraphTimeRangeSelector.DataSource = timeRangeItems;
                // Any later selection change passes the chosen range to the graph through
                // onTimeRangeChanged.
                dGraphTimeRangeSelector.SelectedValueChanged += (s, arg) => {
                    onTimeRangeChanged();
                };

                // The cursor checkbox controls cursorForm.Visible. It is reset before the handler
                // is attached, so the reset does not touch cursorForm, which does not exist yet.
                dGraphCursor.Checked = false;
                dGraphCursor.CheckedChanged += (s, arg) => {
                    cursorForm.Visible = dGraphCursor.Checked;
                };

                dGraphOpenFFT.Click += dGraphOpenFFT_Click;
                // FFT availability is computed while cursorForm is still null, so the button and
                // the Tools menu item both start disabled; cursor events evaluate it again later.
                dGraphOpenFFT.Enabled = isPossibleFFT();
                dTopMenu_ToolsFFT.Enabled = dGraphOpenFFT.Enabled;

                dGraphZeroOrder.Checked = false;
                // Zero-order display is a graph flag that needs an explicit RefleshGraph before it
                // is drawn.
                dGraphZeroOrder.CheckedChanged += (s, arg) => {
                    dGraph.Display0thOrder = dGraphZeroOrder.Checked;
                    dGraph.RefleshGraph();
                };

                #endregion

                #region Graph 初期化

                // Only one history is kept, so the single data set is the one that GetValues reads
                // through FrontHistory.
                dGraph.HistoryMaximum = (byte)1;
                // カーソル初期化
                dGraph.T1Color = this.DisplaySettings.CursorsInfo[MeasureCursorForm.CursorType.Origin].T1Color;
                // All four graph cursor colours start from the Origin cursor type's stored
                // colours; cursorForm_CursorTypeChanged later replaces them with the colours of
                // the selected type.
                dGraph.T2Color = this.DisplaySettings.CursorsInfo[MeasureCursorForm.CursorType.Origin].T2Color;
                dGraph.V1Color = this.DisplaySettings.CursorsInfo[MeasureCursorForm.CursorType.Origin].V1Color;
                dGraph.V2Color = this.DisplaySettings.CursorsInfo[MeasureCursorForm.CursorType.Origin].V2Color;

                // OffsetChanged sends offset changes from the graph back to the analog controls,
                // and CursorMoved records the scroll bar positions in the current cursor
                // attributes.
                dGraph.OffsetChanged += dGraph_OffsetChanged;
                dGraph.CursorMoved += dGraph_CursorMoved;

                // Wheel gestures with modifier keys zoom the range, change the time range or
                // switch the scale channel; see dGraph_MouseWheel.
                dGraph.MouseWheel += dGraph_MouseWheel;

                #endregion
            }
            finally
            {
                this.ResumeLayoutDescendant();
            }
        }

        /// <summary>
        /// メニュー・ツールバー初期化を行います
        /// </summary>
        private void initMenuToolbar()
        {
            // ボタンイメージのセット
            dTopMenu_FilePrintPreview.Image = dTopToolbar_PrintPreview.Image;
            dTopMenu_FilePrint.Image = dTopToolbar_Print.Image;
            dTopMenu_FileCopyClipboard.Image = dTopToolbar_CopyClipboard.Image;
            dTopMenu_JumpTriggerPos.Image = Resources.Button_JumpToTrigger;
            dTopMenu_ToolsCursor.Image = Resources.Button_Cursor;
            dTopMenu_ToolsFFT.Image = Resources.Button_FFT;

            // Menu and toolbar items share handlers: the toolbar's preview, print and clipboard
            // buttons call the same methods as their menu items.
            dTopMenu_FileCsvExport.Click += dTopMenu_FileCsvExport_Click;
            dTopMenu_FilePrintPageSetup.Click += dTopMenu_FilePrintPageSetup_Click;
            dTopMenu_FilePrintPreview.Click += dTopMenu_FilePrintPreview_Click;
            dTopMenu_FilePrint.Click += dTopMenu_FilePrint_Click;
            dTopMenu_FileCopyClipboard.Click += dTopMenu_FileCopyClipboard_Click;
            dTopMenu_FileClose.Click += dTopMenu_FileClose_Click;
            dTopMenu_JumpTriggerPos.Click += dTopMenu_JumpTriggerPos_Click;
            dTopMenu_ToolsCursor.Click += dTopMenu_ToolsCursor_Click;
            dTopMenu_ToolsFFT.Click += dTopMenu_ToolsFFT_Click;
            dTopToolbar_PrintPreview.Click += dTopMenu_FilePrintPreview_Click;
            dTopToolbar_Print.Click += dTopMenu_FilePrint_Click;
            dTopToolbar_CopyClipboard.Click += dTopMenu_FileCopyClipboard_Click;
            dTopToolbar_InfoPane.CheckedChanged += dTopToolbar_InfoPane_CheckedChanged;
            // The Cursor menu item's check mark is synced from cursorForm.Visible each time the
            // Tools menu opens, because the cursor form can also be hidden from its own close box.
            dTopMenu_Tools.DropDownOpening += (s, a) =>
                {
                    dTopMenu_ToolsCursor.Checked = cursorForm.Visible;
                };

            // The info pane starts visible with its toggle checked; LoadDisplaySettings may change
            // both later.
            dTopToolbar_InfoPane.CheckOnClick = true;
            dTopToolbar_InfoPane.Checked = true;
            dInformationTabHost.Visible = true;
        }
        /// <summary>
        /// 記録可能なチャネルごとに<see cref="CtrlAnalogDisp"/>または<see cref="CtrlDigitalDisp"/>を生成し、
        /// 情報エリアのグループに登録する。
        /// </summary>
        private void createChControls()
        {
            // Analog channels get a CtrlAnalogDisp in dChInfoAnalogGroup and digital channels a
            // CtrlDigitalDisp in dChInfoDigitalGroup. Both kinds are built on the shared
            // channelSelectTable and channelInfoTable.
            foreach (var ch in ChannelExtensions.RecordableAnyChannels)
            {
                if (ch.IsAnalogChannel())
                {
                    // TabIndex is the zero-based channel number, so CH1 gets 0.
                    var viewNo = ch.GetNo() - 1;
                    var ctrl = new CtrlAnalogDisp(channelSelectTable, channelInfoTable);
                    ctrl.TBLExt400AddressList_ChannelSelPrm
                        = AxisSettings.SelectParamListTable;
                    ctrl.CH = ch;
                    ctrl.ChannelColor = DisplaySettings.ChDisp[ch].Color;
                    ctrl.CtrlType = ControlDispType.Screen;
                    ctrl.Dock = DockStyle.Top;
                    ctrl.TabIndex = viewNo;
                    dChInfoAnalogGroup.Controls.Add(ctrl);
                    // Docked controls are laid out from the back of the z-order to the front, so
                    // moving each new Top-docked control to the front places every later channel
                    // below the earlier ones.
                    ctrl.BringToFront();
                    // Analog controls report visibility, range, offset, auto-range and colour
                    // changes; digital controls report only visibility and colour.
                    ctrl.Channel_VisibledChanged += chDispCtrl_Channel_VisibledChanged;
                    ctrl.ChannelRange_ValueChanged += chDispCtrl_ChannelRange_ValueChanged;
                    ctrl.ChannelOffset_ValueChanged += chDispCtrl_ChannelOffset_ValueChanged;
                    ctrl.AutoRange_CheckedChanged += chDispCtrl_AutoRange_CheckedChanged;
                    ctrl.ChannelColorChanged += chDispCtrl_ChannelColorChanged;
                    continue;
                }

                var idx = ch.GetNo() - 1;
                var digitalctrl = new CtrlDigitalDisp(channelSelectTable, channelInfoTable);
                digitalctrl.CH = ch;
                digitalctrl.ChannelColor = DisplaySettings.ChDisp[ch].Color;
                digitalctrl.CtrlType = ControlDispType.Screen;
                digitalctrl.Dock = DockStyle.Top;
                digitalctrl.TabIndex = idx;
                dChInfoDigitalGroup.Controls.Add(digitalctrl);
                digitalctrl.BringToFront();
                digitalctrl.Channel_VisibledChanged += chDispCtrl_Channel_VisibledChanged;
                digitalctrl.ChannelColorChanged += chDispCtrl_ChannelColorChanged;
            }
        }

        #region フォームデータ描画

        #region 照会

        /// <summary>
        /// 本フォームのタイトルを更新する。
        /// </summary>
        private void updateFormTitle()
        {
            // The title is built from resource format strings: an axis part with or without a
            // name, an optional data-title part that stays empty when DataTitle is empty, and the
            // record number with the formatted time.
            string axisSettings = string.Empty;
            if (string.IsNullOrEmpty(AxisSettings.AxisName))
            {
                axisSettings = string.Format(Resources.WaveFormTitleAxisNoFormat, AxisSettings.AxisNo);
            }
            else
            {
                axisSettings = string.Format(Resources.WaveFormTitleAxisNameFormat,
                                             AxisSettings.AxisNo,
                                             AxisSettings.AxisName);
            }

            string dataTitle = string.Empty;
            if (!string.IsNullOrEmpty(this.DataTitle))
            {
                dataTitle = string.Format(Resources.WaveFormTitleDataNameFormat,
                                          DataTitle);
            }

            string timestamp = string.Format(Resources.WaveFormTitleRecordFormat,
                                             RecordData.RecordNo, DataTypeMilliTime.Format(RecordData.Time));
            this.Text = string.Format(Resources.WaveFormTitleFormat,
                                      axisSettings, dataTitle, timestamp);
        }

        /// <summary>
        /// メニュー、ツールバーの状態を更新します。
        /// </summary>
        private void updateMenuToolbarStatus()
        {
            // Every command is enabled except FFT, which follows isPossibleFFT; during OnLoad that
            // returns false because the cursor form is not yet visible.
            dTopMenu_FileCsvExport.Enabled = true;

            dTopMenu_FilePrintPageSetup.Enabled = true;
            dTopMenu_FilePrintPreview.Enabled = true;
            dTopMenu_FilePrint.Enabled = true;
            dTopMenu_FileCopyClipboard.Enabled = true;
            dTopMenu_FileClose.Enabled = true;
            dTopMenu_JumpTriggerPos.Enabled = true;
            dTopMenu_ToolsCursor.Enabled = true;
            dTopMenu_ToolsFFT.Enabled = isPossibleFFT();
            dTopToolbar_PrintPreview.Enabled = true;
            dTopToolbar_Print.Enabled = true;
            dTopToolbar_CopyClipboard.Enabled = true;
            dTopToolbar_InfoPane.Enabled = true;
        }

        /// <summary>
        /// 情報エリアのモデル名表示状態を更新します。
        /// </summary>
        private void updateModelName()
        {
            ampMotorTypeFlame.AmpTypeName = AxisSettings.AmpModel;
            ampMotorTypeFlame.MotorTypeName = AxisSettings.MotorModel;
        }

        /// <summary>
        /// 情報エリアのトレース条件表示状態を更新します。
        /// </summary>
        private void updateConditionStatus()
        {
            // The condition panel gets a channel-to-colour map copied from DisplaySettings;
            // chDispCtrl_ChannelColorChanged calls this method again after a colour change.
            var chDispColors = DisplaySettings.ChDisp
                .ToDictionary(chDisp => chDisp.Key, chDisp => chDisp.Value.Color);
            // Editing is switched off, so the panel only displays the record's condition.
            dConditionSettings.EnableEdit = false;
            dConditionSettings.EditMode = false;
            dConditionSettings.SetControlData(AxisSettings.AppAddrTable,
                                              AxisSettings.SelectParamListTable,
                                              AxisSettings.AmpTableItemTable,
                                              null,
                                              RecordData.Condition,
                                              chDispColors,
                                              channelInfoTable);
        }

        /// <summary>
        /// 情報エリアのチャネル表示情報を更新します。
        /// </summary>
        private void updateChInfoControls()
        {
            // Runs after updateGraphData in OnLoad; every analog control and then every digital
            // control has Changed_Parameter called on it.
            foreach (var analog in dChInfoAnalogGroup.Controls.OfType<CtrlAnalogDisp>())
            {
                var ch = DisplaySettings.ChDisp[analog.CH];
                analog.Changed_Parameter();
            }

            foreach (var digital in dChInfoDigitalGroup.Controls.OfType<CtrlDigitalDisp>())
            {
                var ch = DisplaySettings.ChDisp[digital.CH];
                digital.Changed_Parameter();
            }
        }

        /// <summary>
        /// 時間範囲選択コンポーネントの状態を更新します。
        /// </summary>
        private void updateTimeRangeSelector()
        {
            // Without base sampling, sampling cycle or record mode, the list is left as it is and
            // the graph keeps its initial time range of 1.
            var condition = RecordData.Condition;
            if (!condition.BaseSampling.HasValue ||
                !condition.SamplingCycle.HasValue ||
                !condition.RecordMode.HasValue)
            {
                return;
            }
            // The total record time is base sampling × cycle × buffering points, and one division
            // is a tenth of it. For example, 0.5 × 2 × 1000 points gives 1000, so the list is
            // built for 100 per division.
            var acquirTime = condition.BaseSampling.Value * condition.SamplingCycle.Value *
                             condition.RecordMode.Value.GetBufferingPoints();
            var oneDiv = acquirTime / 10;
            var result = remakeTimeRangeItems(oneDiv);

            // The chosen range is both selected and written to the graph, so the graph gets it
            // even when the selection raises no change event.
            selectTimeRangeValue(result);

            dGraph.TimeRangeMs = result;
        }

        /// <summary>
        /// スケール軸選択コンポーネントの状態を更新する。
        /// </summary>
        private void updateScaleChSelector()
        {
            // The current selection is kept because remakeScaleChItems rebuilds the list. It is
            // restored if still present; otherwise the first item is chosen, and an empty list
            // leaves nothing selected.
            var saved = dGraphScaleSelector.SelectedValue;
            remakeScaleChItems();

            if (saved != null)
            {
                dGraphScaleSelector.SelectedValue = saved;
            }

            if (dGraphScaleSelector.SelectedValue == null &&
                0 < dGraphScaleSelector.Items.Count)
            {
                dGraphScaleSelector.SelectedIndex = 0;
            }

            // Called explicitly so the graph follows even when the index did not change; it does
            // nothing when no channel is selected.
            onScaleChChanged();
        }

        /// <summary>
        /// グラフコントロールの状態を更新します。
        /// </summary>
        private void updateGraphControlsStatus()
        {
            // The scale selector is enabled only if some analog channel is visible according to
            // the stored DisplaySettings flags, not the table. This method is called only from
            // OnLoad.
            var isEnableAnalogAny = DisplaySettings.ChDisp
                .Any(chEntry => chEntry.Key.IsAnalogChannel() && chEntry.Value.Visible);

            dGraphScaleSelector.Enabled = isEnableAnalogAny;
            dGraphTimeRangeSelector.Enabled = true;

            dGraphCursor.Enabled = true;

            dGraph.Enabled = true;
        }

        /// <summary>
        /// アラーム情報表示状態を更新する
        /// </summary>
        private void updateAlarmStatus()
        {
            // The alarm panel is hidden when the record has no alarm code, and the text boxes are
            // filled only when it is shown.
            bool hasAlarmCode = RecordData.AlarmData.HasAlarmCode;
            dAlarmCode.Visible = hasAlarmCode;
            if (hasAlarmCode)
            {
                dTxtAlarmCode.Text = RecordData.AlarmData.AlarmCodeDisp;
                dTxtAlarmSubCode.Text = RecordData.AlarmData.AlarmSubCodeDisp;
            }
        }

        #endregion

        /// <summary>
        /// トレース条件と表示設定から各チャネルの<see cref="CalvaVik.SetupSystem.SS06000.Graph.ChannelProperty"/>を作成し、
        /// トリガ条件とトレースデータを<see cref="dGraph"/>に設定する。
        /// </summary>
        /// <param name="refreshGraph">描画命令を追加で送信するか選択</param>
        private void updateGraphData(bool refreshGraph)
        {
            // Both property arrays are indexed by channel number minus one and sized by the count
            // of recordable channels of their kind; chDispCtrl_ChannelColorChanged uses the same
            // index to recolour a channel.
            analogGraphProperties
                = new CalvaVik.SetupSystem.SS06000.Graph.ChannelProperty[ChannelExtensions.RecordableAnalogChannels
                                                                                         .Count()];
            digitalGraphProperties
                = new CalvaVik.SetupSystem.SS06000.Graph.ChannelProperty[ChannelExtensions.RecordableDigitalChannels
                                                                                         .Count()];

            // RecordMode, TriggerCh, TriggerIndex, TriggerLevel, BaseSampling and SamplingCycle
            // are read with .Value here, so the record must carry all of them for the graph to be
            // built.
            var bufferingPoints = RecordData.Condition.RecordMode.Value.GetBufferingPoints();

            foreach (var ch in ChannelExtensions.RecordableAnyChannels)
            {
                var chIdx = ch.GetNo() - 1;
                var condition = RecordData.Condition[ch];
                var chDispInfo = DisplaySettings.ChDisp[ch];

                if (ch.IsAnalogChannel())
                {
                    // Analog properties take signedness, data length, decimal places and the float
                    // flag from the record condition, and visible, range and offset from the
                    // display settings.
                    bool chIsSigned = condition.DataType.IsSigned();
                    var chProp = new SetupSystem.SS06000.Graph.ChannelProperty(
                                        ch.GetNo(),
                                        chDispInfo.Color,
                                        (ushort)bufferingPoints,
                                        condition.Enabled,
                                        chIsSigned,
                                        condition.DataType.GetDataLength(),
                                        (byte)condition.DecimalPlaces,
                                        condition.IsFloating)
                                     {
                                         Visible = chDispInfo.Visible,
                                         ValueRange = chDispInfo.Range,
                                         Offset = chDispInfo.Offset,
                                     };
                    analogGraphProperties[chIdx] = chProp;
                }
                else
                {
                    // Digital properties pass zero data length and decimal places and set only
                    // visibility from the display settings.
                    var chProp = new SetupSystem.SS06000.Graph.ChannelProperty(
                                        ch.GetNo(),
                                        chDispInfo.Color,
                                        (ushort)bufferingPoints,
                                        condition.Enabled,
                                        false,  // ValueRange.Minimumと.Maximumの取扱のため
                                        0,
                                        0,
                                         false)
                                    {
                                        Visible = chDispInfo.Visible,
                                     };
                    digitalGraphProperties[chIdx] = chProp;
                }
            }

            {
                // トリガ条件取得
                var trigCh = RecordData.Condition.TriggerCh.Value;
                // The trigger level is converted by RecordCondition.GetTriggerLevelValue using the
                // trigger channel's own condition.
                var trigIndex = RecordData.Condition.TriggerIndex.Value;
                var trigLevel = RecordCondition.GetTriggerLevelValue(
                    RecordData.Condition.TriggerLevel.Value, RecordData.Condition[trigCh]);
                // The sampling period is base sampling × cycle, for example 0.25 × 4 = 1.0 per
                // point; CSV export, FFT, period and print use the same product.
                var samplingPeriod = RecordData.Condition.BaseSampling.Value * RecordData.Condition.SamplingCycle.Value;
                // The graph's trigger channel number is the enum value cast to byte plus one, so a
                // value of 2 becomes 3.
                var triggerChNo = (byte)((byte)trigCh + 1);

                // グラフ表示項目作成
                dGraph.SetTraceCondition(
                    samplingPeriod,
                    analogGraphProperties,
                    digitalGraphProperties,
                    triggerChNo,
                    trigIndex,
                    trigLevel);

                // グラフ表示データ作成
                try
                {
                    // Points are added with drawing suspended; Resume in finally passes
                    // refreshGraph on, which OnLoad sets to false.
                    dGraph.Suspend();

                    // Values are split into analog and digital and keyed by channel number. Each
                    // list is then copied into an ArrayList inside a Hashtable, the non-generic
                    // shape that AddPoints takes.
                    var analogData = RecordData.Values
                                               .Where(entry => entry.Key.IsAnalogChannel())
                                               .ToDictionary(entry => entry.Key.GetNo(), entry => entry.Value);
                    var digitalData = RecordData.Values
                                                .Where(entry => entry.Key.IsDigitalChannel())
                                                .ToDictionary(entry => entry.Key.GetNo(), entry => entry.Value);
                    dGraph.AddPoints(new System.Collections.Hashtable(analogData.ToDictionary(e => e.Key, e => new System.Collections.ArrayList(e.Value))),
                                     new System.Collections.Hashtable(digitalData.ToDictionary(e => e.Key, e => new System.Collections.ArrayList(e.Value))));
                }
                finally
                {
                    dGraph.Resume(refreshGraph);
                }
            }
        }

        /// <summary>
        /// ファイルメニュー内のCsv出力メニュー押下イベント処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_FileCsvExport_Click(object sender, EventArgs e)
        {
            // SetupApplicationException messages are shown directly as errors. Any other exception
            // is logged and the save-error message MsgID_FileSaveError is shown. A cancelled save
            // dialog returns normally and shows nothing.
            try
            {
                exportAsCsv();
            }
            catch (SetupApplicationException err)
            {
                MessageManager.Show(this, err.Message, Text, MessageManager.MessageType.Error);
            }
            catch (Exception err)
            {
                // 想定外のエラー
                LogManager.WriteErrorLog(err);
                MessageManager.Show(this, MsgID_FileSaveError, Text);
                return;
            }
        }

        /// <summary>
        /// 標準"ファイル"−"印刷ページ設定"メニューを押下したときの処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_FilePrintPageSetup_Click(object sender, EventArgs e)
        {
            // Only margins can be edited in the dialog; orientation, printer and paper choices are
            // disabled.
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                #region ページ設定ダイアログを設定

                dialog.AllowMargins = true;
                dialog.AllowOrientation = false;
                dialog.AllowPrinter = false;
                dialog.AllowPaper = false;
                dialog.EnableMetric = true;

                // Margins come from the drive-recorder page settings object, which the dialog
                // edits in place. Orientation is taken from, and written back to, the common
                // settings, and makePrintDocument reads both in the same way.
                var appSet = ApplicationSettingsManager.Instance;
                var baseSetting = appSet.PrintPageSettings[ApplicationSettingsManager.FuncType.DriveRecorder];
                var originSetting = appSet.PrintPageSettings[ApplicationSettingsManager.FuncType.Common];
                dialog.PageSettings = baseSetting;
                dialog.PageSettings.Landscape = originSetting.Landscape;
                // The dialog's printer settings are taken from the page settings, so both refer to
                // the same printer.
                dialog.PrinterSettings = dialog.PageSettings.PrinterSettings;

                var result = dialog.ShowDialog(this);
                #endregion

                if (result == DialogResult.OK)
                {
                    // Because AllowOrientation is false, this writes back the orientation that was
                    // applied before the dialog opened.
                    originSetting.Landscape = dialog.PageSettings.Landscape;
                }
            }
        }

        /// <summary>
        /// 標準"ファイル"−"印刷プレビュー"メニューを押下したときの処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_FilePrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The document disposes the captured image together with itself, so the using
                // block frees both after the preview closes; any error is logged and shown with
                // MsgID_ErrPreviewing.
                using (PrintDocument printSet = makePrintDocument())
                {
                    #region プレビューダイアログを設定
                    using (var preview = new PrintPreviewDialog())
                    {
                        preview.Document = printSet;
                        preview.Icon = Icon;
                        preview.WindowState = FormWindowState.Maximized;
                        preview.ShowDialog(this);
                        #endregion
                    }
                }
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog(err);
                MessageManager.Show(this, MsgID_ErrPreviewing, Text, err.Message);
            }
        }

        /// <summary>
        /// 標準"ファイル"−"印刷"メニューを押下したときの処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_FilePrint_Click(object sender, EventArgs e)
        {
            try
            {
                using (PrintDocument printSet = makePrintDocument())
                {
                    #region ダイアログを設定
                    using (var printDialog = new PrintDialog())
                    {
                        // Print-to-file is disabled. Cancelling the dialog returns before
                        // printing, and the using block still disposes the document.
                        printDialog.AllowPrintToFile = false;
                        var result = printDialog.ShowDialog(this);
                        if (result != DialogResult.OK)
                        {
                            return;
                        }

                        // Only the printer chosen in the dialog is applied; page settings still
                        // come from the saved defaults.
                        printSet.PrinterSettings = printDialog.PrinterSettings;
                        #endregion

                        printSet.Print();
                    }
                }
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog(err);
                // Printing errors use the same message ID as preview errors.
                MessageManager.Show(this, MsgID_ErrPreviewing, Text, err.Message);
            }
        }

        /// <summary>
        /// 標準"ファイル"−"クリップボードにコピー"メニューを押下したときの処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_FileCopyClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty size keeps the print layout's own size; the bitmap is disposed once
                // SetImage returns.
                using (Bitmap image = this.createPrintImage(Size.Empty))
                {
                    Clipboard.SetImage(image);
                }
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog(err);
                MessageManager.Show(this, MsgID_ErrClipboardCopying, Text, err.Message);
            }
        }

        /// <summary>
        /// 標準"ファイル"−"閉じる"メニューを押下したときの処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_FileClose_Click(object sender, EventArgs e)
        {
            // Close goes through OnFormClosing, so display settings are stored just as with any
            // other close.
            Close();
        }

        /// <summary>
        /// 標準ジャンプ-"トリガ位置へジャンプ"メニューを押下した時の処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_JumpTriggerPos_Click(object sender, EventArgs e)
        {
            // Scrolling to the trigger point is done entirely by the graph control.
            dGraph.JumpTriggerPoint();
        }

        /// <summary>
        /// 標準ツールメニュー"カーソル(&C)"メニューを押下したときの処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_ToolsCursor_Click(object sender, EventArgs e)
        {
            // The checkbox stays the single switch for the cursor form: toggling it runs its
            // CheckedChanged handler, which shows or hides cursorForm.
            dGraphCursor.Checked = !dGraphCursor.Checked;
        }

        /// <summary>
        /// 標準ツールメニュー"FFT(&F)"メニューを押下したときの処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopMenu_ToolsFFT_Click(object sender, EventArgs e)
        {
            // PerformClick does nothing on a disabled button, and this menu item's enabled state
            // mirrors the button's.
            dGraphOpenFFT.PerformClick();
        }

        /// <summary>
        /// 標準の情報領域表示メニューを押下したとき処理を行います
        /// </summary>
        /// <param name="sender"><c>MenuStrip</c></param>
        /// <param name="e">イベント引数</param>
        private void dTopToolbar_InfoPane_CheckedChanged(object sender, EventArgs e)
        {
            dInformationTabHost.Visible = dTopToolbar_InfoPane.Checked;
        }

        #endregion

        #region チャンネル情報表示領域の反映処理

        /// <summary>
        /// チャネル個別表示ツールの表示非表示の通知を受信したときの反映メソッドです
        /// </summary>
        /// <param name="sender"><see cref="CtrlAnalogDisp"/>または<see cref="CtrlDigitalDisp"/></param>
        /// <param name="e">表示変更通知引数</param>
        private void chDispCtrl_Channel_VisibledChanged(object sender, ChannelDisplaydArgs e)
        {
            // The sender's type decides which graph channel set is meant: SetVisible takes true
            // for analog and false for digital. An analog change also rebuilds the scale list,
            // because only visible analog channels are scale choices. The flag is updated in every
            // cursor type, not only the current one.
            if (sender is CtrlAnalogDisp)
            {
                dGraph.SetVisible(
                    true, e.CH.GetNo(), e.IsVisibled);
                updateScaleChSelector();
                foreach (var cursor in cursorForm.Cursors)
                {
                    cursor.AnalogChValues[e.CH].Visible = e.IsVisibled;
                }
            }
            else if (sender is CtrlDigitalDisp)
            {
                dGraph.SetVisible(
                    false, e.CH.GetNo(), e.IsVisibled);
                foreach (var cursor in cursorForm.Cursors)
                {
                    cursor.DigitalChValues[e.CH].Visible = e.IsVisibled;
                }
            }
        }

        /// <summary>
        /// <see cref="CtrlAnalogDisp"/>のレンジが変更されたことを通知されたときの反映メソッドです
        /// </summary>
        /// <param name="sender"><see cref="CtrlAnalogDisp"/></param>
        /// <param name="e">値変更通知引数</param>
        private void chDispCtrl_ChannelRange_ValueChanged(object sender, ChannelDisplaydArgs e)
        {
            // After the graph range changes, the scale channel is applied to the graph again and
            // the value-cursor readings, which are read from the graph, are recomputed.
            dGraph.SetRange(e.CH.GetNo(), e.Range);
            onScaleChChanged();
            refreshValueCursorValue();
        }

        /// <summary>
        /// 表示位置が変更されたことを通知されたときの反映メソッドです
        /// </summary>
        /// <param name="sender"><see cref="CtrlAnalogDisp"/></param>
        /// <param name="e">値変更通知引数</param>
        private void chDispCtrl_ChannelOffset_ValueChanged(object sender, ChannelDisplaydArgs e)
        {
            // Value-cursor readings are read back from the graph, so they are recomputed after the
            // offset changes.
            dGraph.SetOffset(e.CH.GetNo(), e.Offset);
            refreshValueCursorValue();
        }

        /// <summary>
        /// オートレンジチェックボックスの値が変更されたことを通知されたときの反映メソッドです
        /// </summary>
        /// <param name="sender"><see cref="CtrlAnalogDisp"/></param>
        /// <param name="e">値変更通知引数</param>
        private void chDispCtrl_AutoRange_CheckedChanged(object sender, ChannelDisplaydArgs e)
        {
            // Acts only when the graph has data. GetGraphData derives an offset and range for the
            // channel within the control's offset limits; these are written back to the control,
            // then the graph's scroll bar is adjusted and the value cursors are refreshed.
            if (0 < dGraph.DataCount)
            {
                CtrlAnalogDisp analogDisp = (CtrlAnalogDisp)sender;
                decimal offset = 0;
                decimal range = 0;

                byte graphCh = e.CH.GetNo();
                dGraph.GetGraphData(graphCh, analogDisp.OffsetMax, analogDisp.OffsetMin, out offset, out range);

                analogDisp.OffsetValue = offset;
                analogDisp.Range = range;
                dGraph.Adjustment_ScrollBar(graphCh);
                refreshValueCursorValue();
            }
        }

        /// <summary>
        /// チャネルの表示色が変更されたときの反映メソッドです
        /// </summary>
        /// <param name="sender"><see cref="CtrlAnalogDisp"/>または<see cref="CtrlDigitalDisp"/></param>
        /// <param name="e">表示変更通知引数</param>
        private void chDispCtrl_ChannelColorChanged(object sender, EventArgs e)
        {
            // The property object held by the graph is recoloured in place; it is found at channel
            // number minus one in the array that updateGraphData built.
            CalvaVik.SetupSystem.SS06000.Graph.ChannelProperty chProp = null;
            CtrlAnalogDisp analogSource = sender as CtrlAnalogDisp;
            CtrlDigitalDisp digitalSource = sender as CtrlDigitalDisp;

            if (analogSource != null
                && analogGraphProperties != null)
            {
                chProp = analogGraphProperties[analogSource.CH.GetNo() - 1];
                chProp.Color = analogSource.ChannelColor;
            }

            if (digitalSource != null)
            {
                chProp = digitalGraphProperties[digitalSource.CH.GetNo() - 1];
                chProp.Color = digitalSource.ChannelColor;
            }

            if (chProp != null)
            {
                // Both control types implement ITraceMeasure, whose CH names the channel. If it is
                // the trigger channel, the trigger marker takes the new colour too.
                var source = (ITraceMeasure)sender;
                if (source.CH == RecordData.Condition.TriggerCh)
                {
                    dGraph.SetTriggerColor(chProp.Color);
                }

                // The new colour is stored in DisplaySettings, passed to the condition panel by
                // rebuilding it, and applied to that channel in every cursor type, followed by a
                // single redraw.
                DisplaySettings.ChDisp[source.CH].Color = chProp.Color;

                updateConditionStatus();
                foreach (var cursor in cursorForm.Cursors)
                {
                    if (source.CH.IsAnalogChannel())
                    {
                        cursor.AnalogChValues[source.CH].Color = chProp.Color;
                    }
                    else
                    {
                        cursor.DigitalChValues[source.CH].Color = chProp.Color;
                    }
                }

                dGraph.RefleshGraph();
            }
        }

        /// <summary>
        /// <see cref="dGraphScaleSelector"/>が変更されたときの反映メソッドで、
        /// <see cref="GraphTrace"/>コントロールのスケールチャネルを変更します
        /// </summary>
        private void onScaleChChanged()
        {
            // The type test skips the cases where nothing is selected or SelectedValue is not a
            // Channel.
            if (dGraphScaleSelector.SelectedValue is Channel)
            {
                Channel scaleCh = getScaleChValue();
                dGraph.ScaleChannel = scaleCh.GetNo();
            }
        }

        /// <summary>
        /// <see cref="dGraphTimeRangeSelector"/>が変更されたときの反映メソッドで、
        /// <see cref="GraphTrace"/>コントロールの時間範囲を変更します
        /// </summary>
        private void onTimeRangeChanged()
        {
            // No selection leaves the graph's current time range unchanged.
            if (dGraphTimeRangeSelector.SelectedIndex < 0)
            {
                return;
            }
            dGraph.TimeRangeMs = getTimeRangeValue();
        }

        #endregion

        /// <summary>
        /// カーソル区間のTrace波形を対象にFFTフォームを呼び出します
        /// </summary>
        /// <param name="sender">FFTボタン</param>
        /// <param name="e">イベント引数</param>
        private void dGraphOpenFFT_Click(object sender, EventArgs e)
        {
            // Availability is checked again at click time, because the cursor positions and
            // readings may have changed since the button's state was last set.
            var possibleFFT = isPossibleFFT();
            if (!possibleFFT)
            {
                return;
            }

            // Candidates are the current cursor type's analog values that are enabled and have a
            // non-empty maximum text; refreshTimeCursorMeasurement leaves that text empty when it
            // has no measurement for the channel.
            var analogChValues = cursorForm.CurrentMeasurementInfo.AnalogChValues;
            List<FrmChannelSelect.ChannelItem> analogChannels
                = new List<FrmChannelSelect.ChannelItem>();
            foreach (var analogCh in analogChValues)
            {
                if (!analogCh.Enabled)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(analogCh.MaximumValue))
                {
                    continue;
                }
                var chHeaderName = RecordData.ConditionNames.ChParamName[analogCh.Channel];
                var chItem = new FrmChannelSelect.ChannelItem()
                {
                    Channel = analogCh.Channel,
                    Display = string.Format(Properties.Resources.FFTChannelSelectDisp,
                                    analogCh.Channel.GetNo(), chHeaderName),
                    Color = analogCh.Color
                };
                analogChannels.Add(chItem);
            }

            Channel? selectCh;
            using (FrmChannelSelect chSelect = new FrmChannelSelect())
            {
                chSelect.ChannelItems = analogChannels.ToArray();
                // The pre-selected item is the first candidate whose table row is visible. Concat
                // appends all candidates as a fallback, so a list of only hidden channels selects
                // its first entry, and an empty list gives null.
                chSelect.SelectedChannel =
                    analogChannels.Where(
                        item =>
                            {
                                var chRow = channelInfoTable.SelectChannelInfoRow(item.Channel);
                                return chRow != null && chRow.ChannelVisible;
                            }).Concat(analogChannels).FirstOrDefault();
                chSelect.ColorLegend = true;
                var result = chSelect.ShowDialog(this);
                // A cancelled dialog gives null, and no FFT form is opened.
                selectCh = result == DialogResult.OK
                               ? chSelect.SelectedChannel.Channel
                               : (Channel?)null;
            }

            if (selectCh != null)
            {
                //FFT対象を作成する
                var cursorAttr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
                // The FFT input is the recorded samples between the two time cursors, both ends
                // included, whichever cursor comes first; for example, T1 = 120 and T2 = 80 give
                // start 80 and count 41.
                var start = Math.Min(cursorAttr.T1Index, cursorAttr.T2Index);
                var end = Math.Max(cursorAttr.T1Index, cursorAttr.T2Index);
                var count = end - start + 1;
                var points = RecordData.Values[selectCh.Value];
                var target = points.GetRange(start, count).ConvertAll(elem => elem.Value).ToArray();
                var range = cursorForm.CurrentMeasurementInfo.AnalogChValues[selectCh.Value];
                // These are the formatted min and max strings from the cursor form. The values
                // parsed here are the ones shown to the user.
                // A text that is not a number, such as "(Over)", leaves that bound at zero.
                decimal rangeMin;
                decimal rangeMax;
                decimal.TryParse(range.MinimumValue, out rangeMin);
                decimal.TryParse(range.MaximumValue, out rangeMax);
                // The stationary value is zero unless the measured range lies entirely on one side
                // of zero: a minimum of 3.5 gives 3.5, a maximum of −2 gives −2, and a range from
                // −1 to 4 gives 0.
                decimal origin = 0;
                if (0 < rangeMin)
                {
                    origin = rangeMin;
                }
                else if (rangeMax < 0)
                {
                    origin = rangeMax;
                }

                //FFTフォームを起動する
                var frmFft = new CalvaVik.SetupSystem.SS05000.FrmFFT();
                // The FFT form gets the samples, the sampling period, the axis and model data, and
                // the channel's name and unit; it is handed over through OnChildFormOpen rather
                // than shown here.
                frmFft.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
                frmFft.SourceData = target;
                frmFft.SamplingPeriod = RecordData.Condition.BaseSampling.Value * RecordData.Condition.SamplingCycle.Value;
                frmFft.StationaryValue = origin;
                frmFft.SetAxisInfo(AxisSettings.AxisNo, AxisSettings.AxisName);
                frmFft.AmpID = AxisSettings.AmpID;
                frmFft.AmpModel = AxisSettings.AmpModel;
                frmFft.MotorModel = AxisSettings.MotorModel;
                frmFft.DataName = RecordData.ConditionNames.ChParamName[selectCh.Value];
                frmFft.DataUnit = RecordData.ConditionNames.ChParamUnit[selectCh.Value];
                OnChildFormOpen(new ChildFormOpenArgs(frmFft));
            }
        }

        /// <summary>
        /// <see cref="dGraph"/>の<see cref="GraphTrace.OffsetChanged"/>の通知の反映メソッドで、変更された
        /// チャネルの<see cref="CtrlAnalogDisp"/>があれば、<see cref="CtrlAnalogDisp.OffsetValue"/>に通知値を移す
        /// </summary>
        /// <param name="sender">通知元</param>
        /// <param name="args">通知引数</param>
        private void dGraph_OffsetChanged(object sender, OffsetChangedEventArgs args)
        {
            // The graph reports a channel number, which FromAnalogChNo maps back to a Channel.
            // Only an analog control for that channel receives the new offset.
            var findCh = ChannelExtensions.FromAnalogChNo(args.ChangedCH);
            var ctrl = getChInfoControl(findCh) as CtrlAnalogDisp;
            if (ctrl != null)
            {
                ctrl.OffsetValue = args.NewOffset;
            }
        }

        #region GraphのCursorMove関連

        /// <summary>
        /// <see cref="dGraph"/>の<see cref="GraphTrace.CursorMoved"/>の通知の反映メソッドで、通知元のスクロールバーの
        /// 値を<see cref="ICursorAttributes"/>に記録する。
        /// <br />
        /// 通知元が時間軸のスクロールバーなら、<see cref="refreshTimeCursorPeriod"/>、<see cref="refreshTimeCursorValue"/>、
        /// <see cref="refreshTimeCursorMeasurement"/>にて再計算を行い、FFTの有効状態を更新する。<br />
        /// 通知元が値軸のスクロールバーなら、<see cref="refreshValueCursorValue"/>にて再計算を行う。
        /// </summary>
        /// <param name="sender">通知元</param>
        /// <param name="e">通知引数</param>
        private void dGraph_CursorMoved(object sender, EventArgs e)
        {
            // The scroll bar that sent the event stores its position in the current cursor type's
            // attributes, so cursorForm_CursorTypeChanged can restore positions per type.
            var measInfo = cursorForm.CurrentMeasurementInfo;
            var attrs = measInfo.CursorAttributes;
            if (sender == dGraph.ScrollT1)
            {
                attrs.T1Index = dGraph.ScrollT1.Value;
            }
            if (sender == dGraph.ScrollT2)
            {
                attrs.T2Index = dGraph.ScrollT2.Value;
            }
            if (sender == dGraph.ScrollV1)
            {
                attrs.V1Index = dGraph.ScrollV1.Value;
            }
            if (sender == dGraph.ScrollV2)
            {
                attrs.V2Index = dGraph.ScrollV2.Value;
            }

            // Moving a time cursor recomputes the period, the T values and the statistics, then
            // re-evaluates FFT, which reads the statistics' maximum texts. Moving a value cursor
            // refreshes only the V readings.
            if (sender == dGraph.ScrollT1 || sender == dGraph.ScrollT2)
            {
                refreshTimeCursorPeriod();
                refreshTimeCursorValue();
                refreshTimeCursorMeasurement();
                dGraphOpenFFT.Enabled = isPossibleFFT();
                dTopMenu_ToolsFFT.Enabled = dGraphOpenFFT.Enabled;
            }
            else if (sender == dGraph.ScrollV1 || sender == dGraph.ScrollV2)
            {
                refreshValueCursorValue();
            }
        }

        /// <summary>
        /// マウスホイールのスクロール動作で、修飾キーに応じて
        /// スケールチャネルのレンジ、時間範囲、スケールチャネルを変更する。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void dGraph_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only these exact modifier combinations act: Ctrl zooms the scale channel's range,
            // Ctrl+Shift changes the time range and Ctrl+Alt changes the scale channel. A plain
            // wheel or any other combination does nothing here.
            switch (Control.ModifierKeys)
            {
                case Keys.Control:
                    dGraph_MouseWheel_ScaleChRange(e);
                    break;

                case Keys.Shift | Keys.Control:
                    dGraph_MouseWheel_TimeRange(e);
                    break;

                case Keys.Control | Keys.Alt:
                    dGraph_MouseWheel_ScaleCh(e);
                    break;
            }
        }

        /// <summary>
        /// スケール軸のrangeを変更する
        /// </summary>
        /// <param name="wheelArgs">ホイールイベント引数</param>
        private void dGraph_MouseWheel_ScaleChRange(MouseEventArgs wheelArgs)
        {
            // Nothing happens when the scale selector is disabled or empty, or when the selected
            // channel's control is missing or disabled.
            if (!dGraphScaleSelector.Enabled
                || dGraphScaleSelector.SelectedItem == null)
            {
                return;
            }

            var ch = getScaleChValue();
            var ctrl = getChInfoControl(ch) as CtrlAnalogDisp;
            {
                if (ctrl == null
                    || !ctrl.Enabled)
                {
                    return;
                }

                // One notch up (delta 120) gives −1 and one notch down (−120) gives +1. Integer
                // division drops partial deltas, so a delta of 60 gives 0.
                var zoomDelta = -(wheelArgs.Delta / StandardWheelDelta);

                ctrl.RangeZoom(zoomDelta);
            }
        }

        /// <summary>
        /// 時間範囲の選択を変更する。
        /// </summary>
        /// <param name="wheelArgs">ホイールイベント引数</param>
        private void dGraph_MouseWheel_TimeRange(MouseEventArgs wheelArgs)
        {
            if (timeRangeItems.Count <= 0)
            {
                return;
            }
            if (!dGraphTimeRangeSelector.Enabled
                || dGraphTimeRangeSelector.SelectedItem == null)
            {
                return;
            }

            // The index moves by −delta/120 and is clamped to the list; for example, index 0 with
            // a notch up stays at 0. Setting SelectedIndex raises the selection event that updates
            // the graph.
            var current = dGraphTimeRangeSelector.SelectedIndex;
            var deltaIndex = -(wheelArgs.Delta / StandardWheelDelta);
            var next = current + deltaIndex;
            if (next < 0)
            {
                next = 0;
            }
            else if (timeRangeItems.Count <= next)
            {
                next = timeRangeItems.Count - 1;
            }

            dGraphTimeRangeSelector.SelectedIndex = next;
        }

        /// <summary>
        /// Same stepping and clamping as the time range, applied to the scale list; with three
        /// channels, index 2 and a notch down stays at 2.
        /// </summary>
        private void dGraph_MouseWheel_ScaleCh(MouseEventArgs wheelArgs)
        {
            if (scaleChItems.Count <= 0
                || !dGraphScaleSelector.Enabled
                || dGraphScaleSelector.SelectedItem == null)
            {
                return;
            }

            var current = dGraphScaleSelector.SelectedIndex;
            var deltaIndex = -(wheelArgs.Delta / StandardWheelDelta);
            var next = current + deltaIndex;
            if (next < 0)
            {
                next = 0;
            }
            else if (scaleChItems.Count <= next)
            {
                next = scaleChItems.Count - 1;
            }

            dGraphScaleSelector.SelectedIndex = next;
        }
        #endregion

        /// <summary>
        /// CSV出力を行います。
        /// </summary>
        private void exportAsCsv()
        {
            #region ファイル出力情報の取得

            // 保存規定の場所が無いので、都度ユーザーに求める
            string filePath = null;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The default extension is the drive-recorder extension from SystemConstant and
                // the filter comes from resources; cancelling returns without writing.
                dialog.DefaultExt = SystemConstant.FILE_EXT[
                    (byte)SystemConstant.FILE_KBN.DriveRecorder];
                dialog.Filter = Resources.CsvExportFileFilter;

                var result = dialog.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return;
                }

                filePath = dialog.FileName;
            }

            #endregion

            exportCsv(filePath);
        }

        /// <summary>
        /// 記録データのCSV出力を行います。
        /// 記録時刻とサンプリング周期の情報行、チャネルの見出し行、データ行を出力する。
        /// </summary>
        /// <param name="filePath">保存するCsvの完全ファイル名</param>
        private void exportCsv(string filePath)
        {
            // Header cells and data cells both follow the order of RecordableAnyChannels.
            var recordableChs = ChannelExtensions.RecordableAnyChannels.ToArray();

            StringBuilder buffer = new StringBuilder(512);
            // The row count is the length of the longest channel list, with a null list counted as
            // 0; Max throws when Values is empty.
            int maxDataCount =
                RecordData.Values.Max(chEntry => chEntry.Value == null ? 0 : chEntry.Value.Count);
            // The file is overwritten (append is false) in the application's configured encoding,
            // and the writer is closed on every exit.
            using (StreamWriter writer = new StreamWriter(filePath, false, ApplicationSettingsManager.Instance.ApplicationEncoding))
            {
                // Two info lines come before the table, the time line and the period line; the
                // period is written with three decimals plus the unit, so 0.25 × 4 becomes
                // "1.000,[ms]".
                writer.Write(CsvInfoRecordTimeCaption);
                writer.Write(CsvFieldDelimiter);
                writer.Write(DataTypeMilliTime.Format(RecordData.Time));
                writer.WriteLine();

                double samplingPeriod = 
                    RecordData.Condition.BaseSampling.Value * RecordData.Condition.SamplingCycle.Value;
                writer.Write(CsvInfoSamplingPeriodCaption);
                writer.Write(CsvFieldDelimiter);
                writer.Write(samplingPeriod.ToString("F3"));
                writer.Write(CsvFieldDelimiter);
                writer.Write(CsvInfoSamplingPeriodUnit);
                writer.WriteLine();

                #region ヘッダ行の出力

                // Header cells are quoted parameter names. For analog channels with a unit,
                // "[unit]" is appended inside the quotes, such as "Speed[rpm]"; digital channels
                // never show a unit.
                buffer.Length = 0;
                // The delimiter starts empty and becomes a comma after the first cell, so no line
                // begins with a comma.
                var delimiter = string.Empty;
                foreach (var outputCh in recordableChs)
                {
                    buffer.Append(delimiter);
                    buffer.Append(CsvFieldQuote);
                    buffer.Append(RecordData.ConditionNames.ChParamName[outputCh]);
                    if (outputCh.IsAnalogChannel() &&
                        !string.IsNullOrEmpty(RecordData.ConditionNames.ChParamUnit[outputCh]))
                    {
                        var unitCaption = string.Format(
                            "[{0}]", 
                            RecordData.ConditionNames.ChParamUnit[outputCh]);
                        buffer.Append(unitCaption);
                    }
                    buffer.Append(CsvFieldQuote);
                    delimiter = CsvFieldDelimiter;
                }
                writer.WriteLine(buffer.ToString());

                #endregion

                #region データ行の出力

                // chIdx counts samples. Each row has one cell per channel, left empty when the
                // channel has no list, its list is shorter, or it holds null at that index.
                for (int chIdx = 0; chIdx < maxDataCount; chIdx++)
                {
                    buffer.Length = 0;
                    delimiter = string.Empty;
                    foreach (var outputCh in recordableChs)
                    {
                        buffer.Append(delimiter);
                        if (RecordData.Values.ContainsKey(outputCh) &&
                            chIdx < RecordData.Values[outputCh].Count &&
                            RecordData.Values[outputCh][chIdx] != null)
                        {
                            buffer.Append(RecordData.Values[outputCh][chIdx].Value);
                        }
                        delimiter = CsvFieldDelimiter;
                    }
                    writer.WriteLine(buffer.ToString());
                }

                #endregion
            }
        }

        #region Cursor

        /// <summary>
        /// <see cref="MeasureCursorForm"/>を作成し、グラフとの同期を図る各イベントを登録する。
        /// </summary>
        private void createCursorForm()
        {
            // The highest usable cursor position is the scroll bar's Maximum − LargeChange + 1,
            // the highest value a user can scroll to; Maximum 1099 with LargeChange 100 gives
            // 1000. Only the T1 and V1 bars are read, and their limits apply to both cursors of
            // each pair.
            Action<IEnumerable<MeasureCursorForm.IMeasurementInfo>> updateTValueRange
                = (measInfoEnumer) => {
                    foreach (var measInfo in measInfoEnumer)
                    {
                        measInfo.CursorAttributes.TMaximum = dGraph.ScrollT1.Maximum -
                                                           dGraph.ScrollT1.LargeChange + 1;
                        measInfo.CursorAttributes.TMinimum = dGraph.ScrollT1.Minimum;
                    }
                };
            Action<IEnumerable<MeasureCursorForm.IMeasurementInfo>> updateVValueRange
                = (measInfoEnumer) => {
                    foreach (var measInfo in measInfoEnumer)
                    {
                        measInfo.CursorAttributes.VMaximum = dGraph.ScrollV1.Maximum -
                                                             dGraph.ScrollV1.LargeChange + 1;
                        measInfo.CursorAttributes.VMinimum = dGraph.ScrollV1.Minimum;
                    }
                };
            // Each bar's maximum-change event refreshes the limits of every cursor type. The
            // lambdas read the cursorForm field when they run, and it is assigned a few lines
            // below.
            dGraph.ScrollT1.ExtMaximumChanged += (s, a) => {
                updateTValueRange(cursorForm.Cursors);
            };
            dGraph.ScrollT2.ExtMaximumChanged += (s, a) => {
                updateTValueRange(cursorForm.Cursors);
            };
            dGraph.ScrollV1.ExtMaximumChanged += (s, a) => {
                updateVValueRange(cursorForm.Cursors);
            };
            dGraph.ScrollV2.ExtMaximumChanged += (s, a) => {
                updateVValueRange(cursorForm.Cursors);
            };

            var allRecordableChs = ChannelExtensions.RecordableAnyChannels.ToArray();
            // There is one measurement set per cursor type, covering every recordable channel. The
            // cursor form is owned by this form, so it stays in front of it and closes with it.
            cursorForm = new MeasureCursorForm(allRecordableChs);
            cursorForm.Owner = this;
            cursorForm.Text = Resources.CursorFormTitle;

            // Each cursor type starts with T and V measurement enabled, its stored colours, the
            // current limits and the graph's current bar positions; LoadDisplaySettings later
            // overwrites indexes and flags from storage.
            foreach (var measurements in cursorForm.Cursors)
            {
                var attrs = measurements.CursorAttributes;
                attrs.TEnabled = true;
                attrs.VEnabled = true;

                var chDisp = DisplaySettings.CursorsInfo[measurements.CursorType];
                attrs.T1Color = chDisp.T1Color;
                attrs.T2Color = chDisp.T2Color;
                attrs.V1Color = chDisp.V1Color;
                attrs.V2Color = chDisp.V2Color;

                updateTValueRange(new[] { measurements });
                updateVValueRange(new[] { measurements });
                attrs.T1Index = dGraph.ScrollT1.Value;
                attrs.T2Index = dGraph.ScrollT2.Value;
                attrs.V1Index = dGraph.ScrollV1.Value;
                attrs.V2Index = dGraph.ScrollV2.Value;

                // Every channel value starts with the colour stored for its channel.
                foreach (var chValue in measurements.AnalogChValues)
                {
                    chValue.Color = DisplaySettings.ChDisp[chValue.Channel].Color;
                }
                foreach (var chValue in measurements.DigitalChValues)
                {
                    chValue.Color = DisplaySettings.ChDisp[chValue.Channel].Color;
                }
            }

            #region カーソル表示コントロールのイベント処理定義

            // Hiding instead of closing, visibility sync and type changes are wired here; colour
            // changes for the current type are copied straight to the graph cursors.
            cursorForm.VisibleChanged += cursorForm_VisibleChanged;
            cursorForm.FormClosing += cursorForm_FormClosing;

            cursorForm.CursorTypeChanged += cursorForm_CursorTypeChanged;

            cursorForm.TCursorEnabledChanged += cursorForm_TCursorEnableChanged;
            cursorForm.T1CursorMoved += cursorForm_T1CursorMoved;
            cursorForm.T2CursorMoved += cursorForm_T2CursorMoved;
            cursorForm.T1CursorColorChanged += (s, arg) => {
                var info = cursorForm.CurrentMeasurementInfo;
                dGraph.T1Color = info.CursorAttributes.T1Color;
            };
            cursorForm.T2CursorColorChanged += (s, arg) => {
                var info = cursorForm.CurrentMeasurementInfo;
                dGraph.T2Color = info.CursorAttributes.T2Color;
            };

            cursorForm.VCursorEnabledChanged += cursorForm_VCursorEnabledChanged;
            cursorForm.V1CursorMoved += cursorForm_V1CursorMoved;
            cursorForm.V2CursorMoved += cursorForm_V2CursorMoved;
            cursorForm.V1CursorColorChanged += (s, arg) => {
                var info = cursorForm.CurrentMeasurementInfo;
                dGraph.V1Color = info.CursorAttributes.V1Color;
            };
            cursorForm.V2CursorColorChanged += (s, arg) => {
                var info = cursorForm.CurrentMeasurementInfo;
                dGraph.V2Color = info.CursorAttributes.V2Color;
            };

            #endregion
        }

        /// <summary>
        /// <see cref="MeasureCursorForm"/>の<see cref="Control.VisibleChanged"/>の処理を行う。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void cursorForm_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the cursor form shows the graph cursors according to the current type's T
            // and V flags and recomputes every reading; hiding it hides all four cursors. FFT is
            // re-evaluated either way, because it requires a visible cursor form.
            if (cursorForm.Visible)
            {
                var measInfo = cursorForm.CurrentMeasurementInfo;
                var attr = measInfo.CursorAttributes;
                dGraph.T1Visible = attr.TEnabled;
                dGraph.T2Visible = attr.TEnabled;
                dGraph.V1Visible = attr.VEnabled;
                dGraph.V2Visible = attr.VEnabled;
                refreshAllCursorValues();

                // カーソルフォームが最小化/最大化されていたらウィンドウを元に戻す
                if (cursorForm.WindowState != FormWindowState.Normal)
                {
                    cursorForm.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                dGraph.T1Visible = false;
                dGraph.T2Visible = false;
                dGraph.V1Visible = false;
                dGraph.V2Visible = false;
            }

            dGraphOpenFFT.Enabled = isPossibleFFT();
            dTopMenu_ToolsFFT.Enabled = dGraphOpenFFT.Enabled;
        }

        /// <summary>
        /// <see cref="MeasureCursorForm"/>の<see cref="Form.FormClosing"/>で、ユーザー操作によるクローズを非表示に置き換える。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void cursorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user becomes a hide, so the form and its per-type cursor state
            // survive, and VisibleChanged then hides the graph cursors. Any other close reason,
            // such as the owner closing, lets the form close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                cursorForm.Visible = false;
            }
        }
        /// <summary>
        /// <see cref="MeasureCursorForm"/>の測定項目(<see cref="MeasureCursorForm.CursorType"/>)の変更を
        /// グラフへ反映させるイベント。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void cursorForm_CursorTypeChanged(object sender, EventArgs e)
        {
            // Switching the cursor type copies that type's visibility, bar positions and colours
            // onto the graph, then re-evaluates FFT for the new type's span.
            var measInfo = cursorForm.CurrentMeasurementInfo;
            var attr = measInfo.CursorAttributes;

            dGraph.T1Visible = attr.TEnabled;
            dGraph.ScrollT1.Value = attr.T1Index;
            dGraph.T1Color = attr.T1Color;

            dGraph.T2Visible = attr.TEnabled;
            dGraph.ScrollT2.Value = attr.T2Index;
            dGraph.T2Color = attr.T2Color;

            dGraph.V1Visible = attr.VEnabled;
            dGraph.ScrollV1.Value = attr.V1Index;
            dGraph.V1Color = attr.V1Color;

            dGraph.V2Visible = attr.VEnabled;
            dGraph.ScrollV2.Value = attr.V2Index;
            dGraph.V2Color = attr.V2Color;
            dGraphOpenFFT.Enabled = isPossibleFFT();
            dTopMenu_ToolsFFT.Enabled = dGraphOpenFFT.Enabled;
        }

        /// <summary>
        /// <see cref="MeasureCursorForm"/>の<see cref="MeasureCursorForm.TCursorEnabledChanged"/>の反映。
        /// T軸の測定と表示をする。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void cursorForm_TCursorEnableChanged(object sender, EventArgs e)
        {
            // Ignored while the cursor form is hidden, because the graph cursors are hidden then;
            // cursorForm_VisibleChanged applies the flag when the form is shown again.
            if (!cursorForm.Visible)
            {
                return;
            }

            var attr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.T1Visible = attr.TEnabled;
            dGraph.T2Visible = attr.TEnabled;

            // Period, values and statistics are cleared or recomputed to match the new T flag,
            // before FFT availability is checked against the new statistics.
            refreshTimeCursorPeriod();
            refreshTimeCursorValue();
            refreshTimeCursorMeasurement();
            dGraphOpenFFT.Enabled = isPossibleFFT();
            dTopMenu_ToolsFFT.Enabled = dGraphOpenFFT.Enabled;
        }
        /// <summary>
        /// <see cref="MeasureCursorForm"/>の<see cref="MeasureCursorForm.VCursorEnabledChanged"/>の反映。
        /// 縦軸の測定と表示をする。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void cursorForm_VCursorEnabledChanged(object sender, EventArgs e)
        {
            // Ignored while the cursor form is hidden, in the same way as the T cursor toggle.
            if (!cursorForm.Visible)
            {
                return;
            }

            var attr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.V1Visible = attr.VEnabled;
            dGraph.V2Visible = attr.VEnabled;
            refreshValueCursorValue();
        }

        /// <summary>
        /// カーソルの第1時間に対応して、グラフのスクロールバーT1の位置を更新する。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void cursorForm_T1CursorMoved(object sender, EventArgs e)
        {
            // The index entered in the cursor form is clamped to the bar's Minimum..Maximum before
            // it is applied.
            var attr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.ScrollT1.Value = getInboundValue(
                attr.T1Index, dGraph.ScrollT1.Maximum, dGraph.ScrollT1.Minimum);
        }
        /// <summary>
        /// カーソルの第2時間に対応して、グラフのスクロールバーT2の位置を更新する。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void cursorForm_T2CursorMoved(object sender, EventArgs e)
        {
            var attr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.ScrollT2.Value = getInboundValue(
                attr.T2Index, dGraph.ScrollT2.Maximum, dGraph.ScrollT2.Minimum);
        }

        /// <summary>
        /// カーソルの第1値に対応して、グラフのスクロールバーV1の位置を更新する。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void cursorForm_V1CursorMoved(object sender, EventArgs e)
        {
            // The value cursors are clamped the same way on the vertical bars.
            var attr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.ScrollV1.Value = getInboundValue(
                attr.V1Index, dGraph.ScrollV1.Maximum, dGraph.ScrollV1.Minimum);
        }
        /// <summary>
        /// カーソルの第2値に対応して、グラフのスクロールバーV2の位置を更新する。
        /// </summary>
        /// <param name="sender">イベント通知元</param>
        /// <param name="e">イベント引数</param>
        private void cursorForm_V2CursorMoved(object sender, EventArgs e)
        {
            var attr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            dGraph.ScrollV2.Value = getInboundValue(
                attr.V2Index, dGraph.ScrollV2.Maximum, dGraph.ScrollV2.Minimum);
        }
        /// <summary>
        /// 記録チャネルの色、有効状態、表示状態、名称および単位を<see cref="cursorForm"/>に反映する。
        /// </summary>
        private void updateCursorChSettings()
        {
            // Every cursor type receives each channel's colour, recorded flag, display flag and
            // name; only analog values get a unit. OnLoad calls this once, after createCursorForm.
            foreach (var channel in ChannelExtensions.RecordableAnyChannels)
            {
                var conf = RecordData.Condition[channel];
                var disp = DisplaySettings.ChDisp[channel];
                var name = RecordData.ConditionNames.ChParamName[channel];
                var unit = RecordData.ConditionNames.ChParamUnit[channel];

                foreach (var cursor in cursorForm.Cursors)
                {
                    if (channel.IsAnalogChannel())
                    {
                        var chValue = cursor.AnalogChValues[channel];
                        chValue.Color = disp.Color;
                        chValue.Enabled = conf.Enabled;
                        chValue.Visible = disp.Visible;
                        chValue.Name = name;
                        chValue.Unit = unit;
                    }
                    else
                    {
                        var chValue = cursor.DigitalChValues[channel];
                        chValue.Color = disp.Color;
                        chValue.Enabled = conf.Enabled;
                        chValue.Visible = disp.Visible;
                        chValue.Name = name;
                    }
                }
            }
        }

        /// <summary>
        /// カーソル値と期間と観測データを再計算する。
        /// </summary>
        private void refreshAllCursorValues()
        {
            // Refreshes the current type's T values, period, statistics and V values, then FFT
            // availability, which reads the maximum texts the statistics step produces.
            refreshTimeCursorValue();
            refreshTimeCursorPeriod();
            refreshTimeCursorMeasurement();
            refreshValueCursorValue();
            dGraphOpenFFT.Enabled = isPossibleFFT();
            dTopMenu_ToolsFFT.Enabled = dGraphOpenFFT.Enabled;
        }

        /// <summary>
        /// T1、T2カーソル位置の値をグラフから再計算する。
        /// </summary>
        private void refreshTimeCursorValue()
        {
            // Only the current cursor type is refreshed. With T enabled, each channel's values at
            // T1 and T2 come from the graph (true for analog, false for digital) and are formatted
            // per channel, and a null value shows as empty; with T disabled, every text is
            // cleared.
            var measInfo = cursorForm.CurrentMeasurementInfo;
            var attrs = measInfo.CursorAttributes;
            if (attrs.TEnabled)
            {
                foreach (var chValue in measInfo.AnalogChValues)
                {
                    byte chNo = chValue.Channel.GetNo();
                    var t1Value = dGraph.GetT1Value(true, chNo);
                    var t2Value = dGraph.GetT2Value(true, chNo);

                    string t1Text = string.Empty;
                    string t2Text = string.Empty;
                    if (t1Value != null)
                    {
                        t1Text = formatChValue(chValue.Channel, (decimal)t1Value);
                    }
                    if (t2Value != null)
                    {
                        t2Text = formatChValue(chValue.Channel, (decimal)t2Value);
                    }

                    chValue.T1Value = t1Text;
                    chValue.T2Value = t2Text;
                }
                foreach (var chValue in measInfo.DigitalChValues)
                {
                    byte chNo = chValue.Channel.GetNo();
                    var t1Value = dGraph.GetT1Value(false, chNo);
                    var t2Value = dGraph.GetT2Value(false, chNo);

                    string t1Text = string.Empty;
                    string t2Text = string.Empty;
                    if (t1Value != null)
                    {
                        t1Text = formatChValue(chValue.Channel, (decimal)t1Value);
                    }
                    if (t2Value != null)
                    {
                        t2Text = formatChValue(chValue.Channel, (decimal)t2Value);
                    }

                    chValue.T1Value = t1Text;
                    chValue.T2Value = t2Text;
                }
            }
            else
            {
                foreach (var chValue in measInfo.AnalogChValues)
                {
                    chValue.T1Value = string.Empty;
                    chValue.T2Value = string.Empty;
                }
                foreach (var chValue in measInfo.DigitalChValues)
                {
                    chValue.T1Value = string.Empty;
                    chValue.T2Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// T1,T2カーソル間の周期と周波数を更新する。
        /// </summary>
        private void refreshTimeCursorPeriod()
        {
            // Uses the graph's own T1Point and T2Point; when time cursors are disabled, both texts
            // are cleared.
            var attr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
            if (attr.TEnabled)
            {
                var recSampling = RecordData.Condition.BaseSampling.Value;
                var recCycle = RecordData.Condition.SamplingCycle.Value;
                var samplingPeriod = recSampling * recCycle;
                var t1Index = dGraph.T1Point;
                var t2Index = dGraph.T2Point;
                // The period is (T1Point − T2Point) × sampling period and keeps its sign, while
                // the frequency is 1000 / |period| rounded to one decimal. For example, T1 at 150,
                // T2 at 100 and a period of 0.5 per sample give "25.000" and "40.0".
                var period = (t1Index - t2Index) * samplingPeriod;
                var frequency = 
                    Math.Round(1 / Math.Abs(period) * 1000, 1, MidpointRounding.AwayFromZero);
                attr.TPeriod = period.ToString("f3");
                attr.TFrequency = frequency.ToString("f1");
            }
            else
            {
                attr.TPeriod = string.Empty;
                attr.TFrequency = string.Empty;
            }
        }

        /// <summary>
        ///  T1,T2カーソル間のデータから実効値、最大値、最小値、平均値を更新する。
        /// </summary>
        private void refreshTimeCursorMeasurement()
        {
            // Computes RMS, maximum, minimum and average over the samples between the two time
            // cursors for each analog channel of the current type, using the graph's front-history
            // data.
            var measInfo = cursorForm.CurrentMeasurementInfo;
            // Statistics need data in the graph and enabled time cursors; otherwise every
            // channel's texts are cleared.
            var visibledTime = 0 < dGraph.DataCount && measInfo.CursorAttributes.TEnabled;
            int startIndex, endIndex;
            // Start and end are ordered so the loop always runs forwards; T1 = 300 and T2 = 200
            // give 200..300.
            if (dGraph.T1Point <= dGraph.T2Point)
            {
                startIndex = dGraph.T1Point;
                endIndex = dGraph.T2Point;
            }
            else
            {
                startIndex = dGraph.T2Point;
                endIndex = dGraph.T1Point;
            }

            // The sampling period is taken as a decimal so that the integral stays in decimal
            // arithmetic.
            var samplingPeriodDecimal = (decimal)RecordData.Condition.BaseSampling.Value * 
                                        (decimal)RecordData.Condition.SamplingCycle.Value;

            // Clears the four texts; used for disabled channels, hidden time cursors and missing
            // start data.
            Action<IAnalogChCursorValue> formatErrorMeasuredValue
                = (chValue) => {
                    chValue.EffectiveValue = string.Empty;
                    chValue.MaximumValue = string.Empty;
                    chValue.MinimumValue = string.Empty;
                    chValue.AverageValue = string.Empty;
                };
            foreach (var chValue in measInfo.AnalogChValues)
            {
                var recordCondition = RecordData.Condition.ChConditions[chValue.Channel];
                if (!recordCondition.Enabled)
                {
                    // 無効なチャネルは空文字
                    formatErrorMeasuredValue(chValue);
                    continue;
                }
                if (!visibledTime)
                {
                    // カーソルが表示を抑制している場合は空文字にする
                    formatErrorMeasuredValue(chValue);
                    continue;
                }

                // GetValues returns nullable values. A start index outside the array, or a null
                // value at the start, gives empty texts.
                var historyDatas = dGraph.GetValues(true, chValue.Channel.GetNo(), dGraph.FrontHistory);
                if (startIndex < 0 || 
                    historyDatas.Length <= startIndex)
                {
                    // カーソル位置にデータがない場合は空文字にする
                    formatErrorMeasuredValue(chValue);
                    continue;
                }
                if (!historyDatas[startIndex].HasValue)
                {
                    formatErrorMeasuredValue(chValue);
                    continue;
                }

                // Maximum, minimum, sum and the integral's previous sample all start from the
                // start sample, and the loop adds samples start+1 through end.
                bool overflowError = false;
                var startValue = historyDatas[startIndex].Value;
                decimal? sqrSumProduct = 0;
                decimal minimumValue = startValue;
                decimal maximumValue = startValue;
                decimal? sumValue = startValue;
                var lastValue = startValue;
                // An end index past the data, or a null inside the interval, sets overflowError,
                // which blanks the maximum, minimum and average.
                if (historyDatas.Length <= endIndex)
                {
                    // 測定区間の終端にデータがない
                    overflowError = true;
                }
                else
                {
                    for (var idx = startIndex + 1; idx <= endIndex; idx++)
                    {
                        if (!historyDatas[idx].HasValue)
                        {
                            // 測定区間のデータにnullが含まれている
                            overflowError = true;
                            break;
                        }
                        var historyValue = historyDatas[idx].Value;
                        // Because the minimum never exceeds the maximum, a sample above the
                        // maximum cannot also be below the minimum, so only one of the two
                        // branches is needed.
                        if (maximumValue < historyValue)
                        {
                            maximumValue = historyValue;
                        }
                        else if (historyValue < minimumValue)
                        {
                            minimumValue = historyValue;
                        }
                        // Sum and integral each catch OverflowException on their own; an overflow
                        // sets that accumulator to null, which later shows as "Over" while the
                        // other results are still shown.
                        if (sumValue != null)
                        {
                            try
                            {
                                sumValue = checked(sumValue + historyValue);
                            }
                            catch (OverflowException)
                            {
                                sumValue = null;
                            }
                        }
                        if (sqrSumProduct != null)
                        {
                            try
                            {
                                // Each step adds the squared midpoint times the sampling period,
                                // ((previous + current)/2)² × period; previous 2, current 4 and
                                // period 0.5 add 9 × 0.5 = 4.5.
                                var average = (lastValue + historyValue) / 2;
                                var rms = average * average * samplingPeriodDecimal;
                                sqrSumProduct = checked(sqrSumProduct + rms);
                            }
                            catch (OverflowException)
                            {
                                sqrSumProduct = null;
                            }

                            lastValue = historyValue;
                        }
                    }
                }

                // In the error case only the RMS text can be non-empty: "Over" if the integral had
                // already overflowed before the loop stopped, otherwise empty.
                if (overflowError)
                {
                    // 二乗積分の積算値がオーバーフローしていればOverを表示する
                    chValue.EffectiveValue = (sqrSumProduct != null) ? string.Empty : "Over";
                    chValue.MaximumValue = string.Empty;
                    chValue.MinimumValue = string.Empty;
                    chValue.AverageValue = string.Empty;
                }
                else
                {
                    var decimalOverString = "Over";
                    if (sqrSumProduct != null)
                    {
                        // RMS is sqrt(integral / (steps × period)) with steps = end − start; an
                        // integral of 4.5 over one step of 0.5 gives sqrt(9) = 3. A single-sample
                        // interval (T1 = T2) gives RMS 0.
                        var samplingCount = endIndex - startIndex;
                        decimal squareRootValue = 0;
                        if (samplingCount == 0)
                        {
                            squareRootValue = 0;
                        }
                        else
                        {
                            sqrSumProduct = sqrSumProduct / (samplingCount * samplingPeriodDecimal);
                            squareRootValue = (decimal)Math.Sqrt((double)sqrSumProduct);
                        }
                        decimalOverString 
                            = formatChValue(chValue.Channel, squareRootValue);
                    }
                    string averageOverString = "Over";
                    if (sumValue != null)
                    {
                        // The average divides by the sample count end − start + 1, which is at
                        // least 1; samples 2 and 4 give 6 / 2 = 3.
                        var sampling = endIndex - startIndex + 1;
                        decimal average = 0;
                        if (sampling == 0)
                        {
                            average = 0;
                        }
                        else
                        {
                            average = sumValue.Value / sampling;
                        }
                        averageOverString = formatChValue(chValue.Channel, average);
                    }

                    // Every text passes through formatChValue, so values beyond the channel limits
                    // show "(Over)", unlike the "Over" used for arithmetic overflow.
                    chValue.EffectiveValue = decimalOverString;
                    chValue.MaximumValue = formatChValue(chValue.Channel, maximumValue);
                    chValue.MinimumValue = formatChValue(chValue.Channel, minimumValue);
                    chValue.AverageValue = averageOverString;
                }
            }
        }

        /// <summary>
        /// <see cref="dGraph"/> 本体から値を取得し、値軸カーソルの値を変更する。
        /// </summary>
        private void refreshValueCursorValue()
        {
            // For each analog channel of the current type, the values at V1 and V2 are read from
            // the graph. An OverflowException from either read shows "Over" for that value and for
            // the difference; otherwise the difference is shown when both values exist. With V
            // disabled, all three texts are cleared.
            var measInfo = cursorForm.CurrentMeasurementInfo;
            var attrs = measInfo.CursorAttributes;
            if (attrs.VEnabled)
            {
                foreach (var chValue in measInfo.AnalogChValues)
                {
                    byte chNo = chValue.Channel.GetNo();
                    bool overflowError = false;
                    object v1Value = null;
                    object v2Value = null;
                    string v1Text = string.Empty;
                    string v2Text = string.Empty;
                    try
                    {
                        v1Value = dGraph.GetV1Value(chNo);
                        if (v1Value != null)
                        {
                            v1Text = formatChValue(chValue.Channel, (decimal)v1Value);
                        }
                    }
                    catch (OverflowException)
                    {
                        overflowError = true;
                        v1Value = null;
                        v1Text = "Over";
                    }
                    try
                    {
                        v2Value = dGraph.GetV2Value(chNo);
                        if (v2Value != null)
                        {
                            v2Text = formatChValue(chValue.Channel, (decimal)v2Value);
                        }
                    }
                    catch (OverflowException)
                    {
                        overflowError = true;
                        v2Value = null;
                        v2Text = "Over";
                    }

                    chValue.V1Value = v1Text;
                    chValue.V2Value = v2Text;
                    if (overflowError)
                    {
                        chValue.VDiffValue = "Over";
                    }
                    else if (v1Value != null && v2Value != null)
                    {
                        // The difference is V1 − V2, so V1 = 5.5 and V2 = 2 give 3.5, formatted
                        // with the channel's decimals.
                        var diff = (decimal)v1Value - (decimal)v2Value;
                        chValue.VDiffValue = formatChValue(chValue.Channel, diff);
                    }
                    else
                    {
                        chValue.VDiffValue = string.Empty;
                    }
                }
            }
            else
            {
                foreach (var chValue in measInfo.AnalogChValues)
                {
                    chValue.V1Value = string.Empty;
                    chValue.V2Value = string.Empty;
                    chValue.VDiffValue = string.Empty;
                }
            }
        }

        /// <summary>
        /// FFTを起動できる状態かを判定する。
        /// </summary>
        /// <returns>FFTを起動できるならtrue</returns>
        private bool isPossibleFFT()
        {
            //条件１：カーソルが表示・使用可能なこと（cursorがないなら対象になるべきメジャメントもない）
            if (cursorForm == null
                || !cursorForm.Visible
                || !cursorForm.CurrentMeasurementInfo.CursorAttributes.TEnabled)
            {
                return false;
            }

            //条件２：選択範囲内のサンプリングが2データ以上取れること
            var meas = cursorForm.CurrentMeasurementInfo;
            // nsample counts the samples with both cursors included, and sample = nsample/2 − 1 in
            // integer division. At least 2 is required, so nsample must be at least 6: 6/2 − 1 =
            // 2, while 5 gives 1.
            var nsample = Math.Abs(meas.CursorAttributes.T1Index - meas.CursorAttributes.T2Index) + 1;
            var sample = nsample / 2 - 1;
            if (sample < 2)
            {
                return false;
            }

            //条件３：周波数が2Hz以上有れば表示すること
            var recSampling = RecordData.Condition.BaseSampling.Value;
            var recCycle = RecordData.Condition.SamplingCycle.Value;
            var samplingPeriod = recSampling * recCycle;

            // Frequency resolution is 1000 / (period × nsample) and the maximum frequency is
            // resolution × sample. Period 1 with nsample 100 gives 10 Hz and 490 Hz, which passes;
            // period 500 with nsample 6 gives about 0.33 × 2 = 0.67 Hz, which fails.
            var oneSampleFreq = (1.0 / samplingPeriod) / nsample * 1000;
            var maxFreq = oneSampleFreq * sample;
            if (maxFreq < FFTNeedMaxFreq)
            {
                return false;
            }

            // 条件４：存在しているチャネルを有効にしている
            var isFindTargetGraphValue = false;
            var collection = meas.AnalogChValues;
            // The channel check relies on the maximum texts, so its result depends on
            // refreshTimeCursorMeasurement having run for the current cursor positions.
            foreach (var target in collection)
            {
                if (target.Enabled && !string.IsNullOrEmpty(target.MaximumValue))
                {
                    isFindTargetGraphValue = true;
                }
            }

            return isFindTargetGraphValue;
        }

        #endregion

        #region Print

        /// <summary>
        /// トレース波形の印刷制御を行います
        /// </summary>
        /// <returns>印刷制御そのもの</returns>
        private PrintDocument makePrintDocument()
        {
            // The image is captured once, when the document is built, so preview and print show
            // the screen as it was then; the document's Disposed handler disposes the bitmap.
            Bitmap graphImage = this.createPrintImage(Size.Empty);

            PrintDocument printDocument = new PrintDocument();
            printDocument.DocumentName = Resources.PrintDocumentTitle;
            var appSet = ApplicationSettingsManager.Instance;
            // Page settings come from the drive-recorder entry with orientation taken from the
            // common entry, the same split that the page-setup dialog uses.
            printDocument.DefaultPageSettings = appSet.PrintPageSettings[ApplicationSettingsManager.FuncType.DriveRecorder];
            printDocument.DefaultPageSettings.Landscape
                = appSet.PrintPageSettings[ApplicationSettingsManager.FuncType.Common].Landscape;

            printDocument.PrintPage += new PrintPageEventHandler((s, a) =>
            {
                // Each page draws the image in the rectangle that GetInscribedCenter computes from
                // the margin bounds and the image size. HasMorePages is never set, so one page is
                // printed.
                Rectangle printableArea = a.MarginBounds;
                Rectangle printPosition = printableArea.GetInscribedCenter(
                    graphImage.Size.Width, graphImage.Size.Height);
                a.Graphics.DrawImage(graphImage, printPosition);
            });
            printDocument.Disposed += new EventHandler((s, a) =>
            {
                graphImage.Dispose();
            });

            return printDocument;
        }

        /// <summary>
        /// トレース波形の印刷画像作成を行います
        /// </summary>
        /// <param name="imageSize">トレース波形印刷画像サイズ</param>
        /// <returns>トレース波形の印刷画像</returns>
        private Bitmap createPrintImage(Size imageSize)
        {
            // Fills a PrintLayout with header fields, per-channel rows, cursor and alarm panels
            // and the captured graph, then renders it into a new bitmap that the caller must
            // dispose; the graph capture and the layout are disposed on exit.
            Bitmap result = null;
            using (var graphImage = this.captureGraphImage())
            using (PrintLayout layout = new PrintLayout())
            {
                // An empty size keeps the layout's own size; both callers in this form pass
                // Size.Empty.
                if (!imageSize.IsEmpty)
                {
                    layout.Size = imageSize;
                }

                #region 情報取得

                // The total sampling period is cycle × base sampling, printed in the standard
                // fixed-point format.
                var samplingPeriod = RecordData.Condition.SamplingCycle.Value
                                   * RecordData.Condition.BaseSampling.Value;

                #endregion

                #region ヘッダー部分の格納

                layout.AmpModel.Text = AxisSettings.AmpModel;
                layout.MotorModel.Text = AxisSettings.MotorModel;
                layout.RecordTime.Text = DataTypeMilliTime.Format(RecordData.Time);
                layout.SamplingCycle.Text =
                    RecordData.Condition.SamplingCycle.Value.ToString();
                layout.SamplingBasePeriod.Text =
                    RecordData.Condition.BaseSampling.Value.ToString();
                layout.SamplingAllPeriod.Text =
                    samplingPeriod.ToString("F");
                layout.TriggerCh.Text = RecordData.ConditionNames.TriggerChName;
                layout.ScaleCh.Text = getScaleChText();
                layout.TimeRange.Text = getTimeRangeText();
                layout.Comment.Text = RecordComment;

                #endregion

                #region データ部分の格納

                // A channel is added only if it has a table row. Hidden channels still get their
                // enabled flag, visibility and colour, but no name, unit, range or offset.
                foreach (var ch in ChannelExtensions.RecordableAnyChannels)
                {
                    var condition = RecordData.Condition[ch];
                    var disp = DisplaySettings.ChDisp[ch];
                    var chAx = channelInfoTable.SelectChannelInfoRow(ch);
                    if (chAx != null)
                    {
                        var chData = new PrintLayout.ChPrintInfo();
                        chData.Enabled = condition.Enabled;
                        chData.Visible = chAx.ChannelVisible;
                        chData.Color = disp.Color;

                        if (chData.Visible)
                        {
                            chData.ParameterName = RecordData.ConditionNames.ChParamName[ch];
                            //アナログのみ
                            if (ch.IsAnalogChannel())
                            {
                                chData.ParameterUnit = RecordData.ConditionNames.ChParamUnit[ch];
                                chData.Range = chAx.Range.ToString();
                                chData.Offset = chAx.Offset.ToString();
                            }
                        }

                        layout.AddChannel(ch, chData);
                    }
                }
                // Cursor readings are printed only while the cursor form is visible.
                layout.CursorInformationPanel.Visible = cursorForm.Visible;
                if (cursorForm.Visible)
                {
                    layout.SetCursorInfo(cursorForm.CurrentMeasurementInfo);
                }
                layout.SetAlarmDisplay(RecordData);
                layout.GraphArea.Image = graphImage;

                #endregion

                // CreateControl is called before rendering so the layout's controls are created
                // when DrawToBitmap runs.
                layout.CreateControl();

                result = new Bitmap(layout.Width, layout.Height);
                layout.DrawToBitmap(result, new Rectangle(0, 0, result.Width, result.Height));

                // A dark grey frame is drawn around the graph area. Its location is mapped through
                // screen coordinates into layout coordinates, and width and height are reduced by
                // 1 so the right and bottom edges fall inside the area.
                using (var gr = Graphics.FromImage(result))
                {
                    var location = layout.GraphArea.Parent.PointToScreen(layout.GraphArea.Location);
                    var inLayout = layout.PointToClient(location);
                    var graphRect = new Rectangle(
                        inLayout.X, inLayout.Y, layout.GraphArea.Width - 1, layout.GraphArea.Height - 1);
                    gr.DrawRectangle(Pens.DarkGray, graphRect);
                }
            }

            return result;
        }

        #endregion

        #region 時間軸情報と本体表示

        /// <summary>
        /// 引数で指定した時間範囲で時間軸情報を選択します。
        /// </summary>
        /// <param name="timeRange">選択する時間範囲</param>
        private void selectTimeRangeValue(double timeRange)
        {
            // The comparison is an exact double match; a value that is not in the list leaves the
            // current selection unchanged.
            var found = timeRangeItems.Any(item => item.Time == timeRange);
            if (found)
            {
                dGraphTimeRangeSelector.SelectedValue = timeRange;
            }
        }

        /// <summary>
        /// 表示中の<see cref="timeRangeItems"/>から選択中の<see cref="TimeRangeItem.Time"/>を取得します
        /// </summary>
        /// <returns><see cref="dGraphTimeRangeSelector"/>で選択している時間範囲</returns>
        private double getTimeRangeValue()
        {
            return Convert.ToDouble(dGraphTimeRangeSelector.SelectedValue);
        }

        /// <summary>
        /// 表示中の<see cref="timeRangeItems"/>から選択中の<see cref="TimeRangeItem.Display"/>を取得します
        /// </summary>
        /// <returns><see cref="dGraphTimeRangeSelector"/>で選択している内容</returns>
        private string getTimeRangeText()
        {
            // Returns null when nothing is selected.
            string result = null;
            if (dGraphTimeRangeSelector.SelectedItem != null)
            {
                result = ((TimeRangeItem)dGraphTimeRangeSelector.SelectedItem).Display;
            }

            return result;
        }

        /// <summary>
        /// 引数のチャネルでスケール用軸情報を選択します。
        /// </summary>
        /// <param name="ch">スケール軸情報に登録されているチャネルの値</param>
        private void selectScaleChValue(Channel ch)
        {
            // A channel that is not a current scale choice leaves the selection unchanged.
            var found = scaleChItems.Any(item => item.Channel == ch);
            if (found)
            {
                dGraphScaleSelector.SelectedValue = ch;
            }
        }

        /// <summary>
        /// 表示中の<see cref="scaleChItems"/>から選択中の<see cref="ScaleChItem.Channel"/>を取得します
        /// </summary>
        /// <returns>スケール軸情報のタイトルに登録されているチャネルの値</returns>
        private Channel getScaleChValue()
        {
            // Unboxing cast; its callers check that a channel is selected first.
            return (Channel)dGraphScaleSelector.SelectedValue;
        }

        /// <summary>
        /// 表示中の<see cref="scaleChItems"/>から選択中の<see cref="ScaleChItem.Display"/>を取得します
        /// </summary>
        /// <returns><see cref="dGraphScaleSelector"/>で選択している内容</returns>
        private string getScaleChText()
        {
            // Returns null when no scale channel is selected.
            string result = null;
            if (dGraphScaleSelector.SelectedItem != null)
            {
                result = ((ScaleChItem)dGraphScaleSelector.SelectedItem).Display;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// トレース波形だけを画像キャプチャします。
        /// </summary>
        /// <returns>トレース波形の撮影画像</returns>
        private Bitmap captureGraphImage()
        {
            Bitmap result = null;
            // The capture copies screen pixels and the cursor form may sit over the graph, so the
            // form is made fully transparent for the copy and its previous opacity is restored in
            // finally.
            double current = cursorForm.Opacity;
            try
            {
                cursorForm.Opacity = 0;
                result = this.getControlSurfaceImage(dGraph);
            }
            finally
            {
                cursorForm.Opacity = current;
            }

            return result;
        }

        /// <summary>
        /// 任意の<see cref="Control"/>を撮影します
        /// </summary>
        /// <param name="target">対象のコントロール</param>
        /// <returns>画像キャプチャ画像</returns>
        private Bitmap getControlSurfaceImage(Control target)
        {
            // Copies the control's client area from its window device context into a new bitmap of
            // the control's size; whatever is on screen over that area is copied with it. Each HDC
            // is released before its Graphics object is used further or disposed.
            using (Graphics targetGraphic = target.CreateGraphics())
            {
                Bitmap result = new Bitmap(target.Width, target.Height);
                using (Graphics printGraphic = Graphics.FromImage(result))
                {
                    //コントロールを撮影する
                    IntPtr srcPtr = targetGraphic.GetHdc();
                    IntPtr destPtr = printGraphic.GetHdc();
                    BitBlt(destPtr, 0, 0,
                           target.ClientRectangle.Width, target.ClientRectangle.Height,
                           srcPtr, 0, 0, 0x00CC0020u /* SRCCOPY */);
                    targetGraphic.ReleaseHdc(srcPtr);
                    printGraphic.ReleaseHdc(destPtr);
                }

                return result;
            }
        }

        /// <summary>
        /// <see cref="dChInfoAnalogGroup"/>または<see cref="dChInfoDigitalGroup"/>に登録されている
        /// <see cref="ITraceMeasure"/>のコントロールのうち、指定したChが<see cref="ITraceMeasure.CH"/>に登録されているコントロールを取得する。
        /// </summary>
        /// <param name="findCh">検索するチャネル</param>
        /// <returns>見つかったコントロール。見つからなかったら<c>null</c></returns>
        private Control getChInfoControl(Channel findCh)
        {
            // Searches only the group for the channel's kind and returns null when no control for
            // the channel is found.
            var controls = findCh.IsAnalogChannel() ? dChInfoAnalogGroup : dChInfoDigitalGroup;
            foreach (var cnt in controls.Controls)
            {
                var dispCtrl = cnt as ITraceMeasure;
                if (dispCtrl != null && dispCtrl.CH == findCh)
                {
                    return cnt as Control;
                }
            }
            return null;
        }

        /// <summary>
        /// チャネルの値を表示用の文字列に変換する。
        /// デジタル入力チャネルなら整数表記。
        /// 記録していないアナログチャネルなら<see cref="string.Empty"/>。
        /// アナログチャネルは上下限値を超えていれば"(Over)"、
        /// そうでなければ小数点以下桁数に合わせた数値文字列。
        /// </summary>
        /// <param name="ch">対象のチャネル</param>
        /// <param name="value">対象のチャネルの値</param>
        /// <returns>チャネルで予定通りの値変換を行ったテキスト。記録していないチャネルならEmpty。</returns>
        private string formatChValue(Channel ch, decimal value)
        {
            // Digitalの表記は整数
            if (ch.IsDigitalChannel())
            {
                // Digital values are rounded to whole numbers with the format "0", so 1 shows "1".
                return value.ToString("0");
            }

            var chCond = RecordData.Condition.ChConditions[ch];
            // 記録していないアナログチャネルの表記は空文字
            if (!chCond.Enabled)
            {
                return string.Empty;
            }

            // 値の制限はアドレス指定ならデータ型、そうでなければパラメータ定義の値
            decimal limitUpper;
            decimal limitLower;
            int pointUnder;
            if (chCond.IsAddressSpecify)
            {
                // Address-specified channels are bounded by their data type's minimum and maximum
                // and use the channel's own decimal places.
                limitUpper = chCond.DataType.GetMaxValue();
                limitLower = chCond.DataType.GetMinValue();
                pointUnder = chCond.DecimalPlaces;
            }
            else
            {
                // Otherwise limits and decimals come from the first row of the axis parameter
                // table whose ParamID matches; no match gives "(Unknown)".
                var applySelectChLimitWithPointUnder = AxisSettings.SelectParamListTable.Rows.Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
                    .FirstOrDefault(paramInfo => paramInfo.ParamID == chCond.ParamID);
                if (applySelectChLimitWithPointUnder == null)
                {
                    return "(Unknown)";
                }
                limitUpper = applySelectChLimitWithPointUnder.LimitUpper;
                limitLower = applySelectChLimitWithPointUnder.LimitLower;
                pointUnder = applySelectChLimitWithPointUnder.PointUnderLen;
            }

            // Values outside [lower, upper] show "(Over)"; 1200 with limits −1000..1000 is an
            // example.
            if (value < limitLower
                || limitUpper < value)
            {
                // 制限値を超えた場合はオーバーフロー対象
                return "(Over)";
            }

            // 小数表記はアナログだけ
            string format = "0";
            // The decimal places build the format: 2 places give "0.00", so 3.14159 shows "3.14",
            // and 0 places give "0".
            if (0 < pointUnder)
            {
                format = format + "." + new String('0', pointUnder);
            }

            var result = value.ToString(format);
            return result;
        }

        /// <summary>
        /// <paramref name="max"/>と<paramref name="min"/>の値域内に<paramref name="value"/>の値を補正する。
        /// </summary>
        /// <param name="value">要求対象の値</param>
        /// <param name="max">値の最大値</param>
        /// <param name="min">値の最小値</param>
        /// <returns>値域に入った値</returns>
        private int getInboundValue(int value, int max, int min)
        {
            // Limits given in reverse are swapped, then the value is clamped: (150, 100, 0) gives
            // 100 and (−5, 100, 0) gives 0.
            if (max < min)
            {
                var temp = max;
                max = min;
                min = temp;
            }
            if (max < value)
            {
                return max;
            }
            if (value < min)
            {
                return min;
            }

            return value;
        }

        /// <summary>
        /// リスト<see cref="TimeRangeItem.Display"/>表示対象の構造体。
        /// <see cref="TimeRangeItem.Time"/>が実際の値。
        /// </summary>
        private struct TimeRangeItem
        {
            /// <summary>
            /// コントロールの表示文字列です
            /// </summary>
            public string Display { get; set; }

            /// <summary>
            /// コントロールで保持する時間の値です
            /// </summary>
            public double Time { get; set; }
        }

        /// <summary>
        /// リスト<see cref="ScaleChItem.Display"/>表示対象の構造体。
        /// <see cref="ScaleChItem.Channel"/>が実際の値。
        /// </summary>
        private struct ScaleChItem
        {
            /// <summary>
            /// コントロールの表示文字列です
            /// </summary>
            public string Display { get; set; }

            /// <summary>
            /// コントロールで保持するチャネル
            /// </summary>
            public Channel Channel { get; set; }
        }
    }
}
