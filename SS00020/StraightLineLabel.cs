/*
 * Draws one straight line inside the control's padded client area, configured through
 * designer-visible properties. Every property reads and writes a Notifiable field in the private
 * PropertySettings object. The Changed handlers wired in initializeProperties either only repaint
 * (geometry and smoothing settings) or first rebuild the cached Pen through remakePen (stroke,
 * dash, cap and arrow settings). OnPaint calls drawLine, which computes the endpoints with
 * getLinePoints and getAlignedPos and strokes them with that Pen. Between
 * ISupportInitialize.BeginInit and EndInit the Pen rebuild is skipped; EndInit rebuilds it once
 * and repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;

/* @file	直線クラス
 *
 * StraightLineLabel.cs
 *
 */

namespace CalvaVik.SetupSystem.SS00020 {
	/// <summary>
	/// 単純な直線を表示するラベルです。
	/// </summary>
	[ToolboxItem(true)]
	[Description("単純な直線を表示するラベル")]
	public class StraightLineLabel : Control, ISupportInitialize {

		///////////////////////////////////////////////////////////////////////
		// enums

		/// <summary>
		/// 直線の傾きを表します。
		/// </summary>
		public enum Slant {
			/// <summary>
			/// 水平線を表します。
			/// </summary>
			Horizontal,
			/// <summary>
			/// 垂直線を表します。
			/// </summary>
			Vertical,
			/// <summary>
			/// 右下がり線を表します。
			/// </summary>
			DownSlope,
			/// <summary>
			/// 右上がり線を表します。
			/// </summary>
			UpSlope
		}
		/// <summary>
		/// 直線の配置を表します。
		/// </summary>
		public enum Alignment {
			/// <summary>
			/// 左詰めで配置することを表します。
			/// </summary>
			Near,
			/// <summary>
			/// 中央ぞろいで配置することを表します。
			/// </summary>
			Center,
			/// <summary>
			/// 右詰めで配置することを表します。
			/// </summary>
			Far
		}
		///////////////////////////////////////////////////////////////////////
		// defaults

		private const Slant Default_LineSlant = Slant.Horizontal;
		/// <summary>
		/// Center puts a horizontal line at half the padded height and a vertical one at half the
		/// padded width; see getAlignedPos.
		/// </summary>
		private const Alignment Default_LineAlignment = Alignment.Center;
		private const float Default_LineWidth = 1;

		private static readonly Color Default_LineColor = Color.Black;
		/// <summary>
		/// Null means no brush: remakePen then builds the Pen from LineColor instead, and
		/// ShouldSerializeLineBrush treats null as the default.
		/// </summary>
		private static readonly Brush Default_LineBrush = null;
		private const LineCap Default_LineStartCap = LineCap.Flat;
		private const LineCap Default_LineEndCap = LineCap.Flat;
		private const DashStyle Default_LineStyle = DashStyle.Solid;
		private const DashCap Default_LineDashCap = DashCap.Flat;
		private const float Default_LineDashOffset = 0;
		private const bool Default_LineReverse = false;
		private const bool Default_LineAntiAlias = false;

		/// <summary>
		/// Off by default, so the CustomArrow settings below have no effect until this is true and
		/// a cap is ArrowAnchor.
		/// </summary>
		private const bool Default_UseCustomArrowCap = false;
		private const bool Default_CustomArrowFill = false;
		/// <summary>
		/// Passed to AdjustableArrowCap together with the height, in units of the pen width.
		/// </summary>
		private const float Default_CustomArrowWidth = 3;
		private const float Default_CustomArrowHeight = 5;
		private const float Default_CustomArrowScale = 1;
		private const LineJoin Default_CustomArrowStrokeJoin = LineJoin.Miter;
		private const float Default_CustomArrowMiterLimit = 10;

		///////////////////////////////////////////////////////////////////////
		// properties

