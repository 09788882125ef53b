/*
 * Shows the frequency spectrum of a sampled waveform. The form gets its samples either from the
 * public properties a caller sets before showing it or from a data file. It then applies a
 * pre-processing step and a window function, runs the result through the current DFT calculator
 * and plots power values against frequency. loadData fills dataInfo; refreshGraph derives
 * graphInfo from it through makeGraphInfo and pushes both into the graph control and the side
 * panes; the event handlers edit dataInfo and call back into the refresh methods. A null dataInfo
 * is the single "no data" state that each update method checks. A sticky dataChanged flag is
 * raised by edits, cleared after loading or saving, and drives the save prompt shown before
 * opening another file or closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS05000.Algorithm;
using CalvaVik.SetupSystem.SS05000.Print;
using CalvaVik.SetupSystem.SS05000.Properties;

using CONST = CalvaVik.SetupSystem.SS00000.SystemConstant;
namespace CalvaVik.SetupSystem.SS05000
{
    /// <summary>
    /// FrmFFT（FFT画面）クラス
    /// </summary>
    public partial class FrmFFT : FrmSS00101
    {
        #region --- Enum定義 ---
        /// <summary>窓関数の種類を表します</summary>
        private enum WindowFuncType { Rectangular, Hanning, Hamming }

        /// <summary>窓関数の種類とその情報を格納するクラスです</summary>
        private class WindowFuncInfo
        {
            /// <summary>
            /// Display name taken from resources; setGraphData puts it into the state label above
            /// the graph.
            /// </summary>
            public string Name;
            /// <summary>
            /// The View menu item for this window; initFormControls stores the matching
            /// WindowFuncType in its Tag so the shared click handler can map the item back to the
            /// enum.
            /// </summary>
            public ToolStripMenuItem MenuItem;
            /// <summary>
            /// Turns the decimal samples into the complex input array that the DFT calculator
            /// receives, calling the pre-processor on each sample first.
            /// </summary>
            public WindowFunction WindowFunction;
        }
        #endregion

        #region --- デリゲート型定義 ---
        /// <summary>
        /// データの前処理デリゲート型
        /// </summary>
        /// <param name="orgData">処理対象のデータ</param>
        /// <returns>前処理したデータを返却します</returns>
        private delegate decimal DataPreProcesser(decimal orgData);

        /// <summary>
        /// 窓関数の処理デリゲート型
        /// </summary>
        /// <param name="orgData">処理対象のデータ</param>
        /// <param name="preProc">データの前処理</param>
        /// <returns>窓関数を適用したデータを返却します</returns>
        private delegate Complex[] WindowFunction(decimal[] orgData, DataPreProcesser preProc);
        #endregion

        #region --- データの前処理を規定するEnum型を定義 ---
        /// <summary>データの前処理を表します</summary>
        private enum PreProcessType { None = 0, CutDownStationary }

        /// <summary>データの前処理の種類とその情報を格納するクラスです</summary>
        private class PreProcessInfo
        {
            /// <summary>
            /// Display name from resources, shown in the state label next to the window function
            /// name.
            /// </summary>
            public string Name;
            /// <summary>
            /// The View menu item for this pre-process; its Tag receives the PreProcessType in
            /// initFormControls.
            /// </summary>
            public ToolStripMenuItem MenuItem;
            /// <summary>
            /// Applied to every single sample by the window functions before the window weight is
            /// multiplied in.
            /// </summary>
            public DataPreProcesser PreProcesser;
        }
        #endregion

        #region --- データ構造定義 ---
        /// <summary>アンプ情報です</summary>
        private class AmpInfo
        {
            /// <summary>
            /// Formatted as hexadecimal for the form title in loadData, e.g. axis 10 becomes "A".
            /// </summary>
            public byte AxisNo;
            public string AxisName;
            /// <summary>
            /// Only carried between the caller's properties and the data file; the display uses
            /// AmpModel and MotorModel.
            /// </summary>
            public string AmpID;
            public string AmpModel;
            public string MotorModel;
        }

        /// <summary>サンプリング情報です</summary>
        private class SourceInfo
        {
            public string Name;
            public string Unit;
            /// <summary>
            /// In milliseconds: makeGraphInfo divides it by 1000 to get seconds, and
            /// dataInfoValidation takes 1000 divided by it as the sampling frequency in Hz.
            /// </summary>
            public double SamplingPeriod;
            /// <summary>
            /// Raw samples; after dataInfoValidation there are at least MinSourceDataNum of them,
            /// and their count N fixes the frequency resolution of the spectrum.
            /// </summary>
            public decimal[] Values;
            /// <summary>
            /// Subtracted from every sample when the CutDownStationary pre-process is selected; it
            /// has no effect otherwise.
            /// </summary>
            public decimal StationaryValue;
        }

        /// <summary>カーソル情報です</summary>
        private class CursorInfo
        {
            /// <summary>
            /// Mirrors the cursor check box and becomes the graph's CursorVisible in
            /// setGraphCursor; it is saved to and loaded from the data file.
            /// </summary>
            public bool Enebled;
            /// <summary>
            /// Index into graphInfo.FreqValues and PSDValues, not a frequency. Data built from the
            /// caller's properties starts at -1, and refreshGraph moves any index outside the
            /// plotted range to 0.
            /// </summary>
            public int Pos1;
            public int Pos2;
            /// <summary>
            /// New data takes these from the application settings' TCursorColors; the colour
            /// dialogs change both this field and the setting.
            /// </summary>
            public Color Color1;
            public Color Color2;
        }

        /// <summary>データ情報です</summary>
        private class DataInfo
        {
            /// <summary>
            /// Set to the current time for data from the caller or read from the file; saveDataFile
            /// writes the time of saving rather than this value.
            /// </summary>
            public DateTime DateTime;
            public string Comment;
            /// <summary>
            /// Key into windowFuncInfos; the default Rectangular means no weighting.
            /// </summary>
            public WindowFuncType WindowFunc = WindowFuncType.Rectangular;
            /// <summary>
            /// Key into preProcessInfos; None passes samples through unchanged.
            /// </summary>
            public PreProcessType PreProc = PreProcessType.None;
            public Color GraphColor;
            /// <summary>
            /// These three parts are created together with the DataInfo and are readonly, so they
            /// are never null; loading and editing only replace their fields.
            /// </summary>
            public readonly AmpInfo AmpInfo = new AmpInfo();
            public readonly SourceInfo SourceInfo = new SourceInfo();
            public readonly CursorInfo CursorInfo = new CursorInfo();
        }

        /// <summary>グラフ情報です</summary>
        private class GraphInfo
        {
            /// <summary>
            /// Spacing of the spectrum bins in Hz, sampling frequency divided by sample count.
            /// </summary>
            public double FreqReso;
            /// <summary>
            /// FreqValues and PSDValues are filled in the same loop, so they have equal length and
            /// entry i of each describes the same kept bin; bins below EnableMinFrequency are
            /// absent.
            /// </summary>
            public double[] FreqValues;
            public double[] PSDValues;
            /// <summary>
            /// MaxPSD and MinPSD are taken over the kept bins only and are 0 when no bin was kept.
            /// </summary>
            public double MaxPSD;
            public double MinPSD;
            /// <summary>
            /// The slice of SupportedRanges offered in the range combo box, or null when no
            /// supported range was larger than the computed span per division; RangeIndex is -1 in
            /// that case.
            /// </summary>
            public RangeItem[] RangeItems;
            public int RangeIndex;
            /// <summary>
            /// Default vertical range per division: the chosen supported range, or MaxPSD divided
            /// by the division count when none fits.
            /// </summary>
            public double RangeValue;
            /// <summary>
            /// Default vertical offset handed to the graph and to the offset spinner.
            /// </summary>
            public double OffsetValue;
            /// <summary>
            /// Null when the source has no unit; setGraphData and updateFormControls then fall back
            /// to captions without a unit.
            /// </summary>
            public string PSDUnit;
        }

        /// <summary>表示レンジの候補です</summary>
        private class RangeItem
        {
            /// <summary>
            /// Bound as ValueMember of the range combo box, so SelectedValue yields this double;
            /// Display is the DisplayMember text.
            /// </summary>
            public double Value { get; set; }
            public string Display { get; set; }
        }
        #endregion

        #region --- 定数 ---
        /// <summary>ファイル読み込み時のエラー</summary>
        private const string MsgID_FileLoadError = "MSG_W030";
        /// <summary>ファイル保存時のエラー</summary>
        private const string MsgID_FileSaveError = "MSG_W031";
        /// <summary>ファイルが見つからないエラー</summary>
        private const string MsgID_FileNotFound = "MSG_W039";
        /// <summary>データ変更の保存確認メッセージ</summary>
        private const string MsgID_ConfirmSave = "MSG_Q101";
        /// <summary>データの上書き確認メッセージ</summary>
        private const string MsgID_ConfirmOverweite = "MSG_C102";
        /// <summary>印刷エラーメッセージ</summary>
        private const string MsgID_ErrPrinting = "MSG_W050";
        /// <summary>印刷プレビューエラー</summary>
        private const string MsgID_ErrPreviewing = "MSG_W051";
        /// <summary>クリップボードのコピーエラー</summary>
        private const string MsgID_ErrClipboardCopying = "MSG_W052";
        /// <summary>グラフ表示対象とする最小周波数[Hz]</summary>
        private const double EnableMinFrequency = 1d;
        /// <summary>FFT実行時に必要な最小データ数</summary>
        private const int MinSourceDataNum = 6;
        /// <summary>周波数の小数点以下表示桁数</summary>
        private const int FreqDecimalPlaces = 2;

        /// <summary>周波数の小数点以下表示桁数（細分定量）</summary>
        private const int FreqDecimalPlacesDetailView = 4;

        /// <summary>時間の小数点以下表示桁数</summary>
        private const int TimeDecimalPlaces = 3;

        /// <summary>DFTパワー密度の小数点以下表示桁数</summary>
        private const int PowerDecimalPlaces = 2;

        /// <summary>DFTパワー密度の小数点以下表示桁数（細分定量）</summary>
        private const int PowerDecimalPlacesDetailView = 4;

        /// <summary>表示レンジの最小値(通常表示) </summary>
        private const double MinSelectedRangeNormal = 1.0 / 10;

        /// <summary>表示レンジの最小値(細分定量) </summary>
        private const double MinSelectedRangeDetail = 1.0 / 10000;

        /// <summary>しきい値PSD値の境界値 </summary>
        private const double ThresholdPSDValue = 1d;
        #endregion

        #region --- Fields ---
        /// <summary>レンジ値候補リスト</summary>
        private static readonly List<RangeItem> SupportedRanges;

        /// <summary>離散時間フーリエ変換計算</summary>
        private ICalcComplexDFT dftCalculator;
        /// <summary>窓関数の情報</summary>
        private readonly Dictionary<WindowFuncType, WindowFuncInfo> windowFuncInfos = new Dictionary<WindowFuncType, WindowFuncInfo>();
        /// <summary>データの前処理の情報</summary>
        private readonly Dictionary<PreProcessType, PreProcessInfo> preProcessInfos = new Dictionary<PreProcessType, PreProcessInfo>();
        /// <summary>データの情報</summary>
        private DataInfo dataInfo;
        /// <summary>グラフの情報</summary>
        private GraphInfo graphInfo;
        /// <summary>データが変更されたかどうかを表す値</summary>
        private bool dataChanged;

        /// <summary>細部までを表示するかどうか</summary>
        private bool isDetailView;
        #endregion

        #region --- Constructor ---
        /// <summary>
        /// FrmFFT（FFT画面）のインスタンスを初期化します
        /// </summary>
        public FrmFFT()
        {
            // InitializeComponent must run first because everything after it touches designer
            // controls; initGraph then clears the sample curve and cursor positions the designer
            // placed in dFFTGraph.
            InitializeComponent();
            initGraph();
            // Mixed-radix calculator is the default; the two algorithm menu items replace it and
            // recompute the graph.
            dftCalculator = new CooleyTukeyMixedRadixFFT();

            #region --- 窓関数の情報を初期化 ---
            // Dictionary.Add throws on a duplicate key, so each window type can be registered only
            // once.
            Action<WindowFuncType, string, ToolStripMenuItem, WindowFunction> addWindowFunc = (type, name, menuItem, func) =>
            {
                windowFuncInfos.Add(type, new WindowFuncInfo()
                {
                    Name = name,
                    MenuItem = menuItem,
                    WindowFunction = func,
                });
            };
            // Every value of WindowFuncType is registered here, so the lookups in makeGraphInfo
            // and setGraphData find an entry for each declared value.
            addWindowFunc(WindowFuncType.Rectangular, Resources.WindowFunction_Rectangular,
                                                      dTopMenuItem_ViewWndFunc_Rctangular, windowRectangular);
            addWindowFunc(WindowFuncType.Hanning, Resources.WindowFunction_Hanning,
                                                  dTopMenuItem_ViewWndFunc_Hanning, windowHanning);
            addWindowFunc(WindowFuncType.Hamming, Resources.WindowFunction_Hamming,
                                                  dTopMenuItem_ViewWndFunc_Hamming, windowHamming);
            #endregion

            #region --- データの前処理の情報を初期化 ---
            // Same registration pattern as for the window functions, keyed by PreProcessType.
            Action<PreProcessType, string, ToolStripMenuItem, DataPreProcesser> addPreProcess = (type, name, menuItem, func) =>
            {
                preProcessInfos.Add(type, new PreProcessInfo()
                {
                    Name = name,
                    MenuItem = menuItem,
                    PreProcesser = func,
                });
            };
            // Identity pre-process: the sample goes into the window function unchanged.
            addPreProcess(PreProcessType.None, Resources.DataPreProcess_None,
                                               dTopMenuItem_ViewPreProc_None, (data) => { return data; });
            // The lambda reads dataInfo when it runs, so it always uses the stationary value of
            // the data loaded at the time makeGraphInfo runs; samples 10.5 and 9.5 with stationary
            // value 10 become 0.5 and -0.5.
            addPreProcess(PreProcessType.CutDownStationary, Resources.DataPreProcess_CutDownStationary,
                                                            dTopMenuItem_ViewPreProc_CutDownStationary, (data) => { return data - dataInfo.SourceInfo.StationaryValue; });
            #endregion
        }
        #endregion

        #region --- camera 画面値格納項目 ---
        /// <summary>波形データ配列</summary>
        public decimal[] SourceData { get; set; }

        /// <summary>振幅の定常値</summary>
        public decimal StationaryValue { get; set; }

        /// <summary>サンプリング周期</summary>
        public double SamplingPeriod { get; set; }

        /// <summary>波形データ名</summary>
        public string DataName { get; set; }

        /// <summary>波形データの単位名</summary>
        public string DataUnit { get; set; }

        /// <summary>アンプID</summary>
        public string AmpID { get; set; }

        /// <summary>アンプ名</summary>
        public string AmpModel { get; set; }

        /// <summary>モータ名</summary>
        public string MotorModel { get; set; }

        /// <summary>
        /// 軸名、軸Noの値をセットする
        /// </summary>
        /// <param name="axisNo">軸No</param>
        /// <param name="axisName">軸名</param>
        public void SetAxisInfo(string axisNo, string axisName)
        {
            // These base-class properties feed the form title; loadData overwrites them from valid
            // data and clears them when the data is rejected.
            this.AxisNoHex = axisNo;
            this.AxisName = axisName;
        }
        #endregion

        #region --- イベントハンドラ ---
        /// <summary>
        /// OnLoadイベントハンドラです
        /// </summary>
        /// <param name="e">イベント引数</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:文字列をリテラルではなくリソースから取得してください", Justification = "言語変更は対応予定無し")]
        protected override void OnLoad(EventArgs e)
        {
            // The base form's load logic runs before the controls are prepared here.
            base.OnLoad(e);
            // ビジュアルデザイナで配置したコントロールのフォントが優先されてしまうので、
            // ビジュアルスタイルが有効な場合は、システムデフォルトフォントに置き換えます。
            if (!DesignMode)
            {
                dCursorGroup.ResetFontFamilyKnowns();
            }

            // initFormControls must come before loadData: it wires the event handlers and sets
            // disabled defaults that loadData's refresh then switches on according to the loaded
            // data.
            initFormControls();
            loadData();
        }

        /// <summary>
        /// FormClosingイベントハンドラです
        /// </summary>
        /// <param name="e">イベント引数</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:'FormClosing'メソッド内で 'Dispose' を呼び出します。", Justification = "親フォームのメソッドの呼び出しは必須")]
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base handler runs first; only afterwards is the user asked about unsaved
            // changes.
            base.OnFormClosing(e);
            // 保存確認する。
            // キャンセルされるならイベントはキャンセル。実際の終了はイベント発生元に委ねる。
            if (!confirmSaveChanges(true))
            {
                // Cancelling the save prompt keeps the form open; a Yes or No answer lets closing
                // continue.
                e.Cancel = true;
            }
        }
        #endregion

        #region --- 初期化系メソッド ---
        /// <summary>
        /// 表示レンジ一覧の初期化を行う
        /// </summary>
        static FrmFFT()
        {
            // 表示レンジリストを作る
            SupportedRanges = new List<RangeItem>();
            // Value is mantissa times ten to the exponent. Values below 1 are displayed with plain
            // ToString, for example "0.0001"; larger ones go through
            // NumericUtils.GetExponentedString with no decimals.
            Action<double, int> addRangeItem = (mantissa, exponent) =>
            {
                var item = new RangeItem();
                item.Value = mantissa * Math.Pow(10, exponent);
                if (item.Value < 1)
                {
                    item.Display = item.Value.ToString();
                }
                else
                {
                    item.Display = NumericUtils.GetExponentedString(item.Value, 0);
                }
                // Items are appended in ascending value order. makeGraphInfo relies on this order
                // to pick the smallest range above the span per division.
                SupportedRanges.Add(item);
            };

            // 1-2-5 steps from 0.0001 up to 500, giving 21 entries.
            addRangeItem(0.0001, 0);
            addRangeItem(0.0002, 0);
            addRangeItem(0.0005, 0);
            addRangeItem(0.001, 0);
            addRangeItem(0.002, 0);
            addRangeItem(0.005, 0);
            addRangeItem(0.01, 0);
            addRangeItem(0.02, 0);
            addRangeItem(0.05, 0);
            addRangeItem(0.1, 0);
            addRangeItem(0.2, 0);
            addRangeItem(0.5, 0);
            addRangeItem(1, 0);
            addRangeItem(2, 0);
            addRangeItem(5, 0);
            addRangeItem(10, 0);
            addRangeItem(20, 0);
            addRangeItem(50, 0);
            addRangeItem(100, 0);
            addRangeItem(200, 0);
            addRangeItem(500, 0);

            // 1-2-5 steps from 1e3 to 500e3, nine more entries.
            addRangeItem(1, 3);
            addRangeItem(2, 3);
            addRangeItem(5, 3);
            addRangeItem(10, 3);
            addRangeItem(20, 3);
            addRangeItem(50, 3);
            addRangeItem(100, 3);
            addRangeItem(200, 3);
            addRangeItem(500, 3);

            // e6 以上は1, 5, 10, 50, 100, 500 のみ
            for (int exponent = 6; exponent <= 36; exponent += 3)
            {
                // Eleven exponents from 6 to 36, six entries each, adding 66 items up to 5e38; the
                // list ends with 96 entries.
                addRangeItem(1, exponent);
                addRangeItem(5, exponent);
                addRangeItem(10, exponent);
                addRangeItem(50, exponent);
                addRangeItem(100, exponent);
                addRangeItem(500, exponent);
            }
        }

        /// <summary>
        /// フォームのコントロールを初期化する
        /// </summary>
        private void initFormControls()
        {
            // Settings singleton providing the stored cursor and graph colours used below.
            var settingsManager = ApplicationSettingsManager.Instance;

            // Every data-dependent control starts disabled; updateFormControls and
            // updateCursorControls enable them once dataInfo and graphInfo exist.
            dCursorEnable.Enabled = false;
            dCursor1_ColorLegend.Enabled = false;
            dCursor1_Move.Enabled = false;
            dCursor1_FreqValue.Enabled = false;
            dCursor1_PowerValue.Enabled = false;
            dCursor2_ColorLegend.Enabled = false;
            dCursor2_Move.Enabled = false;
            dCursor2_FreqValue.Enabled = false;
            dCursor2_PowerValue.Enabled = false;
            // The power unit caption stays blank until data provides a unit.
            dCursor_PowerUnit.Text = String.Empty;

            dGraphColorLegend.Enabled = false;
            dGraphRangeSelect.Enabled = false;
            dGraphRangeAuto.Enabled = false;
            dGraphOffsetValue.Enabled = false;

            dSrcInfoDataNameValue.Enabled = false;
            dSrcInfoSamplePeriodValue.Enabled = false;
            dSrcInfoDataPointsValue.Enabled = false;

            dInfoCommentText.Enabled = false;

            // The information pane starts visible; the toolbar button has CheckOnClick, so each
            // click toggles it through dToolbar_InfoPane_CheckedChanged.
            dToolbar_InfoPane.Checked = true;
            dInformationPane.Visible = dToolbar_InfoPane.Checked;

            //20180123 取説篇削除
            dTopMenuItem_ViewAlgorithm.Visible = false;

            // Both steps are 1, so each scroll click moves a cursor by one bin; with LargeChange 1
            // the thumb can also reach Maximum itself.
            dCursor1_Move.LargeChange = 1;
            dCursor1_Move.SmallChange = 1;
            dCursor2_Move.LargeChange = 1;
            dCursor2_Move.SmallChange = 1;

            // Initial legend colours come from the settings; updateFormControls replaces them with
            // the colours stored in dataInfo once data is loaded.
            dCursor1_ColorLegend.BackColor = settingsManager.TCursorColors[0];
            dCursor2_ColorLegend.BackColor = settingsManager.TCursorColors[1];
            dGraphColorLegend.BackColor = settingsManager.DftGraphColor;

            #region --- メニューバー／ツールバーのイベント登録、使用許可設定 ---
            // ファイルメニュー
            dTopMenuItem_FileOpen.Enabled = true;
            // Only Open and Close are usable without data; the other File items wait for
            // updateFormControls.
            dTopMenuItem_FileSave.Enabled = false;
            dTopMenuItem_FileSaveAs.Enabled = false;
            dTopMenuItem_FileDataFile.Enabled = false;
            dTopMenuItem_FileAddProject.Enabled = false;
            dTopMenuItem_FilePrintPreview.Enabled = false;
            dTopMenuItem_FilePrint.Enabled = false;
            dTopMenuItem_FileCopyClipboard.Enabled = false;
            dTopMenuItem_FileClose.Enabled = true;

            // 表示メニュー
            dTopMenuItem_View.Enabled = false;
            // The View submenus start disabled, and updateFormControls enables them once data
            // exists.
            dTopMenuItem_ViewPreProc_None.Enabled = false;
            dTopMenuItem_ViewPreProc_CutDownStationary.Enabled = false;
            dTopMenuItem_ViewWndFunc_Rctangular.Enabled = false;
            dTopMenuItem_ViewWndFunc_Hanning.Enabled = false;
            dTopMenuItem_ViewWndFunc_Hamming.Enabled = false;

            //20180123 取説篇削除する関数を無効にしておく
            dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix.Enabled = false;
            dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2.Enabled = false;

            // ツールバー
            dToolbar_FileOpen.Enabled = true;
            // Toolbar buttons start with the same states as their menu counterparts;
            // updateFormControls later copies the menu states onto them.
            dToolbar_FileSave.Enabled = false;
            dToolbar_FileAddProject.Enabled = false;
            dToolbar_FilePrintPreview.Enabled = false;
            dToolbar_FilePrint.Enabled = false;
            dToolbar_FileCopyClipboard.Enabled = false;
            dToolbar_InfoPane.Enabled = true;

            // ファイルメニュー項目アイコン
            dTopMenuItem_FileOpen.Image = dToolbar_FileOpen.Image;
            // The menu items reuse the toolbar images, so each command shows the same icon in both
            // places.
            dTopMenuItem_FileSave.Image = dToolbar_FileSave.Image;
            dTopMenuItem_FileAddProject.Image = dToolbar_FileAddProject.Image;
            dTopMenuItem_FilePrintPreview.Image = dToolbar_FilePrintPreview.Image;
            dTopMenuItem_FilePrint.Image = dToolbar_FilePrint.Image;
            dTopMenuItem_FileCopyClipboard.Image = dToolbar_FileCopyClipboard.Image;

            // イベント登録
            dTopMenuItem_File.DropDownOpening += dTopMenuItem_File_DropDownOpening;
            // The File drop-down is wired to rebuild its data file list each time it opens.
            dTopMenuItem_FileOpen.Click += dTopMenuItem_FileOpen_Click;
            dTopMenuItem_FileSave.Click += dTopMenuItem_FileSave_Click;
            dTopMenuItem_FileSaveAs.Click += dTopMenuItem_FileSaveAs_Click;
            dTopMenuItem_FileAddProject.Click += dTopMenuItem_FileAddProject_Click;
            dTopMenuItem_FilePageSetup.Click += dTopMenuItem_FilePageSetup_Click;
            dTopMenuItem_FilePrintPreview.Click += dTopMenuItem_FilePrintPreview_Click;
            dTopMenuItem_FilePrint.Click += dTopMenuItem_FilePrint_Click;
            dTopMenuItem_FileCopyClipboard.Click += dTopMenuItem_FileCopyClipboard_Click;
            dTopMenuItem_FileClose.Click += dTopMenuItem_FileClose_Click;

            dTopMenuItem_ViewPreProc.DropDownOpened += dTopMenuItem_ViewPreProc_DropDownOpened;
            dTopMenuItem_ViewWndFunc.DropDownOpened += dTopMenuItem_ViewWndFunc_DropDownOpened;
            // Each window-function item gets its enum value as Tag and the shared click handler,
            // which casts the Tag back to pick the function.
            foreach (var kvp in windowFuncInfos)
            {
                var type = kvp.Key;
                var info = kvp.Value;
                info.MenuItem.Tag = type;
                info.MenuItem.Click += topMenuItem_ViewWndFuncItem_Click;
            }
            // Same tagging for the pre-process items, read back by
            // topMenuItem_ViewPreProcItem_Click.
            foreach (var kvp in preProcessInfos)
            {
                var type = kvp.Key;
                var info = kvp.Value;
                info.MenuItem.Tag = type;
                info.MenuItem.Click += topMenuItem_ViewPreProcItem_Click;
            }
            //20180123 取説編削除
            dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix.Click += (s, a) => { dftCalculator = new CooleyTukeyMixedRadixFFT(); refreshGraph(); };
            // Each algorithm item swaps in a new calculator and recomputes the whole spectrum
            // through refreshGraph.
            dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2.Click += (s, a) => { dftCalculator = new CooleyTukeyFreqThinningRadix2(); refreshGraph(); };

            // ツールバーのボタンイベントにメニューを連動させる
            dToolbar_FileOpen.Click += dTopMenuItem_FileOpen_Click;
            // Toolbar buttons share the menu handlers, so a button and its menu item behave
            // identically.
            dToolbar_FileSave.Click += dTopMenuItem_FileSave_Click;
            dToolbar_FileAddProject.Click += dTopMenuItem_FileAddProject_Click;
            dToolbar_FilePrintPreview.Click += dTopMenuItem_FilePrintPreview_Click;
            dToolbar_FilePrint.Click += dTopMenuItem_FilePrint_Click;
            dToolbar_FileCopyClipboard.Click += dTopMenuItem_FileCopyClipboard_Click;
            dToolbar_InfoPane.CheckedChanged += dToolbar_InfoPane_CheckedChanged;
            #endregion

            #region --- コントロールのイベント登録 ---
            // The cursor check box and both scroll bars edit dataInfo.CursorInfo through these
            // handlers.
            dCursorEnable.CheckedChanged += dCursorEnable_CheckedChanged;
            dCursor1_Move.ValueChanged += dCursor1_Move_ValueChanged;
            dCursor2_Move.ValueChanged += dCursor2_Move_ValueChanged;
            dCursor1_ColorLegend.Click += dCursor1_ColorLegend_Click;
            dCursor2_ColorLegend.Click += dCursor2_ColorLegend_Click;

            // Clicking a colour legend opens the colour dialog through selectColor.
            dGraphColorLegend.Click += dGraphColorLegend_Click;
            dGraphRangeSelect.SelectedIndexChanged += dGraphRangeSelect_SelectedIndexChanged;
            dGraphRangeAuto.Click += dGraphRangeAuto_Click;
            dGraphOffsetValue.ValueChanged += dGraphOffsetValue_ValueChanged;

            // updateFormControls detaches this handler while it pushes values and attaches it
            // again in its finally block.
            dFFTGraph.CursorMoved += dFFTGraph_CursorMoved;

            // The comment is committed to dataInfo only when the text box loses focus, not on each
            // keystroke.
            dInfoCommentText.LostFocus += dInfoCommentText_LostFocus;
            #endregion

            #region --- カーソル情報パネルのイベント登録、初期化 ---
            // The cursor panel over the graph starts with a copy of the information pane's cursor
            // fields; the lambdas below keep it in step afterwards.
            dGraphAreaCursor1_ColoeLegend.BackColor = dCursor1_ColorLegend.BackColor;
            dGraphAreaCursor1_FreqValue.Text = dCursor1_FreqValue.Text;
            dGraphAreaCursor1_FreqValue.Enabled = dCursor1_FreqValue.Enabled;
            dGraphAreaCursor1_PowerValue.Text = dCursor1_PowerValue.Text;
            dGraphAreaCursor1_PowerValue.Enabled = dCursor1_PowerValue.Enabled;
            dGraphAreaCursor2_ColoeLegend.BackColor = dCursor2_ColorLegend.BackColor;
            dGraphAreaCursor2_FreqValue.Text = dCursor2_FreqValue.Text;
            dGraphAreaCursor2_FreqValue.Enabled = dCursor2_FreqValue.Enabled;
            dGraphAreaCursor2_PowerValue.Text = dCursor2_PowerValue.Text;
            dGraphAreaCursor2_PowerValue.Enabled = dCursor2_PowerValue.Enabled;
            // 情報ペインのカーソル表示の変更をグラフ領域のカーソル表示に連動させる
            dCursor1_ColorLegend.BackColorChanged += (s, a) => { dGraphAreaCursor1_ColoeLegend.BackColor = dCursor1_ColorLegend.BackColor; };
            dCursor1_FreqValue.TextChanged += (s, a) => { dGraphAreaCursor1_FreqValue.Text = dCursor1_FreqValue.Text; };
            dCursor1_FreqValue.EnabledChanged += (s, a) => { dGraphAreaCursor1_FreqValue.Enabled = dCursor1_FreqValue.Enabled; };
            dCursor1_PowerValue.TextChanged += (s, a) => { dGraphAreaCursor1_PowerValue.Text = dCursor1_PowerValue.Text; };
            dCursor1_PowerValue.EnabledChanged += (s, a) => { dGraphAreaCursor1_PowerValue.Enabled = dCursor1_PowerValue.Enabled; };
            dCursor2_ColorLegend.BackColorChanged += (s, a) => { dGraphAreaCursor2_ColoeLegend.BackColor = dCursor2_ColorLegend.BackColor; };
            dCursor2_FreqValue.TextChanged += (s, a) => { dGraphAreaCursor2_FreqValue.Text = dCursor2_FreqValue.Text; };
            dCursor2_FreqValue.EnabledChanged += (s, a) => { dGraphAreaCursor2_FreqValue.Enabled = dCursor2_FreqValue.Enabled; };
            dCursor2_PowerValue.TextChanged += (s, a) => { dGraphAreaCursor2_PowerValue.Text = dCursor2_PowerValue.Text; };
            dCursor2_PowerValue.EnabledChanged += (s, a) => { dGraphAreaCursor2_PowerValue.Enabled = dCursor2_PowerValue.Enabled; };

            // The graph-area cursor panel is shown only when the information pane is hidden and
            // cursors are switched on, so the cursor readout stays visible when the pane is
            // closed.
            dGraphAreaCursorPanel.Visible = !dInformationPane.Visible && dCursorEnable.Checked;
            #endregion
        }
        #endregion

        #region --- 画面更新処理メソッド ---
        /// <summary>
        /// フォームのコントロールを更新します
        /// </summary>
        /// <remarks>
        /// このメソッドでは、画面表示とデータ情報の一貫性を考慮する必要はない。
        /// </remarks>
        private void updateFormControls()
        {
            // Both objects must exist; refreshGraph builds graphInfo from dataInfo, so they are
            // null together when no data is loaded.
            bool dataExists = dataInfo != null && graphInfo != null;
            // Data opened from a project file cannot be added to the project again.
            bool isOpenedPtjFile = ProjectFileInfo != null;

            // カーソル系
            updateCursorControls();

            // グラフ操作系
            dGraphColorLegend.Enabled = dataExists;
            // Graph controls follow data availability; the range combo and offset spinner may be
            // disabled again further down.
            dGraphRangeSelect.Enabled = dataExists;
            dGraphRangeAuto.Enabled = dataExists;
            dGraphOffsetValue.Enabled = dataExists;

            // サンプル情報系
            dSrcInfoDataNameValue.Enabled = dataExists;
            dSrcInfoSamplePeriodValue.Enabled = dataExists;
            dSrcInfoDataPointsValue.Enabled = dataExists;

            // ファイル情報コメント
            dInfoCommentText.Enabled = dataExists;

            // メニュー項目
            dTopMenuItem_FileSave.Enabled = dataExists;
            dTopMenuItem_FileSaveAs.Enabled = dataExists;
            // Add-to-project needs data and is off when the data came from a project file.
            dTopMenuItem_FileAddProject.Enabled = dataExists && !isOpenedPtjFile;
            dTopMenuItem_FilePrintPreview.Enabled = dataExists;
            dTopMenuItem_FilePrint.Enabled = dataExists;
            dTopMenuItem_FileCopyClipboard.Enabled = dataExists;
            // The View menu and all its items follow data availability.
            dTopMenuItem_View.Enabled = dataExists;
            dTopMenuItem_ViewPreProc_None.Enabled = dataExists;
            dTopMenuItem_ViewPreProc_CutDownStationary.Enabled = dataExists;
            dTopMenuItem_ViewWndFunc_Rctangular.Enabled = dataExists;
            dTopMenuItem_ViewWndFunc_Hanning.Enabled = dataExists;
            dTopMenuItem_ViewWndFunc_Hamming.Enabled = dataExists;
            dTopMenuItem_ViewAlgorithm_CooleyTukeyMixedRadix.Enabled = dataExists;
            dTopMenuItem_ViewAlgorithm_CooleyTukeyRadix2.Enabled = dataExists;

            // ツールバー
            dToolbar_FileSave.Enabled = dTopMenuItem_FileSave.Enabled;
            // Toolbar buttons copy the final states of their menu items so both stay consistent.
            dToolbar_FileAddProject.Enabled = dTopMenuItem_FileAddProject.Enabled;
            dToolbar_FilePrintPreview.Enabled = dTopMenuItem_FilePrintPreview.Enabled;
            dToolbar_FilePrint.Enabled = dTopMenuItem_FilePrint.Enabled;
            dToolbar_FileCopyClipboard.Enabled = dTopMenuItem_FileCopyClipboard.Enabled;
            try
            {
                // コントロール更新中はイベントを発火させない。
                dFFTGraph.CursorMoved -= dFFTGraph_CursorMoved;

                #region --- 画面値設定 ---
                // The value assignments sit inside the try so the finally block reattaches
                // CursorMoved even if one of them throws.
                if (dataExists)
                {
                    // 共通情報系
                    ampMotorTypeFlame.AmpTypeName = dataInfo.AmpInfo.AmpModel;
                    // The amplifier and motor models are shown in the shared frame inherited from
                    // the base form.
                    ampMotorTypeFlame.MotorTypeName = dataInfo.AmpInfo.MotorModel;

                    // カーソル系
                    dCursorEnable.Checked = dataInfo.CursorInfo.Enebled;
                    // Maximum is set to the bin count, one above the last valid index; the
                    // ValueChanged handlers ignore that extra position.
                    dCursor1_Move.Minimum = 0;
                    dCursor1_Move.Maximum = graphInfo.FreqValues.Length;
                    // Pos1 was already forced into the plotted range by refreshGraph. A change of
                    // Value raises dCursor1_Move_ValueChanged, which is not detached here;
                    // loadData clears dataChanged after its refresh.
                    dCursor1_Move.Value = dataInfo.CursorInfo.Pos1;
                    dCursor1_ColorLegend.BackColor = dataInfo.CursorInfo.Color1;
                    dCursor2_Move.Minimum = 0;
                    dCursor2_Move.Maximum = graphInfo.FreqValues.Length;
                    dCursor2_Move.Value = dataInfo.CursorInfo.Pos2;
                    dCursor2_ColorLegend.BackColor = dataInfo.CursorInfo.Color2;
                    // The unit is inserted into the resource caption next to the cursor power
                    // values.
                    dCursor_PowerUnit.Text = string.Format(Resources.PSDCursorCaption, graphInfo.PSDUnit);

                    // グラフ領域のカーソル表示
                    dGraphAreaCursor1_PowerUnit.Text = graphInfo.PSDUnit;
                    dGraphAreaCursor2_PowerUnit.Text = graphInfo.PSDUnit;

                    // グラフ操作系
                    dGraphColorLegend.BackColor = dataInfo.GraphColor;
                    // Without range candidates the combo box is disabled and left empty.
                    var rangeExists = graphInfo.RangeItems != null;
                    dGraphRangeSelect.Enabled = rangeExists;
                    // DataSource is cleared before ValueMember and DisplayMember are set and the
                    // new array is bound. Setting SelectedIndex afterwards raises
                    // SelectedIndexChanged, which applies that range to the graph.
                    dGraphRangeSelect.DataSource = null;
                    dGraphRangeSelect.ValueMember = SS00001.CommonUtil.GetPropertyName<RangeItem>(o => o.Value);
                    dGraphRangeSelect.DisplayMember = SS00001.CommonUtil.GetPropertyName<RangeItem>(o => o.Display);
                    dGraphRangeSelect.DataSource = graphInfo.RangeItems;
                    if (graphInfo.RangeItems != null)
                    {
                        dGraphRangeSelect.SelectedIndex = graphInfo.RangeIndex;
                    }

                    // NumericUpDown limits are decimals. MaxPSD is converted only when it is below
                    // decimal.MaxValue, because casting a larger double to decimal throws an
                    // OverflowException.
                    var offsetNotOverflow = rangeExists && graphInfo.MaxPSD < (double)Decimal.MaxValue;
                    dGraphOffsetValue.Enabled = offsetNotOverflow;
                    if (offsetNotOverflow)
                    {
                        dGraphOffsetValue.Minimum = 0;
                        dGraphOffsetValue.Maximum = (decimal)graphInfo.MaxPSD;

                        // One spinner step equals one range division. Its decimal places come from
                        // getPointUnderLen, so a range of 0.05 shows 2 decimals and a range of
                        // 1000 shows none.
                        dGraphOffsetValue.Increment = (decimal)graphInfo.RangeValue;
                        dGraphOffsetValue.Value = (decimal)graphInfo.OffsetValue;

                        dGraphOffsetValue.DecimalPlaces = getPointUnderLen(graphInfo.RangeValue);
                    }
                    else
                    {
                        // Without valid bounds only the value is set and the spinner stays
                        // disabled.
                        dGraphOffsetValue.Value = (decimal)graphInfo.OffsetValue;
                    }

                    dGraphOffsetUnit.Text = graphInfo.PSDUnit;

                    // サンプル情報系
                    dSrcInfoDataNameValue.Text = dataInfo.SourceInfo.Name;
                    // Sampling period shown with three decimals, e.g. 0.5 ms becomes "0.500"
                    // inside the resource text.
                    dSrcInfoSamplePeriodValue.Text = string.Format(Resources.SourceInfo_SamplingPeriod, dataInfo.SourceInfo.SamplingPeriod.ToString("F" + TimeDecimalPlaces));
                    // Shows the number of raw samples, not the number of plotted bins.
                    dSrcInfoDataPointsValue.Text = dataInfo.SourceInfo.Values.Length.ToString();

                    // 情報コメント
                    dInfoCommentText.Text = dataInfo.Comment;
                }
                else
                {
                    // 共通情報系
                    ampMotorTypeFlame.AmpTypeName = String.Empty;
                    // The no-data branch blanks every text and unbinds the range combo box.
                    ampMotorTypeFlame.MotorTypeName = String.Empty;

                    // カーソル系
                    dCursorEnable.Checked = false;
                    dCursor_PowerUnit.Text = String.Empty;

                    // グラフ操作系
                    dGraphRangeSelect.DataSource = null;
                    dGraphOffsetValue.Value = 0;
                    dGraphOffsetUnit.Text = String.Empty;

                    // サンプル情報系
                    dSrcInfoDataNameValue.Text = String.Empty;
                    dSrcInfoSamplePeriodValue.Text = String.Empty;
                    dSrcInfoDataPointsValue.Text = String.Empty;

                    // 情報コメント
                    dInfoCommentText.Text = String.Empty;

                }
                #endregion
            }
            finally
            {
                // Reattached in finally so later cursor drags in the graph reach dataInfo again.
                dFFTGraph.CursorMoved += dFFTGraph_CursorMoved;
            }

            // Runs after the control values are in place and also when there is no data, where it
            // hides both cursors.
            setGraphCursor();
        }

        /// <summary>
        /// カーソル系のコントロール活性状態を更新します
        /// </summary>
        private void updateCursorControls()
        {
            // Recomputed here because this method is also called alone from
            // dCursorEnable_CheckedChanged.
            bool dataExists = dataInfo != null && graphInfo != null;
            // Cursor controls are enabled only when data exists and the stored cursor flag is on.
            bool cursorEnabled = dataExists && dataInfo.CursorInfo.Enebled;

            // カーソルの表示切替
            dCursorEnable.Enabled = dataExists;

            // 周波数基礎データが存在しない可能性もあるので、チェック
            dCursor1_ColorLegend.Enabled = dataExists && cursorEnabled;
            dCursor1_Move.Enabled = dataExists && cursorEnabled;
            dCursor1_FreqValue.Enabled = dataExists && cursorEnabled;
            dCursor1_PowerValue.Enabled = dataExists && cursorEnabled;
            dCursor2_ColorLegend.Enabled = dataExists && cursorEnabled;
            dCursor2_Move.Enabled = dataExists && cursorEnabled;
            dCursor2_FreqValue.Enabled = dataExists && cursorEnabled;
            dCursor2_PowerValue.Enabled = dataExists && cursorEnabled;
        }
        #endregion

        #region --- データ設定系メソッド ---
        /// <summary>
        /// データの読込を行います
        /// </summary>
        private void loadData()
        {
            // Without a file path, the data comes from the properties the caller set before
            // showing the form; otherwise it is read from the file.
            if (String.IsNullOrEmpty(FilePath))
            {
                // ファイルが存在しない場合は、カメラ画面から引数で渡された値を元にDataInfo生成
                if (SourceData != null && CommonUtil.IsValidAxisNo(AxisNo))
                {
                    // Data is built only when SourceData is set and the axis number is valid;
                    // otherwise dataInfo keeps its current value, which is null on the first load
                    // from OnLoad.
                    var settings = ApplicationSettingsManager.Instance;

                    dataInfo = new DataInfo();
                    dataInfo.DateTime = DateTime.Now;
                    dataInfo.GraphColor = settings.DftGraphColor;
                    dataInfo.WindowFunc = WindowFuncType.Rectangular;
                    dataInfo.PreProc = PreProcessType.None;

                    // Amplifier, source and cursor details all come from the caller's public
                    // properties.
                    dataInfo.AmpInfo.AxisNo = AxisNo;
                    dataInfo.AmpInfo.AxisName = AxisName;
                    dataInfo.AmpInfo.AmpID = AmpID;
                    dataInfo.AmpInfo.AmpModel = AmpModel;
                    dataInfo.AmpInfo.MotorModel = MotorModel;

                    dataInfo.SourceInfo.Values = SourceData;
                    dataInfo.SourceInfo.SamplingPeriod = SamplingPeriod;
                    dataInfo.SourceInfo.Name = DataName;
                    dataInfo.SourceInfo.Unit = DataUnit;
                    dataInfo.SourceInfo.StationaryValue = StationaryValue;

                    // Cursors start hidden with position -1; refreshGraph moves both positions to
                    // 0 because -1 is outside the plotted range.
                    dataInfo.CursorInfo.Enebled = false;
                    dataInfo.CursorInfo.Pos1 = -1;
                    dataInfo.CursorInfo.Pos2 = -1;
                    // New data takes the cursor colours last chosen in the settings.
                    dataInfo.CursorInfo.Color1 = settings.TCursorColors[0];
                    dataInfo.CursorInfo.Color2 = settings.TCursorColors[1];
                }
            }
            else
            {
                // ファイルが存在する場合は、ファイルからDataInfo読込
                dataInfo = loadDataFile(FilePath);
            }
            // DataInfo の内容が妥当かチェック
            bool dataInfoValidated = dataInfoValidation(dataInfo);
            // Valid data sets the title's axis number in hexadecimal and its axis name, using an
            // empty name when the data has none.
            if (dataInfoValidated)
            {
                // FormTitle（軸名,軸No）をデータから設定
                AxisNoHex = dataInfo.AmpInfo.AxisNo.ToString("X");
                AxisName = dataInfo.AmpInfo.AxisName ?? String.Empty;
            }
            else
            {
                // 読み込んだデータを無効化して初期状態に戻す
                dataInfo = null;
                // Rejected data resets the form to the empty state; with FilePath empty,
                // confirmSaveChanges will not prompt for it later.
                AxisNoHex = String.Empty;
                AxisName = String.Empty;
                FilePath = String.Empty;
                ProjectFileInfo = null;
            }

            // The title is rebuilt in both cases from the axis values just set.
            Text = GetFormTitle();

            // refreshGraph also runs for null data, where it clears the graph and disables the
            // data controls.
            refreshGraph();
            // Cleared last, so any change mark raised by handlers during the refresh is dropped
            // and freshly loaded data counts as unchanged.
            clearDataChanged();
        }

        /// <summary>
        /// DataInfo の内容が妥当かどうか判定
        /// </summary>
        /// <param name="dataInfo">読み込まれた dataInfo</param>
        /// <returns>DataInfo がグラフ表示可能な内容かどうか</returns>
        private bool dataInfoValidation(DataInfo dataInfo)
        {
            // No message is shown here for null; loadDataFile has already reported a read failure.
            if (dataInfo == null)
            {
                // 引数がnullの場合、falseで返す。
                return false;
            }

            // Fewer than MinSourceDataNum samples, or none at all, is rejected with an error box.
            if (dataInfo.SourceInfo.Values == null || dataInfo.SourceInfo.Values.Length < MinSourceDataNum)
            {
                MessageBox.Show(this, Resources.ErrMsg_DataNotEnough, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A sampling period of 0 gives infinity and NaN gives NaN, and both are rejected; 0.5
            // ms gives 2000 Hz and passes.
            double samplingFrequency = 1000 / dataInfo.SourceInfo.SamplingPeriod;
            if (Double.IsNaN(samplingFrequency) || Double.IsInfinity(samplingFrequency))
            {
                MessageBox.Show(this, Resources.ErrMsg_InvalidSamplingPeriod, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// グラフを設定します
        /// </summary>
        private void refreshGraph()
        {
            // makeGraphInfo runs first because the cursor clamp below needs the new bin count.
            makeGraphInfo();
            if (dataInfo != null && graphInfo != null)
            {
                // The smaller of the two lengths is used, although makeGraphInfo fills both arrays
                // to the same length.
                var graphFreqLength = Math.Min(graphInfo.FreqValues.Length, graphInfo.PSDValues.Length);
                int cpos1 = dataInfo.CursorInfo.Pos1;
                int cpos2 = dataInfo.CursorInfo.Pos2;

                // データ内のカーソル位置が描画対象の領域外なら救済ロジック
                bool isCpos1OutOfRange = !(0 <= cpos1 && cpos1 < graphFreqLength);
                bool isCpos2OutOfRange = !(0 <= cpos2 && cpos2 < graphFreqLength);

                // A position outside 0 to length-1 moves to 0. Examples are the -1 of new data, or
                // a position of 300 left from a file when the recomputed spectrum has fewer bins.
                if (isCpos1OutOfRange)
                {
                    dataInfo.CursorInfo.Pos1 = 0;
                }
                if (isCpos2OutOfRange)
                {
                    dataInfo.CursorInfo.Pos2 = 0;
                }
            }

            // Order matters: setGraphData loads the curve, updateFormControls pushes control
            // values and the cursor state into the graph, and updateCursorValues reads the cursor
            // positions back from the graph, so it must come last.
            setGraphData();
            updateFormControls();
            updateCursorValues();
        }

        /// <summary>
        /// グラフのカーソル表示状態を更新します
        /// </summary>
        private void refreshGraphCursor()
        {
            // Used after cursor edits, which only need the graph's cursor state updated and not a
            // new spectrum.
            setGraphCursor();
        }

        /// <summary>
        /// 表示用グラフの算出を行います
        /// </summary>
        private void makeGraphInfo()
        {
            // Without data, graphInfo is cleared so the two objects are null together.
            var d = dataInfo;
            if (d == null)
            {
                this.graphInfo = null;
                return;
            }

            // The window and pre-process are looked up from the current enum values, so a menu
            // change followed by refreshGraph takes effect here.
            var window = windowFuncInfos[d.WindowFunc].WindowFunction;
            var preProc = preProcessInfos[d.PreProc].PreProcesser;
            var freqData = window(d.SourceInfo.Values, preProc);
            // The spectrum has one entry per input sample; only indices 1 to nyq are read below.
            var psdData = dftCalculator.DFT(freqData);

            var src = d.SourceInfo;
            var dt = src.SamplingPeriod / 1000d; // msec → sec
            // A 0.5 ms period gives dt of 0.0005 s and fs of 2000 Hz.
            var fs = 1 / dt;
            // For example, 1000 samples at 2000 Hz give a 2 Hz bin spacing.
            var freqReso = fs / src.Values.Length;
            // Integer division: 1000 samples give 499 loop passes covering bins 1 to 499, or 2 to
            // 998 Hz; 7 samples give 2 passes.
            var nyq = src.Values.Length / 2 - 1;

            // dtSquare divided by tMeasure equals dt/N, so each power value below is the norm
            // times dt divided by N.
            var dtSquare = dt * dt;
            var tMeasure = dt * src.Values.Length;

            var freq = new List<double>();
            var psd = new List<double>();
            // Nullable so the first kept bin always becomes both the maximum and the minimum.
            double? psdMaxValue = null;
            double? psdMinValue = null;

            for (int i = 0; i < nyq; i++)
            {
                var j = i + 1; // 直流成分は対象外
                var f0 = freqReso * j;
                // Bins below EnableMinFrequency are dropped. With a 0.25 Hz spacing, bins 1 to 3
                // are skipped and bin 4 at 1.0 Hz becomes FreqValues[0], so array index and bin
                // number differ.
                if (!(f0 < EnableMinFrequency))
                {
                    var psd0 = psdData[j].Norm;
                    // Scaled power value for this bin, stored in the same position as its
                    // frequency.
                    var c0 = psd0 * dtSquare / tMeasure;

                    if (psdMaxValue == null || (double)psdMaxValue < c0)
                    {
                        psdMaxValue = c0;
                    }
                    if (psdMinValue == null || c0 < (double)psdMinValue)
                    {
                        psdMinValue = c0;
                    }

                    freq.Add(f0);
                    psd.Add(c0);
                }
            }

            // レンジ算出
            var maxPsd = psdMaxValue == null ? 0 : (double)psdMaxValue;
            // With no kept bins both extremes are 0, so the span below is 0 and the smallest
            // supported range is chosen.
            var minPsd = psdMinValue == null ? 0 : (double)psdMinValue;
            var rangeDefault = maxPsd - minPsd;
            // Span per vertical division; with 10 divisions, a maximum of 8650 and a minimum of
            // 240 give 841.
            var range = rangeDefault / dFFTGraph.GraphVertDivisions;

            // レンジはグラフ幅よりも採用範囲が小さい方から見たサポートレンジをデフォルトとする。
            // 該当するものが無い場合は、存在しないものとする。
            double? rangeDefaultValue = null;
            // SupportedRanges is ascending, so this finds the smallest value strictly above the
            // span: 841 picks 1000, and exactly 1000 picks 2000. A span at or above 5e38 finds
            // nothing.
            foreach (var r in SupportedRanges)
            {
                if (range < r.Value)
                {
                    rangeDefaultValue = r.Value;
                    break;
                }
            }

            RangeItem[] selRange;
            int selRangeIndex;
            // Reset on each computation; only the low-power branch below sets it, and
            // updateCursorValues reads it.
            isDetailView = false;
            if (rangeDefaultValue != null)
            {
                // デフォルトレンジの周りのレンジだけを拾う
                double rangeMax = 0;
                double rangeMin = 0;
                // A maximum power below 1 selects the detailed view: candidates from
                // default/divisions to default times divisions with no lower floor. With 10
                // divisions, a default of 0.002 allows 0.0002 to 0.02.
                if (maxPsd < ThresholdPSDValue)
                {
                    //細分定量モード
                    rangeMin = (double)rangeDefaultValue / dFFTGraph.GraphVertDivisions;
                    rangeMax = (double)rangeDefaultValue * dFFTGraph.GraphVertDivisions;
                    isDetailView = true;
                }
                else
                {
                    //通常のグラフ表示モード
                    rangeMin = Math.Max(MinSelectedRangeNormal, (double)rangeDefaultValue / dFFTGraph.GraphVertDivisions);
                    // In the normal view both limits are raised to at least
                    // MinSelectedRangeNormal. A default of 1000 with 10 divisions allows 100 to
                    // 10000.
                    rangeMax = Math.Max(MinSelectedRangeNormal, (double)rangeDefaultValue * dFFTGraph.GraphVertDivisions);
                }

                // Keeps the supported ranges inside the limits, e.g. 100, 200, 500, 1000, 2000,
                // 5000 and 10000.
                selRange = (from item in SupportedRanges
                            where rangeMin <= item.Value
                               && item.Value <= rangeMax
                            select item
                            ).ToArray();

                // The middle entry is the fallback index, used when the 0.1 floor has cut the
                // default value out of the list.
                int rangeDefaultIndex = selRange.Length / 2;
                for (int i = 0; i < selRange.Length; i++)
                {
                    // Exact comparison works because the default value was taken from the same
                    // list.
                    if ((double)selRange[i].Value == (double)rangeDefaultValue)
                    {
                        rangeDefaultIndex = i;
                        break;
                    }
                }

                selRangeIndex = rangeDefaultIndex;
            }
            else
            {
                // No supported range fits: the combo box stays empty and the range becomes the
                // maximum power divided by the division count.
                selRange = null;
                selRangeIndex = -1;
                rangeDefaultValue = maxPsd / dFFTGraph.GraphVertDivisions;
            }

            var graphInfo = new GraphInfo();
            graphInfo.FreqReso = freqReso;
            graphInfo.FreqValues = freq.ToArray();
            graphInfo.PSDValues = psd.ToArray();
            graphInfo.MaxPSD = psdMaxValue == null ? 0 : (double)psdMaxValue;
            graphInfo.MinPSD = psdMinValue == null ? 0 : (double)psdMinValue;
            graphInfo.RangeItems = selRange;
            graphInfo.RangeIndex = selRangeIndex;
            // Set in both branches, since rangeDefaultValue is non-null at this point.
            graphInfo.RangeValue = (double)rangeDefaultValue;

            // The detailed view starts at offset 0. Otherwise the offset is floor(minimum power /
            // range), e.g. 240 / 1000 gives 0 and 12500 / 1000 gives 12; if that exceeds MaxPSD,
            // floor of the minimum power is used instead.
            double offsetDefV = isDetailView ? 0 : Math.Floor(minPsd / (double)rangeDefaultValue);
            graphInfo.OffsetValue = offsetDefV >  graphInfo.MaxPSD ? Math.Floor(minPsd) : offsetDefV;

            graphInfo.PSDUnit = null;
            if (!String.IsNullOrEmpty(src.Unit))
            {
                // The unit text is wrapped in the resource format only when the source has a unit;
                // otherwise it stays null.
                graphInfo.PSDUnit = string.Format(Resources.PSDUnit, src.Unit);
            }

            // Assigned at the end, so graphInfo switches to the new result in one step.
            this.graphInfo = graphInfo;
        }

        /// <summary>
        /// グラフデータのコントロールへの設定を実施
        /// </summary>
        private void setGraphData()
        {
            // Missing data resets the graph to its empty state.
            if (dataInfo == null || graphInfo == null)
            {
                initGraph();
            }
            else
            {
                var windowFuncName = windowFuncInfos[dataInfo.WindowFunc].Name;
                var preProcName = preProcessInfos[dataInfo.PreProc].Name;
                // State label combines the window function name, the bin spacing formatted with 2
                // decimals and a unit prefix, and the pre-process name.
                dStateInfoLabel.Text = string.Format(Resources.DFTDataInfo, windowFuncName, NumericUtils.GetUnitPrefixedString(graphInfo.FreqReso, FreqDecimalPlaces), preProcName);

                string psdUnit;
                // The vertical caption names the source data and includes the PSD unit only when
                // one exists.
                if (graphInfo.PSDUnit == null)
                {
                    psdUnit = string.Format(Resources.GraphVertCaption_Data, dataInfo.SourceInfo.Name);
                }
                else
                {
                    psdUnit = string.Format(Resources.GraphVertCaption_DataWithUnit, dataInfo.SourceInfo.Name, graphInfo.PSDUnit);
                }

                try
                {
                    // DrawSuspend and DrawResume batch the property changes; the finally block
                    // resumes drawing even if an assignment throws.
                    dFFTGraph.DrawSuspend();

                    dFFTGraph.DataVertValues = graphInfo.PSDValues;
                    dFFTGraph.DataHorzValues = graphInfo.FreqValues;

                    // Offset and range come from graphInfo's defaults, so each refresh replaces
                    // the range and offset the user had chosen.
                    dFFTGraph.GraphVertOffset = graphInfo.OffsetValue;
                    dFFTGraph.GraphVertRange = graphInfo.RangeValue;
                    dFFTGraph.VertCaptionText = psdUnit;
                    dFFTGraph.DataColor = dataInfo.GraphColor;
                }
                finally
                {
                    dFFTGraph.DrawResume();
                }
            }
        }

        /// <summary>
        /// グラフを初期化します
        /// </summary>
        private void initGraph()
        {
            // Clears the state label and the curve, parks both cursors at -1, and sets offset 0
            // and range 10.
            dStateInfoLabel.Text = String.Empty;

            try
            {
                dFFTGraph.DrawSuspend();

                dFFTGraph.VertCaptionText = Resources.GraphVertCaption_Default;
                dFFTGraph.DataVertValues = null;
                dFFTGraph.DataHorzValues = null;

                dFFTGraph.CursorPosH1 = -1;
                dFFTGraph.CursorPosH2 = -1;
                dFFTGraph.GraphVertOffset = 0;
                dFFTGraph.GraphVertRange = 10;
            }
            finally
            {
                dFFTGraph.DrawResume();
            }
        }

        /// <summary>
        /// ドキュメントのカーソル設定をグラフコントロールの表示に適用する
        /// </summary>
        private void setGraphCursor()
        {
            // Without data both cursors are hidden and parked at -1.
            if (dataInfo == null)
            {
                // データがない場合はカーソルの存在する余地もない。
                dFFTGraph.CursorVisible = false;
                dFFTGraph.CursorPosH1 = -1;
                dFFTGraph.CursorPosH2 = -1;
            }
            else
            {
                // ドキュメントの情報をグラフコントロールに反映
                dFFTGraph.CursorVisible = dataInfo.CursorInfo.Enebled;
                // Positions and colours go straight from dataInfo to the graph; refreshGraph has
                // already brought the positions into range.
                dFFTGraph.CursorPosH1 = dataInfo.CursorInfo.Pos1;
                dFFTGraph.CursorPosH2 = dataInfo.CursorInfo.Pos2;
                dFFTGraph.CursorColorH1 = dataInfo.CursorInfo.Color1;
                dFFTGraph.CursorColorH2 = dataInfo.CursorInfo.Color2;
            }
        }

        /// <summary>
        /// カーソル位置の値を表示に反映します
        /// </summary>
        private void updateCursorValues()
        {
            // Visibility is read from the graph control, which setGraphCursor has just updated,
            // rather than from dataInfo.
            bool cursorVisible = graphInfo != null && dFFTGraph.CursorVisible;

            Action<int, TextBox, TextBox> updateCursorFreqPowerValue = (curPos, freqCtrl, powerCtrl) =>
            {
                // Both texts stay empty when cursors are hidden or the position lies outside the
                // arrays.
                string freq = String.Empty;
                string power = String.Empty;
                if (cursorVisible)
                {
                    bool posIsInGraph = 0 <= curPos && curPos < graphInfo.FreqValues.Length && curPos < graphInfo.PSDValues.Length;
                    if (posIsInGraph)
                    {
                        // The detailed view shows four decimals instead of two, e.g. 12.5 Hz
                        // becomes "12.5000" rather than "12.50".
                        if (isDetailView)
                        {
                            freq = graphInfo.FreqValues[curPos].ToString("F" + FreqDecimalPlacesDetailView);
                            power = graphInfo.PSDValues[curPos].ToString("F" + PowerDecimalPlacesDetailView);
                        }
                        else
                        {
                            freq = graphInfo.FreqValues[curPos].ToString("F" + FreqDecimalPlaces);
                            power = graphInfo.PSDValues[curPos].ToString("F" + PowerDecimalPlaces);
                        }
                    }
                }
                freqCtrl.Text = freq;
                powerCtrl.Text = power;
            };

            // Each cursor's position in the graph selects the entry shown in its frequency and
            // power boxes.
            updateCursorFreqPowerValue(dFFTGraph.CursorPosH1, dCursor1_FreqValue, dCursor1_PowerValue);
            updateCursorFreqPowerValue(dFFTGraph.CursorPosH2, dCursor2_FreqValue, dCursor2_PowerValue);
        }
        #endregion

        #region --- メニューバーイベントハンドラ ---
        /// <summary>
        /// 「ファイル」のドロップダウンメニューのOpeningイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_File_DropDownOpening(object sender, EventArgs e)
        {
            // The submenu is cleared and rebuilt on each opening so it lists the project's current
            // data files.
            dTopMenuItem_FileDataFile.DropDownItems.Clear();
            // Only DFT-kind files from the project's data file list are offered.
            var files = ProjectManager.DataFileInfo.GetFiles(CONST.FILE_KBN.DFT);

            foreach (var file in files)
            {
                var menuItem = new ToolStripMenuItem(file.FileDisplayAxisName);
                menuItem.Click += dTopMenuItem_FileDataFile_Click;
                // The DataFileInfo is carried in Tag for dTopMenuItem_FileDataFile_Click.
                menuItem.Tag = file;
                dTopMenuItem_FileDataFile.DropDownItems.Add(menuItem);
            }
            // The Data File entry is disabled when the project has no such files.
            dTopMenuItem_FileDataFile.Enabled = 0 < dTopMenuItem_FileDataFile.DropDownItems.Count;
        }

        /// <summary>
        /// 「ファイル」＞「開く」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_FileOpen_Click(object sender, EventArgs e)
        {
            // A cancelled save prompt stops the open; Yes or No continue to the file dialog.
            if (!confirmSaveChanges(true))
            {
                return;
            }
            openFile();
        }

        /// <summary>
        /// 「ファイル」＞「上書き保存」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_FileSave_Click(object sender, EventArgs e)
        {
            // Data that was never saved has no path, so Save falls back to Save As.
            if (String.IsNullOrEmpty(FilePath))
            {
                // ファイルが生成されていない場合は、名前を付けて保存
                saveAsFile();
            }
            else
            {
                // ファイル上書き確認メッセージ
                var result = MessageManager.Show(this, FrmFFT.MsgID_ConfirmOverweite, Text);
                // Overwriting needs an OK answer in the confirmation message.
                if (result != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // ファイルに保存する
                saveDataFile(FilePath, dataInfo, graphInfo);
            }
        }

        /// <summary>
        /// 「ファイル」＞「名前を付けて保存」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_FileSaveAs_Click(object sender, EventArgs e)
        {
            saveAsFile();
        }

        /// <summary>
        /// 「ファイル」＞「プロジェクトに保存」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_FileAddProject_Click(object sender, EventArgs e)
        {
            // ファイル名を取得
            string fileName = GetNextFileName(CONST.FILE_KBN.DFT);
            // The project supplies the next file name; the file is registered in the project only
            // after it has been written. FilePath and ProjectFileInfo are left unchanged.
            if (!saveDataFile(fileName, dataInfo, graphInfo))
            {
                return;
            }

            // プロジェクトファイルへ保存
            AddProjectFile(CONST.FILE_KBN.DFT, fileName);
        }

        /// <summary>
        /// 「ファイル」＞「データファイル」の各項目のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_FileDataFile_Click(object sender, EventArgs e)
        {
            // Unsaved changes are handled before another data file replaces the current one.
            if (!confirmSaveChanges(true))
            {
                return;
            }

            var menuItem = (ToolStripMenuItem)sender;
            var fileInfo = (DataFileInfo)menuItem.Tag;

            // The path is the project's temporary folder for the file's axis plus the stored file
            // name, made absolute.
            var axisDir = GetTempFilePath(CONST.FILE_KBN.DFT, fileInfo.Axis);
            var filePath = Path.Combine(axisDir, fileInfo.FILE_NAME);
            filePath = Path.GetFullPath(filePath);

            // A missing file is reported with its path and the current data stays loaded.
            if (!File.Exists(filePath))
            {
                MessageManager.Show(this, FrmFFT.MsgID_FileNotFound, Text, filePath);
                return;
            }

            // FilePath and ProjectFileInfo are set before loadData, which reads them;
            // ProjectFileInfo then disables Add-to-project.
            FilePath = filePath;
            ProjectFileInfo = fileInfo;

            loadData();
        }

        /// <summary>
        /// 「ファイル」＞「ページ設定」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_FilePageSetup_Click(object sender, EventArgs e)
        {
            using (var dlg = new PageSetupDialog())
            {
                // ここで選べるのは余白のみとする
                dlg.AllowMargins = true;
                // Only margins can be edited here; orientation, paper and printer choices are
                // turned off.
                dlg.AllowOrientation = false;
                dlg.AllowPaper = false;
                dlg.AllowPrinter = false;
                dlg.EnableMetric = true; // 余白：ミリメートル使用可

                var settingsManager = ApplicationSettingsManager.Instance;
                var pageSettings = settingsManager.PrintPageSettings[ApplicationSettingsManager.FuncType.FFT]; // 常に最新の設定値を使用したい
                // Margins come from the FFT-specific settings, while orientation comes from the
                // settings shared across functions.
                var pageSettings2 = settingsManager.PrintPageSettings[ApplicationSettingsManager.FuncType.Common]; // 最後に設定した印刷方向を使用する
                dlg.PageSettings = pageSettings;
                dlg.PageSettings.Landscape = pageSettings2.Landscape;
                dlg.PrinterSettings = dlg.PageSettings.PrinterSettings;

                // ここではページ設定の保存は行わない。
                // ページ設定のPrintDocumentへの反映は印刷実行時のタイミングで行う。
                var drResult = dlg.ShowDialog(this);
                // On OK only the orientation is written back to the shared settings; the existing
                // comment leaves storage to printing time.
                if (drResult == System.Windows.Forms.DialogResult.OK)
                {
                    pageSettings2.Landscape = dlg.PageSettings.Landscape;
                }
            }
        }

        /// <summary>
        /// 「ファイル」＞「印刷プレビュー」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:一般的な例外の種類はキャッチしません", Justification = "想定外のエラーが起きた時点で処理修正まで中断とする")]
        private void dTopMenuItem_FilePrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dlg = new PrintPreviewDialog())
                {
                    // makePrintDocument sets up page settings and the page drawing; the preview
                    // opens maximized and modal.
                    dlg.Document = makePrintDocument();
                    dlg.Icon = Icon;
                    dlg.WindowState = FormWindowState.Maximized;
                    dlg.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, then shown with the exception text in the preview error
                // message.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, FrmFFT.MsgID_ErrPreviewing, Text, ex.Message);
            }
        }

        /// <summary>
        /// 「ファイル」＞「印刷」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:一般的な例外の種類はキャッチしません", Justification = "想定外のエラーが起きた時点で処理修正まで中断とする")]
        private void dTopMenuItem_FilePrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The document is built before the printer dialog; cancelling returns without
                // printing.
                var printDoc = makePrintDocument();
                using (var dlg = new PrintDialog())
                {
                    dlg.AllowPrintToFile = false;
                    var result = dlg.ShowDialog(this);
                    if (result != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    // The chosen printer is applied to the document before Print starts.
                    printDoc.PrinterSettings = dlg.PrinterSettings;
                }
                printDoc.Print();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, FrmFFT.MsgID_ErrPrinting, Text, ex.Message);
            }
        }

        /// <summary>
        /// 「ファイル」＞「コピー」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:一般的な例外の種類はキャッチしません", Justification = "想定外のエラーが起きた時点で処理修正まで中断とする")]
        private void dTopMenuItem_FileCopyClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                // The bitmap is disposed when the using block ends, after SetImage has been
                // called.
                using (var bmp = createGraphImage(Size.Empty))
                {
                    Clipboard.SetImage(bmp);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, FrmFFT.MsgID_ErrClipboardCopying, Text, ex.Message);
            }
        }

        /// <summary>
        /// 「ファイル」＞「閉じる」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_FileClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the save prompt in OnFormClosing applies here too.
            Close();
        }

        /// <summary>
        /// 「表示メニュー」＞「前処理」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_ViewPreProc_DropDownOpened(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem menuItem in dTopMenuItem_ViewPreProc.DropDownItems)
            {
                // Tag holds the boxed PreProcessType, and Equals compares it by value with the
                // current choice to set the check mark.
                menuItem.Checked = (dataInfo != null && menuItem.Tag.Equals(dataInfo.PreProc));
            }
        }

        /// <summary>
        /// データの前処理サブメニューのクリックイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void topMenuItem_ViewPreProcItem_Click(object sender, EventArgs e)
        {
            var menuItem = (ToolStripMenuItem)sender;
            var selectedProc = (PreProcessType)menuItem.Tag;
            // The change flag is raised only when a different item is chosen. dataInfo is used
            // without a null check; the menu is enabled only while data exists.
            markDataChanged(!(dataInfo.PreProc == selectedProc));
            dataInfo.PreProc = selectedProc;
            // Recomputes the whole spectrum, which also resets range, offset and cursor positions
            // as refreshGraph does.
            refreshGraph();
        }

        /// <summary>
        /// 「表示メニュー」＞「窓関数」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dTopMenuItem_ViewWndFunc_DropDownOpened(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem menuItem in dTopMenuItem_ViewWndFunc.DropDownItems)
            {
                // Same check-mark logic as the pre-process menu, using the WindowFuncType stored
                // in each Tag.
                menuItem.Checked = (dataInfo != null && menuItem.Tag.Equals(dataInfo.WindowFunc));
            }
        }

        /// <summary>
        /// 窓関数サブメニューのクリックイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void topMenuItem_ViewWndFuncItem_Click(object sender, EventArgs e)
        {
            var menuItem = (ToolStripMenuItem)sender;
            var selectedFunc = (WindowFuncType)menuItem.Tag;
            // Same as the pre-process handler: the flag is marked only on a real change, then the
            // spectrum is recomputed.
            markDataChanged(!(dataInfo.WindowFunc == selectedFunc));
            dataInfo.WindowFunc = selectedFunc;
            refreshGraph();
        }

        /// <summary>
        /// 「ツールバー」＞「情報表示」のイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dToolbar_InfoPane_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the information pane shows the cursor panel over the graph when cursors are
            // on.
            dInformationPane.Visible = dToolbar_InfoPane.Checked;
            dGraphAreaCursorPanel.Visible = !dInformationPane.Visible && dCursorEnable.Checked;
        }
        #endregion

        #region --- ファイルオープン・保存処理メソッド ---
        /// <summary>
        /// データが変更されていた場合に、保存確認を行います
        /// </summary>
        /// <param name="allowCancel">取消ボタンを可能とするかどうか</param>
        /// <returns>保存、または、保存しない選択をした場合はtrueを返却します。</returns>
        private bool confirmSaveChanges(bool allowCancel)
        {
            // Returns true, meaning "go on", unless the user cancels.
            bool fileStateIsExpected = true;
            bool isNewFile = String.IsNullOrEmpty(FilePath);
            // The prompt appears only for data that has a file path, is loaded and has changed;
            // data built from the caller's properties is never prompted.
            if (!isNewFile && dataInfo != null && graphInfo != null && isDataChanged())
            {
                var caption = Text;
                var message = MessageManager.GetMessage(MsgID_ConfirmSave, Resources.DFT_DataFileCaption);
                // allowCancel chooses between Yes/No/Cancel and Yes/No buttons.
                var buttons = allowCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;

                DialogResult dr;
                // Yes saves and asks again as long as saving fails, so leaving the loop needs a
                // successful save, No, or Cancel.
                do
                {
                    // 保存に失敗した場合は再度確認する
                    dr = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Question);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        fileStateIsExpected = saveDataFile(FilePath, dataInfo, graphInfo);
                    }
                }
                while (dr == System.Windows.Forms.DialogResult.Yes && !fileStateIsExpected);

                // 保存しない場合はtrue、キャンセルの場合はfalse
                if (dr != System.Windows.Forms.DialogResult.Yes)
                {
                    // No returns true and Cancel returns false.
                    fileStateIsExpected = (dr == System.Windows.Forms.DialogResult.No);
                }
            }
            return fileStateIsExpected;
        }

        /// <summary>
        /// ファイル入力ダイアログを表示し、ファイルを読み込みます
        /// </summary>
        private void openFile()
        {
            String readFilePath;
            using (var dlg = new OpenFileDialog())
            {
                // The dialog only returns existing paths; the filter offers DFT files and all
                // files.
                dlg.CheckPathExists = true; // 指定パスが存在しない場合、警告を表示する
                dlg.CheckFileExists = true; // 指定したファイルが存在しない場合、警告を表示する
                dlg.Filter = CommonUtil.MakeFileFilter(new[] { CONST.FILE_KBN.DFT, CONST.FILE_KBN.All });
                dlg.FilterIndex = 0; // 初期表示ファイルフィルターを表すインデックス(1からスタート)

                var dr = dlg.ShowDialog(this);
                if (dr != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                readFilePath = dlg.FileName;
            }
            // A file picked by hand is not tied to the project, so ProjectFileInfo is cleared
            // before loading.
            FilePath = readFilePath;
            ProjectFileInfo = null;

            loadData();
        }

        /// <summary>
        /// 名前を付けてファイルを保存します
        /// </summary>
        private void saveAsFile()
        {
            // ダイアログ表示
            string writeFilePath = null;
            using (var dlg = new SaveFileDialog())
            {
                // The default extension comes from the DFT entry of the file extension table.
                dlg.DefaultExt = CONST.FILE_EXT[(int)CONST.FILE_KBN.DFT];
                dlg.Filter = CommonUtil.MakeFileFilter(new[] { CONST.FILE_KBN.DFT, CONST.FILE_KBN.All });
                // An existing path pre-fills the dialog's folder and file name.
                if (!String.IsNullOrEmpty(FilePath))
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(FilePath);
                    dlg.FileName = Path.GetFileName(FilePath);
                }

                var result = dlg.ShowDialog(this);
                if (result != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                writeFilePath = dlg.FileName;
            }

            // ファイルを保存
            bool succeed = saveDataFile(writeFilePath, dataInfo, graphInfo);
            if (succeed)
            {
                ProjectFileInfo = null;
                FilePath = writeFilePath;
                Text = GetFormTitle();
            }
        }

        /// <summary>
        /// DatraFile 管理クラスからデータを読み込みます
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>読み込んだデータ情報を返却します</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:一般的な例外の種類はキャッチしません", Justification = "データ量が多い可能性もあるので、情報を確認するか。")]
        private DataInfo loadDataFile(string filePath)
        {
            DataInfo result = null;
            try
            {
                // The file is opened in read mode and Read must run before any property is read
                // from dftFile.
                using (var dftFile = new DftFileManager())
                {
                    dftFile.Open(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding, DftFileManager.AccessMode.Read);
                    dftFile.Read();
                    result = new DataInfo();
                    result.DateTime = dftFile.Date;
                    result.Comment = dftFile.Comment;
                    // Stored names are parsed leniently, and unknown names fall back to
                    // Rectangular and None.
                    result.WindowFunc = getWindowFuncFromString(dftFile.WindowFunction);
                    result.PreProc = getPreProcFromString(dftFile.PreProcess);
                    result.GraphColor = dftFile.GraphColor;

                    result.AmpInfo.AxisNo = dftFile.AxisNo;
                    result.AmpInfo.AmpID = dftFile.AmpID;
                    result.AmpInfo.AxisName = dftFile.AxisName;
                    result.AmpInfo.AmpModel = dftFile.AmpModel;
                    result.AmpInfo.MotorModel = dftFile.MotorModel;

                    result.SourceInfo.Name = dftFile.DataName;
                    result.SourceInfo.Unit = dftFile.DataUnit;
                    result.SourceInfo.SamplingPeriod = dftFile.SamplingPeriod;
                    // Samples are copied into an array for SourceInfo.Values.
                    result.SourceInfo.Values = dftFile.SourceData.ToArray();
                    result.SourceInfo.StationaryValue = dftFile.StationaryValue;

                    // Cursor state is restored as saved; refreshGraph later brings the positions
                    // into range.
                    result.CursorInfo.Enebled = dftFile.CursorVisible;
                    result.CursorInfo.Pos1 = dftFile.CursorPosH1;
                    result.CursorInfo.Pos2 = dftFile.CursorPosH2;
                    result.CursorInfo.Color1 = dftFile.CrsorColorH1;
                    result.CursorInfo.Color2 = dftFile.CrsorColorH2;
                }
            }
            catch (SetupApplicationException ex)
            {
                // A SetupApplicationException shows its own message as a warning; any other error
                // is logged and shows the generic load error. Both paths return null.
                MessageManager.Show(this, ex.Message, Text, MessageManager.MessageType.Warning);
                result = null;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, FrmFFT.MsgID_FileLoadError, Text);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// DatraFile 管理クラスにデータを保存します
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="dataInfo">データ情報</param>
        /// <param name="graphInfo">グラフ情報</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:一般的な例外の種類はキャッチしません", Justification = "データ量が多い可能性もあるので、情報を確認するか。")]
        private bool saveDataFile(string filePath, DataInfo dataInfo, GraphInfo graphInfo)
        {
            bool succeed = false;
            try
            {
                using (var dftFile = new DftFileManager())
                {
                    // The file records the time of saving along with the application and database
                    // versions from the settings.
                    dftFile.Date = DateTime.Now;
                    dftFile.AppVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
                    dftFile.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;
                    dftFile.Comment = dataInfo.Comment;

                    dftFile.AxisNo = dataInfo.AmpInfo.AxisNo;
                    dftFile.AxisName = dataInfo.AmpInfo.AxisName;
                    dftFile.AmpID = dataInfo.AmpInfo.AmpID;
                    dftFile.AmpModel = dataInfo.AmpInfo.AmpModel;
                    dftFile.MotorModel = dataInfo.AmpInfo.MotorModel;

                    // Enum names are stored as text, which the two string parsers turn back into
                    // values on load.
                    dftFile.WindowFunction = dataInfo.WindowFunc.ToString();
                    dftFile.PreProcess = dataInfo.PreProc.ToString();
                    dftFile.GraphColor = dataInfo.GraphColor;

                    dftFile.CursorVisible = dataInfo.CursorInfo.Enebled;
                    dftFile.CursorPosH1 = dataInfo.CursorInfo.Pos1;
                    dftFile.CursorPosH2 = dataInfo.CursorInfo.Pos2;
                    dftFile.CrsorColorH1 = dataInfo.CursorInfo.Color1;
                    dftFile.CrsorColorH2 = dataInfo.CursorInfo.Color2;

                    dftFile.DataName = dataInfo.SourceInfo.Name;
                    dftFile.DataUnit = dataInfo.SourceInfo.Unit;
                    dftFile.SamplingPeriod = dataInfo.SourceInfo.SamplingPeriod;
                    dftFile.StationaryValue = dataInfo.SourceInfo.StationaryValue;
                    // Samples are appended one by one to the manager's source list.
                    foreach (var src in dataInfo.SourceInfo.Values)
                    {
                        dftFile.SourceData.Add(src);
                    }

                    // The computed spectrum is written only when graphInfo exists; otherwise the
                    // file holds only the source data.
                    if (graphInfo != null)
                    {
                        foreach (var psd in graphInfo.PSDValues)
                        {
                            dftFile.PsdData.Add(psd);
                        }
                        foreach (var freq in graphInfo.FreqValues)
                        {
                            dftFile.FreqData.Add(freq);
                        }
                    }

                    // The file is opened only after all properties are set, then written in one
                    // call.
                    dftFile.Open(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding, DftFileManager.AccessMode.Write);
                    dftFile.Write();
                    succeed = true;
                    // The change flag is cleared only after a successful write.
                    clearDataChanged();
                }
            }
            catch (SetupApplicationException ex)
            {
                // On failure the warning or generic message is shown and false is returned; the
                // change flag keeps its value.
                MessageManager.Show(this, ex.Message, Text, MessageManager.MessageType.Warning);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, FrmFFT.MsgID_FileSaveError, Text);
            }
            return succeed;
        }
        #endregion

        #region --- 画面コントロールイベントハンドラ ---
        /// <summary>
        /// データ補足コメントテキストのLostFocusイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dInfoCommentText_LostFocus(object sender, EventArgs e)
        {
            // Without data there is no comment to store.
            if (dataInfo == null)
            {
                return;
            }
            string val = dInfoCommentText.Text;
            // Marks a change only when the text differs from the stored comment.
            markDataChanged(dataInfo.Comment != val);
            dataInfo.Comment = val;
        }

        /// <summary>
        /// 「カーソル表示」チェックボタンのCheckChangedイベントハンドラーです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dCursorEnable_CheckedChanged(object sender, EventArgs e)
        {
            // This also makes the Checked=false set by updateFormControls in the no-data case do
            // nothing.
            if (dataInfo == null || graphInfo == null)
            {
                return;
            }
            // Any toggle with data present counts as a change.
            markDataChanged(true);
            dataInfo.CursorInfo.Enebled = dCursorEnable.Checked;
            // The graph cursor is updated first, because updateCursorValues reads the graph's
            // CursorVisible.
            refreshGraphCursor();
            updateCursorControls();
            updateCursorValues();
        }

        /// <summary>
        /// カーソル１移動スクロールバーのValueChangedイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dCursor1_Move_ValueChanged(object sender, EventArgs e)
        {
            // Value can equal Maximum, which is the bin count, so that position is filtered out
            // below.
            int val = dCursor1_Move.Value;

            // スクロールバーの最大値はデータ数と同じため、範囲をチェックする
            bool posIsInGraph = 0 <= val && val < graphInfo.FreqValues.Length && val < graphInfo.PSDValues.Length;
            // Only valid indices are stored and pushed to the graph.
            if (posIsInGraph)
            {
                markDataChanged(true);
                dataInfo.CursorInfo.Pos1 = val;
                refreshGraphCursor();
            }
        }

        /// <summary>
        /// カーソル２移動スクロールバーのValueChangedイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dCursor2_Move_ValueChanged(object sender, EventArgs e)
        {
            // Same range check for the second cursor.
            int val = dCursor2_Move.Value;

            // スクロールバーの最大値はデータ数と同じため、範囲をチェックする
            bool posIsInGraph = 0 <= val && val < graphInfo.FreqValues.Length && val < graphInfo.PSDValues.Length;
            if (posIsInGraph)
            {
                markDataChanged(true);
                dataInfo.CursorInfo.Pos2 = val;
                refreshGraphCursor();
            }
        }

        /// <summary>
        /// カーソル１の色を変更を行います
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dCursor1_ColorLegend_Click(object sender, EventArgs e)
        {
            // カラー選択
            selectColor(dataInfo.CursorInfo.Color1, (newColor) =>
            {
                // Runs only when the dialog returned OK with a different colour.
                markDataChanged(true);
                // The BackColorChanged lambda from initFormControls copies this colour to the
                // graph-area legend.
                dCursor1_ColorLegend.BackColor = newColor;

                var settingsManager = ApplicationSettingsManager.Instance;
                // Stored in the settings so the next data built from the caller starts with this
                // colour.
                settingsManager.TCursorColors[0] = newColor;

                // The colour goes into dataInfo so it is saved, then to the graph cursor.
                dataInfo.CursorInfo.Color1 = newColor;
                refreshGraphCursor();
            });
        }

        /// <summary>
        /// カーソル２の色を変更を行います
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dCursor2_ColorLegend_Click(object sender, EventArgs e)
        {
            // カラー選択
            selectColor(dataInfo.CursorInfo.Color2, (newColor) =>
            {
                markDataChanged(true);
                dCursor2_ColorLegend.BackColor = newColor;

                var settingsManager = ApplicationSettingsManager.Instance;
                settingsManager.TCursorColors[1] = newColor;

                dataInfo.CursorInfo.Color2 = newColor;
                refreshGraphCursor();
            });
        }

        /// <summary>
        /// 波形データの色を変更を行います
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dGraphColorLegend_Click(object sender, EventArgs e)
        {
            // カラー選択
            selectColor(dataInfo.GraphColor, (newColor) =>
            {
                // Same pattern for the curve colour, stored in the settings as the default graph
                // colour.
                markDataChanged(true);
                dGraphColorLegend.BackColor = newColor;

                var settingsManager = ApplicationSettingsManager.Instance;
                settingsManager.DftGraphColor = newColor;

                dataInfo.GraphColor = newColor;
                // The curve colour is applied directly without recomputing the spectrum.
                dFFTGraph.DataColor = newColor;
            });
        }

        /// <summary>
        /// 表示レンジ選択コンボボックスのIndexChangedイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dGraphRangeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the combo box has no binding, e.g. during the rebinding
            // in updateFormControls.
            if (dGraphRangeSelect.SelectedValue == null)
            {
                return;
            }
            // Only the graph's range changes; graphInfo and the saved file keep the computed
            // default.
            dFFTGraph.GraphVertRange = (double)dGraphRangeSelect.SelectedValue;
        }

        /// <summary>
        /// グラフコントロールの縦レンジを自動設定のボタン押下イベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dGraphRangeAuto_Click(object sender, EventArgs e)
        {
            // Restores the range and offset computed by makeGraphInfo.
            if (dataInfo == null || graphInfo == null)
            {
                return;
            }

            // The range is restored only when candidates exist.
            if (graphInfo.RangeItems != null)
            {
                dGraphRangeSelect.SelectedIndex = graphInfo.RangeIndex;
            }
            // Setting the spinner raises its ValueChanged, which applies the offset to the graph.
            dGraphOffsetValue.Value = (decimal)graphInfo.OffsetValue;
        }

        /// <summary>
        /// グラフ表示オフセットのValueChangedイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dGraphOffsetValue_ValueChanged(object sender, EventArgs e)
        {
            // The spinner value goes straight to the graph; it is not stored in dataInfo.
            dFFTGraph.GraphVertOffset = (double)dGraphOffsetValue.Value;
        }

        /// <summary>
        /// グラフのカーソル移動完了を監視するイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dFFTGraph_CursorMoved(object sender, CursorMovedEventArgs e)
        {
            // Cursor moves on an empty graph are ignored.
            if (dataInfo == null)
            {
                return;
            }

            // データが更新しているかどうか確認
            markDataChanged(dataInfo.CursorInfo.Pos1 == dFFTGraph.CursorPosH1);
            markDataChanged(dataInfo.CursorInfo.Pos2 == dFFTGraph.CursorPosH2);

            // フォーム変数に反映するかどうかを判断して反映
            if (e.CursorType == GraphFFT.CursorType.H1)
            {
                // The event tells which cursor moved. Setting the scroll bar raises its
                // ValueChanged, which stores the same position again and refreshes the graph
                // cursor.
                dataInfo.CursorInfo.Pos1 = dFFTGraph.CursorPosH1;
                dCursor1_Move.Value = dFFTGraph.CursorPosH1;
            }
            if (e.CursorType == GraphFFT.CursorType.H2)
            {
                dataInfo.CursorInfo.Pos2 = dFFTGraph.CursorPosH2;
                dCursor2_Move.Value = dFFTGraph.CursorPosH2;
            }

            // カーソル位置表示を更新する
            updateCursorValues();
        }
        #endregion

        #region --- 窓関数ロジック用メソッド ---
        /// <summary>
        /// 窓関数の処理を行います
        /// </summary>
        /// <param name="orgData">処理対象データ</param>
        /// <param name="preProc">データの前処理</param>
        /// <returns>処理後のデータを返却します</returns>
        private Complex[] windowRectangular(decimal[] orgData, DataPreProcesser preProc)
        {
            // Only Real is set; the imaginary part keeps the value that a new array element starts
            // with.
            var result = new Complex[orgData.Length];
            for (int i = 0; i < orgData.Length; i++)
            {
                // Pre-processing happens in decimal and the result is cast to double for the DFT.
                result[i].Real = (double)preProc(orgData[i]);
            }
            return result;
        }

        /// <summary>
        /// 窓関数の処理を行います
        /// </summary>
        /// <param name="orgData">処理対象データ</param>
        /// <param name="preProc">データの前処理</param>
        /// <returns>処理後のデータを返却します</returns>
        private Complex[] windowHanning(decimal[] orgData, DataPreProcesser preProc)
        {
            var result = new Complex[orgData.Length];
            for (int i = 0; i < orgData.Length; i++)
            {
                // The Hann weight is 0.5 - 0.5cos(2πi/N); with N=8, i=0 gives 0, i=2 gives 0.5,
                // i=4 gives 1 and i=7 gives about 0.146, since the period is N.
                var cosV = Math.Cos(2 * Math.PI * i / orgData.Length);
                result[i].Real = (0.5 - (0.5 * cosV)) * (double)preProc(orgData[i]);
            }
            return result;
        }

        /// <summary>
        /// 窓関数の処理を行います
        /// </summary>
        /// <param name="orgData">処理対象データ</param>
        /// <param name="preProc">データの前処理</param>
        /// <returns>処理後のデータを返却します</returns>
        private Complex[] windowHamming(decimal[] orgData, DataPreProcesser preProc)
        {
            var result = new Complex[orgData.Length];
            for (int i = 0; i < orgData.Length; i++)
            {
                var cosV = Math.Cos(2 * Math.PI * i / orgData.Length);
                // The Hamming weight is 0.54 - 0.46cos(2πi/N); with N=8, i=0 gives 0.08 and i=4
                // gives 1.0.
                result[i].Real = (0.54 - (0.46 * cosV)) * (double)preProc(orgData[i]);
            }
            return result;
        }
        #endregion

        #region --- 印刷系メソッド ---
        /// <summary>
        /// 印刷処理用のPrintDocumentを生成します
        /// </summary>
        /// <returns>印刷用オブジェクトを返却します</returns>
        private PrintDocument makePrintDocument()
        {
            // Each call builds a new document, so settings changed in page setup apply to the next
            // print or preview.
            var printDoc = new PrintDocument();
            printDoc.DocumentName = Resources.PrintDocumentName;

            // ApplicationSettingsManager の settingsManager.PrintPageSettings["DFT"]
            // 各々に設定された設定情報から用紙サイズなどの情報を取得
            // なお、「ページ設定」で編集できるのはページ余白のみです。
            var settingsManager = ApplicationSettingsManager.Instance;
            // The margins come from the FFT settings, while orientation comes from the shared
            // settings, the same split as in page setup.
            var pageSettings = settingsManager.PrintPageSettings[ApplicationSettingsManager.FuncType.FFT];
            printDoc.DefaultPageSettings = pageSettings;

            var pageSettings2 = settingsManager.PrintPageSettings[ApplicationSettingsManager.FuncType.Common]; 
            printDoc.DefaultPageSettings.Landscape = pageSettings2.Landscape;

            // Each page renders a fresh image of the current display; HasMorePages stays false, so
            // the output is a single page.
            printDoc.PrintPage += (s, a) =>
            {
                using (var bmp = createGraphImage(Size.Empty))
                {
                    var sizeRect = a.MarginBounds.GetInscribedCenter(bmp.Size.Width, bmp.Size.Height);
                    // The image is disposed after it has been drawn onto the page.
                    a.Graphics.DrawImage(bmp, sizeRect); // 余白内の中央に納まるように貼付
                }
            };
            return printDoc;
        }
        #endregion

        #region --- 画像出力系メソッド ---
        /// <summary>
        /// グラフおよび情報を含めたイメージを生成します
        /// </summary>
        /// <param name="imageSize">イメージの大きさ</param>
        /// <returns>生成したイメージを返却します</returns>
        private Bitmap createGraphImage(Size imageSize)
        {
            // An off-screen PrintPanel is filled with copies of the visible values, so the image
            // shows what the form shows.
            var tmpPanel = new PrintPanel();
            // An empty size keeps the panel's own designer size; both callers pass Size.Empty.
            if (!imageSize.IsEmpty)
            {
                tmpPanel.Size = imageSize;
            }
            // Pane visibility, legends, range, offset and source texts are copied as displayed
            // text, not recomputed.
            tmpPanel.dInformationPane.Visible = dInformationPane.Visible;
            tmpPanel.dCursorEnable.Checked = dCursorEnable.Checked;
            tmpPanel.dCursor_PowerUnit.Text = dCursor_PowerUnit.Text;
            tmpPanel.dCursor1_ColorLegend.BackColor = dCursor1_ColorLegend.BackColor;
            tmpPanel.dCursor1_FreqValue.Text = dCursor1_FreqValue.Text;
            tmpPanel.dCursor1_PowerValue.Text = dCursor1_PowerValue.Text;
            tmpPanel.dCursor2_ColorLegend.BackColor = dCursor2_ColorLegend.BackColor;
            tmpPanel.dCursor2_FreqValue.Text = dCursor2_FreqValue.Text;
            tmpPanel.dCursor2_PowerValue.Text = dCursor2_PowerValue.Text;
            tmpPanel.dGraphColorLegend.BackColor = dGraphColorLegend.BackColor;
            tmpPanel.dGraphRangeValue.Text = dGraphRangeSelect.Text;
            tmpPanel.dGraphOffsetValue.Text = dGraphOffsetValue.Text;
            tmpPanel.dGraphOffsetUnit.Text = dGraphOffsetUnit.Text;
            tmpPanel.dSrcInfoDataNameValue.Text = dSrcInfoDataNameValue.Text;
            tmpPanel.dSrcInfoSamplePeriodValue.Text = dSrcInfoSamplePeriodValue.Text;
            tmpPanel.dSrcInfoDataPointsValue.Text = dSrcInfoDataPointsValue.Text;
            tmpPanel.dInfoCommentText.Text = dInfoCommentText.Text;
            tmpPanel.dAmpMotorModel.AmpTypeName = ampMotorTypeFlame.AmpTypeName;
            tmpPanel.dAmpMotorModel.MotorTypeName = ampMotorTypeFlame.MotorTypeName;
            // The date printed is the date of rendering.
            tmpPanel.dPrintDate.Text = DateTime.Now.ToShortDateString();
            tmpPanel.dStateInfoLabel.Text = dStateInfoLabel.Text;
            tmpPanel.dGraphAreaCursorPanel.Visible = dGraphAreaCursorPanel.Visible;
            tmpPanel.dGraphAreaCursor1_ColoeLegend.BackColor = dGraphAreaCursor1_ColoeLegend.BackColor;
            tmpPanel.dGraphAreaCursor1_ColoeLegend.Text = dGraphAreaCursor1_ColoeLegend.Text;
            tmpPanel.dGraphAreaCursor1_FreqValue.Text = dGraphAreaCursor1_FreqValue.Text;
            tmpPanel.dGraphAreaCursor1_FreqUnit.Text = dGraphAreaCursor1_FreqUnit.Text;
            tmpPanel.dGraphAreaCursor1_PowerValue.Text = dGraphAreaCursor1_PowerValue.Text;
            tmpPanel.dGraphAreaCursor1_PowerUnit.Text = dGraphAreaCursor1_PowerUnit.Text;
            tmpPanel.dGraphAreaCursor2_ColoeLegend.BackColor = dGraphAreaCursor2_ColoeLegend.BackColor;
            tmpPanel.dGraphAreaCursor2_ColoeLegend.Text = dGraphAreaCursor2_ColoeLegend.Text;
            tmpPanel.dGraphAreaCursor2_FreqValue.Text = dGraphAreaCursor2_FreqValue.Text;
            tmpPanel.dGraphAreaCursor2_FreqUnit.Text = dGraphAreaCursor2_FreqUnit.Text;
            tmpPanel.dGraphAreaCursor2_PowerValue.Text = dGraphAreaCursor2_PowerValue.Text;
            tmpPanel.dGraphAreaCursor2_PowerUnit.Text = dGraphAreaCursor2_PowerUnit.Text;

            try
            {
                // Graph appearance, data and cursors are copied between DrawSuspend and DrawResume
                // so the panel graph redraws once.
                tmpPanel.dFFTGraph.DrawSuspend();
                tmpPanel.dFFTGraph.VertCaptionFont = dFFTGraph.VertCaptionFont;
                tmpPanel.dFFTGraph.VertCaptionSideways = dFFTGraph.VertCaptionSideways;
                tmpPanel.dFFTGraph.VertCaptionText = dFFTGraph.VertCaptionText;
                tmpPanel.dFFTGraph.VertCaptionText = dFFTGraph.VertCaptionText;
                tmpPanel.dFFTGraph.VertCaptionVisible = dFFTGraph.VertCaptionVisible;
                tmpPanel.dFFTGraph.VertCaptionWidth = dFFTGraph.VertCaptionWidth;
                tmpPanel.dFFTGraph.VertScaleBrinkSurppress = dFFTGraph.VertScaleBrinkSurppress;
                tmpPanel.dFFTGraph.VertScaleDecimalPoints = dFFTGraph.VertScaleDecimalPoints;
                tmpPanel.dFFTGraph.VertScaleExpression = dFFTGraph.VertScaleExpression;
                tmpPanel.dFFTGraph.VertScaleFont = dFFTGraph.VertScaleFont;
                tmpPanel.dFFTGraph.VertScaleVisible = dFFTGraph.VertScaleVisible;
                tmpPanel.dFFTGraph.VertScaleWidth = dFFTGraph.VertScaleWidth;
                tmpPanel.dFFTGraph.HorzCaptionFont = dFFTGraph.HorzCaptionFont;
                tmpPanel.dFFTGraph.HorzCaptionHeight = dFFTGraph.HorzCaptionHeight;
                tmpPanel.dFFTGraph.HorzCaptionText = dFFTGraph.HorzCaptionText;
                tmpPanel.dFFTGraph.HorzCaptionVisible = dFFTGraph.HorzCaptionVisible;
                tmpPanel.dFFTGraph.HorzScaleBrinkSurppress = dFFTGraph.HorzScaleBrinkSurppress;
                tmpPanel.dFFTGraph.HorzScaleDecimalPoints = dFFTGraph.HorzScaleDecimalPoints;
                tmpPanel.dFFTGraph.HorzScaleExpression = dFFTGraph.HorzScaleExpression;
                tmpPanel.dFFTGraph.HorzScaleFont = dFFTGraph.HorzScaleFont;
                tmpPanel.dFFTGraph.HorzScaleHeight = dFFTGraph.HorzScaleHeight;
                tmpPanel.dFFTGraph.HorzScaleVisible = dFFTGraph.HorzScaleVisible;
                tmpPanel.dFFTGraph.GraphBaseGridColor = dFFTGraph.GraphBaseGridColor;
                tmpPanel.dFFTGraph.GraphBaseGridDashStyle = dFFTGraph.GraphBaseGridDashStyle;
                tmpPanel.dFFTGraph.GraphBorderColor = dFFTGraph.GraphBorderColor;
                tmpPanel.dFFTGraph.GraphBorderVisible = dFFTGraph.GraphBorderVisible;
                tmpPanel.dFFTGraph.GraphGridColor = dFFTGraph.GraphGridColor;
                tmpPanel.dFFTGraph.GraphGridDashStyle = dFFTGraph.GraphGridDashStyle;
                tmpPanel.dFFTGraph.GraphVertDivisions = dFFTGraph.GraphVertDivisions;
                tmpPanel.dFFTGraph.GraphVertOffset = dFFTGraph.GraphVertOffset;
                tmpPanel.dFFTGraph.GraphVertRange = dFFTGraph.GraphVertRange;
                tmpPanel.dFFTGraph.DataColor = dFFTGraph.DataColor;
                tmpPanel.dFFTGraph.DataDashStyle = dFFTGraph.DataDashStyle;
                tmpPanel.dFFTGraph.DataHorzValues = dFFTGraph.DataHorzValues;
                tmpPanel.dFFTGraph.DataVertValues = dFFTGraph.DataVertValues;
                tmpPanel.dFFTGraph.DataVisible = dFFTGraph.DataVisible;
                tmpPanel.dFFTGraph.CursorColorH1 = dFFTGraph.CursorColorH1;
                tmpPanel.dFFTGraph.CursorColorH2 = dFFTGraph.CursorColorH2;
                tmpPanel.dFFTGraph.CursorPosH1 = dFFTGraph.CursorPosH1;
                tmpPanel.dFFTGraph.CursorPosH2 = dFFTGraph.CursorPosH2;
                tmpPanel.dFFTGraph.CursorVisible = dFFTGraph.CursorVisible;
            }
            finally
            {
                tmpPanel.dFFTGraph.DrawResume();
            }

            // CreateControl gives the panel its handles before DrawToBitmap renders it.
            tmpPanel.CreateControl();

            // The caller owns the returned bitmap and disposes it.
            var bmp = new Bitmap(tmpPanel.Width, tmpPanel.Height);
            tmpPanel.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        /// <summary>
        /// カラーダイアログを開き、ユーザーが選択した色を取得する
        /// </summary>
        /// <param name="orgColor">初期色</param>
        /// <param name="onChanged">カラー選択ダイアログの結果、色が変更されていた場合に呼ばれる関数。引数に選択された色が渡される。</param>
        private void selectColor(Color orgColor, Action<Color> onChanged)
        {
            using (var dlg = new ColorDialog())
            {
                // The dialog opens on the current colour with the full palette allowed.
                dlg.AnyColor = true;
                dlg.Color = orgColor;
                var dr = dlg.ShowDialog(this);
                // The callback runs only on OK with a colour different from the original.
                if (dr == System.Windows.Forms.DialogResult.OK && !orgColor.Equals(dlg.Color))
                {
                    onChanged(dlg.Color);
                }
            }
        }
        #endregion

        #region --- 文字列-Enum変換メソッド ---
        /// <summary>
        /// 文字列情報から窓関数の情報へ変換します
        /// </summary>
        /// <param name="funcName">関数名</param>
        /// <returns>窓関数の情報を返却します</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:一般的な例外の種類はキャッチしません", Justification = "不正なデータを返却する設計のため")]
        private WindowFuncType getWindowFuncFromString(string funcName)
        {
            // Rectangular is the result when the stored name cannot be parsed.
            var result = WindowFuncType.Rectangular;
            try
            {
                // Enum.Parse is case-sensitive and throws for null, empty or unknown names, so
                // those cases fall back to the default.
                result = (WindowFuncType)Enum.Parse(typeof(WindowFuncType), funcName);
            }
            catch
            {
                // 読込失敗はありえる。
            }

            return result;
        }

        /// <summary>
        /// 文字列情報からデータの前処理の情報へ変換します
        /// </summary>
        /// <param name="funcName">前処理名</param>
        /// <returns>データの前処理の情報を返却します</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:一般的な例外の種類はキャッチしません", Justification = "不正なデータを返却する設計のため")]
        private PreProcessType getPreProcFromString(string funcName)
        {
            // None is the result when the stored name cannot be parsed.
            var result = PreProcessType.None;
            try
            {
                result = (PreProcessType)Enum.Parse(typeof(PreProcessType), funcName);
            }
            catch
            {
                // 読込失敗はありえる。
            }

            return result;
        }
        #endregion

        #region --- DataChanged管理メソッド ---
        /// <summary>
        /// データが変更されているかどうか
        /// </summary>
        /// <returns>変更されていた場合はtrueを返却します</returns>
        private bool isDataChanged()
        {
            // Read only by confirmSaveChanges.
            return dataChanged;
        }
        /// <summary>
        /// データ変更フラグを落とします
        /// </summary>
        private void clearDataChanged()
        {
            // Called after loading and after a successful save.
            dataChanged = false;
        }
        /// <summary>
        /// データ変更フラグを状態に応じて変更します
        /// </summary>
        /// <param name="isChanged">データが変更されているかどうか</param>
        private void markDataChanged(bool isChanged)
        {
            // The flag is sticky: a true mark stays true until clearDataChanged, so true followed
            // by false still leaves it true.
            dataChanged = dataChanged ? true : isChanged;
        }
        #endregion

        #region --- 小数点以下桁数を求める ---
        /// <summary>
        /// 小数点以下桁数を求める
        /// </summary>
        /// <param name="val">対象の値</param>
        /// <returns>小数点以下の桁数を返却します</returns>
        private int getPointUnderLen(double val)
        {
            // Counts the digits after the point in the value's ToString form, ignoring trailing
            // zeros.
            var result = 0;
            // 0.005 gives "0.005", so 3 digits; 1000 trims to "1" with no point, so 0 digits; 0.1
            // gives 1 digit.
            var decimalStr = val.ToString().TrimEnd('0') ;
            int pointPos = decimalStr.IndexOf('.');
            if(pointPos != -1)
            {
                result = decimalStr.Substring(pointPos + 1).Length;
            }
            return result;
        }
        #endregion

    }
}
