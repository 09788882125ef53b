/*
 * Draws a frequency-response graph of gain and phase against a logarithmic frequency axis, built
 * from lists of MeasureResultData stored under integer keys. Almost every setter and public method
 * ends in DrawGraphic, which recomputes the pixel scales, reallocates an off-screen buffer, and
 * draws the grid, curves, markers, torque-limit trace, frequency markers and T1/T2 cursors. It
 * then copies the buffer to the screen and refreshes any attached scale controls. OnPaint only
 * re-renders that buffer. Mouse presses and drags become CursorMoved events carrying the nearest
 * data index of the foremost graph. Suspend and Resume let a caller batch many changes into one
 * redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using GraphScale = CalvaVik.SetupSystem.SS06000.Graph.GraphScale;
using CursorMovedEventHandler = CalvaVik.SetupSystem.SS06000.Graph.CursorMovedEventHandler;
using CursorMovedEventArgs = CalvaVik.SetupSystem.SS06000.Graph.CursorMovedEventArgs;
using TVCusors = CalvaVik.SetupSystem.SS06000.Graph.TVCusors;

namespace CalvaVik.SetupSystem.SS06300.Graph
{
    /// <summary>
    /// User control that owns the graph data, the gain and phase scaling state, and the off-screen
    /// buffer they are drawn into. Two WaveInfo instances hold the vertical scale for gain and for
    /// phase. Horizontal scaling (divWidth) is shared by both curves and by every vertical line
    /// drawn.
    /// </summary>
    public class GraphAnalysis : UserControl
    {
        /// <summary>
        /// One stored graph: its visibility flag, its measured samples and the key it was added
        /// under. The samples list is the caller's list itself, not a copy, so later changes to it
        /// show on the next redraw.
        /// </summary>
        public class InfoGraphData
        {
            public bool IsVisible;
            public List<MeasureResultData> Datas;
            public int Index = -1;
            public InfoGraphData(int index, bool visible, List<MeasureResultData> mDatas)
            {
                Index = index;
                IsVisible = visible;
                Datas = mDatas;
            }
        }
        /// <summary>
        /// Shape used to draw a marker point; None, or any value without a case in drawMarkerImage,
        /// draws nothing.
        /// </summary>
        public enum MarkerShapeType
        {
            None,
            Circle,
            Square,
        }

        #region クラス定数宣言　　　定数：　const double
        /// <summary>
        /// Alpha (out of 255) applied to every curve except the foremost one, so background graphs
        /// appear faded behind it.
        /// </summary>
        public const int     CLEAR_COLOR = 60;

        /// <summary>
        /// Initial display frequency range in Hz; SetDisplayFreqRange replaces it.
        /// </summary>
        public const double HZ_MIN = 0.1;
        public const double HZ_MAX = 20000;
        /// <summary>
        /// Used by InitControls as the initial gain value per grid division.
        /// </summary>
        private const int HZ_COEFFI = 10;
        /// <summary>
        /// Highest index of the horizontal grid lines, so 13 lines (0 to 12) are drawn, spaced by
        /// the gain DivHeight.
        /// </summary>
        private const int NUM_DIV = 12;
        /// <summary>
        /// Default value per division; PhaseRange is the phase equivalent, so six divisions above
        /// and below zero cover ±180°.
        /// </summary>
        public const byte DefaultRange = 10;
        public const byte PhaseRange = 30;
        public const int DefaultOffset = 0;
        /// <summary>
        /// Phase offset used by the 0–360° mode: with 6 divisions over and 6 under, an offset of −6
        /// gives ZeroPositionY = (6 − (−6)) × divHeight, i.e. the bottom edge, so the 12 divisions
        /// of 30° span 0 to 360°.
        /// </summary>
        public const int PhaseScaleOffset0_360 = -6;

        public const int OffsetPhase0_360 = 360;
        #endregion

        #region Event 宣言

        /// <summary>
        /// カーソル移動イベント
        /// </summary>
        public event CursorMovedEventHandler CursorMoved;
        #endregion

        #region private member variable 宣言
        /// <summary>
        /// Dashed pen for minor grid lines; the solid pen below marks decade lines and the gain
        /// zero line. The dash style is set in the constructor.
        /// </summary>
        private Pen penDashBack = new Pen(Color.LightGray);
        private Pen penLineBack = new Pen(Color.LightGray);
        /// <summary>
        /// Horizontal pixels per decade of frequency, recomputed by DrawGraphic from the control
        /// width and the display range.
        /// </summary>
        private double divWidth = 1;

        /// <summary>
        /// bg is the off-screen buffer every draw method writes into. It is allocated on gTarget, a
        /// Graphics for this control, and recreated on every DrawGraphic call.
        /// </summary>
        private BufferedGraphics bg;
        private Graphics gTarget;
        private BufferedGraphicsContext con;

        /// <summary>
        /// Graphs by key. Key 0 survives ClrFileGraphData, while every other key is removed there.
        /// </summary>
        private Dictionary<int, InfoGraphData> graphDatas = new Dictionary<int, InfoGraphData>();
        /// <summary>
        /// Key of the graph drawn opaque and with markers and torque limit; cursor positions,
        /// DataCount and frequency markers all index into this graph's samples. A key that is not
        /// in graphDatas makes DataCount 0.
        /// </summary>
        private int foremostGraph;		// Current DataIndex
        private double stringOffset;	// 右端数値の半分の高さ。右端数値には使用しないが、他のダイアログにあるから作成。

        private GraphAnalysis.WaveInfo wInfoGain;
        private GraphAnalysis.WaveInfo wInfoPhase;

        private double displayFreqMin = HZ_MIN;		// 表示周波数最小値
        private double displayFreqMax = HZ_MAX;		// 表示周波数最大値

        /// <summary>
        /// While true, DrawGraphic returns at once; Resume clears it and redraws.
        /// </summary>
        private bool isSuspend;
        /// <summary>
        /// Selects the Close fields instead of the Open fields of each sample in getGainVal and
        /// getPhaseVal.
        /// </summary>
        private bool isCloseVisible;//open状態かclose状態かを判断する
        private bool isTorqueLimitVisible;

        private GraphScaleTorqueLimit scaleTorqueLimit;
        private GraphHScaleAnalysis hScaleControl;

        /// <summary>
        /// Last value given to SetMarkerPos, returned unchanged by GetMarkerPos, including null.
        /// </summary>
        private SysAna.DataGainPhase3dBInfo dataGainPhase3DBInfo;

        // Phase 表示を 0～360° にするかどうか
        private bool isPhaseScale0_360;

        // 時間軸
        private bool isT1Visible;
        /// <summary>
        /// Index into the foremost graph's samples at which the T1 cursor is drawn; iT2Point does
        /// the same for T2.
        /// </summary>
        private int iT1Point;
        private Color clrT1 = Color.LightGreen;

        private bool isT2Visible;
        private int iT2Point;
        private Color clrT2 = Color.LightYellow;

        /// <summary>
        /// Vertical frequency markers; null means none are drawn. The list is held by reference, so
        /// changes to it appear only on the next redraw.
        /// </summary>
        private List<FreqMarker> freqMarkers;
        #endregion

        #region Ｃｏｍｐｏｎｅｎｔ変数

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public GraphAnalysis()
        {
            // UserPaint with AllPaintingInWmPaint, together with the empty OnPaintBackground,
            // leaves all painting to OnPaint, which only copies the buffer.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            this.con = BufferedGraphicsManager.Current;
            this.penDashBack.DashStyle = DashStyle.Dash;

            // The buffer must exist before MeasureString because the measurement uses its
            // Graphics; at this point it is sized to the control's default size.
            initBuffer();
            stringOffset = Math.Ceiling(bg.Graphics.MeasureString("0", Font).Height / 2);

            // OnResize calls Resize on both WaveInfo objects, so they are created before
            // InitializeComponent, which applies resources that can change the control's size.
            wInfoGain = new WaveInfo(this);
            wInfoPhase = new WaveInfo(this);

            InitializeComponent();

            // Sets the default division counts, ranges, offsets and marker settings for both
            // curves and recalculates their heights.
            InitControls();
        }
        #endregion

        #region Property

        /// <summary>
        /// Gain の OverLine
        /// </summary>
        public byte OverLineGain
        {
            get
            {
                return wInfoGain.OverLine;
            }
            set
            {
                // The OverLine setter recalculates DivHeight and the zero position.
                // UpdateScaleControl pushes the new layout to the attached scale only if something
                // it tracks changed, and DrawGraphic repaints. The other OverLine and UnderLine
                // setters below follow the same pattern.
                wInfoGain.OverLine = value;
                wInfoGain.UpdateScaleControl();
                DrawGraphic();
            }
        }

        /// <summary>
        /// Phase の OverLine
        /// </summary>
        public byte OverLinePhase
        {
            get
            {
                return wInfoPhase.OverLine;
            }
            set
            {
                wInfoPhase.OverLine = value;
                wInfoPhase.UpdateScaleControl();
                DrawGraphic();
            }
        }

        /// <summary>
        /// Gain の UnderLine
        /// </summary>
        public byte UnderLineGain
        {
            get
            {
                return wInfoGain.UnderLine;
            }
            set
            {
                wInfoGain.UnderLine = value;
                wInfoGain.UpdateScaleControl();
                DrawGraphic();
            }
        }

        /// <summary>
        /// Phase の UnderLine
        /// </summary>
        public byte UnderLinePhase
        {
            get
            {
                return wInfoPhase.UnderLine;
            }
            set
            {
                wInfoPhase.UnderLine = value;
                wInfoPhase.UpdateScaleControl();
                DrawGraphic();
            }
        }

        /// <summary>
        /// Gain の Offset
        /// </summary>
        public sbyte OffsetGain
        {
            get
            {
                return wInfoGain.Offset;
            }
            set
            {
                // Offset is clamped by WaveInfo to −UnderLine..OverLine divisions; for gain with 3
                // over and 9 under, setting 5 stores 3.
                wInfoGain.Offset = value;
                wInfoGain.UpdateScaleControl();
                DrawGraphic();
            }
        }

        /// <summary>
        /// Phase の Offset
        /// </summary>
        public sbyte OffsetPhase
        {
            get
            {
                return wInfoPhase.Offset;
            }
            set
            {
                wInfoPhase.Offset = value;
                wInfoPhase.UpdateScaleControl();
                DrawGraphic();
            }
        }

        /// <summary>
        /// Gain の 範囲切替　default = ±10
        /// </summary>
        public byte RangeGain
        {
            get
            {
                return wInfoGain.Range;
            }
            set
            {
                // Range is the value represented by one grid division. It enters the y formula as
                // val × DivHeight / Range, so doubling it halves the curve's height.
                wInfoGain.Range = value;
                wInfoGain.UpdateScaleControl();
                DrawGraphic();
            }
        }

        /// <summary>
        /// Phase の 範囲切替　default = ±30
        /// </summary>
        public byte RangePhase
        {
            // Read-only; the phase range is set only in InitControls.
            get
            {
                return wInfoPhase.Range;
            }
        }

        /// <summary>
        /// Gain の ScaleControl の設定、取得
        /// </summary>
        public GraphScale ControlScaleGain
        {
            set
            {
                // Assigning a scale control immediately pushes the current layout to it through
                // WaveInfo.Scale.
                wInfoGain.Scale = value;
            }
            get
            {
                return wInfoGain.Scale;
            }
        }

        /// <summary>
        /// Phase の ScaleControl の設定、取得
        /// </summary>
        public GraphScale ControlScalePhase
        {
            set
            {
                wInfoPhase.Scale = value;
            }
            get
            {
                return wInfoPhase.Scale;
            }
        }

        /// <summary>
        /// TorqueLimit の ScaleControl の設定、取得
        /// </summary>
        public GraphScaleTorqueLimit ControlScaleTorqueLimit
        {
            set
            {
                scaleTorqueLimit = value;
            }
            get
            {
                return scaleTorqueLimit;
            }
        }

        /// <summary>
        /// HScale の設定、取得
        /// </summary>
        public GraphHScaleAnalysis ControlHScale
        {
            set
            {
                hScaleControl = value;
            
                // Gives a newly attached horizontal scale the current pixels-per-decade at once;
                // its minimum and maximum are set on the next DrawGraphic.
                if (hScaleControl != null)
                    hScaleControl.DivWidth = (decimal)divWidth;
            }
            get
            {
                return hScaleControl;
            }
        }

        /// <summary>
        /// 波形データの取得
        /// </summary>
        public int GraphCount
        {
            get
            {
                return this.graphDatas.Count;
            }
        }

        public int DataCount
        {
            get 
            {
                int count = 0;
                // Counts samples of the foremost graph only, and is 0 when that key is not stored;
                // the index checks in drawMarker, drawFreqMarker, getTX and GetCursorPoint all
                // rely on it.
                if (this.graphDatas.ContainsKey(this.foremostGraph))
                    count = this.graphDatas[this.foremostGraph].Datas.Count;
                
                return count;
            }
        }

        /// <summary>
        /// Foremost の設定
        /// </summary>
        public int ForemostGraph
        {
            set
            {
                // Any key is accepted; an unknown key makes DataCount 0, so cursors, markers and
                // frequency markers have no samples to index.
                this.foremostGraph = value;
                DrawGraphic();
            }
            get
            {
                return this.foremostGraph;
            }
        }

        /// <summary>
        /// close特性を出力するか
        /// </summary>
        public bool IsCloseVisible
        {
            set
            {
                this.isCloseVisible = value;
                DrawGraphic();
            }
            get
            {
                return this.isCloseVisible;
            }
        }

        /// <summary>
        /// Phase 表示を 0～360° にするかどうか
        /// </summary>
        public bool IsPhaseScale0_360
        {
            get
            {
                return this.isPhaseScale0_360;
            }
        }

        /// <summary>
        /// Gain 表示
        /// </summary>
        public bool IsVisibleGain
        {
            get
            {
                return wInfoGain.IsVisible;
            }
            set
            {
                wInfoGain.IsVisible = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// Phase 表示
        /// </summary>
        public bool IsVisiblePhase
        {
            get
            {
                return wInfoPhase.IsVisible;
            }
            set
            {
                wInfoPhase.IsVisible = value;
                DrawGraphic();
            }
        }

        public bool IsTorqueLimitVisible
        {
            get { return this.isTorqueLimitVisible; }
        }

        /// <summary>
        /// T1 表示
        /// </summary>
        public bool T1Visible
        {
            get
            {
                return this.isT1Visible;
            }
            set
            {
                this.isT1Visible = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// T1 データ点
        /// </summary>
        public int T1Point
        {
            get
            {
                return this.iT1Point;
            }
            set
            {
                // Redraws only when T1 is shown, since a hidden cursor changes nothing on screen;
                // T2Point and both color setters work the same way.
                this.iT1Point = value;
                
                if(this.isT1Visible)
                    DrawGraphic();
            }
        }

        /// <summary>
        /// T1 カラー
        /// </summary>
        public Color T1Color
        {
            get
            {
                return this.clrT1;
            }
            set
            {
                this.clrT1 = value;
                
                if(this.isT1Visible)
                    DrawGraphic();
            }
        }

        /// <summary>
        /// T2 表示
        /// </summary>
        public bool T2Visible
        {
            get
            {
                return isT2Visible;
            }
            set
            {
                isT2Visible = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// T2 データ点
        /// </summary>
        public int T2Point
        {
            get
            {
                return iT2Point;
            }
            set
            {
                iT2Point = value;

                if (this.isT2Visible) 
                    DrawGraphic();
            }
        }

        /// <summary>
        /// T2 カラー
        /// </summary>
        public Color T2Color
        {
            get
            {
                return this.clrT2;
            }
            set
            {
                clrT2 = value;

                if (this.isT2Visible)
                    DrawGraphic();
            }
        }

        /// <summary>
        /// マーカー点を表示するか(Gain)
        /// </summary>
        public bool MarkerVisibleGain
        {
            get
            {
                return wInfoGain.IsMarker;
            }
            set
            {
                wInfoGain.IsMarker = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// マーカー点を表示するか(phase)
        /// </summary>
        public bool MarkerVisiblePhase
        {
            get
            {
                return wInfoPhase.IsMarker;
            }
            set
            {
                wInfoPhase.IsMarker = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// マーカー点表示する時の形(gain)
        /// </summary>
        public MarkerShapeType MarkerShapeGain
        {
            get
            {
                return wInfoGain.MarkerShape;
            }
            set
            {
                wInfoGain.MarkerShape = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// マーカー点表示する時の形(phase)
        /// </summary>
        public MarkerShapeType MarkerShapePhase
        {
            get
            {
                return wInfoPhase.MarkerShape;
            }
            set
            {
                wInfoPhase.MarkerShape = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// マーカー点のサイズ(gain)
        /// </summary>
        public int MarkerSizeGain
        {
            get
            {
                return wInfoGain.MarkerSize;
            }
            set
            {
                wInfoGain.MarkerSize = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// マーカー点のサイズ(phase)
        /// </summary>
        public int MarkerSizePhase
        {
            get
            {
                return wInfoPhase.MarkerSize;
            }
            set
            {
                wInfoPhase.MarkerSize = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// 周波数マーカー
        /// </summary>
        public List<FreqMarker> FrequencyMarker
        {
            get
            {
                return this.freqMarkers;
            }
            set
            {
                // Stores the caller's list itself and redraws; later edits to that list need
                // another DrawGraphic to appear.
                this.freqMarkers = value;
                DrawGraphic();
            }
        }

        /// <summary>
        /// 範囲周波数最小値
        /// </summary>
        public double DisplayFreqMin
        {
            // Read-only here; both limits change together through SetDisplayFreqRange.
            get
            {
                return this.displayFreqMin;
            }
        }

        /// <summary>
        /// 範囲周波数最大値
        /// </summary>
        public double DisplayFreqMax
        {
            get
            {
                return this.displayFreqMax;
            }
        }
        #endregion

        #region override 宣言

        /// <summary>
        /// MouseDown Override
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the button state and x position matter to CauseCursorsMoved, so a press sets a
            // cursor and a drag with the button held keeps moving it.
            CauseCursorsMoved(e.Button, e.X, e.Y);
        }

        /// <summary>
        /// MouseMove Override
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            CauseCursorsMoved(e.Button, e.X, e.Y);
        }

        /// <summary>
        /// 画面のレイアウトが変更されたとき
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Division heights depend on Height, so both curves recompute them and update their
            // scale controls before the redraw at the new size.
            wInfoGain.Resize();
            wInfoPhase.Resize();
            DrawGraphic();
        }

        /// <summary>
        /// OnPaint
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Paints only the image produced by the last DrawGraphic; nothing is drawn here, so a
            // repaint never reflects state changed since then.
            if (bg != null)
                bg.Render(e.Graphics);
        }

        /// <summary>
        /// OnPaintBackground
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Control基底では、onpaintの中でにこ処理を実行している。
            // だから、スクロールバーが激しくちらちらするから、OnPaintBackgroundを追加。
        }
        #endregion

        #region public member 宣言

        /// <summary>
        /// Controls の初期化
        /// </summary>
        public void InitControls()
        {
            // Gain defaults give 3 divisions above zero and 9 below at 10 per division, i.e. +30
            // to −90. Phase gets 6 and 6 at 30 per division, i.e. ±180°. Offset is assigned after
            // the line counts because its setter clamps against them.
            wInfoGain.OverLine = 3;
            wInfoGain.UnderLine = 9;
            wInfoGain.Range = HZ_COEFFI;
            wInfoGain.Offset = DefaultOffset;
            wInfoGain.IsMarker = false;
            wInfoGain.MarkerSize = 5;
            wInfoGain.MarkerShape = MarkerShapeType.Circle;

            wInfoPhase.OverLine = 6;
            wInfoPhase.UnderLine = 6;
            wInfoPhase.Range = PhaseRange;
            wInfoPhase.Offset = DefaultOffset;
            wInfoPhase.IsMarker = false;
            wInfoPhase.MarkerSize = 5;
            wInfoPhase.MarkerShape = MarkerShapeType.Square;
            
            // Recomputes division heights from the new line counts and pushes the defaults to any
            // attached scale controls; no redraw happens here.
            wInfoGain.Resize();
            wInfoPhase.Resize();
        }

        /// <summary>
        /// グラフデータを追加する。
        /// </summary>
        /// <param name="index">データ管理キー</param>
        /// <param ="resultDatas">要素数1, 3</param>
        public void AddGraphData(int index, List<MeasureResultData> resultDatas)
        {
            // Adds the graph as visible.
            this.AddGraphData(index, true, resultDatas);
        }

        /// <summary>
        /// 波形をグラフデータとして追加する。
        /// </summary>
        /// <param name="index">データ管理キー</param>
        /// <param name="visible">グラフの表示状態</param>
        /// <param name="resultDatas">データ行列</param>
        public void AddGraphData(int index, bool visible, List<MeasureResultData> resultDatas)
        {
            InfoGraphData newGraphData = new InfoGraphData(index, visible, resultDatas);
            // Dictionary.Add throws ArgumentException when the key already exists, so a key must
            // be removed (ClrFileGraphData, BufferClear) before it can be reused.
            this.graphDatas.Add(index, newGraphData);
            DrawGraphic();
        }

        /// <summary>
        /// ファイルデータ削除
        /// </summary>
        public void ClrFileGraphData()
        {
            // Selects every graph except key 0.
            var otherDatas =
                       from data in graphDatas
                       where data.Key != 0
                       select data;

            // ToList snapshots the keys first, because removing entries from a Dictionary while
            // enumerating it throws InvalidOperationException. No redraw follows, so the removed
            // graphs stay on screen until the next DrawGraphic.
            foreach (var data in otherDatas.ToList())
            {
                this.graphDatas.Remove(data.Key);
            }
        }

        /// <summary>
        /// 計測波形バッファを解放する。
        /// </summary>
        public void BufferClear()
        {
            // Removes every graph, including key 0, and redraws an empty grid.
            this.graphDatas.Clear();
            DrawGraphic();
        }

        /// <summary>
        /// グラフ画面上のカーソルの値を取りに行く
        /// </summary>
        public MeasureResultData GetT1Data()
        {
            // Returns a new sample built from the foremost graph at the T1 index, with phases
            // converted when 0–360° mode is on, or null if the index or key is invalid.
            return getTData(iT1Point);
        }

        public MeasureResultData GetT2Data()
        {
            return getTData(iT2Point);
        }

        /// <summary>
        /// 外部から10倍程度の所にマーカーを表示する。
        /// </summary>
        /// <param name="infos">波形解析結果</param>
        public void SetMarkerPos(SysAna.DataGainPhase3dBInfo infos)
        {
            // The info is stored before the null check, so passing null makes GetMarkerPos return
            // null while the markers already set are left on screen without a redraw.
            this.dataGainPhase3DBInfo = infos;

            if (infos == null)
                return;

            this.wInfoGain.ClrMarkerPos();
            this.wInfoPhase.ClrMarkerPos();

            // Without the 3 dB flag, up to the first three gain indices and the first three phase
            // indices become markers. With it, only the first gain index is marked and phase
            // markers stay cleared.
            if (infos.Is3dB == false)
            {
                int cnt = 0;
                foreach (int idx in infos.GainIndexs)
                {
                    this.wInfoGain.AddMarkerPos(idx);
                    if (++cnt >= 3)
                        break;
                }
                cnt = 0;
                foreach (int idx in infos.PhaseIndexs)
                {
                    this.wInfoPhase.AddMarkerPos(idx);
                    if (++cnt >= 3)
                        break;
                }
            }
            else
            {
                // １点かつ３ｄＢ以内の場合のみ。
                if (infos.GainIndexs.Count > 0)
                    this.wInfoGain.AddMarkerPos(infos.GainIndexs[0]);
            }

            DrawGraphic();
        }

        /// <summary>
        /// マーカー範囲をクリアする
        /// </summary>
        public void ClrMarkerPos()
        {
            // Only the drawn positions are cleared; the info returned by GetMarkerPos is kept.
            this.wInfoGain.ClrMarkerPos();
            this.wInfoPhase.ClrMarkerPos();
            DrawGraphic();
        }

        /// <summary>
        /// 波形データを返す。
        /// </summary>
        public Dictionary<int, InfoGraphData> GetGraphDatas()
        {
            // Returns the live dictionary; changes made through it bypass DrawGraphic and appear
            // on the next redraw.
            return this.graphDatas;
        }

        /// <summary>
        /// マーカー情報を返す。
        /// </summary>
        public SysAna.DataGainPhase3dBInfo GetMarkerPos()
        {
            return this.dataGainPhase3DBInfo;
        }

        /// <summary>
        /// 描画停止
        /// </summary>
        public void Suspend()
        {
            // Drawing stays off until Resume; property changes meanwhile still update state and
            // attached scales but produce no new image.
            isSuspend = true;
        }

        /// <summary>
        /// 描画再開
        /// </summary>
        public void Resume()
        {
            isSuspend = false;
            DrawGraphic();
        }

        /// <summary>
        /// 表示変更
        /// </summary>
        /// <param name="visible">True:表示, Fales:非表示</param>
        public void SetVisibleGraph(int index, bool visible)
        {
            // The indexer throws KeyNotFoundException for a key that was never added.
            this.graphDatas[index].IsVisible = visible;
            DrawGraphic();
        }

        /// <summary>
        /// Phase 表示を 0～360° にする or 0～±180° にする
        /// </summary>
        /// <param name="isScale0_360">true: Phase を 0～360° に表示, false: Phase を 0～±180° に表示</param>
        public void SwitchPhaseScale(bool isScale0_360)
        {
            this.isPhaseScale0_360 = isScale0_360;

            // Goes through the OffsetPhase property so the offset is clamped, the phase scale
            // control updated and the graph redrawn. −6 puts 0° at the bottom edge, and 0 restores
            // zero at mid-height for ±180°.
            this.OffsetPhase = (sbyte)(this.isPhaseScale0_360 ? PhaseScaleOffset0_360 : DefaultOffset);

            DrawGraphic();
        }

        /// <summary>
        /// 色設定
        /// </summary>
        /// <param name="gColor">Gain 波形の色</param>
        /// <param name="pColor">Phase 波形の色</param>
        public void SetColor(Color gColor, Color pColor)
        {
            // SetColor builds a new brush and pen, and the changed LineColor makes isScaleChange
            // report a change, so the scale controls pick up the new color.
            this.wInfoGain.Pen.SetColor(gColor);
            this.wInfoPhase.Pen.SetColor(pColor);
            this.wInfoGain.UpdateScaleControl();
            this.wInfoPhase.UpdateScaleControl();
            DrawGraphic();
        }

        /// <summary>
        /// 表示周波数範囲の設定
        /// </summary>
        /// <param name="min">周波数最小値</param>
        /// <param name="max">周波数最大値</param>
        public void SetDisplayFreqRange(double min, double max)
        {
            // Both values go through Log10 in DrawGraphic and getFreqToXPos, so min must be above
            // zero and below max for the pixels-per-decade to be finite.
            this.displayFreqMin = min;
            this.displayFreqMax = max;
            DrawGraphic();
        }

        /// <summary>
        /// Has no effect, not even on the visibility flag, unless a torque-limit scale control is
        /// attached; count becomes that scale's number of divisions.
        /// </summary>
        public void SetVisibleScaleTorqueLimit(bool visible, int count)
        {
            if (this.scaleTorqueLimit != null)
            {
                this.scaleTorqueLimit.ScaleDivCount = count;
                this.scaleTorqueLimit.Visible = visible;
                this.isTorqueLimitVisible = visible;
                DrawGraphic();
            }
        }

        /// <summary>
        /// 波形描画
        /// </summary>
        public void DrawGraphic()
        {
            // A zero-sized control (for example while minimized) cannot hold a buffer, and a
            // suspended control defers drawing to Resume.
            if (this.Width < 1 || this.Height < 1 || this.isSuspend)
                return;

            // 時間軸の周波数比率
            double width = Math.Log10(this.displayFreqMax * 10) - Math.Log10(this.displayFreqMin * 10);
            this.divWidth = this.Width / width;

            // Heights are refreshed before drawing, because the grid and curve y positions are
            // derived from them.
            this.wInfoGain.UpdateDivHeight();
            this.wInfoPhase.UpdateDivHeight();

            // Drawing order sets the layering: a fresh buffer at the current size, then the grid,
            // then the curves and markers, and last the cursors on top. The scale controls are
            // updated before the curves and refreshed only after the buffer has been rendered.
            this.initBuffer();
            this.drawDivLine();
            this.wInfoGain.UpdateScaleControl();
            this.wInfoPhase.UpdateScaleControl();
            this.drawWave();
            this.drawT();

            // バファーに書いたものを転送する
            this.bg.Render();

            this.wInfoGain.RefleshScale();
            this.wInfoPhase.RefleshScale();

            if(this.scaleTorqueLimit != null)
            {
                // The torque-limit scale is given this control as its parent on every draw before
                // it refreshes.
                this.scaleTorqueLimit.ParentGraph = this;
                this.scaleTorqueLimit.RefleshScale();
            }

            if (this.hScaleControl != null)
            {
                // The horizontal scale gets the same range and pixels-per-decade used for the
                // grid, so its labels line up with the vertical lines.
                this.hScaleControl.MinVal = this.displayFreqMin;
                this.hScaleControl.MaxVal = this.displayFreqMax;
                this.hScaleControl.DivWidth = (decimal)this.divWidth;
                this.hScaleControl.RefleshScale();
            }
        }

        /// <summary>
        /// Gainマーカー用
        /// </summary>
        /// <returns></returns>
        public Bitmap GetMarkerImageGain()
        {
            // Builds a standalone bitmap of the gain marker shape in the gain color. The control
            // keeps no reference to it, so disposing it is left to the caller. A size of zero or
            // less returns null.
            if (this.MarkerSizeGain <= 0)
                return null;

            Bitmap ret = new Bitmap(this.MarkerSizeGain, this.MarkerSizeGain);
            // The −0.5 shift matches drawMarker, so a shape drawn here looks the same as one drawn
            // on the graph.
            RectangleF area = new RectangleF(-0.5f, -0.5f, this.MarkerSizeGain, this.MarkerSizeGain);

            using (Graphics grp = Graphics.FromImage(ret))
            {
                this.drawMarkerImage(grp, area, this.MarkerShapeGain, this.wInfoGain.Pen.LineBrush);
            }

            return ret;
        }
        /// <summary>
        /// Phaseマーカー用
        /// </summary>
        /// <returns></returns>
        public Bitmap GetMarkerImagePhase()
        {
            // Phase counterpart of GetMarkerImageGain, using the phase marker size, shape and
            // color.
            if (this.MarkerSizePhase <= 0)
                return null;

            Bitmap ret = new Bitmap(this.MarkerSizePhase, this.MarkerSizePhase);
            RectangleF area = new RectangleF(-0.5f, -0.5f, this.MarkerSizePhase, this.MarkerSizePhase);

            using (Graphics grp = Graphics.FromImage(ret))
            {
                this.drawMarkerImage(grp, area, this.MarkerShapePhase, this.wInfoPhase.Pen.LineBrush);
            }

            return ret;
        }

        /// <summary>
        /// 波形表示をより細かく見れる期主力レンジ算出
        /// </summary>
        /// <param name="range">出力倍率</param>
        /// <param name="offset">オフセット</param>
        public void GetFitRangeOffset(ref SysAna.GainRange range, ref SysAna.GainOffset offset)
        {
            // Finds the smallest and largest gain over every stored graph, visible or not, using
            // the open or close values currently selected.
            double max = double.MinValue;
            double min = double.MaxValue;
            double gain;
            foreach (var item in this.graphDatas)
            {
                foreach (var data in item.Value.Datas)
                {
                    gain = this.getGainVal(data);
                    if (gain < min)
                        min = gain;
                    if (gain > max)
                        max = gain;
                }
            }

            // No samples at all leaves min above max; range and offset are then returned
            // unchanged.
            if (min > max)
                return;

            // For a range r and an offset o the visible window is from −(uL + o) × r up to (oL −
            // o) × r. The span (oL + uL) × r does not depend on the offset.
            byte oL = this.wInfoGain.OverLine;
            byte uL = this.wInfoGain.UnderLine;
            sbyte oO = this.wInfoGain.Offset;

            // 最小レンジから合うレンジを算出していく
            foreach(byte r in Enum.GetValues(typeof(SysAna.GainRange)))
            {
                // When the data span does not fit this range at any offset, the next larger range
                // is tried.
                if ((max - min) >= (oL + uL) * r)
                    continue;

                // Data below the window: raising the offset lowers both edges. With oL=3, uL=9,
                // r=10 and min −100, o=0 gives a floor of −90, and o=1 gives −100 with a top of
                // 20, so offset 1 is chosen if max ≤ 20.
                if (min < (uL + oO) * r * -1)
                {
                    for (sbyte o = oO; o <= oL; ++o)
                    {
                        // Same window test for each candidate offset; if no offset fits, the loop
                        // falls through to the next range.
                        if (max > (oL - o) * r || min < (uL + o) * r * -1)
                            continue;
                        range = (SysAna.GainRange)r;
                        offset = (SysAna.GainOffset)o;
                        return;
                    }
                }
                else if (max > (oL - oO) * r)
                {
                    // Data above the window: lowering the offset raises both edges. With oL=3,
                    // uL=9, r=10 and max 50, o=−2 gives a top of 50 and a floor of −70.
                    for (sbyte o = oO; o >= uL * -1; --o)
                    {
                        if (max > (oL - o) * r || min < (uL + o) * r * -1)
                            continue;
                        range = (SysAna.GainRange)r;
                        offset = (SysAna.GainOffset)o;
                        return;
                    }
                }
                else
                {
                    // 当てはまるレンジが見つかったら終了
                    range = (SysAna.GainRange)r;
                    offset = (SysAna.GainOffset)oO;
                    return;
                }
            }
            // 見つからない場合は一番大きいレンジを設定
            range = (SysAna.GainRange)((byte[])Enum.GetValues(typeof(SysAna.GainRange)))[Enum.GetValues(typeof(SysAna.GainRange)).Length - 1];
            // offset は変更無し
            return;
        }
        #endregion

        #region private member 宣言

        /// <summary>
        /// Lets one drawing routine serve both curves: getGainVal or getPhaseVal picks which value
        /// of a sample is plotted.
        /// </summary>
        private delegate double GetValFunc(MeasureResultData data);
        /// <summary>
        /// mouse の状態が変わったとき、カーソルの値を移動する。
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="x"></param>
        private void CauseCursorsMoved(MouseButtons btn, int x, int y)
        {
            CursorMovedEventArgs e = new CursorMovedEventArgs();
            // Left button drives T1 and right button drives T2. Other buttons, or a press for a
            // hidden cursor, raise nothing.
            if (btn == MouseButtons.Left)
            {
                if (this.isT1Visible == false)
                    return;
                e.MoveCursor = TVCusors.T1;
            }
            else if (btn == MouseButtons.Right)
            {
                if (this.isT2Visible == false)
                    return;
                e.MoveCursor = TVCusors.T2;
            }
            else
            {
                return;
            }

            // A drag that leaves the control is clamped to the first or last pixel column, so the
            // cursor stops at the ends of the data. The y coordinate is not used.
            if (x < 0)
                x = 0;
            else if (x >= this.Width)
                x = this.Width - 1;
            e.NewValue = this.GetCursorPoint(x);

            // Only the event is raised; iT1Point and iT2Point change only when a caller writes
            // T1Point or T2Point.
            if (this.CursorMoved != null)
                this.CursorMoved(this, e);
        }

        /// <summary>
        /// BufferedGraphic のインスタンスを作成する。
        /// <remarks>コンストラクタから呼び出される。</remarks>
        /// </summary>
        private void initBuffer()
        {
            // The previous buffer and Graphics are disposed before new ones are made, since this
            // runs on every DrawGraphic and sizes the buffer to the control's current size.
            if (bg != null) bg.Dispose();
            if (gTarget != null) gTarget.Dispose();
            gTarget = this.CreateGraphics();
            bg = con.Allocate(gTarget, new Rectangle(new Point(0, 0), new Size(this.Width, this.Height)));
            // Clearing to BackColor gives each draw a blank canvas. In the constructor this still
            // uses the default color, because InitializeComponent has not set White yet.
            bg.Graphics.Clear(this.BackColor);
        }

        /// <summary>
        /// 周波数グラフに縦線を引く。
        /// </summary>
        private void drawDivLine()
        {
            // Frequencies are scaled ×10 here and divided by 10 again when converted to x. The
            // step is the power of ten at or below the start. For a minimum of 0.1 Hz: idx runs 1,
            // 2 … 10, and at 10 the step becomes 10, giving 20, 30 … 100, and so on.
            double freqMin = this.displayFreqMin * 10;
            double freqMax = this.displayFreqMax * 10;
            double move = Math.Pow(10, Math.Floor(Math.Log10(freqMin)));
            double idx = move;

            // 垂直線
            Pen tmpPen;
            double x;
            while (idx <= freqMax)
            {
                tmpPen = this.penDashBack;
                // An integral log10 marks a decade: that line is solid and becomes the new step,
                // so lines fall at 1–9 × 10^k of each decade.
                if ((Math.Log10(idx) % 1) == 0)
                {
                    tmpPen = this.penLineBack;
                    move = idx;
                }

                x = this.getFreqToXPos(idx / 10);
                // Lines at or beyond the left or right edge are skipped.
                if (0 < x && x < this.Width)
                    this.bg.Graphics.DrawLine(tmpPen, new PointF((float)x, 0), new PointF((float)x, this.Height - 1));

                idx += move;
                // Sleep(0) gives up the rest of the thread's time slice to other ready threads
                // after each line, here and in the other drawing loops.
                System.Threading.Thread.Sleep(0);
            }

            // 水平線
            double hHeight = wInfoGain.DivHeight;
            // Horizontal lines use the gain division height. With the default 12 gain divisions,
            // 13 lines run from top to bottom, and the phase curve shares them only while its
            // division count is also 12.
            for (int i = 0; i <= NUM_DIV; i++) 
            {
                // OverLine − Offset is the division index of the gain zero, matching
                // UpdateZeroPosition. With 3 and 0 the solid line is the fourth from the top.
                if (i == (this.wInfoGain.OverLine - this.wInfoGain.Offset))
                    this.bg.Graphics.DrawLine(penLineBack, new PointF(0, (float)(i * hHeight)), new PointF(this.Width - 1, (float)(i * hHeight)));
                else
                    this.bg.Graphics.DrawLine(penDashBack, new PointF(0, (float)(i * hHeight)), new PointF(this.Width - 1, (float)(i * hHeight)));

                System.Threading.Thread.Sleep(0);
            }
        }

        /// <summary>
        /// 波形を描く
        /// </summary>
        private void drawWave()
        {
            // 表示状態が全て違うのであれば、描画しない
            if (this.wInfoGain.IsVisible == false &&
                this.wInfoPhase.IsVisible == false
                && this.isTorqueLimitVisible == false
                )
                return;

            bool isTop;
            InfoGraphData graphData;
            // Within a graph phase is drawn before gain, so gain lies over phase. Markers and the
            // torque-limit trace are drawn only for the foremost graph.
            foreach(var item in this.graphDatas)
            {
                isTop = item.Key == this.foremostGraph;
                graphData = item.Value;

                // キーに対するグラフが表示状態
                if (graphData.IsVisible)
                {
                    // Phase
                    if (this.wInfoPhase.IsVisible)
                    {
                        this.drawWave(isTop, graphData.Datas, this.getPhaseVal, this.wInfoPhase);

                        if (isTop)
                            this.drawMarker(graphData.Datas, this.getPhaseVal, this.wInfoPhase);
                    }
                    // Gain
                    if (this.wInfoGain.IsVisible)
                    {
                        this.drawWave(isTop, graphData.Datas, this.getGainVal, this.wInfoGain);

                        if (isTop)
                            this.drawMarker(graphData.Datas, this.getGainVal, this.wInfoGain);
                    }
                    //torque limit
                    if (this.isTorqueLimitVisible)
                    {
                        if (isTop)
                            this.drawTorqueLimit(graphData.Datas);
                    }
                }
            }

            // FreqMarker
            this.drawFreqMarker();
        }

        /// <summary>
        /// Draws one curve as polylines clipped to the control's height. Segments wholly above or
        /// below are dropped, and a segment that crosses an edge is cut at the exact crossing found
        /// by GetValueBetweenPoint. Horizontal overflow is left to GDI+ clipping.
        /// </summary>
        private void drawWave(bool isTop, List<MeasureResultData> datas, GetValFunc getValFunc, WaveInfo wInfo)
        {
            Color col = isTop ? wInfo.Pen.LineColor : Color.FromArgb(CLEAR_COLOR, wInfo.Pen.LineColor);
            LinePenInfo lpen = new LinePenInfo(col);
            List<PointF> points = new List<PointF>();
            
            bool isFirst = true;
            double yZuo = 0;
            double xZuo = -1;

            foreach (var data in datas)
            {
                double freq = data.Frequency;												// 周波数
                double val = getValFunc(data);
                double xZahyo = this.getFreqToXPos(freq);										// 横軸座標(時間軸の点)
                // With DivHeight 40, Range 10 and zero at y = 120, a value of −15 lands at 120 +
                // 15 × 40 / 10 = 180. Larger values go upward, since screen y grows downward.
                double yZahyo = wInfo.ZeroPositionY - (val * wInfo.DivHeight / wInfo.Range);		// 縦軸座標(時間軸の点)

                if (isFirst)
                {
                    isFirst = false;
                    // The first sample starts the polyline only if it is on screen; otherwise it
                    // only becomes the previous point for the next segment.
                    if (yZahyo >= 0 && yZahyo < this.Height)
                        points.Add(new PointF((float)xZahyo, (float)yZahyo));

                    xZuo = xZahyo;
                    yZuo = yZahyo;
                    System.Threading.Thread.Sleep(0);
                    continue;
                }

                // Both ends beyond the same edge means no part of the segment is visible.
                if ((yZuo < 0 && yZahyo < 0) ||						// 上から上
                    (yZuo >= this.Height && (yZahyo >= this.Height)))	// 下から下
                {
                    xZuo = xZahyo;
                    yZuo = yZahyo;
                    System.Threading.Thread.Sleep(0);
                    continue;
                }

                // 点を打つ
                {
                    // The previous point was off screen, so the curve re-enters at the edge it lay
                    // beyond, and that crossing point starts the new polyline.
                    int outY = yZuo < 0 ? 0 : this.Height - 1;
                    // line 点
                    if (yZuo < 0 || yZuo >= this.Height)
                        points.Add(new PointF(
                            (float)GetValueBetweenPoint(false, xZuo, yZuo, xZahyo, yZahyo, outY),
                            (float)outY));
                }

                {
                    // The current point is off screen: the run ends at the edge crossing and is
                    // flushed. A segment from above to below adds both crossings here, drawing one
                    // line through the full height.
                    int outY = yZahyo < 0 ? 0 : this.Height - 1;
                    // line 点
                    if (yZahyo < 0 || yZahyo >= this.Height)
                    {
                        points.Add(new PointF(
                            (float)GetValueBetweenPoint(false, xZuo, yZuo, xZahyo, yZahyo, outY),
                            (float)outY));
                        arrayDraw(points, true, lpen.LinePen);
                        points.Clear();
                    }
                    else
                    {
                        // 表示範囲内の点
                        points.Add(new PointF((float)xZahyo, (float)yZahyo));
                    }
                }

                xZuo = xZahyo;
                yZuo = yZahyo;
                System.Threading.Thread.Sleep(0);
            }

            // Flushes the last run; arrayDraw ignores an empty list.
            arrayDraw(points, true, lpen.LinePen);
        }

        private void drawMarker(List<MeasureResultData> datas, GetValFunc getValFunc, WaveInfo wInfo)
        {
            if (wInfo.IsMarker == false)
                return;

            if (wInfo.MarkerSize <= 0)
                return;

            foreach (var point in wInfo.MarkerPos)
            {
                // Indices are checked against the foremost graph's count, which matches the list
                // passed since this is only called for the foremost graph. An out-of-range index
                // stops all remaining markers, because it returns rather than continues.
                if (point < 0 || DataCount <= point)
                    return;

                try
                {
                    double freq = datas[point].Frequency;
                    double val = getValFunc(datas[point]);

                    // point の座標
                    double xZahyo = this.getFreqToXPos(freq);
                    double yZahyo = wInfo.ZeroPositionY - (val * wInfo.DivHeight / wInfo.Range);

                    // Markers whose value lies above or below the plot area are skipped.
                    if (yZahyo < 0 || this.Height <= yZahyo)
                        continue;

                    int x = (int)(Math.Round(xZahyo) + 0.1);		// キャスト 切捨て + 0.1　
                    int y = (int)(Math.Round(yZahyo) + 0.1);		// 〃
                    RectangleF area = new RectangleF();
                    // Centers the shape on the rounded pixel. MarkerSize 5 gives 5/2 = 2 by
                    // integer division, so the box spans x−2 to x+3, and the −0.5 shift makes it
                    // x−2.5 to x+2.5.
                    area.X = x - wInfo.MarkerSize / 2;
                    area.Y = y - wInfo.MarkerSize / 2;
                    area.Width = wInfo.MarkerSize;
                    area.Height = wInfo.MarkerSize;
                    area.Offset(-0.5f, -0.5f);

                    this.drawMarkerImage(this.bg.Graphics, area, wInfo.MarkerShape, wInfo.Pen.LineBrush);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 周波数マーカー描画
        /// </summary>
        private void drawFreqMarker()
        {
            if (this.freqMarkers == null)
                return;

            MeasureResultData data;
            foreach (FreqMarker marker in freqMarkers)
            {
                // Markers whose index is outside the foremost graph's samples are skipped, so a
                // list built for another graph draws only the indices that exist here.
                if (marker.Index < 0 || DataCount <= marker.Index)
                     continue;

                data = this.graphDatas[this.foremostGraph].Datas[marker.Index];
                double xPos = this.getFreqToXPos(data.Frequency);

                // Each marker gets its own pen with the marker's dash style, disposed after its
                // one line.
                using (var pen = new Pen(marker.Color))
                {
                    pen.DashStyle = marker.Style;
                    this.bg.Graphics.DrawLine(pen, new PointF((float)xPos, 0), new PointF((float)xPos, this.Height - 1));
                }
            }
        }

        private void drawT()
        {
            // T2 is drawn before T1, so T1 is on top where the two coincide. getTX gives 0 for an
            // index past the data, which passes the range check and lands on the left edge.
            float pos = this.getTX(this.iT2Point);
            if (this.isT2Visible && pos >= 0 && pos < this.Width)
                this.bg.Graphics.DrawLine(new Pen(this.clrT2), new PointF(pos, 0), new PointF(pos, this.Height - 1));
            
            pos = this.getTX(this.iT1Point);
            if (this.isT1Visible && pos >= 0 && pos < this.Width)
                this.bg.Graphics.DrawLine(new Pen(this.clrT1), new PointF(pos, 0), new PointF(pos, this.Height - 1));
        }

        /// <summary>
        /// ２点間の直線上の任意の一点を求める。
        /// </summary>
        /// <param name="isGetY">true:Yを求める, false: Xを求める</param>
        /// <param name="xFrom">始点X座標</param>
        /// <param name="yFrom">始点Y座標</param>
        /// <param name="xTo">終点X座標</param>
        /// <param name="yTo">終点Y座標</param>
        /// <param name="point">XもしくはYの固定点</param>
        /// <returns>Xの値を固定する場合はYを、Yの場合はXを返す。</returns>
        private double GetValueBetweenPoint(
            bool isGetY,
            double xFrom, double yFrom,
            double xTo, double yTo,
            double point)
        {
            // Linear interpolation along the segment: for (10, −20) to (20, 30) with isGetY false
            // and point 0, x = 10 + 10 × 20 / 50 = 14. The divisor is zero when both y (or x)
            // values are equal, but drawWave calls this only when the two points lie on opposite
            // sides of the edge.
            if (isGetY)
                return yFrom + ((yTo - yFrom) * (point - xFrom) / (xTo - xFrom));
            else
                return xFrom + ((xTo - xFrom) * (point - yFrom) / (yTo - yFrom));
        }

        /// <summary>
        /// point の座標をまとめて線で描く。
        /// </summary>
        /// <param name="points">座標群</param>
        /// <param name="isLastPClear">last_point　を　クリアするかフラグ</param>
        /// <param name="pen">線の色</param>
        protected void arrayDraw(List<PointF> points, bool isLastPClear, Pen pen)
        {
            // An empty list draws nothing, and a single point is drawn as a 2×2 circle, since
            // DrawLines needs at least two points.
            if (points.Count < 1)
                return;

            if (points.Count == 1)
            {
                this.bg.Graphics.DrawEllipse(pen, new Rectangle(
                    new Point((int)(points[0].X - 1.0f), (int)(points[0].Y - 1.0f)),
                    new Size(2, 2)));

                if (isLastPClear)
                    points.Clear();

                return;
            }

            // After a polyline the list is emptied. With isLastPClear false the last point is kept
            // so the next batch continues from it; every call shown passes true.
            this.bg.Graphics.DrawLines(pen, points.ToArray());

            PointF lastPoint = points[points.Count - 1];
            points.Clear();
            if (!isLastPClear)
            {
                points.Add(lastPoint);
            }
        }
        /// <summary>
        /// Marker Image描画
        /// </summary>
        private void drawMarkerImage(Graphics grp, RectangleF area, MarkerShapeType type, Brush brush)
        {
            // Fills the area with the curve's brush; None draws nothing.
            switch (type)
            {
                case MarkerShapeType.Circle:
                    grp.FillEllipse(brush, area);
                    break;
                case MarkerShapeType.Square:
                    grp.FillRectangle(brush, area);
                    break;
            }
        }

        /// <summary>
        /// 時間軸の点のX座標を求める。
        /// </summary>
        /// <param name="point">データ管理上のポジション</param>
        /// <returns>X座標</returns>
        private float getTX(int point)
        {
            // Past the end of the foremost graph's samples, including when DataCount is 0, this
            // returns x = 0.
            if (point > this.DataCount - 1)
                return 0;

                MeasureResultData data = this.graphDatas[this.foremostGraph].Datas[point];
            return (float)(getFreqToXPos(data.Frequency));
        }

        /// <summary>
        /// 周波数をX座標へ変換する。
        /// </summary>
        /// <param name="freq">Graph上の周波数</param>
        /// <returns>X座標</returns>
        private double getFreqToXPos(double freq)
        {
            // x = log10(freq / min) × divWidth. With min 0.1 Hz and 100 px per decade, 100 Hz
            // gives log10(1000) × 100 = 300. Frequencies below min give negative x, and a
            // frequency of zero or below gives no finite x.
            return (Math.Log10(freq / this.displayFreqMin) * this.divWidth);		// 時間軸の点
        }

        /// <summary>
        /// TorqueLimit に切り替わる座標点をつないで線で描く。
        /// </summary>
        /// <param name="datas">波形データ行列</param>
        private void drawTorqueLimit(List<MeasureResultData> datas)
        {
            // Without an attached torque-limit scale there is no height to draw against.
            if (this.scaleTorqueLimit == null)
                return;

            LinePenInfo lpen = new LinePenInfo(Color.Black);

            List<PointF> points = new List<PointF>();


            // The off level is the bottom of the torque-limit scale's divisions, and the on level
            // is one ScaleHeight above it. Both are y values taken from that scale control.
            double baseHight = this.scaleTorqueLimit.ScaleDivCount * this.scaleTorqueLimit.DivHeight;
            double topHight = baseHight - this.scaleTorqueLimit.ScaleHeight;

            // 初期化
            double pYZahyo = baseHight;	// 縦軸座標(時間軸の点)

            // Builds a step line. Each sample adds a point at the previous level, and a change of
            // state adds a vertical jump at that same x. A missing TorqueLimit value counts as
            // off, and the trace starts at the off level.
            foreach (var data in datas)
            {
                double freq = data.Frequency;													// 周波数
                bool val = (data.TorqueLimit.HasValue && data.TorqueLimit.Value);					// トルクリミット状態
                double xZahyo = this.getFreqToXPos(freq);											// 横軸座標(時間軸の点)
                double yZahyo = (val ? topHight : baseHight);										// 縦軸座標(時間軸の点)

                points.Add(new PointF((float)xZahyo, (float)pYZahyo));
                if (yZahyo != pYZahyo)
                {
                    points.Add(new PointF((float)xZahyo, (float)yZahyo));
                    pYZahyo = yZahyo;
                }
            }

            arrayDraw(points, true, lpen.LinePen);
        }

        /// <summary>
        /// カーソルがの座標からデータポジションを求める
        /// </summary>
        /// <param name="x">マウスのX座標</param>
        /// <returns>データポジション</returns>
        private int GetCursorPoint(int x)
        {
            // With no foremost samples the index is 0.
            if (this.DataCount < 1)
                return 0;

            // Inverse of getFreqToXPos: f = min × 10^(x / divWidth). With min 0.1 and 100 px per
            // decade, x = 300 gives 100 Hz.
            double f = Math.Pow(10, x / this.divWidth) * this.displayFreqMin;
            for (int idx = 0; idx < DataCount; idx++)
            {
                MeasureResultData data = this.graphDatas[this.foremostGraph].Datas[idx];
                // Finds the first sample at or above f; samples are assumed to rise in frequency.
                if (f > data.Frequency)
                    continue;

                if (idx == 0)
                {
                    return idx;
                }

                MeasureResultData preData = this.graphDatas[this.foremostGraph].Datas[idx - 1];
                // Chooses the nearer neighbour by linear-frequency midpoint. For samples at 100
                // and 200 Hz the midpoint is 150, so f = 140 picks the lower index and f = 160 the
                // upper.
                double preDiff = (data.Frequency - preData.Frequency) / 2 + preData.Frequency;
                if (f >= preDiff)
                    return idx;

                return idx - 1;
            }

            // the Upper limit
            return DataCount - 1;
        }
        #endregion

        #region private member 宣言

        /// <summary>
        /// OpenGain か CloseGain を返す
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private double getGainVal(MeasureResultData data)
        {
            if(isCloseVisible)
            {
                return data.CloseGain;
            }
            else
            {
                return data.OpenGain;
            }
        }
        /// <summary>
        /// OpenPhase か ClosePhase を返す
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private double getPhaseVal(MeasureResultData data)
        {
            double ret;
            if (this.isCloseVisible)
                ret = data.ClosePhase;
            else
                ret = data.OpenPhase;

            // Maps the ±180° phase to 0–360° with the sign flipped: −90 → 90, 0 → 0, 90 → 270, and
            // −180 → 180.
            if (this.isPhaseScale0_360)
                ret = ret <= 0 ? (-1) * ret : 360 - ret;

            return ret;
        }

        /// <summary>
        /// カーソル情報を渡す
        /// </summary>
        /// <param name="tPoint"></param>
        /// <returns></returns>
        private MeasureResultData getTData(int tPoint)
        {
            MeasureResultData tData = null;
            try
            {
                // The phase conversion below writes to this newly built object, not to the stored
                // sample. A missing key or bad index lands in the catch and returns null.
                tData = new MeasureResultData(this.graphDatas[this.foremostGraph].Datas[tPoint]);

                if (this.isPhaseScale0_360)
                {
                    tData.OpenPhase = tData.OpenPhase <= 0 ?  (-1) * tData.OpenPhase : 360 - tData.OpenPhase;
                    tData.ClosePhase = tData.ClosePhase <= 0 ? (-1) * tData.ClosePhase : 360 - tData.ClosePhase;
                }
            }
            catch
            {
            }
            return tData;
        }
        #endregion

        #region Component Designer で生成されたコード
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphAnalysis));
            this.SuspendLayout();
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "GraphAnalysis";
            this.ResumeLayout(false);

        }
        #endregion

        #region Waveクラス

        /// <summary>
        /// 波形部品用情報クラス
        /// 波形１本分の情報を管理する
        /// </summary>
        private class WaveInfo
        {
            /// <summary>
            /// Per-curve vertical scale. OverLine divisions lie above zero and UnderLine below,
            /// each worth Range. Offset moves zero by whole divisions, and the resulting layout is
            /// mirrored to an optional GraphScale control.
            /// </summary>
            private GraphAnalysis ownerCtrl;

            /// <summary>
            /// divHeight is pixels per division and zeroPositionY is the pixel row of value 0; both
            /// follow the owner control's height.
            /// </summary>
            private double divHeight = 1;
            private double zeroPositionY;
            private sbyte yOffset;
            private bool isVisible = true;

            private GraphScale scaleControl;

            //変更点チェック用
            private int oldOwnerCtrlHeight;
            private int oldScaleHeight;
            private sbyte oldOffset;
            private byte oldOverLine;
            private byte oldUnderLine;
            private double oldDivHeight;
            private byte oldRange = DefaultRange;
            private Color oldLineColor = Color.Empty;

            private byte bRange = DefaultRange;
            private byte bOverLine = 6;
            private byte bUnderLine = 6;

            private bool markerVisible;
            private MarkerShapeType markerShape;
            private int markerSize;

            private List<int> markerPos = new List<int>();
            private LinePenInfo pen = new LinePenInfo(Color.Empty);

            public WaveInfo(GraphAnalysis owner)
            {
                ownerCtrl = owner;
            }

            /// <summary>
            /// グラフに波形を描くかどうか(wave)
            /// </summary>
            public bool IsVisible
            {
                get
                {
                    return this.isVisible;
                }
                set
                {
                    this.isVisible = value;
                }
            }

            /// <summary>
            /// １ｄB の高さ
            /// </summary>
            public double DivHeight
            {
                get
                {
                    return this.divHeight;
                }
                set
                {
                    // The zero row depends on divHeight, so it is recomputed with it.
                    this.divHeight = value;
                    UpdateZeroPosition();
                }
            }

            /// <summary>
            /// 0クロス点の座標(高さ)
            /// </summary>
            public double ZeroPositionY
            {
                get
                {
                    return this.zeroPositionY;
                }
                set
                {
                    this.zeroPositionY = value;
                }
            }

            /// <summary>
            /// Offset
            /// </summary>
            public sbyte Offset
            {
                get
                {
                    return yOffset;
                }
                set
                {
                    // Clamps to −UnderLine..OverLine divisions; with 6 and 6, setting −8 stores
                    // −6. The clamp applies only when Offset is assigned.
                    if (value > bOverLine)
                        this.yOffset = (sbyte)bOverLine;
                    else if (value < bUnderLine * -1)
                        this.yOffset = (sbyte)(bUnderLine * -1);
                    else
                        this.yOffset = value;

                    this.UpdateZeroPosition();
                }
            }

            /// <summary>
            /// 波形範囲
            /// </summary>
            public byte Range
            {
                get
                {
                    return bRange;
                }
                set
                {
                    // Range does not affect pixel positions of the grid or zero row, so no
                    // recomputation is needed.
                    bRange = value;
                }
            }

            /// <summary>
            /// 波形上線
            /// </summary>
            public byte OverLine
            {
                get
                {
                    return this.bOverLine;
                }
                set
                {
                    this.bOverLine = value;
                    UpdateDivHeight();
                }
            }

            /// <summary>
            /// 波形下限
            /// </summary>
            public byte UnderLine
            {
                get
                {
                    return this.bUnderLine;
                }
                set
                {
                    this.bUnderLine = value;
                    UpdateDivHeight();
                }
            }

            /// <summary>
            /// スケール用部品（データ渡し用）
            /// </summary>
            public GraphScale Scale
            {
                set
                {
                    scaleControl = value;
                    UpdateScaleControl();
                }
                get
                {
                    return scaleControl;
                }
            }


            public bool IsMarker
            {
                get
                {
                    return this.markerVisible;
                }
                set
                {
                    this.markerVisible = value;
                }
            }

            /// <summary>
            /// Marker shape
            /// </summary>
            public MarkerShapeType MarkerShape
            {
                get
                {
                    return this.markerShape;
                }
                set
                {
                    this.markerShape = value;
                }
            }

            /// <summary>
            /// Marker size
            /// </summary>
            public int MarkerSize
            {
                get
                {
                    return this.markerSize;
                }
                set
                {
                    this.markerSize = value;
                }
            }

            /// <summary>
            /// マーカー描画位置情報
            /// </summary>
            public List<int> MarkerPos
            {
                get
                {
                    return this.markerPos;
                }
                set
                {
                    this.markerPos = value;
                }
            }

            /// <summary>
            /// ペン情報
            /// </summary>
            public LinePenInfo Pen
            {
                get
                {
                    return pen;
                }
                set
                {
                    this.pen = value;
                }
            }

            /// <summary>
            /// 波形などの上下を保ちつつi高さを更新
            /// </summary>
            public void UpdateDivHeight()
            {
                // (Height − 1) pixels shared by OverLine + UnderLine divisions, truncated at the
                // eighth decimal. Height 481 with 3 + 9 lines gives 40, and Height 401 gives 400 /
                // 12 = 33.33333333.
                this.divHeight = Math.Truncate((this.ownerCtrl.Height - 1) * 100000000.0 / (bOverLine + bUnderLine)) / 100000000.0;
                this.UpdateZeroPosition();
            }

            /// <summary>
            /// ０クロス点の座標(高さ)を更新
            /// </summary>
            public void UpdateZeroPosition()
            {
                // Zero sits OverLine − Offset divisions below the top: (3 − 0) × 40 = 120 for the
                // default gain at 40 pixels per division.
                this.zeroPositionY = (this.bOverLine - yOffset) * this.divHeight;
            }

            /// <summary>
            /// サイズ変更時に実行
            /// </summary>
            public void Resize()
            {
                UpdateDivHeight();
                // スケール用設定
                UpdateScaleControl();
            }

            /// <summary>
            /// スケール部品情報更新
            /// </summary>
            public void UpdateScaleControl()
            {
                // Pushes the layout only when a scale is attached, not disposed, and one of the
                // tracked values changed.
                if (this.scaleControl != null && !this.scaleControl.IsDisposed && this.isScaleChange())
                {
                    this.scaleControl.SuspendLayout();

                    this.scaleControl.SetGraphScaleSize(this.ownerCtrl.Height);
                    this.scaleControl.SetProperty(
                        this.bRange,
                        this.yOffset * this.bRange,
                        0,
                        (this.scaleControl.Height - 1 - this.scaleControl.TopMergin) / 2 - this.ownerCtrl.Margin.Top,
                        (decimal)this.divHeight,
                        this.pen.LineColor,
                        2,	// Top: 端字が中央	
                        true// 文字表示
                        );

                    this.scaleControl.ResumeLayout();
                }
            }

            /// <summary>
            /// スケール部品再描画
            /// </summary>
            public  void RefleshScale()
            {
                // Runs on every DrawGraphic, whether or not the layout changed.
                if (this.scaleControl != null && !this.scaleControl.IsDisposed)
                    this.scaleControl.RefleshScale(0, this.bOverLine);
            }

            /// <summary>
            /// マーカー描画位置追加
            /// </summary>
            /// <param name="pos">描画位置</param>
            public void AddMarkerPos(int pos)
            {
                this.markerPos.Add(pos);
            }


            /// <summary>
            /// マーカー描画位置クリア
            /// </summary>
            public void ClrMarkerPos()
            {
                this.markerPos.Clear();
            }

            /// <summary>
            /// チェック(スケール)
            /// 動作周波数を上げると、必ずスケール部品が更新される。
            /// 無用なスケール部品の再描画を抑止するためのチェック。
            /// のはず。
            /// </summary>
            /// <returns></returns>
            private bool isScaleChange()
            {
                // Has a side effect: on a difference it stores the current values, so a second
                // call right after a change returns false, and each change is pushed once.
                bool ret = false;
                if (this.oldOwnerCtrlHeight != this.ownerCtrl.Height
                     || this.oldScaleHeight != this.scaleControl.Height
                     || this.oldOffset != this.yOffset
                     || this.oldRange != bRange
                     || this.oldOverLine != this.bOverLine
                     || this.oldUnderLine != this.bUnderLine
                     || this.oldDivHeight != this.divHeight
                     || this.oldLineColor != this.pen.LineColor
                    )
                {
                    ret = true;
                    this.oldOwnerCtrlHeight = this.ownerCtrl.Height;
                    this.oldScaleHeight = this.scaleControl.Height;
                    this.oldOffset = this.yOffset;
                    this.oldRange = bRange;
                    this.oldOverLine = this.bOverLine;
                    this.oldUnderLine = this.bUnderLine;
                    this.oldDivHeight = this.divHeight;
                    this.oldLineColor = this.pen.LineColor;
                }
                return ret;
            }

        }
        #endregion

        #region clas LinePen 宣言

        /// <summary>
        /// LinePanInfo class
        /// </summary>
        private class LinePenInfo
        {
            /// <summary>
            /// Holds a curve color together with a brush and a 1-pixel pen made from it.
            /// </summary>
            public LinePenInfo(Color color)
            {
                this.SetColor(color);
            }

            /// <summary>
            /// 波形の色
            /// </summary>
            public Color LineColor { get; set; }

            /// <summary>
            /// Brush
            /// </summary>
            public Brush LineBrush { get; set; }

            /// <summary>
            /// Pen
            /// </summary>
            public Pen	LinePen { get; set; }

            /// <summary>
            /// 色を変える
            /// </summary>
            /// <param name="color"></param>
            public void SetColor(Color color)
            {
                this.LineColor = color;
                // Every call creates a new brush and pen; LineColor is what isScaleChange
                // compares.
                this.LineBrush = new SolidBrush(this.LineColor);
                this.LinePen = new System.Drawing.Pen(this.LineBrush);
            }
        }
        #endregion

        /// <summary>
        /// Vertical line marking one sample of the foremost graph, drawn with the given color and
        /// dash style. Its values are fixed once constructed.
        /// </summary>
        public class FreqMarker
        {
            public int Index { get; private set; }
            public Color Color { get; private set; }
            public DashStyle Style { get; private set; }
            public FreqMarker(int idx, Color color, DashStyle style)
            {
                // A negative index or DashStyle.Custom throws ArgumentOutOfRangeException, so
                // every marker has a usable index and a predefined dash pattern.
                if (idx < 0 || style == DashStyle.Custom)
                    throw new ArgumentOutOfRangeException();

                this.Index = idx;
                this.Color = color;
                this.Style = style;
            }
        }
    }

}