		/// <summary>
		/// 直線の傾きを設定・取得します。
		/// </summary>
		[Description("直線の傾きを設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(StraightLineLabel.Slant.Horizontal)]
		public Slant LineSlant {
			// Changing the slant only repaints; the Pen does not depend on the line's direction,
			// so it is not rebuilt.
			get { return propSettings.LineSlant.Value; }
			set { propSettings.LineSlant.Value = value; }
		}
		/// <summary>
		/// 直線の配置を設定・取得します。
		/// </summary>
		[Description("直線の配置を設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(StraightLineLabel.Alignment.Center)]
		public Alignment LineAlignment {
			get { return propSettings.LineAlignment.Value; }
			set { propSettings.LineAlignment.Value = value; }
		}
		/// <summary>
		/// 直線の太さを設定・取得します。
		/// </summary>
		[Description("直線の太さを設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(Default_LineWidth)]
		public float LineWidth {
			// Stored without a range check; drawLine draws nothing when the width is zero or less.
			get { return propSettings.LineWidth.Value; }
			set { propSettings.LineWidth.Value = value; }
		}
		/// <summary>
		/// 直線の色を設定・取得します。
		/// </summary>
		[Description("直線の太さを設定・取得する。")]
		[Category("StraightLineLabel")]
		public Color LineColor {
			// Has no DefaultValue attribute because a Color is not a constant; the designer uses
			// ShouldSerializeLineColor and ResetLineColor instead.
			get { return propSettings.LineColor.Value; }
			set { propSettings.LineColor.Value = value; }
		}
		/// <summary>
		/// 直線のブラシを設定・取得します。
		/// </summary>
		[Description("直線の太さを設定・取得する。")]
		[Category("StraightLineLabel")]
		public Brush LineBrush {
			// When non-null, this brush takes precedence over LineColor in remakePen.
			get { return propSettings.LineBrush.Value; }
			set { propSettings.LineBrush.Value = value; }
		}
		/// <summary>
		/// 直線の開始端キャップを設定・取得します。
		/// </summary>
		[Description("直線の開始端キャップを設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(Default_LineStartCap)]
		public LineCap LineStartCap {
			get { return propSettings.LineStartCap.Value; }
			set {
				// Custom is rejected because remakePen sets the Pen's Custom cap itself, only for
				// the custom arrow on an ArrowAnchor end, and the control exposes no property to
				// supply a cap object.
				if (value == LineCap.Custom) {
					throw new NotSupportedException();
				}
				propSettings.LineStartCap.Value = value;
			}
		}
		/// <summary>
		/// 直線の終端キャップを設定・取得します。
		/// </summary>
		[Description("直線の終端キャップを設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(Default_LineEndCap)]
		public LineCap LineEndCap {
			get { return propSettings.LineEndCap.Value; }
			set {
				// Rejected for the same reason as in LineStartCap.
				if (value == LineCap.Custom) {
					throw new NotSupportedException();
				}
				propSettings.LineEndCap.Value = value;
			}
		}
		/// <summary>
		/// 直線のスタイルを設定・取得します。
		/// </summary>
		[Description("直線のスタイルを設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(Default_LineStyle)]
		public DashStyle LineStyle {
			get { return propSettings.LineStyle.Value; }
			set { propSettings.LineStyle.Value = value; }
		}
		/// <summary>
		/// 破線のキャップを設定・取得します。
		/// </summary>
		[Description("破線のキャップを設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(Default_LineDashCap)]
		public DashCap LineDashCap {
			get { return propSettings.LineDashCap.Value; }
			set { propSettings.LineDashCap.Value = value; }
		}
		/// <summary>
		/// 直線の始点からダッシュ パターン始点までの距離を設定・取得します。
		/// </summary>
		[Description("直線の始点からダッシュ パターン始点までの距離を設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(Default_LineDashOffset)]
		public float LineDashOffset {
			// Applied to the Pen in remakePen; it only has a visible effect when LineStyle draws
			// dashes.
			get { return propSettings.LineDashOffset.Value; }
			set { propSettings.LineDashOffset.Value = value; }
		}
		/// <summary>
		/// 直線の始点と終点を逆にするか否かを設定・取得します。
		/// </summary>
		[Description("直線の始点と終点を逆にするか否かを設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(Default_LineReverse)]
		public bool LineReverse {
			// Only swaps the points passed to DrawLine, so the start and end caps trade places
			// without a Pen rebuild.
			get { return propSettings.LineReverse.Value; }
			set { propSettings.LineReverse.Value = value; }
		}
		/// <summary>
		/// 直線の描画でアンチエイリアスを利用するか否かを設定・取得します。
		/// </summary>
		[Description("直線の描画でアンチエイリアスを利用するか否かを設定・取得する。")]
		[Category("StraightLineLabel")]
		[DefaultValue(Default_LineAntiAlias)]
		public bool LineAntiAlias {
			// Applied during each paint by temporarily switching the Graphics smoothing mode in
			// drawLine.
			get { return propSettings.LineAntiAlias.Value; }
			set { propSettings.LineAntiAlias.Value = value; }
		}
		/// <summary>
		/// カスタム矢印キャップを利用するか否かを設定・取得します。
		/// </summary>
		[Description("カスタム矢印キャップを利用するか否かを設定・取得する。")]
		[Category("StraightLineLabel:CustomArrowCap")]
		[DefaultValue(Default_UseCustomArrowCap)]
		public bool UseCustomArrowCap {
			get { return propSettings.UseCustomArrowCap.Value; }
			set { propSettings.UseCustomArrowCap.Value = value; }
		}
		/// <summary>
		/// カスタム矢印キャップを塗りつぶすか否かを設定・取得します。
		/// </summary>
		[Description("カスタム矢印キャップを塗りつぶすか否かを設定・取得する。")]
		[Category("StraightLineLabel:CustomArrowCap")]
		[DefaultValue(Default_CustomArrowFill)]
		public bool CustomArrowFill {
			get { return propSettings.CustomArrowFill.Value; }
			set { propSettings.CustomArrowFill.Value = value; }
		}
		/// <summary>
		/// カスタム矢印キャップの幅を設定・取得します。
		/// </summary>
		[Description("カスタム矢印キャップの幅を設定・取得する。")]
		[Category("StraightLineLabel:CustomArrowCap")]
		[DefaultValue(Default_CustomArrowWidth)]
		public float CustomArrowWidth {
			get { return propSettings.CustomArrowWidth.Value; }
			set { propSettings.CustomArrowWidth.Value = value; }
		}
		/// <summary>
		/// カスタム矢印キャップの高さを設定・取得します。
		/// </summary>
		[Description("カスタム矢印キャップの高さを設定・取得する。")]
		[Category("StraightLineLabel:CustomArrowCap")]
		[DefaultValue(Default_CustomArrowHeight)]
		public float CustomArrowHeight {
			get { return propSettings.CustomArrowHeight.Value; }
			set { propSettings.CustomArrowHeight.Value = value; }
		}
		/// <summary>
		/// カスタム矢印キャップのスケールを設定・取得します。
		/// </summary>
		[Description("カスタム矢印キャップのスケールを設定・取得する。")]
		[Category("StraightLineLabel:CustomArrowCap")]
		[DefaultValue(Default_CustomArrowScale)]
		public float CustomArrowScale {
			get { return propSettings.CustomArrowScale.Value; }
			set { propSettings.CustomArrowScale.Value = value; }
		}
		/// <summary>
		/// カスタム矢印キャップの接合部のスタイルを設定・取得します。
		/// </summary>
		[Description("カスタム矢印キャップの接合部のスタイルを設定・取得する。")]
		[Category("StraightLineLabel:CustomArrowCap")]
		[DefaultValue(Default_CustomArrowStrokeJoin)]
		public LineJoin CustomArrowStrokeJoin {
			get { return propSettings.CustomArrowStrokeJoin.Value; }
			set { propSettings.CustomArrowStrokeJoin.Value = value; }
		}
		/// <summary>
		/// カスタム矢印キャップの接合部の太さの限度を設定・取得します。
		/// </summary>
		[Description("カスタム矢印キャップの接合部の太さの限度を設定・取得する。")]
		[Category("StraightLineLabel:CustomArrowCap")]
		[DefaultValue(Default_CustomArrowMiterLimit)]
		public float CustomArrowMiterLimit {
			// Copied onto the Pen's MiterLimit only when remakePen builds a custom arrow cap.
			get { return propSettings.CustomArrowMiterLimit.Value; }
			set { propSettings.CustomArrowMiterLimit.Value = value; }
		}
		/// <summary>
		/// 現在BeginInit()～EndInit()による初期化中であるかを取得します。
		/// </summary>
		[Description("現在BeginInit()～EndInit()による初期化中であるかを取得する。")]
		[Category("StraightLineLabel:State")]
		[Browsable(false)]
		public bool IsInitializing { get; private set; }
		/// <summary>
		/// NOTE: 使われない。
		/// </summary>
		[Bindable(false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text {
			// Overridden only to hide Text from the designer and from data binding; the value is
			// never drawn.
			get { return base.Text; }
			set { base.Text = value; }
		}

		/// <summary>
		/// 初期化中フラグを立てます。
		/// </summary>
		void ISupportInitialize.BeginInit() {
			// Only the Pen rebuild in propertyValueChanged checks this flag; the repaint-only
			// settings still invalidate during initialization.
			IsInitializing = true;
		}
		/// <summary>
		/// 初期化中フラグを下ろします。
		/// </summary>
		void ISupportInitialize.EndInit() {
			IsInitializing = false;

			// Rebuilds the Pen once from every value assigned while the flag was set, since
			// propertyValueChanged skipped each rebuild in between.
			remakePen();
			
			Invalidate();
		}


		///////////////////////////////////////////////////////////////////////////
		// constructors, destructor

#pragma warning disable 0414
		private class PropertySettings {
			/// <summary>
			/// Each field backs one public property; initializeProperties subscribes to its Changed
			/// event to either repaint or rebuild the Pen.
			/// </summary>
			public Notifiable<Slant> LineSlant;
			public Notifiable<Alignment> LineAlignment;
			public Notifiable<float> LineWidth;
			public Notifiable<Color> LineColor;
			public Notifiable<Brush> LineBrush;
			public Notifiable<LineCap> LineStartCap;
			public Notifiable<LineCap> LineEndCap;
			public Notifiable<DashStyle> LineStyle;
			public Notifiable<DashCap> LineDashCap;
			public Notifiable<float> LineDashOffset;
			public Notifiable<bool> LineReverse;
			public Notifiable<bool> LineAntiAlias;
			public Notifiable<bool> UseCustomArrowCap;
			public Notifiable<bool> CustomArrowFill;
			public Notifiable<float> CustomArrowWidth;
			public Notifiable<float> CustomArrowHeight;
			public Notifiable<float> CustomArrowScale;
			public Notifiable<LineJoin> CustomArrowStrokeJoin;
			public Notifiable<float> CustomArrowMiterLimit;
		}
#pragma warning restore 0414

		/// <summary>
		/// Single settings holder shared by all property accessors.
		/// </summary>
		private PropertySettings propSettings = new PropertySettings();
		/// <summary>
		/// Pen owned by this control: remakePen disposes the old one before replacing it, and
		/// Dispose releases the last one.
		/// </summary>
		private Pen linePen;
		private IContainer components;

		/// <summary>
		/// クラス初期化を行います。
		/// </summary>
		public StraightLineLabel() {
			// Creates the components container first, so Dispose always has it to release.
			InitializeComponent();

			// Order matters: the properties must hold their defaults before initializeControls
			// calls remakePen, which reads them to build the first Pen.
			initializeProperties();
			initializeControls();


		}
		/// <summary>
		/// Control.Dipose()の実態です。<br />
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				if (linePen != null) {
					linePen.Dispose();
					// Cleared so that a later drawLine call finds null and draws nothing instead
					// of using a disposed Pen.
					linePen = null;
				}
			}
			base.Dispose(disposing);
		}


		///////////////////////////////////////////////////////////////////////
		// event handlers

		/// <summary>
		/// PaddingPropertyが変更された際のイベント処理を行います。
		/// </summary>
		protected override void OnPaddingChanged(EventArgs e) {
			base.OnPaddingChanged(e);
			// Padding shrinks the drawing rectangle, so a change moves the line and needs a
			// repaint.
			Invalidate();
		}
		/// <summary>
		/// Controlの描画処理を行います。
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe) {
			// The line is drawn before base.OnPaint, so handlers of the Paint event draw on top of
			// it.
			drawLine(pe.Graphics);

			base.OnPaint(pe);
		}
		/// <summary>
		/// プロパティ・ウィンドウでLineColorプロパティのサブプロパティを展開表示する際に、何かしらのスタイルを描画する場合、<br />
		/// そのスタイルの情報をデザイン ビューからシリアル化(ソースコードとして再現)するか否かを決定するメソッドです。<br />
		/// 書式としてはShouldSerializeXxxx()となっています。
		/// </summary>
		protected virtual bool ShouldSerializeLineColor() {
			// Serializes the color only when it differs from the black default, so a default
			// control produces no LineColor assignment in designer code.
			return (LineColor != Default_LineColor);
		}
		/// <summary>
		/// プロパティ・ウィンドウでLineColorプロパティのサブプロパティを全て初期化する際に、何かしらのスタイルを描画する場合、<br />
		/// その処理を実行するメソッドです。<br />
		/// 書式としてはResetXxxx()となっています。
		/// </summary>
		protected virtual void ResetLineColor() {
			LineColor = Default_LineColor;
		}
		/// <summary>
		/// プロパティ・ウィンドウでLineBrushプロパティのサブプロパティを展開表示する際に、何かしらのスタイルを描画する場合、<br />
		/// そのスタイルの情報をデザイン ビューからシリアル化(ソースコードとして再現)するか否かを決定するメソッドです。<br />
		/// 書式としてはShouldSerializeXxxx()となっています。
		/// </summary>
		protected virtual bool ShouldSerializeLineBrush() {
			// Compared against null, so any assigned brush is serialized.
			return (LineBrush != Default_LineBrush);
		}
		/// <summary>
		/// プロパティ・ウィンドウでLineBrushプロパティのサブプロパティを全て初期化する際に、何かしらのスタイルを描画する場合、<br />
		/// その処理を実行するメソッドです。<br />
		/// 書式としてはResetXxxx()となっています。
		/// </summary>
		protected virtual void ResetLineBrush() {
			LineBrush = Default_LineBrush;
		}

		///////////////////////////////////////////////////////////////////////
		// private methods

		/// <summary>
		/// LineXxxxプロパティを初期化します。
		/// </summary>
		private void initializeProperties() {
			// Values are set before any Changed handler is attached, so these assignments trigger
			// no repaint or Pen rebuild.
			propSettings.LineSlant.Value = Default_LineSlant;
			propSettings.LineAlignment.Value = Default_LineAlignment;
			propSettings.LineWidth.Value = Default_LineWidth;
			propSettings.LineColor.Value = Default_LineColor;
			propSettings.LineBrush.Value = Default_LineBrush;
			propSettings.LineStartCap.Value = Default_LineStartCap;
			propSettings.LineEndCap.Value = Default_LineEndCap;
			propSettings.LineStyle.Value = Default_LineStyle;
			propSettings.LineDashCap.Value = Default_LineDashCap;
			propSettings.LineDashOffset.Value = Default_LineDashOffset;
			propSettings.LineReverse.Value = Default_LineReverse;
			propSettings.LineAntiAlias.Value = Default_LineAntiAlias;
			propSettings.UseCustomArrowCap.Value = Default_UseCustomArrowCap;
			propSettings.CustomArrowFill.Value = Default_CustomArrowFill;
			propSettings.CustomArrowWidth.Value = Default_CustomArrowWidth;
			propSettings.CustomArrowHeight.Value = Default_CustomArrowHeight;
			propSettings.CustomArrowScale.Value = Default_CustomArrowScale;
			propSettings.CustomArrowStrokeJoin.Value = Default_CustomArrowStrokeJoin;
			propSettings.CustomArrowMiterLimit.Value = Default_CustomArrowMiterLimit;

			// Slant, alignment, direction and anti-aliasing only affect where and how drawLine
			// strokes, so they just repaint.
			propSettings.LineSlant.Changed += Invalidate;
			propSettings.LineAlignment.Changed += Invalidate;
			propSettings.LineReverse.Changed += Invalidate;
			propSettings.LineAntiAlias.Changed += Invalidate;

			// The remaining settings are built into the Pen, so they go through
			// propertyValueChanged to rebuild it.
			propSettings.LineWidth.Changed += propertyValueChanged;
			propSettings.LineColor.Changed += propertyValueChanged;
			propSettings.LineBrush.Changed += propertyValueChanged;
			propSettings.LineStartCap.Changed += propertyValueChanged;
			propSettings.LineEndCap.Changed += propertyValueChanged;
			propSettings.LineStyle.Changed += propertyValueChanged;
			propSettings.LineDashCap.Changed += propertyValueChanged;
			propSettings.LineDashOffset.Changed += propertyValueChanged;
			propSettings.UseCustomArrowCap.Changed += propertyValueChanged;
			propSettings.CustomArrowFill.Changed += propertyValueChanged;
			propSettings.CustomArrowWidth.Changed += propertyValueChanged;
			propSettings.CustomArrowHeight.Changed += propertyValueChanged;
			propSettings.CustomArrowScale.Changed += propertyValueChanged;
			propSettings.CustomArrowStrokeJoin.Changed += propertyValueChanged;
			propSettings.CustomArrowMiterLimit.Changed += propertyValueChanged;
		}
		/// <summary>
		/// Control本体固有要素を初期化します。
		/// </summary>
		private void initializeControls() {
			// Repaint the whole control on every resize, because the line's endpoints are derived
			// from the client size.
			ResizeRedraw = true;
			
			remakePen();
		}
		/// <summary>
		/// LineXxxxプロパティから描画用Penオブジェクトを再作成します。
		/// </summary>
		private void remakePen() {
			// Dispose the previous Pen before replacing it so its GDI+ resources are released.
			if (linePen != null) {
				linePen.Dispose();
				linePen = null;
			}

			// A brush, when set, overrides LineColor entirely.
			if (LineBrush != null) {
				linePen = new Pen(LineBrush, LineWidth);
			}
			else {
				linePen = new Pen(LineColor, LineWidth);
			}
			linePen.DashStyle = LineStyle;
			linePen.DashCap = LineDashCap;
			linePen.DashOffset = LineDashOffset;
			// The custom arrow replaces the standard cap only when the flag is on and this end is
			// ArrowAnchor; any other cap is used as given.
			if (UseCustomArrowCap && LineStartCap == LineCap.ArrowAnchor) {
				// Width, height and fill come from the CustomArrow properties; a separate cap
				// object is built for each end that needs one.
				AdjustableArrowCap ac = new AdjustableArrowCap(CustomArrowWidth, CustomArrowHeight, CustomArrowFill);
				ac.StrokeJoin = this.CustomArrowStrokeJoin;
				ac.WidthScale = this.CustomArrowScale;
				linePen.StartCap = LineCap.Custom;
				// The Pen has a single MiterLimit, so when both ends use the arrow the same value
				// is written twice.
				linePen.MiterLimit = this.CustomArrowMiterLimit;
				linePen.CustomStartCap = ac;
			}
			else {
				linePen.StartCap = LineStartCap;
			}
			if (UseCustomArrowCap && LineEndCap == LineCap.ArrowAnchor) {
				AdjustableArrowCap ac = new AdjustableArrowCap(CustomArrowWidth, CustomArrowHeight, CustomArrowFill);
				ac.StrokeJoin = this.CustomArrowStrokeJoin;
				ac.WidthScale = this.CustomArrowScale;
				linePen.EndCap = LineCap.Custom;
				linePen.MiterLimit = this.CustomArrowMiterLimit;
				linePen.CustomEndCap = ac;
			}
			else {
				linePen.EndCap = LineEndCap;
			}
		}
		/// <summary>
		/// LineXxxxプロパティの１つに変更があった場合に、Penを再作成し直してControlを再描画させます。
		/// </summary>
		private void propertyValueChanged() {
			// Skipped between BeginInit and EndInit; EndInit performs one rebuild at the end.
			if (IsInitializing) {
				return;
			}
			remakePen();
			Invalidate();
		}
		/// <summary>
		/// 直線を描画します。
		/// </summary>
		private void drawLine(Graphics graphics) {
			// Nothing is drawn for a non-positive width, or after Dispose has cleared the Pen.
			if (LineWidth <= 0 || linePen == null) {
				return;
			}

			// Padding is removed from each side. Example: a 100 by 20 client area with Padding 5
			// on all sides gives X 5, Y 5, Width 90, Height 10.
			Rectangle drawRect = ClientRectangle;
			drawRect.X += Padding.Left;
			drawRect.Y += Padding.Top;
			drawRect.Width -= Padding.Horizontal;
			drawRect.Height -= Padding.Vertical;
			// Padding as large as the control leaves no area, so drawing is skipped.
			if (drawRect.Width <= 0 || drawRect.Height <= 0) {
				return;
			}

			PointF startPoint;
			PointF endPoint;
			getLinePoints(drawRect, LineSlant, LineAlignment, out startPoint, out endPoint);

			// Saved and restored in finally, so base.OnPaint and Paint handlers see the original
			// mode even if DrawLine throws.
			SmoothingMode oldSMode = graphics.SmoothingMode;
			try {
				if (LineAntiAlias) {
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
				}

				if (LineReverse) {
					graphics.DrawLine(linePen, endPoint, startPoint);
				}
				else {
					graphics.DrawLine(linePen, startPoint, endPoint);
				}
			}
			finally {
				graphics.SmoothingMode = oldSMode;
			}
		}
		private void getLinePoints(Rectangle drawRect, Slant slant, Alignment align, out PointF startPt, out PointF endPt) {
			switch (slant) {
				case Slant.DownSlope:
					// Diagonals run corner to corner and ignore the alignment. Right and Bottom
					// lie one past the last pixel, e.g. X 5 with Width 90 gives Right 95.
					startPt = new PointF(drawRect.Left, drawRect.Top);
					endPt = new PointF(drawRect.Right, drawRect.Bottom);
					break;
				case Slant.UpSlope:
					startPt = new PointF(drawRect.Left, drawRect.Bottom);
					endPt = new PointF(drawRect.Right, drawRect.Top);
					break;
				case Slant.Vertical:
					// For a vertical line, X comes from the alignment across the width, and the
					// line spans the full padded height.
					startPt = new PointF(getAlignedPos(drawRect.Left, drawRect.Width, align), drawRect.Top);
					endPt = new PointF(startPt.X, drawRect.Bottom);
					break;
				case Slant.Horizontal:
				default:
					// Horizontal is also the fallback for any undefined Slant value. With the
					// rectangle above and Center, Y = 5 + 10/2 = 10, so the line runs from (5,10)
					// to (95,10).
					startPt = new PointF(drawRect.Left, getAlignedPos(drawRect.Top, drawRect.Height, align));
					endPt = new PointF(drawRect.Right, startPt.Y);
					break;
			}
		}
		private float getAlignedPos(int basePos, int width, Alignment align) {
			switch (align) {
				case Alignment.Near:
					return basePos;
				case Alignment.Far:
					// Minus one keeps the line on the last pixel inside the rectangle rather than
					// on its exclusive edge: Top 5 with Height 10 gives 14.
					return basePos + width - 1;
				case Alignment.Center:
				default:
					// Integer division rounds down, so a height of 11 places the line at base + 5.
					// Center is also the fallback for undefined values.
					return basePos + width / 2;
			}
		}
		/// <summary>
		/// コンポーネントを初期化します。
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
		}
	}
}
