/*
 * Draws a scrolling line graph of the most recent decimal samples inside a frame and grid, keeping
 * at most GraphDataCount values in a queue and discarding the oldest first. Limit, scaling and
 * data changes go through refreshGraphDataInfo, which turns the configured limits and the optional
 * auto-scale mode into the top and bottom data values. Layout and appearance changes go through
 * refreshGraphDrawInfo, which recomputes the plotting rectangle. Both refreshes drop the cached
 * point array held in graphInfo and invalidate. OnPaint then rebuilds the points lazily through
 * translateGraphData before painting background, grid, frame and line, with the newest sample on
 * the right edge.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00001.Drawing;

namespace CalvaVik.SetupSystem.SS00100.Control {
	/// <summary>
	/// 履歴グラフコントロールクラス。
	/// </summary>
	[Description("履歴グラフコントロール")]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(PerformanceCounter))]
	public partial class HistoryGraph : UserControl {
		#region BiuldIn GraphDrawInfo Class
		/// <summary>
		/// グラフを描画するときの情報を格納するクラス。
		/// 描画領域と描画データを格納する。
		/// </summary>
		private class GraphDrawInfo {
			#region Constructor/Destructor
			/// <summary>
			/// 初期化を行い、インスタンスを生成する。
			/// </summary>
			public GraphDrawInfo() {
			}
			#endregion
			#region Properties
			/// <summary>
			/// 描画領域を設定・取得する。
			/// </summary>
			public Rectangle DrawArea { get; set; }
			/// <summary>
			/// 描画用データの配列を設定・取得する。
			/// </summary>
			public PointF[] DrawDataCache { get; set; }
			/// <summary>
			/// データの最大値を設定・取得する。
			/// </summary>
			public Decimal DataMax { get; set; }
			/// <summary>
			/// データの最小値を設定・取得する。
			/// </summary>
			public Decimal DataMin { get; set; }
			#endregion
		}
		#endregion
		#region BuildIn Enum

		/// <summary>
		/// グラフのオートスケーリングモードを表す列拳定。
		/// </summary>
		public enum GraphAutoScaleMode {
			/// <summary>
			/// オートスケーリングを起動しない。
			/// </summary>
			None,
			/// <summary>
			/// オートスケーリングによりグラフをスケーリングする。
			/// </summary>
			AutoScale,
			/// <summary>
			/// 基準点からオートスケーリングによりグラフをスケーリングする。
			/// </summary>
			MaxAutoScale,
			/// <summary>
			/// レンジ選択オートスケーリングによりグラフをスケーリングする。
			/// </summary>
			RangeScale,
			/// <summary>
			/// 基準点からレンジ選択オートスケーリングによりグラフをスケーリングする。
			/// </summary>
			MaxRangeScale,
		}
		#endregion
		#region Fields
		// デフォルトフレーム幅
		private const int Default_FrameWidth = 1;
		// デフォルトグリッドサイズ
		private const int Default_GridSize = 10;
		// デフォルトグラフ幅
		private const int Default_GraphWidth = 1;
		// デフォルトグリッドスタイル
		private const DashStyle Default_GridStyle = DashStyle.Solid;
		// デフォルトのグラフスケーリングモード
		private const GraphAutoScaleMode Default_GraphAutoScale = GraphAutoScaleMode.None;
		// デフォルトのグラフオートスケール時の拡張モード
		private const Boolean Default_GraphAutoScaleExpandable = false;
		// デフォルトグラフデータ数
		private const Int32 Default_GraphDataCount = 30;
		// デフォルトグラフスタイル
		private const DashStyle Default_GraphStyle = DashStyle.Solid;
		// デフォルトグラフスムージングモード
		private const SmoothingMode Default_GraphSmoothingMode = SmoothingMode.Default;
		// グラフの最小データレンジ幅の設定
		private static readonly Decimal MinGraphDataBand = 1;
		// オートスケールのスケール幅率の設定値
		private static readonly Decimal AutoScaleGraphRate = 0.9m;
		// デフォルトフレーム色
		private static readonly Color Default_FrameColor = Color.Silver;
		// デフォルトグリッド色
		private static readonly Color Default_GridColor = Color.Silver;
		// デフォルトグラフ最大値
		private static readonly Decimal Default_GraphMaxValue = 100;
		// デフォルトグラフ最小値
		private static readonly Decimal Default_GraphMinValue = 0;
		// デフォルトグラフ色
		private static readonly Color Default_GraphColor = Color.Red;
		// デフォルトグラフ背景色
		private static readonly Color Default_GraphBackColor = Color.White;
		// プロパティ格納変数群
		private Int32 propFrameWidth;
		private Color propFrameColor;
		private Int32 propGridSize;
		private Color propGridColor;
		private DashStyle propGridStyle;
		/// <summary>
		/// Max and min are stored as given; refreshGraphDataInfo swaps them when min is not below
		/// max, so either order works.
		/// </summary>
		private Decimal propGraphMaxValue;
		private Decimal propGraphMinValue;
		private GraphAutoScaleMode propGraphAutoScale;
		private Boolean propGraphAutoScaleExpandable;
		/// <summary>
		/// Null by default, since initProperties never sets it; with no table the range modes leave
		/// the limits unchanged. The array is kept by reference, so editing its elements later
		/// takes effect only at the next data refresh.
		/// </summary>
		private Decimal[] propGraphScaleRanges;
		/// <summary>
		/// Upper bound on the queue length and also the horizontal divisor: the plotting width is
		/// split into GraphDataCount - 1 steps whether or not the queue is full.
		/// </summary>
		private Int32 propGraphDataCount;
		private Int32 propGraphWidth;
		private Color propGraphColor;
		private DashStyle propGraphStyle;
		private Color propGraphBackColor;
		private SmoothingMode propGraphSmoothingMode;
		// グラフのフィールド群
		private readonly Queue<Decimal> graphData = new Queue<Decimal>();
		/// <summary>
		/// Derived drawing state shared between the refresh methods and the paint path; a null
		/// DrawDataCache means the points must be rebuilt from the graphData queue at the next
		/// paint.
		/// </summary>
		private readonly GraphDrawInfo graphInfo = new GraphDrawInfo();

		private System.ComponentModel.IContainer components;
		#endregion
		#region Constructor/Destructor
		/// <summary>
		/// 初期化を行い、コントロールのインスタンスを生成する。
		/// </summary>
		public HistoryGraph() {
			// initProperties goes partly through the Reset methods, which assign public properties
			// and so already trigger refreshes; the two explicit calls afterwards make DrawArea
			// and the data limits reflect every default, including those written directly to
			// fields.
			InitializeComponent();
			// Every data change invalidates the whole control, so double buffering keeps the
			// frequent repaints from flickering.
			DoubleBuffered = true;
			initProperties();
			refreshGraphDrawInfo();
			refreshGraphDataInfo();
		}
		#endregion
		#region Properties
		#region public Frame

		/// <summary>
		/// フレーム幅を設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Frame")]
		[DefaultValue(Default_FrameWidth)]
		[Description("フレーム幅を設定・取得する。")]
		public Int32 FrameWidth {
			get { return propFrameWidth; }
			set {
				// Widths below 1 are rejected, so the frame pen is at least one pixel wide.
				if (value < 1) {
					throw new ArgumentOutOfRangeException();
				}
				propFrameWidth = value;
				refreshGraphDrawInfo();
			}
		}
		/// <summary>
		/// フレーム色を設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Frame")]
		[Description("フレーム色を設定・取得する。")]
		public Color FrameColor {
			get { return propFrameColor; }
			set {
				propFrameColor = value;
				// Colour changes reuse refreshGraphDrawInfo, which recomputes the same rectangle,
				// drops the cached points and repaints.
				refreshGraphDrawInfo();
			}
		}
		#endregion
		#region public Grid
		/// <summary>
		/// グリッドサイズを設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Grid")]
		[DefaultValue(Default_GridSize)]
		[Description("グリッドサイズを設定・取得する。")]
		public Int32 GridSize {
			get { return propGridSize; }
			set {
				// A grid size of zero or less would never advance the line loops in
				// drawBackground, so it is refused.
				if (value < 1) {
					throw new ArgumentOutOfRangeException();
				}
				propGridSize = value;
				refreshGraphDrawInfo();
			}
		}
		/// <summary>
		/// グリッド色を設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Grid")]
		[Description("グリッド色を設定・取得する。")]
		public Color GridColor {
			get { return propGridColor; }
			set {
				propGridColor = value;
				refreshGraphDrawInfo();
			}
		}
		/// <summary>
		/// グリッド線のスタイルを設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Grid")]
		[DefaultValue(Default_GridStyle)]
		[Description("グリッド線のスタイルを設定・取得する。")]
		public DashStyle GridStyle {
			get { return propGridStyle; }
			set {
				// Custom is refused, leaving only the predefined dash patterns; GraphStyle applies
				// the same rule.
				if (value == DashStyle.Custom) {
					throw new NotSupportedException();
				}
				propGridStyle = value;
				refreshGraphDrawInfo();
			}
		}
		#endregion
		#region public Graph
		/// <summary>
		/// グラフ領域の最大値を設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[Description("グラフ領域の最大値を設定・取得する。")]
		public Decimal GraphMaxValue {
			get { return propGraphMaxValue; }
			set {
				propGraphMaxValue = value;
				// Limit changes alter how data maps to pixels, so they go through
				// refreshGraphDataInfo rather than the draw-area refresh.
				refreshGraphDataInfo();
			}
		}
		/// <summary>
		/// グラフ領域の最小値を設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[Description("グラフ領域の最小値を設定・取得する。")]
		public Decimal GraphMinValue {
			get { return propGraphMinValue; }
			set {
				propGraphMinValue = value;
				refreshGraphDataInfo();
			}
		}
		/// <summary>
		/// オートスケーリングモードを設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[DefaultValue(Default_GraphAutoScale)]
		[Description("オートスケーリングモードを設定・取得する。")]
		public GraphAutoScaleMode GraphAutoScale {
			get { return propGraphAutoScale; }
			set {
				propGraphAutoScale = value;
				refreshGraphDataInfo();
			}
		}
		/// <summary>
		/// オートスケーリング時に最大・最小の拡張を許容するか否かを設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[DefaultValue(Default_GraphAutoScaleExpandable)]
		[Description("オートスケーリング時に最大・最小の拡張を許容するか否かを設定・取得する。")]
		public Boolean GraphAutoScaleExpandable {
			get { return propGraphAutoScaleExpandable; }
			set {
				// When false, auto-scaled limits are clipped back inside the configured minimum
				// and maximum, so scaling can only narrow the view; when true they may go beyond
				// it.
				propGraphAutoScaleExpandable = value;
				refreshGraphDataInfo();
			}
		}
		/// <summary>
		/// レンジ選択オートスケールモードで使用するレンジ選択肢。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[Description("レンジ選択オートスケールモードで使用するレンジ選択肢。")]
		public Decimal[] GraphScaleRanges {
			get { return propGraphScaleRanges; }
			set {
				propGraphScaleRanges = value;
				refreshGraphDataInfo();
			}
		}
		/// <summary>
		/// グラフの最大データ数を設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[DefaultValue(Default_GraphDataCount)]
		[Description("グラフの最大データ数を設定・取得する。")]
		public Int32 GraphDataCount {
			get { return propGraphDataCount; }
			set {
				if (value < 1) {
					throw new ArgumentOutOfRangeException();
				}
				propGraphDataCount = value;
				// Lowering the count drops the oldest samples straight away, before the limits are
				// recomputed from what remains.
				trimExcessGraphData();
				refreshGraphDataInfo();
			}
		}
		/// <summary>
		/// グラフ幅を設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[DefaultValue(Default_GraphWidth)]
		[Description("グラフ幅を設定・取得する。")]
		public Int32 GraphWidth {
			get { return propGraphWidth; }
			set {
				if (value < 1) {
					throw new ArgumentOutOfRangeException();
				}
				propGraphWidth = value;
				refreshGraphDrawInfo();
			}
		}
		/// <summary>
		/// グラフ色を設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[Description("グラフ色を設定・取得する。")]
		public Color GraphColor {
			get { return propGraphColor; }
			set {
				propGraphColor = value;
				refreshGraphDrawInfo();
			}
		}
		/// <summary>
		/// グラフ線のスタイルを設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[DefaultValue(Default_GraphStyle)]
		[Description("グラフ線のスタイルを設定・取得する。")]
		public DashStyle GraphStyle {
			get { return propGraphStyle; }
			set {
				if (value == DashStyle.Custom) {
					throw new NotSupportedException();
				}
				propGraphStyle = value;
				refreshGraphDrawInfo();
			}
		}
		/// <summary>
		/// グラフ領域背景色を設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[Description("グラフ領域背景色を設定・取得する。")]
		public Color GraphBackColor {
			get { return propGraphBackColor; }
			set {
				propGraphBackColor = value;
				refreshGraphDrawInfo();
			}
		}
		/// <summary>
		/// グラフの描画にスムージング(アンチエイリアス)モードを設定・取得する。
		/// </summary>
		[Category("HistoryMiniGraph:Graph")]
		[DefaultValue(Default_GraphSmoothingMode)]
		[Description("グラフの描画にスムージング(アンチエイリアス)モードを設定・取得する。")]
		public SmoothingMode GraphSmoothingMode {
			get { return propGraphSmoothingMode; }
			set {
				// Invalid is refused because it is not a usable mode to hand to
				// Graphics.SmoothingMode in drawGraphLine.
				if (value == SmoothingMode.Invalid) {
					throw new NotSupportedException();
				}
				propGraphSmoothingMode = value;
				refreshGraphDrawInfo();
			}
		}
		#endregion

		/// <summary>
		/// グラフに描画するデータを設定・取得する。
		/// まとめてデータの設定を行う。GraphDataCountプロパティ値の
		/// 最新データに切り詰めて格納する。
		/// </summary>
		[Category("HistoryMiniGraph:Data")]
		[Description("グラフに描画するデータを設定・取得する。")]
		public Decimal[] DataValues {
			get { return GetData(); }
			set {
				// Assigning replaces the data: the queue is cleared first, then the array overload
				// of AddData keeps only the newest GraphDataCount values. A null array throws
				// inside AddData after the old data has already been cleared.
				ClearData();
				AddData(value);
			}
		}
		/// <summary>
		/// 現在のグラフ上端のデータ値を取得する。
		/// GraphAutoScaleExpandableプロパティにより異なる戻り値になる。
		/// </summary>
		[Category("HistoryMiniGraph:Data")]
		[Description("グラフ上端のデータ値を取得する。")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Decimal DataMax {
			// Returns the computed top limit after auto-scaling, clamping and the minimum band of
			// 1, not the configured GraphMaxValue.
			get { return graphInfo.DataMax; }
		}
		/// <summary>
		/// 現在のグラフ下端のデータ値を取得する。
		/// GraphAutoScaleExpandableプロパティにより異なる戻り値になる。
		/// </summary>
		[Category("HistoryMiniGraph:Data")]
		[Description("グラフ下端のデータ値を取得する。")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Decimal DataMin {
			get { return graphInfo.DataMin; }
		}
		#endregion
		#region Public DataEditer method
		/// <summary>
		/// データの要素を追加する。
		/// 追加要素数がGraphDataCountを超えた際には古い要素を削除する。
		/// Decimal型データの追記を行います。
		/// </summary>
		/// <param name="value">追記するデータ値</param>
		public void AddData(Decimal value) {
			// Each single append refreshes the limits, so auto-scaling follows every new sample.
			graphData.Enqueue(value);
			trimExcessGraphData();
			refreshGraphDataInfo();
		}
		/// <summary>
		/// Arrays are routed to the array overload, which can drop the old data in one step; other
		/// sequences are enqueued one by one, trimming after each, with a single limit refresh at
		/// the end. A null sequence throws when enumerated.
		/// </summary>
		public void AddData(IEnumerable<Decimal> values) {
			if (values as Decimal[] != null) {
				AddData(values as Decimal[]);
				return;
			}
			foreach (Decimal value in values) {
				graphData.Enqueue(value);
				trimExcessGraphData();
			}
			refreshGraphDataInfo();
		}
		/// <summary>
		/// グラフデータを追記する。
		/// 追記したデータ数がGraphDataCountを越した場合には古い要素
		/// から削除を行います。
		/// 追記するデータ数がGraphDataCountを越えている場合、旧データ
		/// は全て削除し、必要データ数だけを設定します。
		/// </summary>
		public void AddData(Decimal[] values) {
			// subCount is how many incoming values do not fit; a negative value means all fit and
			// -subCount slots remain for existing data. Example with GraphDataCount 30: 25 queued
			// and 10 incoming give subCount -20, so 5 old values are dropped to leave 20, then 10
			// are added for 30.
			var subCount = values.Length - GraphDataCount;
			if (subCount < 0) {
				var oldCnt = -subCount;
				while (oldCnt < graphData.Count) {
					graphData.Dequeue();
				}
				foreach (var value in values) {
					graphData.Enqueue(value);
				}
				refreshGraphDataInfo();
				return;
			}
			// values.Length >= GraphDataCount のとき
			graphData.Clear();
			// Only the last GraphDataCount values are kept: 40 incoming with a count of 30 gives
			// subCount 10, so values[10] to values[39] are enqueued.
			for (var offset = subCount; offset < values.Length; ++offset) {
				graphData.Enqueue(values[offset]);
			}
			refreshGraphDataInfo();
		}
		/// <summary>
		/// 全てのグラフデータを消去する。
		/// </summary>
		public void ClearData() {
			graphData.Clear();
			// Refreshing after clearing resets the limits to the configured range, as
			// calcAutoScale skips an empty queue.
			refreshGraphDataInfo();
		}
		/// <summary>
		/// グラフデータを取得する。
		/// </summary>
		/// <returns>戻り値はGraphDataCountプロパティを超えることは
		/// 無い。</returns>
		public Decimal[] GetData() {
			// Returns a new array in queue order, oldest first, so callers cannot change the
			// stored data through it.
			return graphData.ToArray();
		}
		#endregion
		#region Override method
		/// <summary>
		/// コントロールのサイズ(幅・高さ)が変更された際のレスポンスをオーバーライドする。
		/// </summary>
		/// <param name="e">標準イベント引数</param>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			refreshGraphDrawInfo();
		}
		/// <summary>
		/// コントロールのPadding設定が変更された際のレスポンスをオーバーライドする。
		/// </summary>
		/// <param name="e">標準イベント引数</param>
		protected override void OnPaddingChanged(EventArgs e) {
			base.OnPaddingChanged(e);
			refreshGraphDrawInfo();
		}
		/// <summary>
		/// コントロールの描画処理をオーバーライドする。
		/// </summary>
		/// <param name="e">コントロール描画用情報。</param>
		protected override void OnPaint(PaintEventArgs e) {
			// The graph is painted before base.OnPaint, so Paint event handlers draw on top of it.
			drawHistoryGraph(e.Graphics);
			base.OnPaint(e);
		}
		#endregion
		#region Private init method
		/// <summary>
		/// プロパティ格納変数を初期化する。
		/// </summary>
		private void initProperties() {
			// The Reset calls assign through public properties and refresh as they go; the other
			// defaults are written to fields directly, skipping validation and refreshes.
			propFrameWidth = Default_FrameWidth;
			ResetFrameColor();
			propGridSize = Default_GridSize;
			ResetGridColor();
			propGridStyle = Default_GridStyle;
			ResetGraphMaxValue();
			ResetGraphMinValue();
			propGraphAutoScale = Default_GraphAutoScale;
			propGraphAutoScaleExpandable = Default_GraphAutoScaleExpandable;
			propGraphDataCount = Default_GraphDataCount;
			propGraphWidth = Default_GraphWidth;
			ResetGraphColor();
			ResetGraphBackColor();
			propGraphSmoothingMode = Default_GraphSmoothingMode;
		}
		#endregion
		#region Private graphData and drawInfo functional method
		/// <summary>
		/// グラフデータ数超過分のデータを削除する。
		/// </summary>
		private void trimExcessGraphData() {
			// Removes from the head, which holds the oldest samples, until the count fits the
			// limit; does nothing when already within it.
			while (GraphDataCount < graphData.Count) {
				graphData.Dequeue();
			}
		}
		/// <summary>
		/// グラフデータの数値系から、グラフの描画するポイント情報へ変換する。
		/// この変換時に、グラフスケールモードにより、スケーリング操作が行える。
		/// </summary>
		/// <returns>変換されたポイントフィールド</returns>
		private PointF[] translateGraphData() {
			// 描画用データの生成を行う。
			var dataAmount = graphData.Count;//データ総数
			// An empty queue yields null, which drawGraphLine treats as nothing to draw.
			if (dataAmount <= 0) {
				return null;
			}
			// refreshGraphDataInfo keeps DataMax - DataMin at 1 or more, so this divisor is never
			// zero.
			var dataBand = graphInfo.DataMax - graphInfo.DataMin;//データレンジ幅
			var baseY =  new Decimal(graphInfo.DrawArea.Height);//グラフ領域高さ
			var btmY = new Decimal(graphInfo.DrawArea.Bottom);//グラフ下端
			var rightX = (float)graphInfo.DrawArea.Right;//グラフ右端
			var drawData = new PointF[dataAmount + 1];
			var baseStrideX = 0F;//座標移動用数値
			// With GraphDataCount 1 the stride stays 0 and every point sits on the right edge.
			// Otherwise the width is divided into GraphDataCount - 1 gaps: width 116 and count 30
			// give a stride of 4 pixels.
			if (1 < GraphDataCount) {
				baseStrideX = graphInfo.DrawArea.Width;
				baseStrideX /= GraphDataCount - 1;
			}
			//描画データ生成
			var index = 0;
			foreach (var data in graphData) {
				var validateDt = data - graphInfo.DataMin;
				// Y grows downwards, so the value's fraction of the band is measured up from the
				// bottom: with limits 0..100, height 50 and bottom 60, a value of 40 maps to 60 -
				// 20 = 40. Values outside the limits land outside the area and are removed by
				// clipping.
				var toRatioY = validateDt / dataBand * baseY;
				var toPointY = decimal.ToSingle((btmY - toRatioY));
				// The newest sample, last in the queue, gets offset 0 and sits on the right edge;
				// each older one is one stride further left.
				var toPointXoffset = (dataAmount - index - 1) * baseStrideX;
				var toPointX = rightX - toPointXoffset;
				drawData[index].X = toPointX;
				drawData[index].Y = toPointY;
				++index;
			}
			// A closing point 0.1 pixel to the right repeats the last Y, so the array always holds
			// at least two points and a single sample still produces a segment.
			drawData[index].X = drawData[index - 1].X + .1f;
			drawData[index].Y = drawData[index - 1].Y;
			return drawData;
		}
		/// <summary>
		/// コントロール全体での各描画情報(描画サイズ)を再計算する。
		/// コントロール(枠線は除く)を基準として、各描画処理の座標計算を行う。
		/// </summary>
		private void refreshGraphDrawInfo() {
			// Starts from the client area, takes one pixel off width and height so the frame's
			// right and bottom edges stay inside the control, then removes the padding on each
			// side. Example: a 200 x 50 control with padding 2 gives X 2, Y 2, width 195, height
			// 45.
			var execArea = ClientRectangle;//実際の描画領域
			execArea.Width -= 1;//枠線を描画するため1スペース使用
			execArea.Height -= 1;
			execArea.X += Padding.Left;//左余白箇所の軽減
			execArea.Y += Padding.Top;//上余白箇所の軽減
			execArea.Width -= Padding.Horizontal;//左右余白軽減
			execArea.Height -= Padding.Vertical;//上下余白軽減
			graphInfo.DrawArea = execArea;//描画情報をスタックに登録
			// Point positions depend on the area, so the cached points are discarded and rebuilt
			// at the next paint.
			graphInfo.DrawDataCache = null;//グラフ描画用情報を破棄
			Invalidate();
		}

		/// <summary>
		/// グラフデータ情報・スケール系・データ値を再計算する。
		/// グラフデータ・オートスケール等を基準に、描画領域を決定する。
		/// </summary>
		private void refreshGraphDataInfo() {
			Decimal highGrpMax;//最大・最小の逆設定値
			Decimal lowGrpMin;
			// The configured limits are ordered first, so a minimum set above the maximum is
			// swapped rather than rejected; equal values fall into the else branch and are handled
			// by the band check below.
			if (GraphMinValue < GraphMaxValue) {
				highGrpMax = GraphMaxValue;
				lowGrpMin = GraphMinValue;
			} else {
				highGrpMax = GraphMinValue;
				lowGrpMin = GraphMaxValue;
			}
			var grpMax = highGrpMax;
			var grpMin = lowGrpMin;
			var hasScale = calcAutoScale(ref grpMax, ref grpMin);
			// Without expansion, auto-scaled limits are cut back to the configured ones. Example:
			// configured 0..100 and an auto-scale result of -5..120 become 0..100.
			if (hasScale && !GraphAutoScaleExpandable) {
				if (highGrpMax < grpMax) {
					grpMax = highGrpMax;
				}
				if (grpMin < lowGrpMin) {
					grpMin = lowGrpMin;
				}
			}
			var grpWidth = grpMax - grpMin;//両設定値の間隔
			// The band is forced to at least 1 by raising the top: equal limits of 50 become
			// 50..51. This keeps translateGraphData from dividing by zero.
			if (grpWidth < 1) {
				grpMax = grpMin + 1;
			}
			//以上よりグラフ上下端のデータ値の算出は終了
			graphInfo.DataMax = grpMax;//算出データ値で設定
			graphInfo.DataMin = grpMin;
			graphInfo.DrawDataCache = null;//グラフ描画情報を削除
			Invalidate();
		}

		/// <summary>
		/// グラフ上下端に対するの設定およびオートスケール値を計算する。
		/// この操作により、高さ方向のコントローラの伸縮動作は
		/// 取り決めることになる。
		/// </summary>
		/// <param name="grpMax">グラフ上端\n
		/// 参照渡しによりグラフスケール値に変換される。</param>
		/// <param name="grpMin">グラフ下端\n
		/// 参照渡しによりグラフスケール値に変換される。</param>
		/// <returns>判定値\n
		/// スケール値の設定が発生するか否かを返却する。
		/// trueの場合はスケール処理が発生・falseの場合は変更が発生しない。</returns>
		private Boolean calcAutoScale(ref Decimal grpMax, ref Decimal grpMin) {
			// Returns false with the limits untouched when scaling is off or there is no data;
			// otherwise true, even when a range mode found no suitable range and left the limits
			// as they were.
			if (GraphAutoScale == GraphAutoScaleMode.None || graphData.Count <= 0) {
				return false;
			}
			// Peek seeds both extremes with the oldest value, which exists because the count was
			// checked above.
			var maxData = graphData.Peek();//データ最大値
			var minData = maxData;//データ最小値
			foreach (var data in graphData) {
				if (maxData < data) {
					maxData = data;
				}
				if (data < minData) {
					minData = data;
				}
			}
			var dataWidth = maxData - minData;//データレンジ幅
			switch (GraphAutoScale) {
			case GraphAutoScaleMode.AutoScale:
				//基本スケール系オートスケール操作
				var autoScale = dataWidth / AutoScaleGraphRate;
				if (autoScale < MinGraphDataBand) {
					autoScale = MinGraphDataBand;
				}
				grpMin = minData - (autoScale - dataWidth) / 2;
				grpMax = grpMin + autoScale;
				break;
			case GraphAutoScaleMode.MaxAutoScale:
				//拡張制限なし基本スケール系オートスケール操作
				var relativeScale = maxData - grpMin;
				autoScale = relativeScale / AutoScaleGraphRate;
				if (autoScale < MinGraphDataBand) {
					autoScale = MinGraphDataBand;
				}
				grpMax = grpMin + autoScale;
				break;
			case GraphAutoScaleMode.RangeScale:
				//範囲テーブルスケーリングオートスケール操作
				var range = selectScaleRange(dataWidth);
				if (range != null) {
					grpMin = minData - (range.Value - dataWidth) / 2;
					grpMax = grpMin + range.Value;
				}
				break;
			case GraphAutoScaleMode.MaxRangeScale:
				//拡張制限なし範囲テーブルスケーリングオートスケール操作
				var relativeWidth = maxData - grpMin;
				range = selectScaleRange(relativeWidth);
				if (range != null) {
					grpMax = grpMin + range.Value;
				}
				break;
			}
			return true;
		}
		/// <summary>
		/// レンジスケーリングテーブルから、データ幅以上で最小
		/// のレンジを選択する。
		/// 不正なレンジを選択した場合は戻り値はnull。
		/// レンジスケーリングテーブルは昇順ソートされているとする。
		/// </summary>
		/// <param name="data">比較するデータ幅。</param>
		/// <returns>該当するレンジ値。</returns>
		private Decimal? selectScaleRange(Decimal data) {
			// With no table there is no range, and the caller keeps the limits unchanged.
			if (GraphScaleRanges == null) {
				return null;
			}
			// A sorted copy is enumerated, so the table's own order does not matter. The
			// comparison is strict: a band exactly equal to an entry moves to the next larger one,
			// and a band at or above the largest entry gives null.
			foreach (var range in GraphScaleRanges.OrderBy(r => r)) {
				if (data < range) {
					//範囲条件内に抑まった
					return range;
				}
			}
			return null;
		}
		#endregion
		#region Private draw method
		/// <summary>
		/// スクロールグラフの描画処理を実際に行う。
		/// スムージングはグラフ線のみ適用させる。
		/// </summary>
		/// <param name="canvas">描画コントローラ</param>
		private void drawHistoryGraph(Graphics canvas) {
			// An area of zero or negative size, as with a very small control or large padding,
			// skips all painting.
			if (graphInfo.DrawArea.Width <= 0
				|| graphInfo.DrawArea.Height <= 0) {
				return;
			}
			// The cache is rebuilt only after a refresh has cleared it, so repeated paints without
			// changes reuse the same points.
			if (graphInfo.DrawDataCache == null) {
				//描画用データの生成を行う。
				graphInfo.DrawDataCache = translateGraphData();
			}
			//背景・グリッドパターンを描画
			drawBackground(canvas, graphInfo);
			//グラフ線を描画
			drawGraphLine(canvas, graphInfo);
		}
		/// <summary>
		/// スクロールグラフの背景パターン(全体の背景色・グリッド点・フレーム点)
		/// を描画する。
		/// </summary>
		/// <param name="canvas">描画コントローラ</param>
		/// <param name="drawInfo">描画情報</param>
		private void drawBackground(Graphics canvas, GraphDrawInfo drawInfo) {
			// Each layer is skipped when its colour is Color.Empty, so setting a colour to empty
			// hides the background, grid or frame.
			if (!GraphBackColor.IsEmpty) {
				using (var brush = new SolidBrush(GraphBackColor)) {
					canvas.FillRectangle(
						brush, drawInfo.DrawArea);
				}
			}
			if (!GridColor.IsEmpty) {
				using (var pen = new Pen(GridColor)) {
					pen.DashStyle = GridStyle;//破線スタイルを設定
					var gridSize = GridSize;//グリッドサイズ変数
					{
						var validArea = drawInfo.DrawArea;//有効描画情報
						// Vertical lines start one grid step in from the left and stop before the
						// right edge; horizontal lines start one step up from the bottom and stop
						// before the top, so no grid line lies on the frame. Example: left 0,
						// right 99, size 10 draws x = 10 to 90.
						var posX = validArea.Left + gridSize;//始端X座標
						while (posX < validArea.Right) {
							canvas.DrawLine(pen,
								posX, validArea.Top, posX, validArea.Bottom);
							posX += gridSize;
						}
						var posY = validArea.Bottom - gridSize;//初期Y座標
						while (validArea.Top < posY) {
							canvas.DrawLine(pen,
								validArea.Left, posY, validArea.Right, posY);
							posY -= gridSize;
						}
					}
				}
			}
			// The frame is drawn after the grid, so it covers the ends of the grid lines.
			if (!FrameColor.IsEmpty) {
				using (var framePen = new Pen(FrameColor, FrameWidth)) {
					canvas.DrawRectangle(framePen, drawInfo.DrawArea);
				}
			}
		}
		/// <summary>
		/// スクロールグラフのグラフ線を描画する。
		/// 描画データを保持していない場合は何も描画しない。
		/// 描画領域外へのはみ出しはクリッピングにより抑止する。
		/// </summary>
		/// <param name="canvas">描画コントローラ</param>
		/// <param name="drawInfo">描画情報</param>
		private void drawGraphLine(Graphics canvas, GraphDrawInfo drawInfo) {
			if (graphInfo.DrawDataCache == null
				|| graphInfo.DrawDataCache.Length <= 0) {
				return;
			}
			var paintingArea = graphInfo.DrawArea;//描画矩形領域
			// Widening by one pixel keeps points on the right and bottom edges, where the newest
			// value and the lower limit are mapped, inside the clip region.
			paintingArea.Width += 1;//右・下辺最大描画を補完
			paintingArea.Height += 1;
			using (var linePen = new Pen(GraphColor, GraphWidth)) {
				using (var region = new Region(paintingArea)) {
					// The clip and smoothing mode are set inside the GraphicsStateSection block,
					// after the background has been painted, so smoothing applies only to the
					// line.
					using (new GraphicsStateSection(canvas)) {
						canvas.Clip = region;//矩形外の描画を禁止
						linePen.DashStyle = GraphStyle;
						canvas.SmoothingMode = GraphSmoothingMode;
						canvas.DrawLines(linePen, graphInfo.DrawDataCache);
					}
				}
			}
		}
		#endregion
		#region ShouldSerializeXXX/ResetXXX method
		/// <summary>
		/// Designer serialization finds these methods by name: a colour or limit is written only
		/// when it differs from its default, the scale table only when set, and the data only when
		/// the queue holds values.
		/// </summary>
		private Boolean ShouldSerializeFrameColor() { return !Default_FrameColor.Equals(FrameColor); }
		private Boolean ShouldSerializeGridColor() { return !Default_GridColor.Equals(GridColor); }
		private Boolean ShouldSerializeGraphMaxValue() { return !Default_GraphMaxValue.Equals(GraphMaxValue); }
		private Boolean ShouldSerializeGraphMinValue() { return !Default_GraphMinValue.Equals(GraphMinValue); }
		private Boolean ShouldSerializeGraphScaleRanges() { return GraphScaleRanges != null; }
		private Boolean ShouldSerializeGraphColor() { return !Default_GraphColor.Equals(GraphColor); }
		private Boolean ShouldSerializeGraphBackColor() { return !Default_GraphBackColor.Equals(GraphBackColor); }
		private Boolean ShouldSerializeDataValues() { return 0 < graphData.Count; }
		/// <summary>
		/// Reset methods assign through the public properties, so each refreshes the display;
		/// ResetDataValues instead clears the queue directly.
		/// </summary>
		private void ResetFrameColor() { FrameColor = Default_FrameColor; }
		private void ResetGridColor() { GridColor = Default_GridColor; }
		private void ResetGraphMaxValue() { GraphMaxValue = Default_GraphMaxValue; }
		private void ResetGraphMinValue() { GraphMinValue = Default_GraphMinValue; }
		private void ResetGraphScaleRanges() { GraphScaleRanges = null; }
		private void ResetGraphColor() { GraphColor = Default_GraphColor; }
		private void ResetGraphBackColor() { GraphBackColor = Default_GraphBackColor; }
		private void ResetDataValues() { graphData.Clear(); }
		#endregion
	}
}
