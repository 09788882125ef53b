/*
 * Builds and runs a form for scroll measurement: channel and axis tables, measurement list, scale
 * and time-range selectors, cursor window and graph. OnLoad fills the channel tables and colour
 * map, creates the cursor window and binds every control. OnShown then branches on OpenKBN: in AMP
 * mode it builds the axis manager and measurer, restores saved conditions and falls back to an
 * Invalid display with a warning on failure; in FILE mode it loads the given data file.
 * OnFormClosing undoes this in order: it stops a running measurement, confirms unsaved changes,
 * closes the cursor window, saves channel conditions in AMP mode and disposes the axis manager.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06200.ComManager;
using CalvaVik.SetupSystem.SS06200.SettingCtrl;
using CalvaVik.SetupSystem.SS06000.Data;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

#endregion

namespace CalvaVik.SetupSystem.SS06200
{
    /// <summary>
    /// 起動画面モード 予約運転測定設定画面
    /// </summary>
    public partial class FrmOperationScroll : FrmSS00101
    {
        #region Constant

        /// <summary>
        /// 120 is the delta Windows reports for one notch of the mouse wheel.
        /// </summary>
        const int StandardWheelDelta = 120;
        #endregion

        #region Native

        /// <summary>
        /// GDI block transfer that copies a rectangle of pixels from the source device context to
        /// the destination, combining them with the raster operation given in dwRop.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
                                          IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);
        #endregion

        #region Fields

        private string moduleName;
        /// <summary>
        /// Starts as None. Besides the direct assignment in OnShown's default branch, it is read
        /// there to decide whether the invalid-axis warning is shown.
        /// </summary>
        private DisplayStatus displayStatus = DisplayStatus.None;
        private ChannelProperty[] analogGraphProperties;
        private ChannelProperty[] digitalGraphProperties;
        /// <summary>
        /// 予約運転採取量
        /// </summary>
        private ScrollMeasurer scrollMeasurer = null;
        /// <summary>
        /// 予約運転値フェッチスレッド
        /// </summary>
        private Thread scrollFetchThread = null;
        /// <summary>
        /// 予約運転中に採り込んだデータ一時保持用
        /// </summary>
        private ClsTraceInfo scrollInfo = new ClsTraceInfo();
        /// <summary>
        /// 軸情報テーブル
        /// </summary>
        private DSTraceInfo.AxisInfoDataTable axisInfoTable = new DSTraceInfo.AxisInfoDataTable();
        /// <summary>
        /// 軸明細書データ格納用
        /// </summary>
        private ClsReferenceTables axisTableManager = new ClsReferenceTables();
        /// <summary>
        /// 監視対象テーブル
        /// </summary>
        private DSTraceInfo.ChannelSelectDataTable channelSelectTable
            = new DSTraceInfo.ChannelSelectDataTable();
        /// <summary>
        /// 監視条件テーブル
        /// </summary>
        private DSTraceInfo.ChannelInfoDataTable channelInfoTable
            = new DSTraceInfo.ChannelInfoDataTable();
        /// <summary>
        /// チャンネル色定義テーブル
        /// </summary>
        private Dictionary<Channel, Color> channelColors = new Dictionary<Channel, Color>();
        /// <summary>
        /// アナログch計測データのPoints
        /// </summary>
        private Hashtable analogMeasurePoints = null;
        /// <summary>
        /// デジタルch計測データのPoints
        /// </summary>
        private Hashtable digitalMeasurePoints = null;
        /// <summary>
        /// データ情報グリッドバインド用
        /// </summary>
        private DSTraceInfo.MeasureCommentDataTable measureInfoTable
            = new DSTraceInfo.MeasureCommentDataTable();
        /// <summary>
        /// メジャーデータ保持
        /// </summary>
        private List<PresentDataEventArgs> scrollDatas = new List<PresentDataEventArgs>();
        /// <summary>
        /// 測定情報メニューキャンセルフラグ
        /// </summary>
        private bool measInfoMenuCanceled = false;
        /// <summary>
        /// 計測カーソルウィンドウ
        /// </summary>
        private MeasureCursorForm cursorForm;
        /// <summary>
        /// 測定範囲選択ボックスアイテム
        /// </summary>
        private BindingList<TimeRangeItem> timeRangeItems = new BindingList<TimeRangeItem>();
        /// <summary>
        /// スケールボックスアイテム
        /// </summary>
        private BindingList<ScaleChItem> scaleChItems = new BindingList<ScaleChItem>();
        /// <summary>
        /// 予約データファイル操作クラス
        /// </summary>
        private TraceFileManager scrollFileManager = new TraceFileManager();
        /// <summary>
        /// scroll軸管理クラス
        /// </summary>
        private ScrollableAxisManager scrollableAxisManager;
        #endregion

        #region Initialize

        /// <summary>
        /// Constructor of FrmOperationScroll
        /// </summary>
        public FrmOperationScroll()
        {
            InitializeComponent();

            // The graph gets its own scrollbar objects: horizontal ones for the T1/T2 cursors and
            // vertical ones for V1/V2.
            dGraph.ScrollT1 = new CalvaVik.SetupSystem.SS00020.ExtHScrollbar();
            dGraph.ScrollT2 = new CalvaVik.SetupSystem.SS00020.ExtHScrollbar();
            dGraph.ScrollV1 = new CalvaVik.SetupSystem.SS00020.ExtVScrollbar();
            dGraph.ScrollV2 = new CalvaVik.SetupSystem.SS00020.ExtVScrollbar();
        }

        /// <summary>
        /// 指定されたフォームが新規画面オープン時に新たに表示してよいか判定する
        /// </summary>
        /// <param name="openingForm">新規にオープンしようとしているフォーム</param>
        /// <returns>オープンを許可するかどうか</returns>
        public override bool IsNewFormOpen(FrmSS00101 openingForm)
        {
            // 同じ配下の画面の場合
            if (openingForm.OpenKBN == OPEN_KBN.AMP && openingForm.OpenKBN == OpenKBN)
            {
                // 同じフォーム型は許可しない(SelectedServoを参照するので)　それ以外は排他のみを行う
                if (openingForm is FrmOperationScroll)
                {
                    // Checked before the exclusivity flag, so a second form of this type is
                    // refused silently with no message. Only an AMP opening form checked from an
                    // AMP form reaches this branch.
                    return false;
                }
                else if ((openingForm.ExclusiveForms & FORM_TYPE.TestOperation) == FORM_TYPE.TestOperation)
                {
                    // Any other AMP form that declares TestOperation in its exclusive set is
                    // refused, and the user is told why.
                    ShowExclusiveMessage();
                    return false;
                }
            }
            // Forms under a different OpenKBN, or AMP forms without the TestOperation flag, are
            // always allowed.
            return true;
        }

        /// <summary>
        /// Eventハンドラ OnLoad
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The wait cursor set here is only reset to Default in the finally block of OnShown.
            this.Cursor = Cursors.WaitCursor;

            moduleName = SystemConstant.GetModuleName(SystemConstant.Module_Type.OPERATION_SCROLL);
            initData();
            // initFormControls dereferences cursorForm to subscribe to VisibleChanged, so the
            // cursor window must exist before it runs.
            createCursorForm();
            initFormControls();
        }

        /// <summary>
        /// Eventハンドラ OnShown
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Paints the form before the possibly long restore and load below.
            this.Refresh();
            try
            {
                this.Cursor = Cursors.WaitCursor;

                switch (OpenKBN)
                {
                    case OPEN_KBN.AMP:
                        // 軸情報の読み込み
                        AxisList axisList = ProjectManager.AxisInfo;
                        // Only AMP mode creates the axis manager; in FILE mode it stays null,
                        // which the null check in OnFormClosing relies on.
                        scrollableAxisManager = new ScrollableAxisManager(axisList);
                        scrollableAxisManager.ScrollableAxisChanged
                            += scrollableAxisManager_ScrollableAxisChanged;
                        // 予約運転採取クラス生成
                        scrollMeasurer = new ScrollMeasurer();
                        // Measurer events are hooked before any conditions are loaded, so the
                        // handlers are in place before a measurement can start.
                        scrollMeasurer.PresentData += scrollMeasurer_PresentData;
                        scrollMeasurer.ScrollingError += scrollMeasurer_ScrollingError;

                        // 予約運転条件読み込み
                        try
                        {
                            // Restore動作設定
                            string filePath = this.restoreChConditions();
                            // A null path means restoring failed. The empty-message exception only
                            // jumps to the catch below, which marks the display Invalid; the
                            // user-facing warning comes from the finally block.
                            if (filePath == null)
                            {
                                throw new SetupApplicationException(string.Empty);
                            }
                            // Sampling設定
                            loadScrollConditions(filePath);
                            // 設定ダイアログ表示を更新
                            if (!updateScrollConditionsDisplayStrings())
                            {
                                // A false result from refreshing the settings dialog strings is
                                // treated like a failed restore and also ends in the Invalid
                                // state.
                                throw new SetupApplicationException(string.Empty);
                            }
                            // データ・軸情報の編集を付加しない初期状態
                            updateControls(DisplayStatus.Axis);
                        }
                        catch (SetupApplicationException)
                        {
                            updateControls(DisplayStatus.Invalid);
                        }
                        break;
                    case OPEN_KBN.FILE:
                        // データファイルが指定されている場合は、指定されたファイルを展開する
                        if (0 < this.FilePath.Length)
                        {
                            // A relative FilePath is resolved against the process's current
                            // directory before loading.
                            string traceFilePath = Path.GetFullPath(FilePath);
                            loadDataFile(traceFilePath);
                        }
                        else
                        {
                            // With no file given, the form shows the empty None layout.
                            updateControls(DisplayStatus.None);
                        }
                        break;
                    default:
                        displayStatus = DisplayStatus.None;
                        // This exception escapes OnShown after the finally block runs, so the
                        // settings event handlers below are never attached.
                        throw new SetupApplicationException("Unexpected Open type.");
                }
            }
            finally
            {
                // UI更新
                updateUIStatus(false);

                this.Cursor = Cursors.Default;

                // 軸情報が無効の場合は警告メッセージの表示を行う
                if (OpenKBN == OPEN_KBN.AMP && displayStatus == DisplayStatus.Invalid)
                {
                    // 軸が無ければブロック
                    if (axisInfoTable.Count <= 0)
                    {
                        MessageManager.Show(this, "MSG_W504", Text);
                    }
                    // 監視条件設定が無効な場合
                    else
                    {
                        // Axes exist but the conditions are unusable, so the user is asked, and OK
                        // puts the settings dialog straight into edit mode.
                        DialogResult ret = MessageManager.Show(this, "MSG_06000_C002", Text);

                        if (ret == DialogResult.OK)
                        {
                            dScrollConditions.EditMode = true;
                        }
                    }
                }
            }

            // Attached only after the initial restore, so SettingUpdating or SettingUpdated raised
            // during loading or the edit-mode switch above is not handled here.
            dScrollConditions.SettingUpdating += new EventHandler<SettingUpdatingEventArgs>(dScrollConditions_SettingUpdating);
            dScrollConditions.SettingUpdated += new EventHandler(dScrollConditions_SettingUpdated);
        }

        /// <summary>
        /// Eventハンドラ OnLayout
        /// </summary>
        /// <param name="levent">EventArgs</param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Base layout runs inside the RedrawSuppressor scope, which is disposed even if layout
            // throws.
            using (new RedrawSuppressor(this))
            {
                base.OnLayout(levent);
            }
        }

        /// <summary>
        /// Eventハンドラ FormClosing
        /// </summary>
        /// <param name="e">FormClosingEventArgs</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Another handler may already have cancelled the close; nothing is torn down in that
            // case.
            if (e.Cancel)
            {
                return;
            }

            // 予約運転中
            if (scrollMeasurer != null && scrollMeasurer.IsRunning)
            {
                DialogResult result = MessageManager.Show("MSG_06000_C001", Text);
                // Anything but OK keeps the form open and leaves the measurement running; OK stops
                // it before the remaining teardown.
                if (result != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    stopScrolling();
                }
            }

            // 編集中の状態をチェックし、保存確認ダイアログを表示する
            if (!confirmSaveChanges())
            {
                // The user backed out of the save prompt, so the close is cancelled after any
                // measurement has already been stopped.
                e.Cancel = true;
                return;
            }

            // 計測カーソル
            if (cursorForm != null)
            {
                // The handler is removed before Close, so cursorForm_FormClosing does not run for
                // this programmatic close.
                cursorForm.FormClosing -= cursorForm_FormClosing;
                cursorForm.Close();
                cursorForm = null;
            }

            // Scrollの場合は設定情報を保存する
            if (OpenKBN == OPEN_KBN.AMP)
            {
                // Only AMP mode has live channel conditions to persist; FILE mode works on a
                // loaded data file.
                saveChConditions();
            }
            if (scrollableAxisManager != null)
            {
                scrollableAxisManager.Dispose();
            }
        }

        /// <summary>
        /// 条件設定情報の初期化を行う
        /// </summary>
        private void initData()
        {
            try
            {
                // The sampling cycle is reset to the scroll default before any saved conditions
                // are loaded.
                scrollInfo.SamplingCycle = SS06000ConstVal.ScrollDefaultSamplingCycle;

                // チャネル情報、選択内容をデータセットに登録する

                channelInfoTable.BeginLoadData();
                // BeginLoadData suspends notifications, index maintenance and constraints while
                // the rows are rebuilt; EndLoadData in the finally block restores them even if a
                // row fails.
                channelSelectTable.BeginLoadData();
                channelInfoTable.Clear();
                channelSelectTable.Clear();
                axisInfoTable.Clear();
                measureInfoTable.Clear();

                // Each scrollable channel gets exactly one info row and one select row, both keyed
                // by the channel's hex string.
                foreach (Channel ch in ChannelExtensions.ScrollableAnyChannels)
                {
                    string hex = ch.ToHex();
                    DSTraceInfo.ChannelInfoRow channelInfoRow = channelInfoTable.NewChannelInfoRow();
                    channelInfoRow.Channel = hex;
                    // Defaults for a new channel: hidden, input mode 0, range 1 and offset 0, so
                    // raw values are drawn unscaled until conditions are restored.
                    channelInfoRow.ChannelVisible = false;
                    channelInfoRow.RangeInputMode = 0;
                    channelInfoRow.Range = 1;
                    channelInfoRow.Offset = 0;
                    channelInfoTable.AddChannelInfoRow(channelInfoRow);

                    DSTraceInfo.ChannelSelectRow channelSelectRow = channelSelectTable.NewChannelSelectRow();
                    channelSelectRow.Channel = hex;
                    channelSelectTable.AddChannelSelectRow(channelSelectRow);
                }

                var ctrl = ApplicationSettingsManager.Instance;

                foreach (Channel channel in ChannelExtensions.ScrollableAnalogChannels)
                {
                    // Channel numbers are 1-based and the colour arrays are 0-based, so analog
                    // channel 3 takes AnalogColors[2]. The indexer overwrites, so a channel listed
                    // twice keeps its last colour.
                    channelColors[channel] = ctrl.AnalogColors[channel.GetNo() - 1];
                }
                foreach (Channel channel in ChannelExtensions.ScrollableDigitalChannels)
                {
                    channelColors[channel] = ctrl.DigitalColors[channel.GetNo() - 1];
                }
            }
            finally
            {
                channelSelectTable.EndLoadData();
                channelInfoTable.EndLoadData();
            }
        }

        /// <summary>
        /// 画面各コントロールの初期化を行う
        /// </summary>
        private void initFormControls()
        {
            try
            {
                // Layout of all child controls is suspended while bindings and handlers are set,
                // and resumed in finally.
                this.SuspendLayoutDescendant();

                createChControls();
                initMenuToolbar();

                // 軸情報のバインディング設定
                axisInfoTable.ExTypeColumn.Expression
                    = string.Format("{0} + '{1}' + {2}",
                        axisInfoTable.AmpTypeColumn.ColumnName,
                        Environment.NewLine,
                        axisInfoTable.MotorTypeColumn.ColumnName);
                // Only the designer columns are shown; each is bound to a table column by name.
                dAxisInfoGrid.AutoGenerateColumns = false;
                dAxisInfoGrid_AxisColumn.DataPropertyName = axisInfoTable.AxisNoColumn.ColumnName;
                dAxisInfoGrid_AxisNameColumn.DataPropertyName = axisInfoTable.AxisNMColumn.ColumnName;
                dAxisInfoGrid_ModelColumn.DataPropertyName = axisInfoTable.ExTypeColumn.ColumnName;
                dAxisInfoGrid.DataSource = axisInfoTable;
                // 列ヘッダのソート表示を解除する
                dAxisInfoGrid_AxisColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                // 軸番号でのソート指定
                dAxisInfoGrid.Sort(dAxisInfoGrid_AxisColumn, ListSortDirection.Ascending);

                // チャンネル情報初回表示時サイズチェックを回避するためここでレイアウトを更新する
                dInfoAnalogChGroup.AutoSize = true;
                dInfoDigitalChGroup.AutoSize = true;

                // データ情報のバインディング設定
                dMeasureDataList.AutoGenerateColumns = false;
                // Property names come from lambdas instead of literal strings.
                dMeasureDataList_NoColumn.DataPropertyName =
                    CommonUtil.GetPropertyName<DSTraceInfo.MeasureCommentRow>(measInfo => measInfo.Index);
                dMeasureDataList_DateColumn.DataPropertyName =
                    CommonUtil.GetPropertyName<DSTraceInfo.MeasureCommentRow>(measInfo => measInfo.MeasureDate);
                dMeasureDataList_CommentColumn.DataPropertyName =
                    CommonUtil.GetPropertyName<DSTraceInfo.MeasureCommentRow>(measInfo => measInfo.Comment);
                dMeasureDataList.DataSource = measureInfoTable;
                // The visibility checkbox column is removed from this grid.
                dMeasureDataList.Columns.Remove(dMeasureDataList_VisibleColumn);
                // 番号でのソート指定
                dMeasureDataList_NoColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                dMeasureDataList.Sort(dMeasureDataList_NoColumn, ListSortDirection.Ascending);
                // データグリッドCheckBoxのクリック挙動設定
                dMeasureDataList.CurrentCellDirtyStateChanged +=
                    dMeasureDataList_CurrentCellDirtyStateChanged;
                dMeasureDataList.CellValueChanged +=
                    dMeasureDataList_CellValueChanged;
                dMeasureDataList.MouseDown +=
                    dMeasureDataList_MouseDown;
                dMeasureInfoContextMenu.Opening +=
                    dMeasureInfoContextMenu_Opening;
                dMeasureInfoContextMenu_InputComment.Click +=
                    dMeasureInfoContextMenu_InputComment_Click;

                // 拡大率
                dGraphScaleSelector.DisplayMember =
                    CommonUtil.GetPropertyName<ScaleChItem>(item => item.Display);
                dGraphScaleSelector.ValueMember =
                    CommonUtil.GetPropertyName<ScaleChItem>(item => item.Channel);
                // DataSource is set before SelectedValueChanged is hooked, so selection changes
                // from the initial binding do not call onScaleChChanged; the same holds for the
                // time-range selector.
                dGraphScaleSelector.DataSource = scaleChItems;
                dGraphScaleSelector.SelectedValueChanged +=
                    (s, arg) => onScaleChChanged();
                // 測定範囲
                this.dGraphTimeRangeSelector.DisplayMember =
                    CommonUtil.GetPropertyName<TimeRangeItem>(item => item.Display);
                this.dGraphTimeRangeSelector.ValueMember =
                    CommonUtil.GetPropertyName<TimeRangeItem>(item => item.Time);
                this.dGraphTimeRangeSelector.DataSource = timeRangeItems;
                this.dGraphTimeRangeSelector.SelectedValueChanged +=
                    (s, arg) => onTimeRangeChanged();

                dGraphScrollExecute.Click += dGraphControl_ScrollExecute;
                // The cursor button and the cursor window's visibility mirror each other. The two
                // handlers stop feeding each other because setting an unchanged value raises no
                // further change event.
                dGraphCursor.CheckedChanged +=
                    (s, arg) => this.cursorForm.Visible = this.dGraphCursor.Checked;
                // Starts unchecked; if this changes the value, the handler above hides the cursor
                // window.
                dGraphCursor.Checked = false;
                this.cursorForm.VisibleChanged +=
                    (s, arg) => this.dGraphCursor.Checked = this.cursorForm.Visible;

                // グラフ表示色
                dGraph.HistoryMaximum = 1;
                // Index 0 colours the first T and V cursor and index 1 the second, taken from
                // application settings.
                dGraph.T1Color = ApplicationSettingsManager.Instance.TCursorColors[0];
                dGraph.T2Color = ApplicationSettingsManager.Instance.TCursorColors[1];
                dGraph.V1Color = ApplicationSettingsManager.Instance.VCursorColors[0];
                dGraph.V2Color = ApplicationSettingsManager.Instance.VCursorColors[1];
                // グラフスクロール
                dGraph.TrackingHScroll = true;
                // Graph offset, cursor and wheel events are hooked once here, for the form's whole
                // lifetime.
                dGraph.OffsetChanging += dGraph_OffsetChanging;
                dGraph.OffsetChanged += dGraph_OffsetChanged;
                dGraph.CursorMoved += dGraph_CursorMoved;
                dGraph.MouseWheel += dGraph_MouseWheel;

                // ステータスバー
                dStatusProgress.Minimum = 0;
                // The progress bar runs from 0 to 100, as a percentage, and starts empty with a
                // blank status text.
                dStatusProgress.Maximum = 100;
                dStatusProgress.Value = 0;
                updateStatusBar(string.Empty, null);

                // UI更新
                updateUIStatus(false);
                // UI and graph controls start disabled; OnShown re-evaluates the UI state once
                // loading has finished.
                updateGraphControlsStatus(false);
            }
            finally
            {
                this.ResumeLayoutDescendant();
            }
        }
        #endregion
    }
}
