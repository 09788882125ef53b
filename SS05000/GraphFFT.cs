/*
 * Draws a frequency-domain line graph with a base-10 logarithmic horizontal axis and a linear
 * vertical axis, plus optional captions, scale labels, grid lines and two index cursors. The
 * horizontal axis runs from 1 up to at least 10. Every visual property setter stores its value
 * and, when it changed, calls drawGraph. drawGraph rebuilds an off-screen BufferedGraphics: it
 * recomputes the layout rectangles into drawInfo, paints background, captions, scales, grid and
 * data into the buffer, and invalidates. OnPaint only copies that buffer to the screen and draws
 * the cursors on top, so a cursor change needs just Invalidate. dataInfo.HorzMax must be current
 * before drawing, because the horizontal scale, grid, data points and cursors all divide by its
 * logarithm; mouse drags and arrow keys move the cursors between data indices and raise
 * CursorMoved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;

namespace CalvaVik.SetupSystem.SS05000
{
	/// <summary>
	/// FFTを表現するグラフ描画コントロール
	/// </summary>
	public class GraphFFT : UserControl
	{
		#region 定数
		private const int FixedOneHz = 1;
		/// <summary>
		/// Width of the graph frame. preDrawCalculate shrinks the graph area by this much on every
		/// side, so drawGraphGrid can paint the frame in the ring left around it.
		/// </summary>
		private const int GraphAreaBorderWidth = 1;
		/// <summary>
		/// Gap in pixels added after a caption or scale area, but only when that area has a
		/// non-zero size (see adjustSize in preDrawCalculate).
		/// </summary>
		private const int MarginVertWithCaption = 2;
		private const int MarginVertWithScale = 2;
		private const int MarginHorzWithCaption = 2;
		private const int MarginHorzWithScale = 2;
		/// <summary>
		/// Lowest frequency on the log axis: log10(1) = 0 maps to the left edge of the graph, and
		/// data or cursor points below it are skipped.
		/// </summary>
		private const int FixedMinFreq = 1;
		/// <summary>
		/// Floor for dataInfo.HorzMax, so the axis spans at least one decade and log10(HorzMax),
		/// used as a divisor, is at least 1.
		/// </summary>
		private const int FixedMaxFreq = 10;

		private const bool DefaultVertCaptionVisible = true;
		/// <summary>
		/// A width or height default of 0 means auto-size: the calc*Area methods then measure the
		/// text instead of using the property.
		/// </summary>
		private const int DefaultVertCaptionWidth = 0;
		private const bool DefaultVertCaptionSideways = false;
		private const bool DefaultVertScaleVisible = true;
		private const int DefaultVertScaleWidth = 0;
		private const ScaleExpression DefaultVertScaleExpression = ScaleExpression.Actual;
		private const int DefaultVertScaleDecimalPoints = 0;
		private const bool DefaultVertScaleBrinkSurppress = false;
		private const bool DefaultHorzCaptionVisible = true;
		private const int DefaultHorzCaptionHeight = 0;
		private const bool DefaultHorzScaleVisible = true;
		private const int DefaultHorzScaleHeight = 0;
		private const ScaleExpression DefaultHorzScaleExpression = ScaleExpression.UnitPrefix;
		private const int DefaultHorzScaleDecimalPoints = 0;
		private const bool DefaultHorzScaleBrinkSurppress = true;
		/// <summary>
		/// Color defaults are strings so the same text can feed both the DefaultValue attributes
		/// and the constructor's TypeConverter, keeping the designer's default comparison
		/// consistent.
		/// </summary>
		private const string DefaultGraphBackgroundColor = "White";
		private const bool DefaultGraphBorderVisible = true;
		private const string DefaultGraphBorderColor = "Gray";
		private const int DefaultGraphVertDivisions = 10;
		private const double DefaultGraphVertRange = 1000.0;
		private const double DefaultGraphVertOffset = 0.0;
		private const string DefaultGraphGridColor = "LightGray";
		private const DashStyle DefaultGraphGridDashStyle = DashStyle.Dash;
		private const string DefaultGraphBaseGridColor = "LightGray";
		private const DashStyle DefaultGraphBaseGridDashStyle = DashStyle.Solid;
		/// <summary>
		/// -1 turns off base lines on the horizontal grid; drawGraphGrid uses the index only when
		/// it is 0 or more and the interval only when it is above 0.
		/// </summary>
		private const int DefaultBaseGridIndex = -1;
		private const int DefaultBaseGridInterval = -1;
		private const bool DefaultDataVisible = true;
		private const string DefaultDataColor = "Red";
		private const DashStyle DefaultDataDashStyle = DashStyle.Solid;

		private const bool DefaultCursorVisible = false;
		private const int DefaultCursorPosH1 = 0;
		private const string DefaultCursorColorH1 = "Lime";
		private const int DefaultCursorPosH2 = 0;
		private const string DefaultCursorColorH2 = "Yellow";

		#endregion

		#region プロパティ関連
		bool propVertCaptionVisible = DefaultVertCaptionVisible;
		/// <summary>
		/// A null font field means the control's own Font is used; the matching getter returns
		/// this.Font in that case.
		/// </summary>
		Font propVertCaptionFont = null;
		string propVertCaptionText = null;
		int propVertCaptionWidth = DefaultVertCaptionWidth;
		bool propVertCaptionSideways = DefaultVertCaptionSideways;

		bool propVertScaleVisible = DefaultVertScaleVisible;
		Font propVertScaleFont = null;
		int propVertScaleWidth = DefaultVertScaleWidth;
		ScaleExpression propVertScaleExpression = DefaultVertScaleExpression;
		int propVertScaleDecimalPoints = DefaultVertScaleDecimalPoints;
		bool propVertScaleBrinkSurppress = DefaultVertScaleBrinkSurppress;

		bool propHorzCaptionVisible = DefaultHorzCaptionVisible;
		string propHorzCaptionText = null;
		Font propHorzCaptionFont = null;
		int propHorzCaptionHeight = DefaultHorzCaptionHeight;

		bool propHorzScaleVisible = DefaultHorzScaleVisible;
		Font propHorzScaleFont = null;
		int propHorzScaleHeight = DefaultHorzScaleHeight;
		ScaleExpression propHorzScaleExpression = DefaultHorzScaleExpression;
		int propHorzScaleDecimalPoints = DefaultHorzScaleDecimalPoints;
		bool propHorzScaleBrinkSurppress = DefaultHorzScaleBrinkSurppress;

		/// <summary>
		/// Color fields have no initializer here; the constructor converts the string defaults into
		/// them.
		/// </summary>
		Color propGraphBackgroundColor;
		bool propGraphBorderVisible = DefaultGraphBorderVisible;
		Color propGraphBorderColor;
		int propGraphVertDivisions = DefaultGraphVertDivisions;
		double propGraphVertRange = DefaultGraphVertRange;
		double propGraphVertOffset = DefaultGraphVertOffset;
		Color propGraphGridColor;
		DashStyle propGraphGridDashStyle = DefaultGraphGridDashStyle;
		Color propGraphBaseGridColor;
		DashStyle propGraphBaseGridDashStyle = DefaultGraphBaseGridDashStyle;
		int propBaseGridIndex = DefaultBaseGridIndex;
		int propBaseGridInterval = DefaultBaseGridInterval;

		bool propDataVisible = DefaultDataVisible;
		Color propDataColor;
		DashStyle propDataDashStyle = DefaultDataDashStyle;
		/// <summary>
		/// The two data arrays are paired by index; only the first min(length) entries are used
		/// (see getEnableDataNum).
		/// </summary>
		double[] propDataHorzValues = null;
		double[] propDataVertValues = null;

		bool propCursorVisible = DefaultCursorVisible;
		/// <summary>
		/// Cursor positions are indices into the data arrays, not frequencies; an index outside the
		/// usable data is simply not drawn.
		/// </summary>
		int propCursorPosH1 = DefaultCursorPosH1;
		Color propCursorColorH1;
		int propCursorPosH2 = DefaultCursorPosH2;
		Color propCursorColorH2;
		#endregion

		#region イベント
		/// <summary>
		/// カーソルの変更された場合に発生するイベント
		/// </summary>
		public event EventHandler<CursorMovedEventArgs> CursorMoved;
		#endregion

		#region 内部変数
		/// <summary>
		/// When true, non-forced drawGraph calls return at once; RefreshGraph forces a draw
		/// regardless.
		/// </summary>
		private bool drawSuspend = false;
		/// <summary>
		/// Off-screen image of everything except the cursors. It is recreated on every draw at the
		/// current client size and copied to the screen in OnPaint.
		/// </summary>
		private BufferedGraphics graphBuffer = null;
		/// <summary>
		/// Set by a mouse press inside the graph area and cleared on any mouse release; OnMouseMove
		/// only tracks a cursor while it is CursorMoving.
		/// </summary>
		private MouseMode mouseMode = MouseMode.None;
		#endregion

		/// <summary>
		/// 初期化を行う
		/// </summary>
		public GraphFFT() {
			InitializeComponent();

			// Converts the string defaults to Color values with the standard Color TypeConverter,
			// the same conversion the designer applies to the DefaultValue attribute strings.
			TypeConverter colorConverter = TypeDescriptor.GetConverter( typeof( Color ) );
			propGraphBackgroundColor = (Color) colorConverter.ConvertFromString( DefaultGraphBackgroundColor );
			propGraphBorderColor = (Color) colorConverter.ConvertFromString( DefaultGraphBorderColor );
			propGraphGridColor = (Color) colorConverter.ConvertFromString( DefaultGraphGridColor );
			propGraphBaseGridColor = (Color) colorConverter.ConvertFromString( DefaultGraphBaseGridColor );
			propDataColor = (Color) colorConverter.ConvertFromString( DefaultDataColor );
			propCursorColorH1 = (Color) colorConverter.ConvertFromString( DefaultCursorColorH1 );
			propCursorColorH2 = (Color) colorConverter.ConvertFromString( DefaultCursorColorH2 );
		}

		#region データ関連
		/// <summary>
		/// Horizontal extent of the data; only HorzMax is read by the drawing and cursor code.
		/// </summary>
		private struct DataInfo
		{
			public double HorzMin;
			public double HorzMax;
		}

		private DataInfo dataInfo = new DataInfo();
		#endregion

		#region グラフ描画関連
		/// <summary>
		/// Layout computed by preDrawCalculate for the current size and settings. Every draw method
		/// reads its rectangle from here and skips its part when that rectangle is empty.
		/// </summary>
		private struct DrawInfo
		{
			public bool Enabled;

			public Rectangle VertCaptionArea;
			public Rectangle VertScaleArea;
			public Rectangle HorzCaptionArea;
			public Rectangle HorzScaleArea;
			public Rectangle GraphArea;
		}

		private DrawInfo drawInfo = new DrawInfo();
		#endregion

		#region スケール表現
		/// <summary>
		/// スケール値の表現方法
		/// </summary>
		public enum ScaleExpression
		{
			/// <summary>
			/// Actual formats with fixed decimals, while UnitPrefix and Exponent delegate to
			/// NumericUtils (see getScaleDispText).
			/// </summary>
			Actual = 0,
			UnitPrefix = 1,
			Exponent = 2,
		}
		#endregion

		#region カーソル関連
		private enum MouseMode
		{
			None,
			CursorMoving
		}

		/// <summary>
		/// カーソル種別
		/// </summary>
		public enum CursorType
		{
			/// <summary>
			/// Invalidate doubles as the no-cursor result of getMouseOperateCursorType for buttons
			/// other than exactly left or right.
			/// </summary>
			Invalidate = 0,
			H1 = 1,
			H2 = 2,
		}
		#endregion

		#region PublicメソッドによるAPI
		#region 垂直キャプションに関するプロパティ
		/// <summary>
		/// 垂直キャプションを表示するか否かを設定・取得する
		/// </summary>
		[
		Description( "垂直キャプションを表示するか否かを設定・取得する" ),
		Category( "GraphFFT:VertCaption" ),
		DefaultValue( true )
		]
		public bool VertCaptionVisible
		{
			get
			{
				return propVertCaptionVisible;
			}
			set
			{
				if( propVertCaptionVisible!=value ) {
					propVertCaptionVisible = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 垂直キャプションとして表示するテキストを設定・取得する
		/// </summary>
		[
		Description( "垂直キャプションとして表示するテキストを設定・取得する" ),
		Category( "GraphFFT:VertCaption" ),
		DefaultValue( (string) null ),
		Editor( typeof( MultilineStringEditor ), typeof( UITypeEditor ) )
		]
		public string VertCaptionText
		{
			get
			{
				return propVertCaptionText;
			}
			set
			{
				if( propVertCaptionText!=value ) {
					propVertCaptionText = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 垂直キャプションを表示する際のフォントを設定・取得する
		/// </summary>
		[
		Description( "垂直キャプションを表示する際のフォントを設定・取得する" ),
		Category( "GraphFFT:VertCaption" )
		]
		public Font VertCaptionFont
		{
			get
			{
				// Falls back to the control Font, so changing Font (which redraws via
				// OnFontChanged) also changes this caption while no own font is set.
				if( propVertCaptionFont==null ) {
					return this.Font;
				}
                return propVertCaptionFont;
			}
			set
			{
				if( propVertCaptionFont!=value ) {
					propVertCaptionFont = value;
					drawGraph();
				}
			}
		}
		/// <summary>
		/// Found by name by the Windows Forms designer: the font is written out only when
		/// explicitly set, and ResetVertCaptionFont restores inheritance from Font.
		/// </summary>
		private bool ShouldSerializeVertCaptionFont()
		{
			return propVertCaptionFont!=null;
		}
		private void ResetVertCaptionFont()
		{
			propVertCaptionFont = null;
			drawGraph();
		}

		/// <summary>
		/// 垂直キャプションの幅を設定・取得する
		/// </summary>
		[
		Description( "垂直キャプションの幅を設定・取得する" ),
		Category( "GraphFFT:VertCaption" ),
		DefaultValue( DefaultVertCaptionWidth )
		]
		public int VertCaptionWidth
		{
			get
			{
				return propVertCaptionWidth;
			}
			set
			{
				if( propVertCaptionWidth!=value ) {
					propVertCaptionWidth = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 垂直キャプションテキストを横倒しに表示するか否かを設定・取得する
		/// </summary>
		[
		Description( "垂直キャプションテキストを横倒しに表示するか否かを設定・取得する" ),
		Category( "GraphFFT:VertCaption" ),
		DefaultValue( DefaultVertCaptionSideways )
		]
		public bool VertCaptionSideways
		{
			get
			{
				return propVertCaptionSideways;
			}
			set
			{
				if( propVertCaptionSideways!=value ) {
					propVertCaptionSideways = value;
					drawGraph();
				}
			}
		}
		#endregion

		#region 垂直スケールに関するプロパティ
		/// <summary>
		/// 垂直スケールを表示するか否かを設定・取得する
		/// </summary>
		[
		Description( "垂直スケールを表示するか否かを設定・取得する" ),
		Category( "GraphFFT:VertScale" ),
		DefaultValue( DefaultVertScaleVisible )
		]
		public bool VertScaleVisible
		{
			get
			{
				return propVertScaleVisible;
			}
			set
			{
				if( propVertScaleVisible!=value ) {
					propVertScaleVisible = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 垂直スケールを表示する際のフォントを設定・取得する
		/// </summary>
		[
		Description( "垂直スケールを表示する際のフォントを設定・取得する" ),
		Category( "GraphFFT:VertScale" )
		]
		public Font VertScaleFont
		{
			get
			{
				if( propVertScaleFont==null ) {
					return this.Font;
				}
                return propVertScaleFont;
			}
			set
			{
				if( propVertScaleFont!=value ) {
					propVertScaleFont = value;
					drawGraph();
				}
			}
		}
		private bool ShouldSerializeVertScaleFont()
		{
			return propVertScaleFont!=null;
		}
		private void ResetVertScaleFont()
		{
			propVertScaleFont = null;
			drawGraph();
		}

		/// <summary>
		/// 垂直スケールの幅を設定・取得する
		/// </summary>
		[
		Description( "垂直スケールの幅を設定・取得する" ),
		Category( "GraphFFT:VertScale" ),
		DefaultValue( DefaultVertScaleWidth )
		]
		public int VertScaleWidth
		{
			get
			{
				return propVertScaleWidth;
			}
			set
			{
				if( propVertScaleWidth!=value ) {
					propVertScaleWidth = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 垂直スケールの値にSI接頭辞を付加するか否かを設定・取得する
		/// </summary>
		[
		Description( "垂直スケールの値にSI接頭辞を付加するか否かを設定・取得する" ),
		Category( "GraphFFT:VertScale" ),
		DefaultValue( DefaultVertScaleExpression )
		]
		public ScaleExpression VertScaleExpression
		{
			get
			{
				return propVertScaleExpression;
			}
			set
			{
				if( propVertScaleExpression!=value ) {
					propVertScaleExpression = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 垂直スケールの値の小数点以下桁数を設定・取得する
		/// </summary>
		[
		Description( "垂直スケールの値の小数点以下桁数を設定・取得する" ),
		Category( "GraphFFT:VertScale" ),
		DefaultValue( DefaultVertScaleDecimalPoints )
		]
		public int VertScaleDecimalPoints
		{
			get
			{
				return propVertScaleDecimalPoints;
			}
			set
			{
				if( propVertScaleDecimalPoints!=value ) {
					propVertScaleDecimalPoints = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 垂直スケールの表示をエリアからはみ出さないようにするか否かを設定・取得する
		/// </summary>
		[
		Description( "垂直スケールの表示をエリアからはみ出さないようにするか否かを設定・取得する" ),
		Category( "GraphFFT:VertScale" ),
		DefaultValue( DefaultVertScaleBrinkSurppress )
		]
		public bool VertScaleBrinkSurppress
		{
			get
			{
				return propVertScaleBrinkSurppress;
			}
			set
			{
				if( propVertScaleBrinkSurppress!=value ) {
					propVertScaleBrinkSurppress = value;
					drawGraph();
				}
			}
		}
		#endregion

		#region 水平キャプションに関するプロパティ
		/// <summary>
		/// 水平キャプションを表示するか否かを設定・取得する
		/// </summary>
		[
		Description( "水平キャプションを表示するか否かを設定・取得する" ),
		Category( "GraphFFT:HorzCaption" ),
		DefaultValue( DefaultHorzCaptionVisible )
		]
		public bool HorzCaptionVisible
		{
			get
			{
				return propHorzCaptionVisible;
			}
			set
			{
				if( propHorzCaptionVisible!=value ) {
					propHorzCaptionVisible = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 水平キャプションとして表示するテキストを設定・取得する
		/// </summary>
		[
		Description( "水平キャプションとして表示するテキストを設定・取得する" ),
		Category( "GraphFFT:HorzCaption" ),
		DefaultValue( (string) null ),
		Editor( typeof( MultilineStringEditor ), typeof( UITypeEditor ) )
		]
		public string HorzCaptionText
		{
			get
			{
				return propHorzCaptionText;
			}
			set
			{
				if( propHorzCaptionText!=value ) {
					propHorzCaptionText = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 水平キャプションを表示する際のフォントを設定・取得する
		/// </summary>
		[
		Description( "水平キャプションを表示する際のフォントを設定・取得する" ),
		Category( "GraphFFT:HorzCaption" )
		]
		public Font HorzCaptionFont
		{
			get
			{
				if( propHorzCaptionFont==null ) {
					return this.Font;
				}
                return propHorzCaptionFont;
			}
			set
			{
				if( propHorzCaptionFont!=value ) {
					propHorzCaptionFont = value;
					drawGraph();
				}
			}
		}
		private bool ShouldSerializeHorzCaptionFont()
		{
			return propHorzCaptionFont!=null;
		}
		private void ResetHorzCaptionFont()
		{
			propHorzCaptionFont = null;
			drawGraph();
		}

		/// <summary>
		/// 水平キャプションの高さを設定・取得する
		/// </summary>
		[
		Description( "水平キャプションの高さを設定・取得する" ),
		Category( "GraphFFT:HorzCaption" ),
		DefaultValue( DefaultHorzCaptionHeight )
		]
		public int HorzCaptionHeight
		{
			get
			{
				return propHorzCaptionHeight;
			}
			set
			{
				if( propHorzCaptionHeight!=value ) {
					propHorzCaptionHeight = value;
					drawGraph();
				}
			}
		}
		#endregion

		#region 水平スケールに関するプロパティ
		/// <summary>
		/// 水平スケールを表示するか否かを設定・取得する
		/// </summary>
		[
		Description( "水平スケールを表示するか否かを設定・取得する" ),
		Category( "GraphFFT:HorzScale" ),
		DefaultValue( DefaultHorzScaleVisible )
		]
		public bool HorzScaleVisible
		{
			get
			{
				return propHorzScaleVisible;
			}
			set
			{
				if( propHorzScaleVisible!=value ) {
					propHorzScaleVisible = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 水平スケールを表示する際のフォントを設定・取得する
		/// </summary>
		[
		Description( "水平スケールを表示する際のフォントを設定・取得する" ),
		Category( "GraphFFT:HorzScale" )
		]
		public Font HorzScaleFont
		{
			get
			{
				if( propHorzScaleFont==null ) {
					return this.Font;
				}
                return propHorzScaleFont;
			}
			set
			{
				if( propHorzScaleFont!=value ) {
					propHorzScaleFont = value;
					drawGraph();
				}
			}
		}
		private bool ShouldSerializeHorzScaleFont()
		{
			return propHorzScaleFont!=null;
		}
		private void ResetHorzScaleFont()
		{
			propHorzScaleFont = null;
			drawGraph();
		}

		/// <summary>
		/// 水平スケールの高さを設定・取得する
		/// </summary>
		[
		Description( "水平スケールの高さを設定・取得する" ),
		Category( "GraphFFT:HorzScale" ),
		DefaultValue( DefaultHorzScaleHeight )
		]
		public int HorzScaleHeight
		{
			get
			{
				return propHorzScaleHeight;
			}
			set
			{
				if( propHorzScaleHeight!=value ) {
					propHorzScaleHeight = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 水平スケールの値にSI接頭辞を付加するか否かを設定・取得する
		/// </summary>
		[
		Description( "水平スケールの値にSI接頭辞を付加するか否かを設定・取得する" ),
		Category( "GraphFFT:HorzScale" ),
		DefaultValue( DefaultHorzScaleExpression )
		]
		public ScaleExpression HorzScaleExpression
		{
			get
			{
				return propHorzScaleExpression;
			}
			set
			{
				if( propHorzScaleExpression!=value ) {
					propHorzScaleExpression = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 水平スケールの値の小数点以下桁数を設定・取得する
		/// </summary>
		[
		Description( "水平スケールの値の小数点以下桁数を設定・取得する" ),
		Category( "GraphFFT:HorzScale" ),
		DefaultValue( DefaultHorzScaleDecimalPoints )
		]
		public int HorzScaleDecimalPoints
		{
			get
			{
				return propHorzScaleDecimalPoints;
			}
			set
			{
				if( propHorzScaleDecimalPoints!=value ) {
					propHorzScaleDecimalPoints = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 水平スケールの表示をエリアからはみ出さないようにするか否かを設定・取得する
		/// </summary>
		[
		Description( "水平スケールの表示をエリアからはみ出さないようにするか否かを設定・取得する" ),
		Category( "GraphFFT:HorzScale" ),
		DefaultValue( DefaultHorzScaleBrinkSurppress )
		]
		public bool HorzScaleBrinkSurppress
		{
			get
			{
				return propHorzScaleBrinkSurppress;
			}
			set
			{
				if( propHorzScaleBrinkSurppress!=value ) {
					propHorzScaleBrinkSurppress = value;
					drawGraph();
				}
			}
		}
		#endregion

		#region グラフ表示部に関するプロパティ
		/// <summary>
		/// グラフ表示部の背景色を設定・取得する
		/// </summary>
		[
		Description( "グラフ表示部の背景色を設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( typeof( Color ), DefaultGraphBackgroundColor )
		]
		public Color GraphBackgroundColor
		{
			get
			{
				return propGraphBackgroundColor;
			}
			set
			{
				if( propGraphBackgroundColor!=value ) {
					propGraphBackgroundColor = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフの枠を表示するか否かを設定する
		/// </summary>
		[
		Description( "グラフの枠を表示するか否かを設定する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( DefaultGraphBorderVisible )
		]
		public bool GraphBorderVisible
		{
			get
			{
				return propGraphBorderVisible;
			}
			set
			{
				if( propGraphBorderVisible!=value ) {
					propGraphBorderVisible = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフの枠色を設定・取得する
		/// </summary>
		[
		Description( "グラフの枠色を設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( typeof( Color ), DefaultGraphBorderColor )
		]
		public Color GraphBorderColor
		{
			get
			{
				return propGraphBorderColor;
			}
			set
			{
				if( propGraphBorderColor!=value ) {
					propGraphBorderColor = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフ表示部の縦方向区間数を設定・取得する
		/// </summary>
		[
		Description( "グラフ表示部の縦方向区間数を設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( DefaultGraphVertDivisions )
		]
		public int GraphVertDivisions
		{
			get
			{
				return propGraphVertDivisions;
			}
			set
			{
				// Zero or negative counts are rejected because the division count is a divisor
				// when spacing grid lines and scale labels and when scaling data values.
				if( value<=0 ) {
					throw new ArgumentOutOfRangeException();
				}

				if( propGraphVertDivisions!=value ) {
					propGraphVertDivisions = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフ表示部の縦方向1区間あたりのレンジを設定・取得する
		/// </summary>
		[
		Description( "グラフ表示部の縦方向1区間あたりのレンジを設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( DefaultGraphVertRange )
		]
		public double GraphVertRange
		{
			get
			{
				return propGraphVertRange;
			}
			set
			{
				if( propGraphVertRange!=value ) {
					propGraphVertRange = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフ表示部の縦方向の下端値を設定・取得する
		/// </summary>
		[
		Description( "グラフ表示部の縦方向の下端値を設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( DefaultGraphVertOffset )
		]
		public double GraphVertOffset
		{
			get
			{
				return propGraphVertOffset;
			}
			set
			{
				if( propGraphVertOffset!=value ) {
					propGraphVertOffset = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフのグリッド線色を設定・取得する
		/// </summary>
		[
		Description( "グラフのグリッド線色を設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( typeof( Color ), DefaultGraphGridColor )
		]
		public Color GraphGridColor
		{
			get
			{
				return propGraphGridColor;
			}
			set
			{
				if( propGraphGridColor!=value ) {
					propGraphGridColor = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフのグリッド線スタイルを設定・取得する
		/// </summary>
		[
		Description( "グラフのグリッド線スタイルを設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( DefaultGraphGridDashStyle )
		]
		public DashStyle GraphGridDashStyle
		{
			get
			{
				return propGraphGridDashStyle;
			}
			set
			{
				if( propGraphGridDashStyle!=value ) {
					propGraphGridDashStyle = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフの基準グリッド線色を設定・取得する
		/// </summary>
		[
		Description( "グラフの基準グリッド線色を設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( typeof( Color ), DefaultGraphBaseGridColor )
		]
		public Color GraphBaseGridColor
		{
			get
			{
				return propGraphBaseGridColor;
			}
			set
			{
				if( propGraphBaseGridColor!=value ) {
					propGraphBaseGridColor = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフの基準グリッド線スタイルを設定・取得する
		/// </summary>
		[
		Description( "グラフの基準グリッド線スタイルを設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( DefaultGraphBaseGridDashStyle )
		]
		public DashStyle GraphBaseGridDashStyle
		{
			get
			{
				return propGraphBaseGridDashStyle;
			}
			set
			{
				if( propGraphBaseGridDashStyle!=value ) {
					propGraphBaseGridDashStyle = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 基準グリッドのインデクスを設定・取得する
		/// </summary>
		[
		Description( "基準グリッドのインデクスを設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( DefaultBaseGridIndex )
		]
		public int BaseGridIndex
		{
			get
			{
				return propBaseGridIndex;
			}
			set
			{
				if( propBaseGridIndex!=value ) {
					propBaseGridIndex = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// 基準グリッドの間隔を設定・取得する
		/// </summary>
		[
		Description( "基準グリッドの間隔を設定・取得する" ),
		Category( "GraphFFT:Graph" ),
		DefaultValue( DefaultBaseGridInterval )
		]
		public int BaseGridInterval
		{
			get
			{
				return propBaseGridInterval;
			}
			set
			{
				if( propBaseGridInterval!=value ) {
					propBaseGridInterval = value;
					drawGraph();
				}
			}
		}
		#endregion

		#region データグラフに関するプロパティ
		/// <summary>
		/// データグラフを表示するか否かを設定・取得する
		/// </summary>
		[
		Description( "データグラフを表示するか否かを設定・取得する" ),
		Category( "GraphFFT:Data" ),
		DefaultValue( DefaultDataVisible )
		]
		public bool DataVisible
		{
			get
			{
				return propDataVisible;
			}
			set
			{
				if( propDataVisible!=value ) {
					propDataVisible = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// データグラフの色を設定・取得する
		/// </summary>
		[
		Description( "データグラフの色を設定・取得する" ),
		Category( "GraphFFT:Data" ),
		DefaultValue( typeof( Color ), DefaultDataColor )
		]
		public Color DataColor
		{
			get
			{
				return propDataColor;
			}
			set
			{
				if( propDataColor!=value ) {
					propDataColor = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// データグラフの線スタイルを設定・取得する
		/// </summary>
		[
		Description( "データグラフの線スタイルを設定・取得する" ),
		Category( "GraphFFT:Data" ),
		DefaultValue( DefaultDataDashStyle )
		]
		public DashStyle DataDashStyle
		{
			get
			{
				return propDataDashStyle;
			}
			set
			{
				if( propDataDashStyle!=value ) {
					propDataDashStyle = value;
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフの横軸データを設定・取得する
		/// </summary>
		[
		Description( "グラフの横軸データを設定・取得する" ),
		Category( "GraphFFT:Data" ),
		DefaultValue( (double[]) null )
		]
		public double[] DataHorzValues
		{
			get
			{
				return propDataHorzValues;
			}
			set
			{
				if( propDataHorzValues!=value ) {
					propDataHorzValues = value;
					// HorzMax is recomputed here, in the DataVertValues setter and in RefreshGraph,
					// because the number of usable points depends on both arrays.
					refreshDataInfo();	// データが切り替わる毎に、描画領域を再設定する
					drawGraph();
				}
			}
		}

		/// <summary>
		/// グラフの縦軸データを設定・取得する
		/// </summary>
		[
		Description( "グラフの縦軸データを設定・取得する" ),
		Category( "GraphFFT:Data" ),
		DefaultValue( (double[]) null )
		]
		public double[] DataVertValues
		{
			get
			{
				return propDataVertValues;
			}
			set
			{
				if( propDataVertValues!=value ) {
					propDataVertValues = value;
					refreshDataInfo();	// データが切り替わる毎に、描画領域を再設定する
					drawGraph();
				}
			}
		}
		#endregion

		#region カーソルに関するプロパティ
		/// <summary>
		/// カーソルを表示するか否かを設定・取得する
		/// </summary>
		[
		Description( "カーソルを表示するか否かを設定・取得する" ),
		Category( "GraphFFT:Cursor" ),
		DefaultValue( DefaultCursorVisible )
		]
		public bool CursorVisible
		{
			get
			{
				return propCursorVisible;
			}
			set
			{
				// Cursors are painted in OnPaint over the buffer, so only a repaint is needed, not
				// a rebuild of the buffer.
				if( propCursorVisible!=value ) {
					propCursorVisible = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 水平カーソル1の位置を設定・取得する
		/// </summary>
		[
		Description( "水平カーソル1の位置を設定・取得する" ),
		Category( "GraphFFT:Cursor" ),
		DefaultValue( DefaultCursorPosH1 )
		]
		public int CursorPosH1
		{
			get
			{
				return propCursorPosH1;
			}
			set
			{
				if( propCursorPosH1!=value ) {
					propCursorPosH1 = value;
					Invalidate();
					// Raised on every change, even when the new index lies outside the data;
					// drawCursorLine then draws nothing for that cursor.
					raiseCursorMovedEvent( CursorType.H1, CursorMovedEventArgs.CauseType.Property );
				}
			}
		}

		/// <summary>
		/// 水平カーソル1の表示色を設定・取得する
		/// </summary>
		[
		Description( "水平カーソル1の表示色を設定・取得する" ),
		Category( "GraphFFT:Cursor" ),
		DefaultValue( typeof( Color ), DefaultCursorColorH1 )
		]
		public Color CursorColorH1
		{
			get
			{
				return propCursorColorH1;
			}
			set
			{
				if( propCursorColorH1!=value ) {
					propCursorColorH1 = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 水平カーソル2の位置を設定・取得する
		/// </summary>
		[
		Description( "水平カーソル2の位置を設定・取得する" ),
		Category( "GraphFFT:Cursor" ),
		DefaultValue( DefaultCursorPosH2 )
		]
		public int CursorPosH2
		{
			get
			{
				return propCursorPosH2;
			}
			set
			{
				if( propCursorPosH2!=value ) {
					propCursorPosH2 = value;
					Invalidate();
					raiseCursorMovedEvent( CursorType.H2, CursorMovedEventArgs.CauseType.Property );
				}
			}
		}

		/// <summary>
		/// 水平カーソル2の表示色を設定・取得する
		/// </summary>
		[
		Description( "水平カーソル2の表示色を設定・取得する" ),
		Category( "GraphFFT:Cursor" ),
		DefaultValue( typeof( Color ), DefaultCursorColorH2 )
		]
		public Color CursorColorH2
		{
			get
			{
				return propCursorColorH2;
			}
			set
			{
				if( propCursorColorH2!=value ) {
					propCursorColorH2 = value;
					Invalidate();
				}
			}
		}
		#endregion

		/// <summary>
		/// グラフを更新する
		/// </summary>
		public void RefreshGraph()
		{
			// Recomputing HorzMax first matters because the arrays may have been changed in place.
			// The setters only notice a new array reference, and the layout and axis mapping
			// depend on HorzMax.
			refreshDataInfo();	// 描画都合でデータ領域を再設定する
			// Forced, so it draws even while DrawSuspend is in effect.
			drawGraph( true );
		}

		/// <summary>
		/// グラフ再描画を保留させる
		/// </summary>
		public void DrawSuspend()
		{
			// Only sets the flag; nothing is drawn until DrawResume or RefreshGraph.
			drawSuspend = true;
		}

		/// <summary>
		/// グラフ再描画による表示リフレッシュを再開させる
		/// </summary>
		public void DrawResume()
		{
			// Redraws once on resume, and only if drawing was suspended, so a series of property
			// changes made while suspended costs a single rebuild.
			if( drawSuspend ) {
				drawSuspend = false;
				RefreshGraph();
			}
		}
		#endregion

		#region Protectedメソッドによるオーバーライド
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );
			// Setters called before the handle exists return early in drawGraph, so this is the
			// first full draw, with HorzMax computed from the current data.
			RefreshGraph();
		}

		/// <summary>
		/// Left empty because drawGraph fills the whole client area into the buffer and OnPaint
		/// copies it; erasing first would only cause flicker.
		/// </summary>
		protected override void OnPaintBackground( PaintEventArgs e )
		{
			// なにもしない
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			if( graphBuffer!=null ) {
				graphBuffer.Render( e.Graphics );
				// Cursors go straight onto the screen Graphics after the buffer copy, so they are
				// always on top of the data line.
				drawCursor( e.Graphics );
			}

			// The base call raises the Paint event after the graph and cursors are on screen, so
			// Paint handlers draw above them.
			base.OnPaint( e );
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			// The buffer size and all layout rectangles depend on the client size, so they are
			// rebuilt.
			drawGraph();
		}

		#region カーソル調整にマウス使用
		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );

			// Mouse adjustment only works while cursors are shown.
			if( CursorVisible ) {
				CursorType cursor = getMouseOperateCursorType( e );
				if( cursor!=CursorType.Invalidate ) {
					// A press outside the graph rectangle does not start dragging.
					if( isPointOnGraph( e.Location) ) {
						mouseMode = MouseMode.CursorMoving;
						// Capturing the mouse keeps OnMouseMove receiving moves while the button
						// is held, even outside the control; isPointOnGraph then ignores such
						// points.
						Capture = true;
						setCursorFromPoint( e.Location, cursor );
					}
				}
			}
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			// Any button release ends dragging, including release of a button that did not start
			// it.
			mouseMode = MouseMode.None;
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );

			if( mouseMode==MouseMode.CursorMoving ) {
				// The held buttons are read again on every move. If they are not exactly left or
				// exactly right, for example both together, nothing moves.
				CursorType cursor = getMouseOperateCursorType( e );
				if( cursor!=CursorType.Invalidate ) {
					if( isPointOnGraph( e.Location ) ) {
						setCursorFromPoint( e.Location, cursor );
					}
				}
			}
		}
		#endregion

		#region カーソル調整にキー使用
		protected override void OnPreviewKeyDown( PreviewKeyDownEventArgs e )
		{
			base.OnPreviewKeyDown( e );

			if( CursorVisible ) {
				// Holding any of Alt, Ctrl or Shift selects cursor 2; without modifiers the arrow
				// keys move cursor 1.
				bool modifyKeys = false;
				modifyKeys |= e.Alt;
				modifyKeys |= e.Control;
				modifyKeys |= e.Shift;

				CursorType cursor = modifyKeys ? CursorType.H2 : CursorType.H1;
				// Left and Right move by one data index; other keys are ignored.
				if( e.KeyCode==Keys.Left ) {
					moveCursor( cursor, -1 );
				} else if( e.KeyCode==Keys.Right ) {
					moveCursor( cursor, +1 );
				}
			}
		}
		#endregion

		protected override void OnFontChanged( EventArgs e )
		{
			base.OnFontChanged( e );
			drawGraph();
		}

		protected override void OnBackColorChanged( EventArgs e )
		{
			base.OnBackColorChanged( e );
			drawGraph();
		}

		protected override void OnPaddingChanged( EventArgs e )
		{
			base.OnPaddingChanged( e );
			drawGraph();
		}

		#endregion

		#region プライベートメソッド
		private void refreshDataInfo()
		{
			// Only indices present in both arrays count, so extra entries in a longer horizontal
			// array do not stretch the axis.
			int dataNum = getEnableDataNum();

			dataInfo.HorzMin = FixedMinFreq;
			dataInfo.HorzMax = FixedMaxFreq;	// 最低でもFixedMaxFreqが保存されるようにしておく
			// HorzMax becomes the larger of FixedMaxFreq and the largest usable frequency. For
			// example, frequencies 0, 50, 250 give 250, while 0, 2, 5 keep 10.
			for( int i=0 ; i<dataNum ; i++ ) {
				double freq = DataHorzValues[i];

				// 高域最大値を更新する
				if( dataInfo.HorzMax<freq ) {
					dataInfo.HorzMax = freq;
				}
			}
		}

		/// <summary>
		/// グラフを描画する
		/// </summary>
		private void drawGraph()
		{
			// Non-forced: does nothing while DrawSuspend is in effect.
			drawGraph( false );
		}

		/// <param name="force">強制的に描画する場合はtrue.サスペンド指定でも描画がおこなわれる</param>
		private void drawGraph( bool force )
		{
			// CreateGraphics in remakeGraphicsBuffer needs a window handle, so before it exists
			// setters only store their values.
			if( IsHandleCreated==false ) {
				return;
			}

			Rectangle clientRect = ClientRectangle;
			// A zero-size or minimized control has no area to allocate a buffer for.
			if( (clientRect.Width<=0) || (clientRect.Height<=0) ) {
				return;
			}

			if( (force==false) && drawSuspend ) {
				return;
			}

			// The buffer must exist before preDrawCalculate, because the auto-size calculations
			// measure text with its Graphics.
			remakeGraphicsBuffer();

			// Layout is recomputed on every draw since size, padding, fonts, texts and labels can
			// all have changed.
			preDrawCalculate();

			// Painted before the Enabled check, so the buffer holds a BackColor fill even when
			// padding leaves no room for content.
			drawBackground();
			if( drawInfo.Enabled==false ) {
				return;
			}
			// The grid fills the graph background before the data line is drawn, so the line lies
			// on top of grid and background.
			drawVertCaption();
			drawVertScale();
			drawHorzCaption();
			drawHorzScale();
			drawGraphGrid();
			drawGraphLines();

			// Triggers OnPaint, which copies the new buffer to the screen and adds the cursors.
			Invalidate();
		}

		/// <summary>
		/// バッファグラフィックスを作り直す
		/// </summary>
		private void remakeGraphicsBuffer()
		{
			// The previous buffer is disposed before a new one is allocated at the current client
			// size.
			if( graphBuffer!=null ) {
				graphBuffer.Dispose();
			}
			using( Graphics ctrlDrawer = CreateGraphics() ) {
				graphBuffer = BufferedGraphicsManager.Current.Allocate( ctrlDrawer, ClientRectangle );
			}
		}

		/// <summary>
		/// 描画に必要な値を計算しておく。ウィンドウサイズ、Padding値に依存する
		/// </summary>
		private void preDrawCalculate()
		{
			// 各領域を算出
			Rectangle imageBounds = ClientRectangle;
			// The content area is the client rectangle minus Padding.
			imageBounds.X += Padding.Left;
			imageBounds.Y += Padding.Top;
			imageBounds.Width -= Padding.Horizontal;
			imageBounds.Height -= Padding.Vertical;

			// Enabled is false when Padding consumes the whole client area; drawGraph then stops
			// after the background.
			drawInfo.Enabled = (0<imageBounds.Width) && (0<imageBounds.Height);
			if( drawInfo.Enabled==false ) {
				return;
			}

			// Adds the margin only to areas that are present: adjustSize(30, 2) is 32 and
			// adjustSize(0, 2) is 0.
			Func<int,int,int> adjustSize = ( size, margin ) => {
				return (0<size) ? size+margin : 0;
			};

			// 垂直GraphAreaの計算
			Rectangle restRect = imageBounds;
			// The vertical caption sits at the left of the content area. The vertical scale is
			// placed just to its right by moving restRect past the caption and its margin.
			Rectangle vertCaptionArea = calcVertCaptionArea( restRect );
			int vertCaptionAdjust = adjustSize( vertCaptionArea.Width, MarginHorzWithCaption );
			restRect.X += vertCaptionAdjust;
			restRect.Width -= vertCaptionAdjust;

			Rectangle vertScaleArea = calcVertScaleArea( restRect );

			// 水平GraphAreaの計算
			restRect = imageBounds;
			// The horizontal caption sits at the bottom. The scale is computed in the height left
			// above it, so it lands just above the caption.
			Rectangle horzCaptionArea = calcHorzCaptionArea( restRect );
			int horzCaptionAdjust = adjustSize( horzCaptionArea.Height, MarginVertWithCaption );
			restRect.Height -= horzCaptionAdjust;

			// calcHorzScaleArea builds its labels from the frequency grid, so dataInfo.HorzMax
			// must already be current here.
			Rectangle horzScaleArea = calcHorzScaleArea( restRect );

			// GraphAreaを求める
			int horzGvaRest = imageBounds.Height - adjustSize( horzCaptionArea.Height, MarginVertWithCaption) - adjustSize( horzScaleArea.Height, MarginVertWithScale );
			// The graph takes the space the captions and scales leave, anchored right and top.
			// Example: content 400x300, vertical caption 14 and scale 30 wide, horizontal caption
			// and scale 12 high. The graph is 400-16-32 = 352 wide from x 48 and 300-14-14 = 272
			// high; the border then shrinks it to 350x270 at (49,1).
			int vertGvaRest = imageBounds.Width - adjustSize( vertCaptionArea.Width, MarginHorzWithCaption) - adjustSize( vertScaleArea.Width, MarginHorzWithScale );
			Rectangle graphArea = new Rectangle( imageBounds.Right - vertGvaRest, imageBounds.Top, vertGvaRest, horzGvaRest );
			// The one-pixel ring removed here is where drawGraphGrid draws the frame.
			if( GraphBorderVisible ) {
				graphArea.Inflate( -GraphAreaBorderWidth, -GraphAreaBorderWidth );
			}

			// 決定した予約領域に基づいて調整する
			if( graphArea.Width<=0 ) {
				// With no graph width the horizontal caption and scale are dropped. Otherwise they
				// are stretched or trimmed to the graph's left and right edges, so labels line up
				// with the log axis.
				horzCaptionArea = Rectangle.Empty;
				horzScaleArea = Rectangle.Empty;
			} else {
				horzCaptionArea.X = graphArea.X;
				horzCaptionArea.Width = graphArea.Width;
				horzScaleArea.X = graphArea.X;
				horzScaleArea.Width = graphArea.Width;
			}

			// Likewise the vertical areas take the graph's top and height, so scale labels match
			// the horizontal grid lines.
			if( graphArea.Height<=0 ) {
				vertCaptionArea = Rectangle.Empty;
				vertScaleArea = Rectangle.Empty;
			} else {
				vertCaptionArea.Y = graphArea.Y;
				vertCaptionArea.Height = graphArea.Height;
				vertScaleArea.Y = graphArea.Y;
				vertScaleArea.Height = graphArea.Height;
			}

			if( (graphArea.Width<=0) || (graphArea.Height<=0) ) {
				graphArea = Rectangle.Empty;
			}

			// All five rectangles are stored together, so the draw methods and the mouse handling
			// see one consistent layout.
			drawInfo.VertCaptionArea = vertCaptionArea;
			drawInfo.VertScaleArea = vertScaleArea;
			drawInfo.HorzCaptionArea = horzCaptionArea;
			drawInfo.HorzScaleArea = horzScaleArea;
			drawInfo.GraphArea = graphArea;
		}

		private string[] getVertScaleLabels()
		{
			// Divisions+1 labels, from the offset upward in steps of the range; the defaults give
			// 0, 1000, ..., 10000.
			string[] vertScaleLabels = new string[GraphVertDivisions+1];
			for( int i=0 ; i<=GraphVertDivisions ; i++ ) {
				double scale = GraphVertOffset + GraphVertRange * i;
				vertScaleLabels[i] = getScaleDispText( scale, VertScaleExpression, VertScaleDecimalPoints );
			}
			return vertScaleLabels;
		}

		private string[] getHorzScaleLabels()
		{
			var scaleLabels = new List<string>();
			// Only decade frequencies get labels, the same ones drawHorzScale prints; here they
			// are used just to measure the needed height.
			enumFreqGridPositions( ( freq, isBase ) => {
				if( isBase ) {
					string label = getScaleDispText( freq, HorzScaleExpression, HorzScaleDecimalPoints );
					scaleLabels.Add( label );
				}
			} );
			return scaleLabels.ToArray();
		}

		private void enumFreqGridPositions( Action<long,bool> notifier )
		{
			// Walks the log-axis grid in steps of 1 up to 10, steps of 10 up to 100, and so on,
			// reporting each position and whether it is a decade (base) line.
			long freq = FixedMinFreq;
			long freqPower = FixedMinFreq;
			do {
				bool isBase = (freq==freqPower);
				// Reaching ten times the current step moves to the next decade. For HorzMax 250
				// the calls are 1 (base), 2..9, 10 (base), 20..90, 100 (base), 200; the walk stops
				// because 300 exceeds 250.
				if( freqPower*10L==freq ) {
					freqPower *= 10L;
					isBase = true;
				}

				notifier( freq, isBase );

				freq += freqPower;
			} while( freq<=dataInfo.HorzMax );
		}

		private string getScaleDispText( double value, ScaleExpression scaleExp, int decimalPlaces )
		{
			// Actual uses fixed-point formatting with the requested number of decimals in the
			// current culture, so 1234.5 with one place shows as 1234.5.
			switch( scaleExp ) {
			case ScaleExpression.Exponent:
				// 指数付加表示（例：1e6）
				return NumericUtils.GetExponentedString( value, decimalPlaces );
			case ScaleExpression.UnitPrefix:
				// 接頭辞付加表示（例：1M）
				return NumericUtils.GetUnitPrefixedString( value, decimalPlaces );
			default:
			// The default label also catches undefined enum values and shows them as plain
			// numbers.
			case ScaleExpression.Actual:
				// 数値そのままの表示
				return value.ToString( "F" + decimalPlaces );
			}
		}

		#region 各領域の計算関数
		private Rectangle calcVertCaptionArea( Rectangle contentBounds )
		{
			Rectangle captionRect = Rectangle.Empty;

			if( VertCaptionVisible==false ) {
				return captionRect;
			}

			// Negative bounds occur when earlier areas have already used up the content; the
			// caption is then omitted.
			if( (contentBounds.Width<0) || (contentBounds.Height<0) ) {
				return captionRect;
			}

			int vertCaptionWidth;
			// A positive VertCaptionWidth is used as given; 0 or negative means measure the text
			// with the buffer's Graphics.
			if( 0<VertCaptionWidth ) {
				vertCaptionWidth = VertCaptionWidth;
			} else {
				// When the text is sideways it is rotated, so its measured height becomes the
				// width it needs.
				SizeF size = graphBuffer.Graphics.MeasureString( VertCaptionText, VertCaptionFont );
				vertCaptionWidth = NumericUtils.GetEnoughInt( VertCaptionSideways ? size.Height : size.Width );
			}

			captionRect.X = contentBounds.Left;
			captionRect.Y = contentBounds.Top;
			captionRect.Width = vertCaptionWidth;
			captionRect.Height = contentBounds.Height;
			return captionRect;
		}

		private Rectangle calcVertScaleArea( Rectangle contentBounds )
		{
			Rectangle scaleRect = Rectangle.Empty;

			if( VertScaleVisible==false ) {
				return scaleRect;
			}

			if( (contentBounds.Width<0) || (contentBounds.Height<0) ) {
				return scaleRect;
			}

			// All labels are built before measuring, so the auto width fits the widest one, for
			// example 10000 rather than 0 with the defaults.
			string[] vertScaleLabels = getVertScaleLabels();

			int vertScaleWidth = 0;
			if( 0<VertScaleWidth ) {
				vertScaleWidth = VertScaleWidth;
			} else {
				float maxLabelWidth = 0;
				foreach( string label in vertScaleLabels ) {
					SizeF labelSize = graphBuffer.Graphics.MeasureString( label, VertScaleFont );
					if( maxLabelWidth<labelSize.Width ) {
						maxLabelWidth = labelSize.Width;
					}
				}
				vertScaleWidth = NumericUtils.GetEnoughInt( maxLabelWidth );
			}

			scaleRect.X = contentBounds.Left;
			scaleRect.Y = contentBounds.Top;
			scaleRect.Width = vertScaleWidth;
			scaleRect.Height = contentBounds.Height;
			return scaleRect;
		}

		private Rectangle calcHorzCaptionArea( Rectangle contentBounds )
		{
			Rectangle captionRect = Rectangle.Empty;

			if( HorzCaptionVisible==false ) {
				return captionRect;
			}

			if( (contentBounds.Width<0) || (contentBounds.Height<0) ) {
				return captionRect;
			}

			int horzCaptionHeight;
			if( 0<HorzCaptionHeight ) {
				horzCaptionHeight = HorzCaptionHeight;
			} else {
				horzCaptionHeight = NumericUtils.GetEnoughInt(
					graphBuffer.Graphics.MeasureString( HorzCaptionText, HorzCaptionFont ).Height
				);
			}

			captionRect.X = contentBounds.Left;
			// Bottom-anchored: the rectangle ends at the bottom edge of the given bounds.
			captionRect.Y = contentBounds.Bottom - horzCaptionHeight;
			captionRect.Width = contentBounds.Width;
			captionRect.Height = horzCaptionHeight;
			return captionRect;
		}

		private Rectangle calcHorzScaleArea( Rectangle contentBounds )
		{
			Rectangle scaleRect = Rectangle.Empty;

			if( HorzScaleVisible==false ) {
				return scaleRect;
			}

			if( (contentBounds.Width<0) || (contentBounds.Height<0) ) {
				return scaleRect;
			}

			string[] horzScaleLabels = getHorzScaleLabels();

			int horzScaleHeight = 0;
			if( 0<HorzScaleHeight ) {
				horzScaleHeight = HorzScaleHeight;
			} else {
				float maxLabelHeight = 0;
				foreach( string label in horzScaleLabels ) {
					SizeF labelSize = graphBuffer.Graphics.MeasureString( label, HorzScaleFont );
					if( maxLabelHeight<labelSize.Height ) {
						maxLabelHeight = labelSize.Height;
					}
				}
				horzScaleHeight = NumericUtils.GetEnoughInt( maxLabelHeight );
			}

			scaleRect.X = contentBounds.Left;
			scaleRect.Y = contentBounds.Bottom - horzScaleHeight;
			scaleRect.Width = contentBounds.Width;
			scaleRect.Height = horzScaleHeight;
			return scaleRect;
		}
		#endregion

		#region 描画関数
		private void drawBackground()
		{
			// Fills the whole client rectangle, padding included, with BackColor; the graph area
			// gets its own color later in drawGraphGrid.
			using( Brush background = new SolidBrush( BackColor ) ) {
				graphBuffer.Graphics.FillRectangle( background, ClientRectangle );
			}
		}

		private void drawVertCaption()
		{
			if( drawInfo.VertCaptionArea.IsEmpty ) {
				return;
			}

			Rectangle captionRect = drawInfo.VertCaptionArea;

			Graphics drawer = graphBuffer.Graphics;

			// Caption text is centered both ways and drawn with a black brush, independent of
			// ForeColor.
			StringFormat strFmt = new StringFormat();
			strFmt.Alignment = StringAlignment.Center;
			strFmt.LineAlignment = StringAlignment.Center;
			strFmt.Trimming = StringTrimming.None;

			if( VertCaptionSideways ) {
				Matrix defTransform = drawer.Transform;
				try {
					// Width and height are swapped because the rotated text runs along the
					// caption's height.
					Rectangle newRect = new Rectangle( captionRect.Left, captionRect.Top, captionRect.Height, captionRect.Width );
					Matrix newTransform = new Matrix();
					// Rotating -90 degrees about the top-left corner turns the layout to run
					// upward from that corner. Translating down by newRect.Width (the caption
					// height) brings it back into the caption area, so the text reads bottom to
					// top.
					newTransform.RotateAt( -90,	 newRect.Location,MatrixOrder.Append );
					newTransform.Translate( 0, newRect.Width, MatrixOrder.Append );

					drawer.Transform = newTransform;
					graphBuffer.Graphics.DrawString( VertCaptionText, VertCaptionFont, Brushes.Black, newRect, strFmt );
				}
				finally {
					// The shared buffer Graphics is restored, so later drawing is not rotated.
					drawer.Transform = defTransform;
				}
			} else {
				graphBuffer.Graphics.DrawString( VertCaptionText, VertCaptionFont, Brushes.Black, captionRect, strFmt );
			}
		}

		private void drawVertScale()
		{
			if( drawInfo.VertScaleArea.IsEmpty ) {
				return;
			}
			Rectangle scaleRect = drawInfo.VertScaleArea;

			Graphics drawer = graphBuffer.Graphics;

			StringFormat strFmt = new StringFormat();
			strFmt.Alignment = StringAlignment.Far;
			strFmt.LineAlignment = StringAlignment.Center;
			strFmt.Trimming = StringTrimming.None;

			// Labels sit at the same heights as the horizontal grid lines. With height 270 and 10
			// divisions the step is 27 pixels, label 0 is at the bottom edge and label 10 at the
			// top.
			float scaleHeight = scaleRect.Height / (float) GraphVertDivisions;
			for( int pos=0 ; pos<=GraphVertDivisions ; pos++ ) {
				float scalePosY = scaleRect.Bottom - scaleHeight * pos;

				double scale = GraphVertOffset + GraphVertRange * pos;
				string scaleLabel = getScaleDispText( scale, VertScaleExpression, VertScaleDecimalPoints );

				// Each label is centered vertically on its grid line and right-aligned against the
				// graph.
				SizeF textSize = drawer.MeasureString( scaleLabel, VertScaleFont, scaleRect.Width, strFmt );
				Rectangle textRect = NumericUtils.GetNearRect(
					new RectangleF(
						scaleRect.Left,
						scalePosY - textSize.Height/2,
						scaleRect.Width,
						textSize.Height
					)
				);

				// End labels would stick out by half their height, so they are shifted back
				// inside, and a label taller than the area is cut to its height. A 12-pixel label
				// on the top line starts 6 pixels above the area and moves down by 6.
				if( VertScaleBrinkSurppress ) {
					if( textRect.Top<scaleRect.Top ) {
						textRect.Offset( 0, scaleRect.Top-textRect.Top );
						if( scaleRect.Bottom<textRect.Bottom ) {
							textRect.Height = scaleRect.Bottom - textRect.Top;
						}
					}
					if( scaleRect.Bottom<textRect.Bottom ) {
						textRect.Offset( 0, -(textRect.Bottom-scaleRect.Bottom) );
						if( textRect.Top<scaleRect.Top ) {
							textRect.Height = textRect.Bottom - scaleRect.Top;
							textRect.Y = scaleRect.Top;
						}
					}
				}

				drawer.DrawString( scaleLabel, VertScaleFont, Brushes.Black, textRect, strFmt );
			}
		}

		private void drawHorzCaption()
		{
			if( drawInfo.HorzCaptionArea.IsEmpty ) {
				return;
			}
			Rectangle captionRect = drawInfo.HorzCaptionArea;

			StringFormat strFmt = new StringFormat();
			strFmt.Alignment = StringAlignment.Center;
			strFmt.LineAlignment = StringAlignment.Center;
			strFmt.Trimming = StringTrimming.None;
			graphBuffer.Graphics.DrawString( HorzCaptionText, HorzCaptionFont, Brushes.Black, captionRect, strFmt );
		}

		private void drawHorzScale()
		{
			if( drawInfo.HorzScaleArea.IsEmpty ) {
				return;
			}
			Rectangle scaleRect = drawInfo.HorzScaleArea;

			Graphics drawer = graphBuffer.Graphics;

			StringFormat strFmt = new StringFormat();
			strFmt.Alignment = StringAlignment.Center;
			strFmt.Trimming = StringTrimming.None;
			// NoWrap keeps each label on one line even when it is wider than the space around its
			// grid line.
			strFmt.FormatFlags = StringFormatFlags.NoWrap;

			// Pixels per decade: width 600 with HorzMax 1000 gives 200, so 10 lands at +200 and
			// 100 at +400.
			double horzRate = scaleRect.Width / Math.Log10( dataInfo.HorzMax );

			enumFreqGridPositions( ( freq, isBase ) => {
				if( isBase==false ) {
					return;
				}

				float posX = scaleRect.Left + (float) ( Math.Log10( freq ) * horzRate );

				string scaleLabel = getScaleDispText( freq, HorzScaleExpression, HorzScaleDecimalPoints );

				// Measured without a layout width, so the label rectangle can be centered on its
				// grid line.
				SizeF labelSize = drawer.MeasureString(
					scaleLabel, HorzScaleFont,
					new PointF( posX, scaleRect.Top ), strFmt
				);
				Rectangle labelRect = NumericUtils.GetNearRect(
					new RectangleF(
						posX - labelSize.Width / 2,
						scaleRect.Top,
						labelSize.Width,
						scaleRect.Height
					)
				);

				// Same edge handling as the vertical scale, but sideways: the 1 label, centered on
				// the left edge, is shifted right by half its width.
				if( HorzScaleBrinkSurppress ) {
					if( labelRect.Left<scaleRect.Left ) {
						labelRect.Offset( scaleRect.Left - labelRect.Left, 0 );
						if( scaleRect.Right<labelRect.Right ) {
							labelRect.Width = scaleRect.Right - labelRect.Left;
						}
					}
					if( scaleRect.Right<labelRect.Right ) {
						labelRect.Offset( -(labelRect.Right - scaleRect.Right), 0 );
						if( labelRect.Left<scaleRect.Left ) {
							labelRect.Width = labelRect.Right - scaleRect.Left;
							labelRect.X = scaleRect.Left;
						}
					}
				}

				drawer.DrawString( scaleLabel, HorzScaleFont, Brushes.Black, labelRect, strFmt );
			} );
		}

		private void drawGraphGrid()
		{
			if( drawInfo.GraphArea.IsEmpty ) {
				return;
			}

			Rectangle gridArea = drawInfo.GraphArea;

			Graphics drawer = graphBuffer.Graphics;

			// 背景描画
			using( Brush gridBrush = new SolidBrush( GraphBackgroundColor ) ) {
				// The graph background is painted before the grid lines, so the lines and later
				// the data line lie on top of it.
				drawer.FillRectangle( gridBrush, drawInfo.GraphArea );
			}

			// 枠描画
			if( GraphBorderVisible ) {
				// preDrawCalculate shrank the graph area by the border width. Growing it back and
				// drawing with an inset pen puts the frame exactly in that reserved ring.
				Rectangle border = drawInfo.GraphArea;
				border.Inflate( 1, 1 );	// 内外の境界線が重なるようにしている
				using( Pen borderPen = new Pen( GraphBorderColor, GraphAreaBorderWidth ) ) {
					borderPen.Alignment = PenAlignment.Inset;
					drawer.DrawRectangle( borderPen, border );
				}
			}

			using( Pen normGridPen = new Pen( GraphGridColor ) )
			using( Pen baseGridPen = new Pen( GraphBaseGridColor ) ) {
				normGridPen.DashStyle = GraphGridDashStyle;
				baseGridPen.DashStyle = GraphBaseGridDashStyle;

				// Horizontal lines use the same spacing as the vertical scale labels, with index 0
				// at the bottom.
				float horzGridSpace = gridArea.Height / (float) GraphVertDivisions;
				for( int i=0 ; i<=GraphVertDivisions ; i++ ) {
					float posY = gridArea.Bottom - horzGridSpace * i;

					Pen usePen = normGridPen;
					if( 0<=BaseGridIndex ) {
						if( i==BaseGridIndex ) {
							// Indexで示したグリッド線は太くする
							usePen = baseGridPen;
						} else if( 0<BaseGridInterval ) {
							// Indexからのインターバルで示したグリッド線は太くする
							int baseOffset = Math.Abs( i - BaseGridIndex );
							if( baseOffset%BaseGridInterval==0 ) {
								usePen = baseGridPen;
							}
						}
					}

					drawer.DrawLine( usePen, gridArea.Left, posY, gridArea.Right, posY );
				}

				// Vertical lines follow enumFreqGridPositions, at log10(freq)/log10(HorzMax) of
				// the width: decades get the base pen and the steps between them the normal pen.
				double maxFreqLog = Math.Log10( dataInfo.HorzMax );
				enumFreqGridPositions( ( freq, isBase ) => {
					Pen usePen = isBase ? baseGridPen : normGridPen;
					float gridPos = gridArea.Left + (float) ( Math.Log10(freq) * gridArea.Width / maxFreqLog );
					drawer.DrawLine( usePen, gridPos, gridArea.Top, gridPos, gridArea.Bottom );
				} );
			}
		}

		private void drawGraphLines()
		{
			if( (DataVisible==false) || drawInfo.GraphArea.IsEmpty ) {
				return;
			}

			double[] horzValues = DataHorzValues;
			double[] vertValues = DataVertValues;
			if( (horzValues==null) || (vertValues==null) ) {
				return;
			}

			// Unequal arrays are cut to the shorter length, matching getEnableDataNum.
			int enableDataNum = Math.Min( horzValues.Length, vertValues.Length );
			if( enableDataNum<=0 ) {
				return;
			}

			Rectangle drawArea = drawInfo.GraphArea;

			Graphics drawer = graphBuffer.Graphics;

			List<PointF> drawPoints = new List<PointF>( enableDataNum );

			// Uses the same horizontal mapping as the scale, grid and cursors, so points line up
			// with the labels.
			double freqRate = drawArea.Width / Math.Log10( dataInfo.HorzMax );
			double voltOffset = GraphVertOffset;
			// Full vertical span: range per division times divisions. With the defaults 1000 x 10
			// = 10000, offset 0 and height 270, a value of 2500 is drawn 67.5 pixels above the
			// bottom.
			double voltRate = GraphVertRange * GraphVertDivisions;
			for( int i=0 ; i<enableDataNum ; i++ ) {
				// Points below 1 Hz are skipped, as in the cursor code, because the log axis
				// cannot place them.
				if( horzValues[i]<FixedMinFreq ) {
					continue;
				}
				double drawX = Math.Log10( horzValues[i] ) * freqRate;
				double drawY = ( vertValues[i] - voltOffset) / voltRate*drawArea.Height;
				drawPoints.Add( new PointF( drawArea.Left + (float)drawX, drawArea.Bottom - (float)drawY ) );
			}
			// DrawLines needs at least two points.
			if( drawPoints.Count<2 ) {
				return;
			}

			Region defClip = drawer.Clip;
			try {
				// Values outside the vertical span give points beyond the graph, and clipping cuts
				// them off at the frame. The clip is one pixel wider and taller so lines on the
				// right and bottom edges stay visible.
				drawer.Clip = new Region( new RectangleF( drawArea.Left, drawArea.Top, drawArea.Width+1, drawArea.Height+1 ) );

				using( Pen drawPen = new Pen( DataColor ) ) {
					drawPen.DashStyle = DataDashStyle;
					drawer.DrawLines( drawPen, drawPoints.ToArray() );
				}
			}
			finally {
				// Restoring the clip leaves the shared buffer Graphics unclipped for the next
				// drawing step.
				drawer.Clip = defClip;
			}
		}
		#endregion

		#region カーソル操作制御
		/// <summary>
		/// 指定した座標がグラフ描画域に含まれている場合、trueを返す
		/// </summary>
		private bool isPointOnGraph( Point point )
		{
			// Without a laid-out graph area no point counts as on the graph.
			if( (drawInfo.Enabled) && !drawInfo.GraphArea.IsEmpty ) {
				Rectangle gvaArea = drawInfo.GraphArea;
				// One pixel is added on the right and bottom, so clicks on the last column and
				// row, where edge lines are drawn, count as inside.
				gvaArea.Width += 1;
				gvaArea.Height += 1;

				if( gvaArea.Contains( point )==true ) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// マウス操作で移動させるカーソルの種別を返す
		/// </summary>
		private CursorType getMouseOperateCursorType(MouseEventArgs e)
		{
			// Left drives cursor 1 and right drives cursor 2; any other button or combination
			// gives Invalidate, which callers treat as no action.
			CursorType cursorType = CursorType.Invalidate;
			switch( e.Button )
			{
			case MouseButtons.Left:	cursorType = CursorType.H1; break;
			case MouseButtons.Right:cursorType = CursorType.H2; break;
			}
			return cursorType;
		}

		/// <summary>
		/// カーソルの位置を更新する
		/// </summary>
		/// <param name="cursorType">カーソル種別</param>
		/// <param name="mousePoint">マウス座標</param>
		private void setCursorFromPoint( Point mousePoint, CursorType cursorType )
		{
			// Inverse of the axis mapping, from pixel offset to frequency. With width 600 and
			// HorzMax 1000, an offset of 300 gives log 1.5, about 31.6.
			int mouseGvaPos = mousePoint.X-drawInfo.GraphArea.Left;
			double mouseGvaRate = mouseGvaPos*Math.Log10(dataInfo.HorzMax)/drawInfo.GraphArea.Width;
			double mouseFreqPos = Math.Pow( 10, mouseGvaRate );

			// The cursor snaps to the nearest data index; a result of -1 (no usable data) leaves
			// both cursors unchanged.
			int newCursorPos = getNearFreqDataPoint( mouseFreqPos );
			if( 0<=newCursorPos ) {
				switch( cursorType ) {
				// Fields are set directly, bypassing the setters, so only the single Mouse-cause
				// event below is raised.
				case CursorType.H1: propCursorPosH1 = newCursorPos; break;
				case CursorType.H2: propCursorPosH2 = newCursorPos; break;
				}

				Invalidate();
				raiseCursorMovedEvent( cursorType, CursorMovedEventArgs.CauseType.Mouse );
			}
		}

		/// <summary>
		/// 指定した周波数で探索を行い、周波数に近い周波数ポイントのインデクスを返す
		/// </summary>
		private int getNearFreqDataPoint( double searchFreq )
		{
			// With no paired data there is no index to return, so the result is -1.
			int enableDataNum = getEnableDataNum();
			if( enableDataNum<=0 ) {
				return -1;
			}

			int newCursorPos = -1;

			double[] freqValues = DataHorzValues;
			// Scans in index order for the first usable frequency above the search value, which
			// gives the nearest point when frequencies ascend; entries below 1 are skipped.
			for( int i=0 ; i<enableDataNum ; i++ ) {
				double freqValue = freqValues[i];
				if( freqValue<FixedMinFreq ) {
					continue;
				}
				if( searchFreq<freqValue ) {
					newCursorPos = i;
					break;
				}
			}

			// If no frequency is above the search value, the last index is taken; for example,
			// searching 500 in 10, 20, 30 returns index 2.
			if( newCursorPos<0 ) {
				// 探索に失敗した場合 -> 右端位置を採用する
				newCursorPos = enableDataNum-1;
			} else if( 0<newCursorPos ) {
				// 見つかった次点周波数と、その１つ前の周波数と、探索した周波数に近い方を採用する
				double nextPointDiffFreq = Math.Abs( freqValues[newCursorPos-1] - searchFreq );
				// Otherwise the point just before is compared too. Searching 24 in 10, 20, 30
				// first finds 30 at index 2; 20 is nearer (4 against 6), so index 1 is returned,
				// while a tie keeps the later index.
				double thisPointDiffFreq = Math.Abs( freqValues[newCursorPos] - searchFreq );
				if( nextPointDiffFreq<thisPointDiffFreq ) {
					newCursorPos--;
				}
			}

			return newCursorPos;
		}

		/// <summary>
		/// キー操作でカーソル移動させる
		/// </summary>
		/// <param name="cursorType">カーソル種別</param>
		/// <param name="moveDistance">移動点数</param>
		private void moveCursor( CursorType cursorType, int moveDistance )
		{
			// Moves by the given distance only when the result stays within the usable data; at
			// either end the key press does nothing.
			Action<int,Action<int>> moveNewPosition = (currentPos,posUpdater) => {
				int newPos = currentPos + moveDistance;

				int enableDataNum = getEnableDataNum();
				if( (0<=newPos) && (newPos<enableDataNum) ) {
					posUpdater( newPos );

					raiseCursorMovedEvent( cursorType, CursorMovedEventArgs.CauseType.Key );
				}
			};

			switch( cursorType ) {
			case CursorType.H1:
				// Updating through the public property makes its setter repaint and raise a
				// Property-cause event; the lambda then raises a Key-cause event as well.
				moveNewPosition( CursorPosH1, ( newValue ) => { CursorPosH1 = newValue; } );
				break;
			case CursorType.H2:
				moveNewPosition( CursorPosH2, ( newValue ) => { CursorPosH2 = newValue; } );
				break;
			}
		}

		/// <summary>
		/// CursorMovedイベントを発行する
		/// </summary>
		/// <param name="cursorType">イベントを発行させる原因となったカーソル種別</param>
		private void raiseCursorMovedEvent( CursorType cursorType, CursorMovedEventArgs.CauseType cause ) {
			// Handlers run synchronously on the calling thread, after the new position has been
			// stored.
			if( CursorMoved!=null ) {
				CursorMovedEventArgs e = new CursorMovedEventArgs( cursorType, cause );
				CursorMoved( this, e );
			}
		}

		/// <summary>
		/// カーソルを描画する。マウスイベントに類する際に、Graphicsが必要になるのでPaintに類するイベントから密かに呼び出すこと
		/// </summary>
		private void drawCursor( Graphics graphics )
		{
			if( CursorVisible==false ) {
				return;
			}

			if( (drawInfo.Enabled==false) || drawInfo.GraphArea.IsEmpty ) {
				return;
			}

			// Cursor 2 is drawn first, so cursor 1 is on top when both share an index.
			drawCursorLine( graphics, CursorPosH2, CursorColorH2 );
			drawCursorLine( graphics, CursorPosH1, CursorColorH1 );
		}

		/// <summary>
		/// カーソルを描画する
		/// </summary>
		private void drawCursorLine( Graphics graphics, int cursorPoint, Color color )
		{
			int enableDataNum = getEnableDataNum();

			// Indices outside the paired data are not drawn, which also covers the default
			// position 0 when no data is set.
			if( (cursorPoint<0) || (enableDataNum<=cursorPoint) ) {
				return;
			}

			// A frequency below 1 has no place on the log axis, so that cursor is hidden.
			double cursorFreq = DataHorzValues[cursorPoint];
			if( cursorFreq<FixedMinFreq ) {
				return;
			}

			Rectangle gvaArea = drawInfo.GraphArea;
			// Same log mapping as the data line, so the cursor passes through the x position of
			// its data point.
			double freqRate = gvaArea.Width / Math.Log10( dataInfo.HorzMax );
			double cursorGP = gvaArea.Left + Math.Log10( cursorFreq ) * freqRate;

			using( Pen cursorPen = new Pen( color ) ) {
				graphics.DrawLine(
					cursorPen,
					new PointF( (float)cursorGP, gvaArea.Top ),
					new PointF( (float)cursorGP, gvaArea.Bottom )
				);
			}
		}

		/// <summary>
		/// 有効なデータ数を返す
		/// </summary>
		private int getEnableDataNum()
		{
			// Zero when either array is null, otherwise the shorter length; every method that
			// reads the data limits itself to this count.
			int dataNum = 0;
			if( (DataHorzValues!=null) && (DataVertValues!=null) ) {
				dataNum = Math.Min( DataHorzValues.Length, DataVertValues.Length );
			}
			return dataNum;
		}
		#endregion

		/// <summary>
		/// Generic set-if-changed helper: it reads the member named by the lambda through
		/// reflection, compares it with the new value, and on change writes the value and calls
		/// drawGraph.
		/// </summary>
		private void updateWithRedraw<TResult>( Expression<Func<TResult>> accessor, TResult value )
		{
			// Expects a lambda whose body is a field or property of this control, such as () =>
			// propDataColor; the cast throws for any other body.
			MemberExpression member = (MemberExpression) accessor.Body;
			FieldInfo member2 = member.Member as FieldInfo;
			if( member2!=null ) {
				object prop = member2.GetValue( this );
				// Change detection uses Equals, with null handled on the stored side; a null
				// stored value counts as changed only when the new value is not null.
				bool isModified = (prop==null) ? (value!=null) : (!prop.Equals( value ));
				if( isModified ) {
					member2.SetValue( this, value );
					drawGraph();
				}
			} else {
				PropertyInfo member3 = member.Member as PropertyInfo;
				if( member3!=null ) {
					object prop = member3.GetValue( this, null );
					bool isModified = (prop==null) ? (value!=null) : (!prop.Equals( value ));
					if( isModified ) {
						member3.SetValue( this, value, null );
						drawGraph();
					}
				} else {
					// Members that are neither fields nor properties are rejected.
					throw new NotSupportedException();
				}
			}
		}
		#endregion

		#region コンポーネント デザイナーで生成されたコード
		private IContainer components = null;

		/// <summary>
		/// Standard designer dispose pattern: the components container is disposed only when
		/// disposing explicitly.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components!=null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF( 6F, 12F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.Name = "GraphFFT";
			this.Size = new Size( 472, 348 );
			this.ResumeLayout( false );
		}
		#endregion
	}
}
